/*
 * Models one meeting from a getMeetings list as a BaseResponse whose table holds its fields.
 * GetMeetingsResponse fills that table from the reply, and the setters write the same entries, so
 * a meeting can also be built by hand. Meetings is a plain list of them.
 */
using System;
using System.Collections.Generic;

namespace BigBlueButtonSDK
{
    public class Meetings : List<Meeting>
    { 
    }
    public class Meeting:BaseResponse
    {
        public string MeetingID
        {
            get { return GetValueByName("meetingID"); }
            set { AddHashTable("meetingID", value); }
        }

        public string MeetingName
        {
            get { return GetValueByName("meetingName"); }
            set { AddHashTable("meetingName", value); }
        }
        
        public DateTime CreateTime
        {
            get {
                string createTime = GetValueByName("createTime");
                return General.MillisecondsToDateTime(createTime);
            }
            set {
                // Stored as epoch-millisecond text, the same form that the getter parses, so a
                // local time set here reads back as UTC.
                string createTime = General.DateTimeToMilliseconds(value);
                AddHashTable("createTime",createTime);
            }
        }


        public string AttendeePW
        {
            get { return GetValueByName("attendeePW"); }
            set { AddHashTable("attendeePW", value); }
        }

        public string ModeratorPW
        {
            get { return GetValueByName("moderatorPW"); }
            set { AddHashTable("moderatorPW", value); }
        }

        public bool Running
        {
            get
            {
                string str = GetValueByName("running");
                // Only "true", in any case, reads as true; the setter writes "True" or "False",
                // which reads back the same.
                return str.ToLower() == "true";
            }
            set { AddHashTable("running", value.ToString()); }
        }
        public bool HasBeenForciblyEnded
        {
            get
            {
                string str = GetValueByName("hasBeenForciblyEnded");
                // A missing element reads as false.
                return str.ToLower() == "true";
            }
            set { AddHashTable("hasBeenForciblyEnded", value.ToString()); }
        }
    }
}
