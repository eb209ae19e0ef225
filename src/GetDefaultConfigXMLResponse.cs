/*
 * Exposes the raw reply of the default-config call as a parsed XmlDocument. Each read of
 * XmlResponse parses Response afresh; while Response is empty, it returns the document parsed
 * earlier, or null if nothing has been parsed yet.
 */
using System.Xml;

namespace BigBlueButtonSDK
{
    /// <summary>
    /// Get defaut XML response class
    /// </summary>
    public class GetDefaultConfigXMLResponse : BaseResponse
    {
        private XmlDocument _xmlResponse;
        /// <summary>
        /// Returns XML document
        /// </summary>
        public XmlDocument XmlResponse
        {
            get
            {
                if (!string.IsNullOrEmpty(Response))
                {
                    _xmlResponse = new XmlDocument();
                    _xmlResponse.XmlResolver = null;
                    _xmlResponse.LoadXml(Response);
                }
                return _xmlResponse;
            }
            
        }
    }
}
