/*
 * Turns the meetings list of a getMeetings reply into Meeting objects, through the BaseResponse
 * hook that receives nested elements while the reply is parsed.
 */
using System;
using System.Collections;
using System.Xml;

namespace BigBlueButtonSDK
{
    public class GetMeetingsResponse:BaseResponse
    {
        private Meetings _meetings = new Meetings();
        public Meetings Meetings
        {
            get { return _meetings; }
        }

        protected override void  ProcessChildNodes(XmlNode node, Hashtable hashtable)
        {
            if (node.Name.ToLower() == "meetings")
            {
                // Clearing first means that a later reply replaces the list rather than adding to
                // it.
                _meetings.Clear();
                foreach (XmlNode itemNode in node.ChildNodes)
                {
                    Meeting meeting = new Meeting();
                    foreach (XmlNode childNode in itemNode.ChildNodes)
                    {
                        // Each child of a meeting element becomes one table entry keyed by its
                        // element name, with its text as the value.
                        meeting.AddHashTable(childNode.Name, childNode.InnerText);
                    }
                    //add response xml into the object
                    meeting.Response = node.InnerXml;
                    // Assigning Response above stores the text but refills the table only if that
                    // text holds both a <response and a <returncode tag, so the entries just added
                    // normally stay.
                    _meetings.Add(meeting);
                }
            }
        }
    }
}
