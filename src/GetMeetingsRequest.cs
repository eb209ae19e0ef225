/*
 * Sets up a getMeetings call, which sends no parameters of its own. Its Execute returns the
 * GetMeetingsResponse filled from the reply, or null when the HTTP call fails.
 */
namespace BigBlueButtonSDK
{
    public class GetMeetingsRequest:BaseRequest
    {
        public GetMeetingsRequest()
        {
            _methodName = "getMeetings";
            _response = new GetMeetingsResponse();
        }

        public new GetMeetingsResponse Execute()
        {
            return (GetMeetingsResponse)base.Execute();
        }
    }
}
