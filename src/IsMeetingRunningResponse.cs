/*
 * Reads the running flag of an isMeetingRunning reply; only "true", in any case, counts, and a
 * missing element reads as false.
 */
using System;

namespace BigBlueButtonSDK
{
    public class IsMeetingRunningResponse:BaseResponse
    {
        public bool IsRunning
        {
            get
            {
                var running = GetValueByName("running").ToLower();
                return running == "true";
            }
        }
    }
}
