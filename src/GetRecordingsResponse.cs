/*
 * Turns the recordings list of a getRecordings reply into Recording objects, through the
 * BaseResponse hook that receives nested elements while the reply is parsed.
 */
using System;
using System.Collections;
using System.Xml;

namespace BigBlueButtonSDK
{
    public class GetRecordingsResponse:BaseResponse
    {
        private Recordings _recordings = new Recordings();
        public Recordings Recordings
        {
            get { return _recordings; }
        }

        protected override void ProcessChildNodes(XmlNode node, Hashtable hashtable)
        {
            if (node.Name.ToLower() == "recordings")
            {
                // Clearing first means that a later reply replaces the list rather than adding to
                // it.
                _recordings.Clear();
                foreach (XmlNode itemNode in node.ChildNodes)
                {
                    Recording recording = new Recording();
                    foreach (XmlNode childNode in itemNode.ChildNodes)
                    {
                        // Each child of a recording element becomes one table entry keyed by its
                        // element name.
                        recording.AddHashTable(childNode.Name, childNode.InnerText);
                    }
                    //add response xml into the object
                    recording.Response = node.InnerXml;
                    // Assigning Response above stores the text but refills the table only if that
                    // text holds both a <response and a <returncode tag, so the entries just added
                    // normally stay.
                    _recordings.Add(recording);
                }
            }
        }
    }
}
