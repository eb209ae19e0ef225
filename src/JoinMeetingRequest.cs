/*
 * Builds a join call. The constructor names the API method and seeds a JoinMeetingResponse, each
 * property reads or writes one named parameter in the base request, and Execute returns the typed
 * response. Most properties pass strings through unchanged. CreateTime is the exception: it
 * converts between DateTime and millisecond text through the General helpers, so a value read back
 * is whatever that round trip yields.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Security.Cryptography;

namespace BigBlueButtonSDK
{
    public class JoinMeetingRequest : BaseRequest
    {
        public JoinMeetingRequest()
        {
            // The call name is "join", not the class name, and it must stay paired with the
            // JoinMeetingResponse created next because Execute casts to that type.
            _methodName = "join";

            _response = new JoinMeetingResponse();
        }

        public JoinMeetingResponse Execute()
        {
            // Hides the base Execute with a typed result; a base result of any other type makes
            // the cast throw InvalidCastException.
            return (JoinMeetingResponse)base.Execute();
        }

        [DisplayName("Full Name (required)")]
        [Description("The full name that is to be used to identify this user to other conference attendees.")]
        public string FullName 
        { 
            // Stored as typed, like the other parameters; GetURL encodes it.
            get 
            {
                return GetParamByName("fullName");
            } 
            set
            {
                AddParameters("fullName", value);
            }
        }

        [DisplayName("Meeting ID (required)")]
        [Description("The meeting ID that identifies the meeting you are attempting to join.")]
        public string MeetingID 
        { 
            get 
            {
                return GetParamByName("meetingID");
            }
            set
            {
                AddParameters("meetingID", value);
            }  
        }

        /// <summary>
        /// Stored like the other strings, under the fixed key "password"; the class keeps no
        /// separate role setting.
        /// </summary>
        [DisplayName("Password (required)")]
        [Description("The password that this attendee is using. If the moderator password is supplied, he will be given moderator status (and the same for attendee password, etc)")]
        public string Password
        {
            get 
            {
                return GetParamByName("password");
            }
            set
            {
                AddParameters("password", value);
            }  
        }

        [DisplayName("Create Time (optional)")]
        [Description("Third-party apps using the API can now pass createTime parameter (which was created in the create call), BigBlueButton will ensure it matches the ‘createTime’ for the session. If they differ, BigBlueButton will not proceed with the join request. This prevents a user from reusing their join URL for a subsequent session with the same meetingID.")]
        public DateTime CreateTime
        {
            // Reading passes the stored millisecond text to General.MillisecondsToDateTime, so
            // when the parameter was never set, the result is whatever that helper returns for the
            // missing value.
            get
            {
                string strms = GetParamByName("createTime");
                return General.MillisecondsToDateTime(strms);
            }
            // Setting converts the DateTime with General.DateTimeToMilliseconds before storing it,
            // so the parameter holds text, matching how every other property here is stored.
            set
            {
                string strms = General.DateTimeToMilliseconds(value);
                AddParameters("createTime", strms);
            }
        }

        /// <summary>
        /// Stored under "userID", the same key that Attendee.UserID reads from parsed
        /// getMeetingInfo attendee entries.
        /// </summary>
        [DisplayName("User ID (optional)")]
        [Description("An identifier for this user that will help your application to identify which person this is. This user ID will be returned for this user in the getMeetingInfo API call so that you can check")]
        public string UserID
        {
            get
            {
                return GetParamByName("userID");
            }
            set
            {
                AddParameters("userID", value);
            }  
        }

        /// <summary>
        /// This and the optional parameters after it follow one pattern: the getter returns the
        /// text stored under its key, and the setter stores the value under that same key with no
        /// checks.
        /// </summary>
        [DisplayName("WebVoiceConf (optional)")]
        [Description("If you want to pass in a custom voice-extension when a user joins the voice conference using voip. This is useful if you want to collect more info in you Call Detail Records about the user joining the conference. You need to modify your /etc/asterisk/bbb-extensions.conf to handle this new extensions.")]
        public string WebVoiceConf
        {
            get
            {
                return GetParamByName("webVoiceConf");
            }
            set
            {
                AddParameters("webVoiceConf", value);
            }
        }

        [DisplayName("Config Token (optional)")]
        [Description("The token returned by a setConfigXML API call. This causes the BigBlueButton client to load the config.xml associated with the token (not the default config.xml)")]
        public string ConfigToken
        {
            get
            {
                return GetParamByName("configToken");
            }
            set
            {
                AddParameters("configToken", value);
            }    
        }

        [DisplayName("Avatar URL (optional)")]
        [Description("The link for the user's avatar to be displayed when displayAvatar in config.xml is set to true.")]
        public string AvatarURL
        {
            get
            {
                return GetParamByName("avatarURL");
            }
            set
            {
                AddParameters("avatarURL", value);
            }    
        }

        /// <summary>
        /// Redirect is held as a string, not a bool, so the exact text given, such as "false", is
        /// what gets stored; this class does no parsing or case change.
        /// </summary>
        [DisplayName("Redirect (optional)")]
        [Description("The default behaviour of the JOIN API is to redirect the browser to the Flash client when the JOIN call succeeds. There have been requests if it's possible to embed the Flash client in a \"container\" page and that the client starts as a hidden DIV tag which becomes visible on the successful JOIN. Setting this variable to FALSE will not redirect the browser but returns an XML instead whether the JOIN call has succeeded or not. The third party app is responsible for displaying the client to the user.")]
        public string Redirect
        {
            get
            {
                return GetParamByName("redirect");
            }
            set
            {
                AddParameters("redirect", value);
            }    
        }

        /// <summary>
        /// Stored independently of Redirect; nothing in this class checks the two against each
        /// other.
        /// </summary>
        [DisplayName("Client URL (optional)")]
        [Description("String\tSome third party apps what to display their own custom client. These apps can pass the URL containing the custom client and when redirect is not set to false, the browser will get redirected to the value of clientURL")]
        public string ClientURL
        {
            get
            {
                return GetParamByName("clientURL");
            }
            set
            {
                AddParameters("clientURL", value);
            }    
        }
    }
}
