/*
 * Pairs a create request with its response so that both can be shown together, and the attributes
 * let a property grid show each one as an expandable section. The class only holds the two
 * references: it neither runs the request nor links the two.
 */
namespace BigBlueButtonSDK
{
    public class CreateMeeting
    {
        private CreateMeetingRequest _request;
        /// <summary>
        /// Create Meeting Request
        /// </summary>
        [System.ComponentModel.DisplayName("Create meeting request")]
        [System.ComponentModel.Category("Create Meeting Request")]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public CreateMeetingRequest Request
        {
            get { return _request; }
            set { _request = value; }
        }

        /// <summary>
        /// Stays null until a caller assigns it, since nothing in this class sets it.
        /// </summary>
        private CreateMeetingResponse _response;
        /// <summary>
        ///Create Meeting Response
        /// </summary>
        [System.ComponentModel.Category("Create Meeting Response")]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [System.ComponentModel.DisplayName("Create meeting response")]
        public CreateMeetingResponse Response
        {
            get { return _response; }
            set { _response = value; }
        }
    }
}
