namespace BigBlueButtonSDK
{
    /// <summary>
    /// GetDefault Request class
    /// </summary>
    public class GetDefaultConfigXMLRequest : BaseRequest
    {
        /// <summary>
        /// Sets the method name and typed response used by the base Execute.
        /// </summary>
        public GetDefaultConfigXMLRequest()
        {
            _methodName = "getDefaultConfigXML";
            _response = new GetDefaultConfigXMLResponse();
        }

        /// <summary>
        /// Hides the base Execute to return the typed response. Returns null when the base call
        /// fails.
        /// </summary>
        public new GetDefaultConfigXMLResponse Execute()
        {
            return (GetDefaultConfigXMLResponse)base.Execute();
        }
    }

    /// <summary>
    /// A client can request the default BigBlueButton configuration XML file through a separate API call: getDefaultConfigXML.This API call will not run any checksum validation so the checksum parameter is not needed.
    /// </summary>
    public class GetDefaultConfigXML
    {
        /// <summary>
        /// Plain holder pairing a request and its response for display in a property grid. Nothing
        /// here sends the request.
        /// </summary>
        private GetDefaultConfigXMLRequest _request;
        private GetDefaultConfigXMLResponse _response;

        public GetDefaultConfigXML()
        { 
        }

        /// <summary>
        /// GetDefaultConfig Request
        /// </summary>
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [System.ComponentModel.DisplayName("Get Meeting Info request")]
        [System.ComponentModel.Category("Get Meeting Info Request")]
        public GetDefaultConfigXMLRequest Request
        {
            get { return _request; }
            set { _request = value; }
        }

        /// <summary>
        /// GetDefaultConfig Response
        /// </summary>
        [System.ComponentModel.Category("Get Meeting Info Response")]
        [System.ComponentModel.DisplayName("Get Meeting Info response")]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public GetDefaultConfigXMLResponse Response
        {
            get { return _response; }
            set { _response = value; }
        }
    }
}
