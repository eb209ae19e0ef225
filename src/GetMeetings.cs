/*
 * Pairs a getMeetings request with its response so that a property grid can show both as
 * expandable sections. The class only holds the two references and leaves running the request to
 * the caller.
 */
namespace BigBlueButtonSDK
{
    public class GetMeetings
    {
        private GetMeetingsRequest _request;
        /// <summary>
        /// Get Meetings Request
        /// </summary>
        [System.ComponentModel.Category("Get Meeting Info Request")]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [System.ComponentModel.DisplayName("Get Meeting Info request")]
        public GetMeetingsRequest Request
        {
            get { return _request; }
            set { _request = value; }
        }


        /// <summary>
        /// Stays null until a caller assigns it, since nothing in this class sets it.
        /// </summary>
        private GetMeetingsResponse _response;
        /// <summary>
        ///Get Meetings Response
        /// </summary>
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [System.ComponentModel.DisplayName("Get Meeting Info response")]
        [System.ComponentModel.Category("Get Meeting Info Response")]
        public GetMeetingsResponse Response
        {
            get { return _response; }
            set { _response = value; }
        }
    }
}
