/*
 * Sets up a getRecordings call whose reply is parsed by GetRecordingsResponse. MeetingID is stored
 * as the meetingID parameter of the signed URL.
 */
namespace BigBlueButtonSDK
{
    public class GetRecordingsRequest:BaseRequest
    {
        public GetRecordingsRequest()
        {
            _methodName = "getRecordings";
            _response = new GetRecordingsResponse();
        }

        public new GetRecordingsResponse Execute()
        {
            // Returns null when the HTTP call fails.
            return (GetRecordingsResponse)base.Execute();
        }
        /// <summary>
        /// The meeting ID that identifies the meeting you are attempting to join.
        /// </summary>
        [System.ComponentModel.DisplayName("Meeting ID (required)")]
        [System.ComponentModel.Description("The meeting ID that identifies the meeting you are attempting to join.")]
        public string MeetingID
        {
            get { return GetParamByName("meetingID"); }
            // AddParameters ignores null or empty values, so clearing the ID this way leaves any
            // earlier value in the URL.
            set { AddParameters("meetingID", value); }
        }
    }
}
