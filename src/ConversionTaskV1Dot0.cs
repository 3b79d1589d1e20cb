/*
 * Reads fields of a version 1.0 conversion-task XML document with XPath queries, each getter
 * passing one expression to the inherited Evaluate and returning its string. Every expression uses
 * the ns prefix, which the constructor maps in Namespaces and GetNamespaces returns.
 */
using System.Collections.Generic;
using TorleLix.Xml.Documents.XPath;

namespace TorleLix.Xml.Documents.XPath.ConversionTask
{
    public class ConversionTaskV1Dot0 : XPathDocumentBase
    {
        protected override Dictionary<string, string> GetNamespaces()
        {
            return Namespaces;
        }

        public string GetDocumentType()
        {
            // The // axis searches the whole document, and string() takes the first match in
            // document order, giving an empty string when no such element exists.
            return Evaluate("string(//ns:DocumentType/text())");
        }

        public string GetFromId()
        {
            return Evaluate("string(//ns:FromId/text())");
        }

        public string GetConversionTaskId()
        {
            return Evaluate("string(//ns:ConversionTaskId/text())");
        }

        public string GetSubject()
        {
            return Evaluate("string(//ns:Subject/text())");
        }

        public string RawDocumentName()
        {
            // Reads the filename attribute, not element text, so an object lacking that attribute
            // yields an empty string.
            return Evaluate("string(//ns:RawDocument/ns:DocumentBinaryObject/@filename)");
        }

        public string ConvertingPartner()
        {
            return Evaluate("string(//ns:ConvertingPartner/text())");
        }

        public string ConvertingPartnerId()
        {
            return Evaluate("string(//ns:ConvertingPartnerId/text())");
        }

        public string ConversionRequesterName()
        {
            return Evaluate("string(//ns:ConversionRequester/ns:PartyName/ns:Name/text())");
        }

        public string ConversionRequesterId()
        {
            return Evaluate("string(//ns:ConversionRequester/ns:CompanyID/text())");
        }

        public ConversionTaskV1Dot0()
        {
            // Elements outside this namespace never match the ns-prefixed queries.
            Namespaces = new Dictionary<string, string>
            {
                { "ns", "http://www.vendor.example/ConversionTask/1.0" }
            };
        }
    }
}
