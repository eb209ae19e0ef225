using System.Diagnostics;

namespace BigBlueButtonSDK
{
    /// <summary>
    /// Static shortcuts that send a prepared request.
    /// </summary>
    public class BigBlueButton
    {
        /// <summary>
        /// Create a new meeting
        /// </summary>
        /// <param name="request">CreateMeetingRequest object</param>
        /// <returns></returns>
        public static CreateMeetingResponse CreateMeeting(CreateMeetingRequest request)
        {
            if (request != null)
            {
                // Returns null if the HTTP call fails.
                return request.Execute();
            }
            return null;
        }

        /// <summary>
        /// Join a new user into the meeting
        /// </summary>
        /// <param name="request">JoinMeetingRequest object</param>
        /// <param name="IsOpenBrowser">If true, the method automatically will open a web browser</param>
        /// <returns></returns>
        public static JoinMeetingResponse JoinMeeting(JoinMeetingRequest request, bool IsOpenBrowser = false)
        {
            if (request != null)
            {
                var response=request.Execute();
                // Returns null if Execute returned null. The browser opens only when the server sent a
                // non-empty body.
                if (IsOpenBrowser && response != null && response.Response.Length>0)
                    Process.Start(new ProcessStartInfo(request.RequestURL) { UseShellExecute = true });
                return response;
            }
            return null;
        }
        /// <summary>
        /// Determines if a meeting is running
        /// </summary>
        /// <param name="ServerURL">Server URL</param>
        /// <param name="SecuritySalt">Securit salt</param>
        /// <param name="MeetingID">Meeting ID</param>
        /// <returns></returns>
        public static bool isMeetingRunning(string ServerURL, string SecuritySalt,string MeetingID)
        { 
            IsMeetingRunningRequest request = new IsMeetingRunningRequest();
            request.ServerURL = ServerURL;
            request.SecuritySalt = SecuritySalt;
            request.MeetingID = MeetingID;
            // A failed request returns null, which counts as not running.
            IsMeetingRunningResponse response = request.Execute();
            return response != null && response.IsRunning;
        }
    }
}
