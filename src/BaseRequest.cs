using System;
using System.Collections;
using System.Net;
using System.IO;

namespace BigBlueButtonSDK
{
    /// <summary>
    /// Base for every API call: holds the method name, the query parameters and the response object
    /// that Execute fills. Subclasses set _methodName and _response in their constructors.
    /// </summary>
    public class BaseRequest
    {
        protected string _methodName = string.Empty;
        /// <summary>
        /// Keys compare case-insensitively, so "MeetingID" and "meetingID" name one parameter.
        /// </summary>
        protected Hashtable _parameters = new Hashtable(StringComparer.InvariantCultureIgnoreCase);
        private string _requestURL;
        private string _securitySalt;
        private string _serverURL;
        protected BaseResponse _response;

        /// <summary>
        /// Get API URL
        /// </summary>
        /// <param name="MethodName">API method</param>
        /// <param name="IsForEncrypt">If true, return the string that is hashed for the checksum: no "?", checksum or server prefix</param>
        /// <returns></returns>
        public string GetURL(string MethodName,bool IsForEncrypt = false)
        {
            // The form without "?" is the string that gets hashed. For "create" with name=a it is
            // "createname=a". The request URL form is "create?name=a".
            string url = IsForEncrypt ? MethodName : MethodName + "?";
            // Hashtable order is not insertion order. The checksum still matches because the
            // hashed string is built from the same table in the same pass order.
            foreach (DictionaryEntry item in _parameters)
            {
                string value =(string)  item.Value;
                // URL-encoded: spaces become "+", and "&", "=", "%" and non-ASCII text are escaped.
                value = WebUtility.UrlEncode(value);
                url = url + item.Key + "=" + value + "&";
            }
            url = url.TrimEnd('&');
            string checksum=string.Empty;
            if (!IsForEncrypt)
            {
                // The checksum is SHA-1 over method name + query string + salt. Example:
                // SHA1("createname=a" + salt), appended as &checksum=<40 hex chars>.
                var str = GetURL(MethodName, true);
                str = str + _securitySalt;
                checksum = General.GetSHA1(str);
                url += "&checksum=" + checksum;
                // The server prefix is added only to the full URL, never to the string that is
                // hashed.
                url = _serverURL + url;
            }
            // Each call caches the latest URL in RequestURL. Execute sends that cached value.
            _requestURL = url;
            return url;
        }

        /// <summary>
        /// Get the API URL using current method name
        /// </summary>
        /// <param name="IsForEncrypt"></param>
        /// <returns></returns>
        public string GetURL(bool IsForEncrypt = false)
        {
            return GetURL(_methodName, IsForEncrypt);
        }
         
        
        /// <summary>
        /// Hashtable for all API parameters
        /// </summary>
        public Hashtable Parameters
        {
            get { return _parameters; }
        }

        /// <summary>
        /// Get parameter value by name
        /// </summary>
        /// <param name="Name">Parameter Name</param>
        /// <returns></returns>
        public string GetParamByName(string Name)
        {
            // Throws on a null name.
            Name = Name.Trim();
            if (!string.IsNullOrEmpty(Name) && _parameters.ContainsKey(Name))
            {
                return (string)_parameters[Name];
            }
            return null;
        }


        /// <summary>
        /// Add new parameter
        /// </summary>
        /// <param name="key">Parameter Name</param>
        /// <param name="value">Parameter Value</param>
        public void AddParameters(string key, string value)
        {
            // Null or empty keys and values are dropped silently. An existing parameter cannot be
            // cleared through this method.
            if (!string.IsNullOrEmpty(key) && !string.IsNullOrEmpty(value))
            {
                key = key.Trim();
                if (_parameters.ContainsKey(key))
                    _parameters[key] = value;
                else
                    _parameters.Add(key, value);
                // Rebuilds the cached URL after every change, so RequestURL stays current.
                GetURL(false);

            }

        }

        /// <summary>
        /// Convert string to bool (if value == true,the method returns true
        /// </summary>
        /// <param name="value">string value true or false</param>
        /// <returns></returns>
        public static bool StrToBool(string value)
        {
            if (value!=null)
                return value.Trim().ToLower() == "true";
            return false;
        }


        /// <summary>
        /// Get request URL
        /// </summary>
        [System.ComponentModel.DisplayName("Request URL")]
        [System.ComponentModel.Description("URL to sent to BigBlueButton server.")]
        [System.ComponentModel.Category("Result")]
        public string RequestURL
        {
            get { return _requestURL; }
        }

        /// <summary>
        /// All API calls include a checksum that signs the parameters with a shared secret (called salt by BigBlueButton). 
        /// </summary>
        [System.ComponentModel.Description("All API calls include a checksum that signs the parameters with a shared secret (called salt by BigBlueButton).")]
        [System.ComponentModel.DisplayName("Security salt (shared secret)")]
        public string SecuritySalt
        {
            get { return _securitySalt; }
            set
            {
                _securitySalt = value;
                // Regenerates the URL so the checksum reflects the new salt.
                GetURL(false);
            }
        }

        /// <summary>
        /// Server URL
        /// </summary>
        [System.ComponentModel.DisplayName("Server URL")]
        public string ServerURL
        {
            get { return _serverURL; }
            set
            {
                _serverURL = value.TrimEnd('/') + "/";
                if (!_serverURL.EndsWith("/api/"))
                    _serverURL += "api/";
            
                GetURL(false);
            }
        }

        /// <summary>
        /// Execute the request
        /// </summary>
        /// <returns></returns>
        public virtual object Execute()
        {
            // Any failure, whether network, HTTP error status or an XML parse in the response
            // setter, returns null instead of throwing.
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(RequestURL);
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                using (StreamReader sr = new StreamReader(response.GetResponseStream()))
                {
                    if (sr !=null)
                    {
                        var fileContent = sr.ReadToEnd();
                        // Setting Response parses the XML into the response's key table.
                        _response.Response = fileContent;
                        return _response;
                    }
                }
            }
            catch (Exception)
            {
                return null;
            }
            return null;
        }
    }
}
