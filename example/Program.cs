/*
 * Runs each library call once against the server given on the command line and prints one status
 * line per call. Main creates a recorded meeting, joins every listed name to it with the first as
 * moderator, checks that it is running, reads its info and the meeting list, ends it, and then
 * asks for its recordings and the default config. Every request goes through Prepare, which copies
 * the shared static URL and salt into it, and every reply goes through Check, so both static
 * fields must be set before the first Prepare.
 */
using System;
using System.Linq;
using BigBlueButtonSDK;

namespace Example
{
    /// <summary>
    /// Runs every job of the library once against a server:
    /// Example SERVER_URL SALT "MEETING NAME" NAME [NAME...] [--browser]
    /// </summary>
    public class Program
    {
        private static string _serverURL;
        private static string _salt;

        public static int Main(string[] args)
        {
            // --browser may appear anywhere, and dropping it keeps the positional indexes fixed:
            // "U S M --browser A" gives rest = U S M A.
            bool openBrowser = args.Contains("--browser");
            string[] rest = args.Where(a => a != "--browser").ToArray();
            // URL, salt, meeting name and at least one person's name are required; with fewer,
            // nothing is sent and the exit code is 2.
            if (rest.Length < 4)
            {
                Console.Error.WriteLine("usage: Example SERVER_URL SALT \"MEETING NAME\" NAME [NAME...] [--browser]");
                return 2;
            }
            _serverURL = rest[0];
            _salt = rest[1];

            var create = Prepare(new CreateMeetingRequest());
            create.Name = rest[2];
            create.Record = true;
            // Reading MeetingID before it is set makes up a new one.
            string meetingID = create.MeetingID;
            var created = Check(BigBlueButton.CreateMeeting(create), "create");
            Console.WriteLine($"create: {Status(created)} meetingID={created.MeetingID} attendeePW={created.AttendeePassword} moderatorPW={created.ModeratorPassword} createTime={created.CreateTime:u}");

            // Index 3 is the first name and gets the moderator password, and each later name gets
            // the attendee password. Every join also carries the meeting's CreateTime from the
            // create reply.
            for (int i = 3; i < rest.Length; i++)
            {
                var join = Prepare(new JoinMeetingRequest());
                join.MeetingID = meetingID;
                join.FullName = rest[i];
                join.Password = i == 3 ? created.ModeratorPassword : created.AttendeePassword;
                join.CreateTime = created.CreateTime;
                // With --browser only the first name goes to the browser-opening JoinMeeting
                // overload; its reply is only null-checked, and the loop moves on to the next
                // name.
                if (openBrowser && i == 3)
                {
                    Check(BigBlueButton.JoinMeeting(join, true), "join");
                    Console.WriteLine($"join {rest[i]}: opened in the browser: {join.RequestURL}");
                    continue;
                }
                // Redirect "false" asks for an XML reply instead of a page, so fields such as
                // IsRunning can be read from it.
                join.Redirect = "false";
                var joined = Check(BigBlueButton.JoinMeeting(join), "join");
                Console.WriteLine($"join {rest[i]}: {Status(joined)} running={joined.IsRunning}");
            }

            // This call takes the URL, salt and ID directly instead of a prepared request object.
            Console.WriteLine($"isMeetingRunning: {BigBlueButton.isMeetingRunning(_serverURL, _salt, meetingID)}");

            var infoRequest = Prepare(new GetMeetingInfoRequest());
            infoRequest.MeetingID = meetingID;
            infoRequest.Password = created.ModeratorPassword;
            var info = Check(infoRequest.Execute(), "getMeetingInfo");
            Console.WriteLine($"getMeetingInfo: {Status(info)} running={info.IsRunning} participants={info.ParticipantCount} moderators={info.ModeratorCount}");
            foreach (Attendee attendee in info.Attendees)
                Console.WriteLine($"  attendee {attendee.FullName} ({attendee.UserID}): {attendee.Role}");

            var meetings = Check(Prepare(new GetMeetingsRequest()).Execute(), "getMeetings");
            Console.WriteLine($"getMeetings: {Status(meetings)}");
            foreach (Meeting meeting in meetings.Meetings)
                Console.WriteLine($"  meeting {meeting.MeetingID} \"{meeting.MeetingName}\" running={meeting.Running}");

            // The meeting is ended before recordings are listed, because the server adds a
            // recorded meeting's recording only when it ends.
            var end = Prepare(new EndMeetingRequest());
            end.MeetingID = meetingID;
            end.Password = created.ModeratorPassword;
            Console.WriteLine($"end: {Status(Check(end.Execute(), "end"))}");

            var recordingsRequest = Prepare(new GetRecordingsRequest());
            recordingsRequest.MeetingID = meetingID;
            var recordings = Check(recordingsRequest.Execute(), "getRecordings");
            Console.WriteLine($"getRecordings: {Status(recordings)}");
            foreach (Recording recording in recordings.Recordings)
                Console.WriteLine($"  recording {recording.RecordID} \"{recording.Name}\" published={recording.Published} {recording.StartTime:u} - {recording.EndTime:u}");

            var config = Check(Prepare(new GetDefaultConfigXMLRequest()).Execute(), "getDefaultConfigXML");
            Console.WriteLine($"getDefaultConfigXML: root <{config.XmlResponse.DocumentElement.Name}>");
            return 0;
        }

        /// <summary>
        /// Returns the same object it was given, so a call can be chained as Prepare(new
        /// X()).Execute().
        /// </summary>
        private static T Prepare<T>(T request) where T : BaseRequest
        {
            request.ServerURL = _serverURL;
            request.SecuritySalt = _salt;
            return request;
        }

        /// <summary>
        /// A null reply means the server could not be reached: say so and stop.
        /// </summary>
        private static T Check<T>(T reply, string call)
        {
            // Environment.Exit ends the process with code 1, so the return below is reached only
            // for a non-null reply.
            if (reply == null)
            {
                Console.WriteLine($"{call}: no reply (is the server running at {_serverURL}?)");
                Environment.Exit(1);
            }
            return reply;
        }

        private static string Status(BaseResponse reply)
        {
            // A success prints only the return code, while anything else appends the message key,
            // for example "FAILED invalidPassword".
            return reply.IsSuccess ? reply.ReturnCode : $"{reply.ReturnCode} {reply.MessageKey}";
        }
    }
}
