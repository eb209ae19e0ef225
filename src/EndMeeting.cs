/*
 * Pairs an end request with its response so that a property grid can show both as expandable
 * sections. The class only stores the two references: it does not run the request or fill the
 * response.
 */
namespace BigBlueButtonSDK
{
    public class EndMeeting
    {
        private EndMeetingRequest _request;
        /// <summary>
        /// End Meeting Request
        /// </summary>
        [System.ComponentModel.DisplayName("End Meeting request")]
        [System.ComponentModel.Category("End Meeting Request")]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public EndMeetingRequest Request
        {
            get { return _request; }
            set { _request = value; }
        }

        /// <summary>
        /// Stays null until a caller assigns it, since nothing in this class sets it.
        /// </summary>
        private EndMeetingResponse _response;
        /// <summary>
        ///End Meeting Response
        /// </summary>
        [System.ComponentModel.DisplayName("End Meeting response")]
        [System.ComponentModel.Category("End Meeting Response")]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public EndMeetingResponse Response
        {
            get { return _response; }
            set { _response = value; }
        }
    }
}
