/*
 * Holds one recording format's type, URL and length as text in the BaseResponse table; the setters
 * write entries, and the getters read them back, empty when unset.
 */
using System;

namespace BigBlueButtonSDK
{
    public class Format:BaseResponse
    {
        public string Type
        {
            get { return GetValueByName("type"); }
            set { AddHashTable("type", value); }
        }

        public string Url
        {
            get { return GetValueByName("url"); }
            set { AddHashTable("url", value); }
        }

        public string Length
        {
            get { return GetValueByName("length"); }
            set { AddHashTable("length", value); }
        }
    }
}
