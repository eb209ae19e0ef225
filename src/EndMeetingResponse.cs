/*
 * Adds nothing to BaseResponse, so an end reply is read only through its return code, message and
 * message key.
 */
namespace BigBlueButtonSDK
{
    public class EndMeetingResponse:BaseResponse
    {
        
    }
}
