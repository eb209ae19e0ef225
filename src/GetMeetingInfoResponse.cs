/*
 * Turns a getMeetingInfo XML reply into typed values. Single fields are read by name from the base
 * response and converted to dates, flags and counts, while ProcessChildNodes expands the attendees
 * element into an Attendees list and the metadata element into a Metadata object. Date fields pass
 * their stored text to General.MillisecondsToDateTime, flags compare lower-cased text with "true",
 * and counts fall back to 0.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Xml;

namespace BigBlueButtonSDK
{
    public class GetMeetingInfoResponse : BaseResponse
    {
      
         #region Overrides

        /// <summary>
        /// Element names are lower-cased before matching, so "Attendees" and "attendees" take the
        /// same branch; any other name matches neither case and is not handled in this method.
        /// </summary>
        protected override void ProcessChildNodes(System.Xml.XmlNode node, Hashtable hashtable)
        {
            Attendee attendee = null;
            switch (node.Name.ToLower())
            {
                case "attendees":
                    // Clearing first means a second attendees element replaces the list rather
                    // than appending to it.
                    _attendees.Clear();
                    foreach (XmlNode itemNode in node.ChildNodes)
                    {
                        attendee = new Attendee();
                        // Each child of an attendee item becomes a name/text pair, so Attendee
                        // properties such as FullName and Role read back the text of the child
                        // elements with the matching names.
                        foreach (XmlNode childNode in itemNode.ChildNodes)
                        {
                            attendee.AddHashTable(childNode.Name, childNode.InnerText);
                            
                        }
                        attendee.Response = node.InnerXml;
                        _attendees.Add(attendee);
                    }
                    break;
                case "metadata":
                    foreach (XmlNode itemNode in node.ChildNodes)
                    {
                        _metadata.AddHashTable(itemNode.Name, itemNode.InnerText);
                    }
                    // Metadata keeps the element's outer XML, tag included, while its pairs come
                    // from each direct child's name and text.
                    _metadata.Response = node.OuterXml;
                    break;
                    
            }
            return;
        }
        #endregion


        #region Properties
        private Attendees _attendees = new Attendees();
        private Metadata _metadata = new Metadata();

        public Attendees Attendees { get { return _attendees; } }

        public DateTime CreateTime 
        {
            get
            {
                string strms = GetValueByName("createTime");
                return General.MillisecondsToDateTime(strms);
            }
        }

        public string VoiceBridge 
        {
            get
            {
                return GetValueByName("voiceBridge");
            } 
        }

        public bool IsRunning 
        {
            get 
            {
                // Lower-casing makes "True" or "TRUE" count as running; any other text, including
                // an empty string, gives false.
                string running = GetValueByName("running").ToLower();
                return running == "true";
            }
        }

        public bool IsRecording 
        {
            get
            {
                string recording = GetValueByName("recording").ToLower();
                return recording == "true";
            }
        }

        public bool IsForciblyEnded 
        {
            get
            {
                string forciblyEnded = GetValueByName("hasBeenForciblyEnded").ToLower();
                return forciblyEnded == "true";
            }
        }

        public DateTime StartTime
        {
            get
            {
                string strms = GetValueByName("startTime");
                return General.MillisecondsToDateTime(strms);
            }
        }

        public DateTime EndTime
        {
            get
            {
                string strms = GetValueByName("endTime");
                return General.MillisecondsToDateTime(strms);
            }
        }

        /// <summary>
        /// Missing or empty text returns 0 without parsing, and text that TryParse rejects also
        /// leaves 0, for example "abc" or "3000000000", which overflows int; "12" gives 12.
        /// </summary>
        public int ParticipantCount 
        {
            get
            {
                int participantCount = 0;
                string text = GetValueByName("participantCount");
                if (!String.IsNullOrEmpty(text)) { int.TryParse(text, out participantCount); }
                return participantCount;
            }
        }

        public int MaxUsers
        {
            get
            {
                int maxUsers = 0;
                string text = GetValueByName("maxUsers");
                if (!String.IsNullOrEmpty(text)) { int.TryParse(text, out maxUsers); }
                return maxUsers;
            }
        }

        public int ModeratorCount
        {
            get
            {
                int moderatorCount = 0;
                string text = GetValueByName("moderatorCount");
                if (!String.IsNullOrEmpty(text)) { int.TryParse(text, out moderatorCount); }
                return moderatorCount;
            }
        }

        [TypeConverter(typeof(ExpandableObjectConverter))]
        public Metadata Metadata { get { return _metadata; } }
        #endregion
       
    }
}
