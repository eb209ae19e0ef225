/*
 * Models one recording from a getRecordings list. GetRecordingsResponse fills its table from the
 * child elements of each recording, and the setters write the same entries, so a recording can
 * also be built by hand. Recordings is a plain list of them.
 */
using System;
using System.Collections.Generic;

namespace BigBlueButtonSDK
{
    public class Recordings : List<Recording> 
    { 
    }
    public class Recording : BaseResponse
    {
        public string RecordID
        {
            get { return GetValueByName("recordID"); }
            set { AddHashTable("recordID", value); }
        }

        public string MeetingID
        {
            get { return GetValueByName("meetingID"); }
            set { AddHashTable("meetingID", value); }
        }

        public string Name
        {
            get { return GetValueByName("name"); }
            set { AddHashTable("name", value); }
        }

        public bool Published
        {
            get
            {
                string str = GetValueByName("published");
                // The setter writes bool.ToString, "True" or "False", which this case-insensitive
                // test reads back correctly.
                return str.ToLower() == "true";
            }
            set { AddHashTable("published", value.ToString()); }
        }
        
        public DateTime StartTime
        {
            get {
                string startTime = GetValueByName("startTime");
                // An absent or non-numeric startTime gives DateTime.MinValue.
                return General.MillisecondsToDateTime(startTime);
            }
            set {
                string startTime = General.DateTimeToMilliseconds(value);
                AddHashTable("startTime", startTime);
            }
        }
        
        public DateTime EndTime
        {
            get {
                string endTime = GetValueByName("endTime");
                return General.MillisecondsToDateTime(endTime);
            }
            set {
                // Converted to UTC epoch milliseconds before storing, the same form that the
                // getter parses.
                string endTime = General.DateTimeToMilliseconds(value);
                AddHashTable("endTime", endTime);
            }
        }
    }
}
