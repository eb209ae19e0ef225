/*
 * Builds a getMeetingInfo call from a meeting ID and a password, each held as a named parameter in
 * the base request, and returns the typed response after execution.
 */
using System.ComponentModel;
using System.Security.Cryptography;

namespace BigBlueButtonSDK
{
    public class GetMeetingInfoRequest : BaseRequest
    {
        public GetMeetingInfoRequest()
        {
            // The call name and the response object created next are kept in base-class fields,
            // and the response must be a GetMeetingInfoResponse for the cast in Execute to hold.
            _methodName = "getMeetingInfo";

            _response = new GetMeetingInfoResponse();
        }

        /// <summary>
        /// Hides the base Execute with a typed result; if the base returns an object of any other
        /// type, the cast throws InvalidCastException.
        /// </summary>
        public GetMeetingInfoResponse Execute()
        {
            return (GetMeetingInfoResponse)base.Execute();
        }

        [DisplayName("Meeting ID (required)")]
        [Description("A meeting ID that can be used to identify this meeting by the 3rd-party application.")]
        public string MeetingID
        {
            get
            {
                return GetParamByName("meetingID");
            }
            set
            {
                AddParameters("meetingID", value);
            }
        }

        [DisplayName("Password (required)")]
        [Description("The moderator password for this meeting. You can not end a meeting using the attendee password.")]
        public string Password
        {
            get
            {
                return GetParamByName("password");
            }
            set
            {
                AddParameters("password", value);
            }
        }      
    }
}
