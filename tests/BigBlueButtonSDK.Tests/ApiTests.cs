/*
 * Drives each library call through its public API against an in-process ApiServer on a free
 * loopback port and checks the parsed replies. xUnit builds a new class instance for every test,
 * so each test starts its own server with no meetings or recordings, and Dispose closes that
 * server's listener afterwards. Small helpers fill in the server URL, the salt and the usual
 * create and join fields, so each test states only what it checks. The salt parameter of Prepare
 * lets one test sign with a salt the server does not know.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using BigBlueButtonSDK;
using Stubs;
using Xunit;

namespace BigBlueButtonSDK.Tests
{
    /// <summary>
    /// One test a job, through the library against the stand-in server on a free loopback port.
    /// </summary>
    public class ApiTests : IDisposable
    {
        private const string Salt = "test-salt";
        /// <summary>
        /// This initializer runs once per test instance. Salt must equal the server's salt, which
        /// Prepare uses by default, or every call fails with checksumError.
        /// </summary>
        private readonly ApiServer _server = new ApiServer(FreePort(), Salt);

        public void Dispose()
        {
            _server.Dispose();
        }

        /// <summary>
        /// Binding to port 0 lets the system choose an unused loopback port, which is read from the
        /// endpoint and then released so the caller can use it.
        /// </summary>
        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private T Prepare<T>(T request, string salt = Salt) where T : BaseRequest
        {
            request.ServerURL = _server.Url;
            request.SecuritySalt = salt;
            return request;
        }

        /// <summary>
        /// The meta_title parameter is stored by the server as metadata, and
        /// MeetingInfoHoldsAttendeesAndMetadata reads it back as Metadata.Title.
        /// </summary>
        private CreateMeetingResponse Create(string meetingID, bool record = false)
        {
            var request = Prepare(new CreateMeetingRequest { MeetingID = meetingID, Name = "Name of " + meetingID, Record = record });
            request.AddParameters("meta_title", "Title of " + meetingID);
            return BigBlueButton.CreateMeeting(request);
        }

        private JoinMeetingRequest JoinRequest(CreateMeetingResponse created, string fullName, string password)
        {
            // Sending the created meeting's CreateTime makes the server match this join to that
            // meeting; a different value is refused with mismatchCreateTime.
            return Prepare(new JoinMeetingRequest { MeetingID = created.MeetingID, FullName = fullName, Password = password, CreateTime = created.CreateTime });
        }

        private JoinMeetingResponse Join(CreateMeetingResponse created, string fullName, string password)
        {
            var request = JoinRequest(created, fullName, password);
            // With redirect=false the server answers with XML instead of an HTML page, so
            // IsRunning and MessageKey can be parsed.
            request.Redirect = "false";
            return BigBlueButton.JoinMeeting(request);
        }

        private GetMeetingInfoResponse Info(string meetingID, string password)
        {
            return Prepare(new GetMeetingInfoRequest { MeetingID = meetingID, Password = password }).Execute();
        }

        private EndMeetingResponse End(string meetingID, string password)
        {
            return Prepare(new EndMeetingRequest { MeetingID = meetingID, Password = password }).Execute();
        }

        [Fact]
        public void CreateAnswersTheNewMeeting()
        {
            var created = Create("m1");
            Assert.True(created.IsSuccess);
            Assert.Equal("m1", created.MeetingID);
            Assert.NotEqual(created.AttendeePassword, created.ModeratorPassword);
            // Allows a minute either way, since the server stamps CreateTime with its own clock
            // when the meeting is made.
            Assert.InRange(created.CreateTime, DateTime.UtcNow.AddMinutes(-1), DateTime.UtcNow.AddMinutes(1));
            Assert.False(created.HasUserJoined);
        }

        [Fact]
        public void JoinGivesEachPasswordItsRole()
        {
            var created = Create("m1");
            Assert.True(Join(created, "Alice Smith", created.ModeratorPassword).IsRunning);
            Assert.True(Join(created, "Bob", created.AttendeePassword).IsSuccess);
            Assert.Equal("invalidPassword", Join(created, "Eve", "guess").MessageKey);

            var attendees = Info("m1", created.ModeratorPassword).Attendees;
            // The server appends attendees in join order, and Eve's refused join adds nobody, so
            // exactly these two appear in this order.
            Assert.Equal(new[] { "Alice Smith:MODERATOR", "Bob:VIEWER" }, attendees.Select(a => a.FullName + ":" + a.Role));
        }

        [Fact]
        public void IsMeetingRunningOnlyOnceSomeoneJoined()
        {
            var created = Create("m1");
            // A meeting that exists but has no one in it yet counts as not running, and the first
            // successful join switches it to running.
            Assert.False(BigBlueButton.isMeetingRunning(_server.Url, Salt, "m1"));
            Join(created, "Alice", created.AttendeePassword);
            Assert.True(BigBlueButton.isMeetingRunning(_server.Url, Salt, "m1"));
        }

        [Fact]
        public void MeetingInfoHoldsAttendeesAndMetadata()
        {
            var created = Create("m1");
            Join(created, "Alice", created.ModeratorPassword);
            var info = Info("m1", created.ModeratorPassword);
            Assert.True(info.IsSuccess);
            Assert.True(info.IsRunning);
            Assert.Equal(created.CreateTime, info.CreateTime);
            Assert.Equal(1, info.ParticipantCount);
            Assert.Equal(1, info.ModeratorCount);
            Assert.Equal("Alice", Assert.Single(info.Attendees).FullName);
            Assert.Equal("Title of m1", info.Metadata.Title);
        }

        [Fact]
        public void GetMeetingsListsEveryMeeting()
        {
            Create("m1");
            Create("m2");
            // This ID holds &, =, %, a space and a non-ASCII letter. The server verifies the
            // checksum over the raw query and then decodes it, so this create succeeds and lists
            // only if the library encodes values consistently for both.
            Create("r&d = 100% zürich");
            var meetings = Prepare(new GetMeetingsRequest()).Execute();
            Assert.True(meetings.IsSuccess);
            // Sorted because the server lists meetings from a dictionary, whose order is not
            // fixed.
            Assert.Equal(new[] { "m1:Name of m1", "m2:Name of m2", "r&d = 100% zürich:Name of r&d = 100% zürich" }, meetings.Meetings.Select(m => m.MeetingID + ":" + m.MeetingName).OrderBy(m => m));
        }

        [Fact]
        public void EndNeedsTheModeratorPassword()
        {
            var created = Create("m1");
            Join(created, "Alice", created.ModeratorPassword);
            // The attendee password is refused for end, and the meeting stays running afterwards.
            var refused = End("m1", created.AttendeePassword);
            Assert.False(refused.IsSuccess);
            Assert.Equal("invalidPassword", refused.MessageKey);
            Assert.True(BigBlueButton.isMeetingRunning(_server.Url, Salt, "m1"));

            Assert.True(End("m1", created.ModeratorPassword).IsSuccess);
            Assert.False(BigBlueButton.isMeetingRunning(_server.Url, Salt, "m1"));
        }

        [Fact]
        public void EndedRecordedMeetingLeavesItsRecording()
        {
            var recorded = Create("m1", record: true);
            var plain = Create("m2");
            // Both meetings end, but only m1 was created with record true, so exactly one
            // recording exists and its start time is m1's creation time.
            End("m1", recorded.ModeratorPassword);
            End("m2", plain.ModeratorPassword);

            var recordings = Prepare(new GetRecordingsRequest()).Execute();
            Assert.True(recordings.IsSuccess);
            var recording = Assert.Single(recordings.Recordings);
            Assert.Equal("m1", recording.MeetingID);
            Assert.Equal("Name of m1", recording.Name);
            Assert.True(recording.Published);
            Assert.Equal(recorded.CreateTime, recording.StartTime);
        }

        [Fact]
        public void JoinWithBrowserHandsTheJoinUrlToTheOpener()
        {
            // Walks up from the test output folder until one holds stubs/xdg-open; that file must
            // exist above it, or the walk reaches the root.
            string stubs = AppContext.BaseDirectory;
            while (!File.Exists(Path.Combine(stubs, "stubs", "xdg-open")))
                stubs = Path.GetDirectoryName(stubs);
            string log = Path.GetTempFileName();
            string path = Environment.GetEnvironmentVariable("PATH");
            // Putting the stubs folder first on the colon-separated PATH makes that xdg-open the
            // one found, and XDG_OPEN_LOG names the file where the test then expects to find the
            // join URL.
            Environment.SetEnvironmentVariable("PATH", Path.Combine(stubs, "stubs") + ":" + path);
            Environment.SetEnvironmentVariable("XDG_OPEN_LOG", log);
            try
            {
                var created = Create("m1");
                var request = JoinRequest(created, "Alice", created.ModeratorPassword);
                var joined = BigBlueButton.JoinMeeting(request, true);
                Assert.Contains("Alice", joined.Response);

                // The opener runs as a separate process, so the test polls every 50 ms for up to
                // 10 s until the log ends with a newline, and then expects exactly the request URL
                // plus a newline.
                var waited = Stopwatch.StartNew();
                while (!File.ReadAllText(log).EndsWith("\n") && waited.Elapsed.TotalSeconds < 10)
                    System.Threading.Thread.Sleep(50);
                Assert.Equal(request.RequestURL + "\n", File.ReadAllText(log));
            }
            finally
            {
                // PATH and XDG_OPEN_LOG are process-wide, so they are restored even when an
                // assertion fails, keeping other tests from seeing the changed values.
                Environment.SetEnvironmentVariable("PATH", path);
                Environment.SetEnvironmentVariable("XDG_OPEN_LOG", null);
                File.Delete(log);
            }
        }

        [Fact]
        public void DefaultConfigXmlIsAConfigDocument()
        {
            var config = Prepare(new GetDefaultConfigXMLRequest()).Execute();
            Assert.Equal("config", config.XmlResponse.DocumentElement.Name);
        }

        [Fact]
        public void RequestSignedWithAnotherSaltIsRefused()
        {
            // The server recomputes the checksum with its own salt, so a request signed with
            // another salt is answered with checksumError.
            var created = Prepare(new CreateMeetingRequest { MeetingID = "m1" }, "other-salt").Execute();
            Assert.False(created.IsSuccess);
            Assert.Equal("checksumError", created.MessageKey);
        }

        [Fact]
        public void ExecuteReturnsNullWhenNothingListens()
        {
            // FreePort releases the port at once, so nothing listens there; Execute is expected to
            // give null rather than throw.
            var request = new GetMeetingsRequest { ServerURL = "http://127.0.0.1:" + FreePort() + "/bigbluebutton", SecuritySalt = Salt };
            Assert.Null(request.Execute());
        }
    }
}
