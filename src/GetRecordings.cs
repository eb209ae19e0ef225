/*
 * Pairs a getRecordings request with its response so that a property grid can show both as
 * expandable sections. The class only holds the two references and leaves running the request to
 * the caller.
 */
namespace BigBlueButtonSDK
{
    public class GetRecordings
    {
        private GetRecordingsRequest _request;
        /// <summary>
        /// Get Recordings Request
        /// </summary>
        [System.ComponentModel.DisplayName("Get Meeting Info request")]
        [System.ComponentModel.Category("Get Meeting Info Request")]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public GetRecordingsRequest Request
        {
            get { return _request; }
            set { _request = value; }
        }

        /// <summary>
        /// Stays null until a caller assigns it, since nothing in this class sets it.
        /// </summary>
        private GetRecordingsResponse _response;
        /// <summary>
        ///Get Recordings Response
        /// </summary>
        [System.ComponentModel.Category("Get Meeting Info Response")]
        [System.ComponentModel.DisplayName("Get Meeting Info response")]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public GetRecordingsResponse Response
        {
            get { return _response; }
            set { _response = value; }
        }
    }
}
