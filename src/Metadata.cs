/*
 * Holds a recording's descriptive fields as text in the case-insensitive BaseResponse table. Each
 * setter adds or replaces one entry, and each getter returns it, or an empty string when it was
 * never set.
 */
namespace BigBlueButtonSDK
{
    public class Metadata:BaseResponse
    {
        public string Title
        {
            get { return GetValueByName("title"); }
            set { AddHashTable("title", value); }
        }

        public string Subject
        {
            get { return GetValueByName("subject"); }
            set { AddHashTable("subject", value); }
        }

        public string Description
        {
            get { return GetValueByName("description"); }
            set { AddHashTable("description", value); }
        }

        public string Creator
        {
            get { return GetValueByName("creator"); }
            set { AddHashTable("creator", value); }
        }

        public string Contributor
        {
            get { return GetValueByName("contributor"); }
            set { AddHashTable("contributor", value); }
        }

        public string Language
        {
            get { return GetValueByName("language"); }
            set { AddHashTable("language", value); }
        }
    }
}
