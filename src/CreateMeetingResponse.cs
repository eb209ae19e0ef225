/*
 * Reads the fields of a create reply from the table that BaseResponse fills from the XML,
 * returning an empty string for any field the reply lacks.
 */
using System;

namespace BigBlueButtonSDK
{
    public class CreateMeetingResponse:BaseResponse
    {
        public string MeetingToken
        {
            get { return GetValueByName("meetingToken"); }
        }
        public string MeetingID
        {
            get { return GetValueByName("meetingID"); }
        }
        public string AttendeePassword
        {
            get { return GetValueByName("attendeePW"); }
        }
        public string ModeratorPassword
        {
            get { return GetValueByName("moderatorPW"); }
        }
        public DateTime CreateTime
        {
            get {
                // An absent or non-numeric createTime gives DateTime.MinValue, while a value of
                // 1000 gives one second after the Unix epoch, in UTC.
                string createTime = GetValueByName("createTime");                
                return General.MillisecondsToDateTime(createTime);
            }
        }
        public string CreateDate
        {
           get { return GetValueByName("createDate"); }
        }
        public bool HasUserJoined
        {
            get
            {
                // Only the text "true", in any case, counts as true, so a missing element reads as
                // false.
                var str = GetValueByName("hasUserJoined").ToLower();
                return str == "true";
            }
        }

        public string Duration
        {
            get { return GetValueByName("duration"); }
        }
        /// <summary>
        /// Kept as raw text, unlike HasUserJoined, so callers see exactly what the server sent.
        /// </summary>
        public string HasBeenForciblyEnded
        {
            get { return GetValueByName("hasBeenForciblyEnded"); }
        }
    }
}
