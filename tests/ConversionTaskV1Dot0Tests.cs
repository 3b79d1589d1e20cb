/*
 * Checks that ConversionTaskV1Dot0 reads the expected values from small ConversionTask XML
 * documents. A fully populated document is loaded once into a shared instance that most facts
 * query. One fact loads its own sparse document to pin down absent, repeated and foreign-namespace
 * elements.
 */
using TorleLix.Xml.Documents.XPath.ConversionTask;
using Xunit;

namespace TorleLix.Xml.Documents.XPath.Tests
{
    public class ConversionTaskV1Dot0Tests
    {
        /// <summary>
        /// Opening tag only, with a default namespace; callers append child elements and the
        /// closing tag.
        /// </summary>
        private const string Root = "<ConversionTask xmlns='http://www.vendor.example/ConversionTask/1.0'>";

        /// <summary>
        /// Static, so it is parsed once and shared; the facts only read from it.
        /// </summary>
        private static readonly ConversionTaskV1Dot0 Task = Read(Root +
            "<DocumentType>Invoice</DocumentType><FromId>F1</FromId><ConversionTaskId>T1</ConversionTaskId>" +
            "<Subject>Q3</Subject><RawDocument><DocumentBinaryObject filename='a.pdf'>QUJD</DocumentBinaryObject>" +
            "</RawDocument><ConvertingPartner>Acme</ConvertingPartner><ConvertingPartnerId>P1</ConvertingPartnerId>" +
            "<ConversionRequester><PartyName><Name>Bob</Name></PartyName><CompanyID>C1</CompanyID>" +
            "</ConversionRequester></ConversionTask>");

        /// <summary>
        /// Load must run before any query, since the navigator that Evaluate reads is set only
        /// there.
        /// </summary>
        private static ConversionTaskV1Dot0 Read(string xml)
        {
            var task = new ConversionTaskV1Dot0();
            task.Load(xml);
            return task;
        }

        [Fact]
        public void ReadsHeader()
        {
            Assert.Equal("Invoice", Task.GetDocumentType());
            Assert.Equal("F1", Task.GetFromId());
            Assert.Equal("T1", Task.GetConversionTaskId());
            Assert.Equal("Q3", Task.GetSubject());
        }

        [Fact]
        public void ReadsRawDocumentFileName()
        {
            // The expected value is the filename attribute, not the element text.
            Assert.Equal("a.pdf", Task.RawDocumentName());
        }

        [Fact]
        public void ReadsConvertingPartner()
        {
            Assert.Equal("Acme", Task.ConvertingPartner());
            Assert.Equal("P1", Task.ConvertingPartnerId());
        }

        [Fact]
        public void ReadsConversionRequester()
        {
            Assert.Equal("Bob", Task.ConversionRequesterName());
            Assert.Equal("C1", Task.ConversionRequesterId());
        }

        [Fact]
        public void AbsentIsEmptyFirstMatchWinsOtherNamespaceNeverMatches()
        {
            // A repeated Subject must yield the first, while a missing filename attribute, a
            // FromId in urn:other and an absent ConvertingPartner must each yield an empty string.
            var task = Read(Root + "<Subject>first</Subject><Subject>second</Subject>" +
                "<RawDocument><DocumentBinaryObject>QUJD</DocumentBinaryObject></RawDocument>" +
                "<FromId xmlns='urn:other'>X</FromId></ConversionTask>");
            Assert.Equal("first", task.GetSubject());
            Assert.Equal("", task.RawDocumentName());
            Assert.Equal("", task.GetFromId());
            Assert.Equal("", task.ConvertingPartner());
        }
    }
}
