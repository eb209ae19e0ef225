namespace BigBlueButtonSDK
{
    /// <summary>
    /// Builds the "end" call. The password must be the moderator one.
    /// </summary>
    public class EndMeetingRequest:BaseRequest
    {
        /// <summary>
        /// The method name and response type are fixed before any parameter is set.
        /// </summary>
        public EndMeetingRequest()
        {
            _methodName = "end";
            _response = new EndMeetingResponse();
        }

        public new EndMeetingResponse Execute()
        {
            return (EndMeetingResponse)base.Execute();
        }

        #region Request Parameters
        /// <summary>
        /// A meeting ID that can be used to identify this meeting by the 3rd-party application.
        /// </summary>
        [System.ComponentModel.DisplayName("Meeting ID (required)")]
        [System.ComponentModel.Description("A meeting ID that can be used to identify this meeting by the 3rd-party application.")]
        public string MeetingID
        {
            get { return GetParamByName("meetingID"); }
            set { AddParameters("meetingID", value); }
        }

        /// <summary>
        /// The moderator password for this meeting. 
        /// You can not end a meeting using the attendee password.
        /// </summary>
        [System.ComponentModel.Description("The moderator password for this meeting. You can not end a meeting using the attendee password.")]
        [System.ComponentModel.DisplayName("Password (required)")]
        public string Password
        {
            get { return GetParamByName("password"); }
            // The value is sent in clear text as a query parameter in the URL.
            set { AddParameters("password", value); }
        }

        #endregion
    }
}
