/*
 * Parses a server reply in XML into a case-insensitive table that maps element names to their
 * text, and reads fields such as the return code and message from that table. Setting Response
 * runs FillHashTable on the text before storing it. FillHashTable walks the children of the first
 * element with the given root name: leaf elements are stored directly, and elements with nested
 * children go to ProcessChildNodes, which derived types override to build lists. Readers go
 * through GetValueByName, which returns an empty string for a missing key, so typed getters can
 * call string methods on its result.
 */
using System;
using System.Collections;
using System.Linq;
using System.Xml;

namespace BigBlueButtonSDK
{
    public class BaseResponse
    {
        /// <summary>
        /// Keys compare without regard to case, so "returnCode" and "returncode" reach the same
        /// entry.
        /// </summary>
        private Hashtable _hashTable = new Hashtable(StringComparer.InvariantCultureIgnoreCase);

        protected string _response = string.Empty;
        public string Response
        {
            get { return _response; }
            set {
                // The table is filled before the raw text is stored, so if LoadXml throws on
                // malformed text, _response keeps its earlier value.
                FillHashTable(value,"response");
                _response = value;
            }
        }

        public string ReturnCode
        {
            get { return GetValueByName("returncode"); }
        }

        public bool IsSuccess
        {
            // A reply with no returncode element gives an empty string here and so reads as not
            // successful.
            get { return ReturnCode.ToLower()=="success"; }
        }

        public string Message
        {
            get { return GetValueByName("message"); }
        }
        public string MessageKey
        {
            get { return GetValueByName("messagekey"); }
        }

        public void AddHashTable(string key, string value)
        {
            key = key.Trim();
            if (_hashTable.ContainsKey(key))
                _hashTable[key] = value;
            else
                _hashTable.Add(key, value);
        }

        public Hashtable HashTable
        {
            get { return _hashTable; }
        }

        protected string GetValueByName(string Name)
        {
            Name = Name.Trim();
            if (_hashTable.ContainsKey(Name))
            {
                return (string)_hashTable[Name];
            }
            return string.Empty;
        }

        public BaseResponse(string ResponseXML)
        {
            this.Response = ResponseXML;
        }

        public BaseResponse()
        { }

        protected virtual void ProcessChildNodes(XmlNode node, Hashtable hashtable)
        {

        }

        protected void FillHashTable(string value,string RootNodeName)
        {

            if (!string.IsNullOrEmpty(value))
            {
                // Only text holding both "<response" and "<returncode", in any case, is parsed;
                // any other text leaves the table as it was.
                if (value.ToLower().Contains("<response") && value.ToLower().Contains("<returncode"))
                {
                    XmlDocument xmlResponse = new XmlDocument();
                    // With no resolver set, external resources that the reply refers to are not
                    // fetched while loading.
                    xmlResponse.XmlResolver = null;
                    xmlResponse.LoadXml(value);
                    // Entries of an earlier reply go, so none of them is reported for this one.
                    _hashTable.Clear();
                    if (xmlResponse != null)
                    {
                        XmlNodeList list = xmlResponse.GetElementsByTagName(RootNodeName);
                        if (list != null && list.Count > 0)
                        {
                            foreach (XmlNode node in list[0].ChildNodes)
                            {
                                // An element counts as nested when its first child has children of
                                // its own: for example, <meetings><meeting>…</meeting></meetings>
                                // goes to ProcessChildNodes, while
                                // <returncode>SUCCESS</returncode> has only a text child and is
                                // stored directly. Empty leaf elements are skipped.
                                if (node.HasChildNodes && node.ChildNodes[0].HasChildNodes)
                                    ProcessChildNodes(node, _hashTable);
                                else
                                    if (!string.IsNullOrEmpty(node.InnerText))
                                        AddHashTable(node.Name, node.InnerText);
                            }
                        }
                    }
                }

            }
        }
    }
}
