// Stand-in for the BigBlueButton conferencing server, which cannot be had on these machines.
// It answers the API methods the library calls, on 127.0.0.1 only, keeping meetings and
// recordings in memory. Written from what the library sends and reads; not the real server.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace Stubs
{
    /// <summary>
    /// Serves http://127.0.0.1:PORT/bigbluebutton/api/METHOD until disposed.
    /// </summary>
    public class ApiServer : IDisposable
    {
        private class MeetingState
        {
            public string Id, Name, AttendeePW, ModeratorPW, VoiceBridge, Duration;
            public long CreateTime;
            public bool Record, Running;
            public Dictionary<string, string> Meta = new Dictionary<string, string>();
            public List<(string UserID, string FullName, string Role)> Attendees = new List<(string, string, string)>();
        }

        private readonly HttpListener _listener = new HttpListener();
        private readonly string _salt;
        private readonly Dictionary<string, MeetingState> _meetings = new Dictionary<string, MeetingState>();
        private readonly List<XElement> _recordings = new List<XElement>();

        public ApiServer(int port, string salt)
        {
            _salt = salt;
            Url = "http://127.0.0.1:" + port + "/bigbluebutton/";
            _listener.Prefixes.Add(Url + "api/");
            _listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public string Url { get; }

        public static int Main(string[] args)
        {
            if (args.Length != 2 || !int.TryParse(args[0], out int port))
            {
                Console.Error.WriteLine("usage: ApiServer PORT SALT");
                return 2;
            }
            var server = new ApiServer(port, args[1]);
            Console.WriteLine("Stand-in conferencing server serving " + server.Url + "api/METHOD");
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        public void Dispose()
        {
            _listener.Close();
        }

        private void Serve()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                string rawUrl = context.Request.RawUrl;
                int mark = rawUrl.IndexOf('?');
                string path = mark < 0 ? rawUrl : rawUrl.Substring(0, mark);
                string query = mark < 0 ? string.Empty : rawUrl.Substring(mark + 1);
                string method = path.Substring(path.LastIndexOf('/') + 1);
                string body = Answer(method, query).ToString(SaveOptions.DisableFormatting);
                if (body.StartsWith("<html"))
                    context.Response.ContentType = "text/html; charset=utf-8";
                else
                    context.Response.ContentType = "text/xml; charset=utf-8";
                byte[] bytes = Encoding.UTF8.GetBytes(body);
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        private XElement Answer(string method, string query)
        {
            var parameters = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (string pair in query.Split('&', StringSplitOptions.RemoveEmptyEntries))
            {
                int equals = pair.IndexOf('=');
                string name = equals < 0 ? pair : pair.Substring(0, equals);
                parameters[WebUtility.UrlDecode(name)] = equals < 0 ? string.Empty : WebUtility.UrlDecode(pair.Substring(equals + 1));
            }
            string Param(string name) => parameters.TryGetValue(name, out string value) ? value : null;

            if (method == "getDefaultConfigXML")
                return new XElement("config", new XElement("localeversion", "stand-in"), new XElement("modules"));

            string signed = string.Join("&", query.Split('&').Where(p => !p.StartsWith("checksum=", StringComparison.OrdinalIgnoreCase)));
            string checksum = Convert.ToHexString(SHA1.HashData(Encoding.UTF8.GetBytes(method + signed + _salt))).ToLowerInvariant();
            if (Param("checksum") != checksum)
                return Failed("checksumError", "Checksums do not match");

            lock (_meetings)
            {
                string id = Param("meetingID");
                _meetings.TryGetValue(id ?? string.Empty, out MeetingState meeting);
                switch (method)
                {
                    case "create":
                        if (string.IsNullOrEmpty(id))
                            return Failed("missingParamMeetingID", "You must specify a meeting ID");
                        // A second create with a known meetingID returns the stored meeting with
                        // no messageKey here, while the BigBlueButton server marks such a reply
                        // with a duplicateWarning message key.
                        if (meeting == null)
                        {
                            meeting = new MeetingState
                            {
                                Id = id,
                                Name = Param("name") ?? id,
                                AttendeePW = Param("attendeePW") ?? Guid.NewGuid().ToString("N").Substring(0, 8),
                                ModeratorPW = Param("moderatorPW") ?? Guid.NewGuid().ToString("N").Substring(0, 8),
                                VoiceBridge = Param("voiceBridge") ?? string.Empty,
                                Duration = Param("duration") ?? "0",
                                CreateTime = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(),
                                Record = string.Equals(Param("record"), "true", StringComparison.OrdinalIgnoreCase),
                            };
                            foreach (var entry in parameters.Where(p => p.Key.StartsWith("meta_", StringComparison.OrdinalIgnoreCase)))
                                meeting.Meta[entry.Key.Substring(5)] = entry.Value;
                            _meetings[id] = meeting;
                        }
                        return Success(new XElement("meetingID", meeting.Id),
                            new XElement("attendeePW", meeting.AttendeePW),
                            new XElement("moderatorPW", meeting.ModeratorPW),
                            new XElement("createTime", meeting.CreateTime),
                            new XElement("hasUserJoined", meeting.Attendees.Count > 0 ? "true" : "false"),
                            new XElement("duration", meeting.Duration),
                            new XElement("hasBeenForciblyEnded", "false"));
                    case "join":
                        if (id == null || Param("fullName") == null || Param("password") == null)
                            return Failed("missingParameter", "meetingID, fullName and password are required");
                        if (meeting == null)
                            return Failed("notFound", "No meeting with that meetingID");
                        if (Param("createTime") != null && Param("createTime") != meeting.CreateTime.ToString())
                            return Failed("mismatchCreateTime", "The createTime does not match the meeting's");
                        string role = Param("password") == meeting.ModeratorPW ? "MODERATOR"
                            : Param("password") == meeting.AttendeePW ? "VIEWER" : null;
                        if (role == null)
                            return Failed("invalidPassword", "The password is wrong");
                        string userID = Param("userID") ?? "user-" + Guid.NewGuid().ToString("N").Substring(0, 8);
                        meeting.Attendees.Add((userID, Param("fullName"), role));
                        meeting.Running = true;
                        if (string.Equals(Param("redirect"), "false", StringComparison.OrdinalIgnoreCase))
                            return Success(new XElement("meetingID", meeting.Id), new XElement("userID", userID), new XElement("running", "true"));
                        // Without redirect=false the BigBlueButton server redirects the browser to
                        // its conference client; this stub instead returns a small HTML page with
                        // status 200.
                        return new XElement("html", new XElement("body",
                            new XElement("p", "Conference client stand-in: " + Param("fullName") + " in meeting " + meeting.Name)));
                    case "isMeetingRunning":
                        return Success(new XElement("running", meeting != null && meeting.Running ? "true" : "false"));
                    case "getMeetingInfo":
                    case "end":
                        if (meeting == null)
                            return Failed("notFound", "No meeting with that meetingID");
                        if (Param("password") != meeting.ModeratorPW)
                            return Failed("invalidPassword", "The moderator password is required");
                        if (method == "getMeetingInfo")
                            return Success(MeetingFields(meeting),
                                new XElement("voiceBridge", meeting.VoiceBridge),
                                new XElement("recording", meeting.Record ? "true" : "false"),
                                new XElement("participantCount", meeting.Attendees.Count),
                                new XElement("moderatorCount", meeting.Attendees.Count(a => a.Role == "MODERATOR")),
                                new XElement("attendees", meeting.Attendees.Select(a => new XElement("attendee",
                                    new XElement("userID", a.UserID), new XElement("fullName", a.FullName), new XElement("role", a.Role)))),
                                new XElement("metadata", meeting.Meta.Select(m => new XElement(m.Key, m.Value))));
                        _meetings.Remove(id);
                        // The recording is listed as soon as the meeting ends here, while the
                        // BigBlueButton server lists it only after processing the recorded media.
                        if (meeting.Record)
                            _recordings.Add(new XElement("recording",
                                new XElement("recordID", meeting.Id + "-" + meeting.CreateTime),
                                new XElement("meetingID", meeting.Id),
                                new XElement("name", meeting.Name),
                                new XElement("published", "true"),
                                new XElement("startTime", meeting.CreateTime),
                                new XElement("endTime", DateTimeOffset.UtcNow.ToUnixTimeMilliseconds())));
                        return Success(new XElement("messageKey", "sentEndMeetingRequest"), new XElement("message", "The meeting was ended"));
                    case "getMeetings":
                        return Success(new XElement("meetings", _meetings.Values.Select(m => new XElement("meeting", MeetingFields(m)))));
                    case "getRecordings":
                        return Success(new XElement("recordings",
                            _recordings.Where(r => id == null || (string)r.Element("meetingID") == id)));
                    default:
                        return Failed("unsupportedRequest", "This API call is not supported");
                }
            }
        }

        private static IEnumerable<XElement> MeetingFields(MeetingState meeting)
        {
            return new[]
            {
                new XElement("meetingName", meeting.Name),
                new XElement("meetingID", meeting.Id),
                new XElement("createTime", meeting.CreateTime),
                new XElement("attendeePW", meeting.AttendeePW),
                new XElement("moderatorPW", meeting.ModeratorPW),
                new XElement("running", meeting.Running ? "true" : "false"),
                new XElement("hasBeenForciblyEnded", "false"),
            };
        }

        private static XElement Success(params object[] fields)
        {
            return new XElement("response", new XElement("returncode", "SUCCESS"), fields);
        }

        private static XElement Failed(string messageKey, string message)
        {
            return new XElement("response", new XElement("returncode", "FAILED"),
                new XElement("messageKey", messageKey), new XElement("message", message));
        }
    }
}
