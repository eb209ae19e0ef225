/*
 * Checks the rules under every request and reply without starting a server: how a request URL is
 * built and signed, how reply XML fills the common response fields, and how epoch-millisecond
 * strings convert to UTC DateTime and back. Sha1Hex recomputes the checksum independently, so the
 * signing test does not rely on the library's own hashing.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using BigBlueButtonSDK;
using Xunit;

namespace BigBlueButtonSDK.Tests
{
    /// <summary>
    /// The rules every job rests on: URL signing, reply parsing and time values. No server needed.
    /// </summary>
    public class RuleTests
    {
        private static string Sha1Hex(string text)
        {
            using (var sha1 = SHA1.Create())
            {
                // "x2" writes two lowercase hex digits per byte, the form expected after checksum=
                // in the URL.
                return string.Concat(sha1.ComputeHash(Encoding.UTF8.GetBytes(text)).Select(b => b.ToString("x2")));
            }
        }

        [Fact]
        public void RequestUrlIsSignedWithMethodQueryAndSalt()
        {
            var request = new CreateMeetingRequest();
            request.ServerURL = "http://127.0.0.1:9/bigbluebutton";
            request.SecuritySalt = "salt1";
            request.Name = "Weekly review";
            request.MeetingID = "m1";

            // The signed text is the method name, then the query without checksum, then the salt,
            // with no separators. The space in the name must be encoded as +.
            string prefix = "http://127.0.0.1:9/bigbluebutton/api/create?";
            Assert.StartsWith(prefix, request.RequestURL);
            string[] pairs = request.RequestURL.Substring(prefix.Length).Split('&');
            Assert.Equal("checksum", pairs.Last().Split('=')[0]);
            string query = string.Join("&", pairs.Take(pairs.Length - 1));
            Assert.Equal(new[] { "meetingID=m1", "name=Weekly+review" }, pairs.Take(2).OrderBy(p => p));
            string checksum = pairs.Last().Split('=')[1];
            Assert.Equal(Sha1Hex("create" + query + "salt1"), checksum);

            // Changing the salt after the fields are set must change the checksum, so RequestURL
            // is built from the current salt each time it is read.
            request.SecuritySalt = "salt2";
            Assert.Equal(Sha1Hex("create" + query + "salt2"), request.RequestURL.Split("checksum=")[1]);
            Assert.NotEqual(checksum, request.RequestURL.Split("checksum=")[1]);
        }

        [Fact]
        public void ResponseReplyFillsCommonFields()
        {
            var failed = new BaseResponse("<response><returncode>FAILED</returncode><messageKey>notFound</messageKey><message>No such meeting</message></response>");
            Assert.Equal("FAILED", failed.ReturnCode);
            Assert.False(failed.IsSuccess);
            Assert.Equal("notFound", failed.MessageKey);
            Assert.Equal("No such meeting", failed.Message);

            Assert.True(new BaseResponse("<response><returncode>SUCCESS</returncode></response>").IsSuccess);
        }

        [Fact]
        public void TextThatIsNoReplyLeavesFieldsEmpty()
        {
            // An HTML page has no returncode element, so the word returncode in its body must not
            // fill ReturnCode, and all common fields stay empty.
            var page = new BaseResponse("<html><body>returncode</body></html>");
            Assert.Equal(string.Empty, page.ReturnCode);
            Assert.Equal(string.Empty, page.MessageKey);
            Assert.False(page.IsSuccess);
        }

        [Fact]
        public void TimeValuesAreEpochMilliseconds()
        {
            DateTime time = General.MillisecondsToDateTime("1765659300123");
            Assert.Equal(new DateTime(2025, 12, 13, 20, 55, 0, 123, DateTimeKind.Utc), time);
            Assert.Equal("1765659300123", General.DateTimeToMilliseconds(time));
            // Null and non-numeric input both give DateTime.MinValue instead of throwing.
            Assert.Equal(DateTime.MinValue, General.MillisecondsToDateTime((string)null));
            Assert.Equal(DateTime.MinValue, General.MillisecondsToDateTime("soon"));
        }
    }
}
