/*
 * Asks whether a meeting is running. The constructor names the isMeetingRunning call and prepares
 * a matching response, MeetingID is stored as a named parameter, and Execute casts the base result
 * to IsMeetingRunningResponse.
 */
using System.ComponentModel;
using System.Security.Cryptography;


namespace BigBlueButtonSDK
{
    public class IsMeetingRunningRequest : BaseRequest
    {
        public IsMeetingRunningRequest()
        {
            _methodName = "isMeetingRunning";

            _response = new IsMeetingRunningResponse();
        }

        public IsMeetingRunningResponse Execute()
        {
            // The cast throws InvalidCastException if the base returns an object of any other
            // type.
            return (IsMeetingRunningResponse)base.Execute();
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
    }
}
