/*
 * Couples a join request with its response for display in a property grid. The category and
 * display-name attributes group the two, and the expandable converter lets each be opened in
 * place.
 */
using System.ComponentModel;
using System.Security.Cryptography;

namespace BigBlueButtonSDK
{
    /// <summary>
    /// Join Meeting request
    /// </summary>
    /// <remarks>
    /// https://code.google.com/p/bigbluebutton/wiki/API#What_can_a_front-end_application_do
    /// </remarks>
    public class JoinMeeting
    {
        /// <summary>
        /// Both fields start null and change only through the properties, so setting Request leaves
        /// Response unchanged.
        /// </summary>
        private JoinMeetingRequest _request;
        private JoinMeetingResponse _response;

        #region Properties

        [Category("Join Meeting Request"), DisplayName("Join meeting request"), TypeConverter(typeof(ExpandableObjectConverter))]
        public JoinMeetingRequest Request
        {
            get { return _request; }
            set { _request = value; }
        }
        #endregion

        #region Response
        [Category("Join Meeting Response"), DisplayName("Join meeting response"), TypeConverter(typeof(ExpandableObjectConverter))]
        public JoinMeetingResponse Response
        {
            get { return _response; }
            set { _response = value; }
        }
        #endregion
    }
}
