/*
 * Exposes a join reply's running flag, which is true only for the exact lowercase text "true", so
 * "True" gives false.
 */
using System.Security.Cryptography;

namespace BigBlueButtonSDK
{
    public class JoinMeetingResponse : BaseResponse
    {
        public bool IsRunning 
        {
            get
            {
                string running = GetValueByName("running");
                return running == "true";
            }
        }
    }
}
