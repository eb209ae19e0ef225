/*
 * Pairs one getMeetingInfo request with one response so the two can be edited or shown together.
 * The category, display-name and expandable-converter attributes let a property grid open each
 * object in its own section.
 */
using System.ComponentModel;

namespace BigBlueButtonSDK
{
    public class GetMeetingInfo
    {
        /// <summary>
        /// Both fields start as null and are set independently, so assigning Request does not
        /// create or update Response.
        /// </summary>
        private GetMeetingInfoRequest _request;
        private GetMeetingInfoResponse _response;

        #region Properties
        /// <summary>
        /// <c>GetMeetingInfo</c> API request
        /// </summary>
        [Category("Get Meeting Info Request"), DisplayName("Get Meeting Info request"), TypeConverter(typeof(ExpandableObjectConverter))]
        public GetMeetingInfoRequest Request
        {
            get { return _request; }
            set { _request = value; }
        }
        #endregion

        #region Response
        /// <summary>
        /// <c>GetMeetingInfo</c> API response
        /// </summary>
        [Category("Get Meeting Info Response"), DisplayName("Get Meeting Info response"), TypeConverter(typeof(ExpandableObjectConverter))]
        public GetMeetingInfoResponse Response
        {
            get { return _response; }
            set { _response = value; }
        }
        #endregion
    }
}
