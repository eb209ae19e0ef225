using System;
using System.Linq;

namespace BigBlueButtonSDK
{
    /// <summary>
    /// Builds the "create" call. Each property reads or writes one query parameter in the base
    /// table, and every write refreshes the signed URL.
    /// </summary>
    public class CreateMeetingRequest:BaseRequest
    {
        /// <summary>
        /// The method name must be set before any parameter is added, because AddParameters
        /// rebuilds the URL from it.
        /// </summary>
        public CreateMeetingRequest()
        {
            _methodName = "create";
            _response = new CreateMeetingResponse();
        }

        public new CreateMeetingResponse Execute()
        {
            return (CreateMeetingResponse)base.Execute();
        }


        /// <summary>
        /// A name for the meeting.
        /// </summary>
        [System.ComponentModel.DisplayName("Meeting name (optional)")]
        [System.ComponentModel.Description("A name for the meeting.")]
        public string Name
        {
            get { return GetParamByName("name"); }
            // Setting null or empty leaves any earlier value in place.
            set { AddParameters("name", value); }
        }

        /// <summary>
        /// A meeting ID that can be used to identify this meeting by the 3rd-party application.
        /// </summary>
        [System.ComponentModel.DisplayName("Meeting ID (required)")]
        [System.ComponentModel.Description("A meeting ID that can be used to identify this meeting by the 3rd-party application.")]
        public string MeetingID
        {
            get { 
                // Reading the ID when none is set generates a GUID and stores it as a parameter.
                // After that first read the ID stays the same, and the URL and checksum change.
                string ID= GetParamByName("meetingID");
                if (string.IsNullOrEmpty(ID))
                {
                    ID = Guid.NewGuid().ToString();
                    // Goes through the setter so the new ID is added and the URL is regenerated.
                    this.MeetingID = ID;
                }
                return ID;
            }
            set { AddParameters("meetingID", value); }
        }

        /// <summary>
        /// The password that will be required for attendees to join the meeting.
        /// This is optional, and if not supplied, BBB will assign a random password.
        /// </summary>
        [System.ComponentModel.DisplayName("Attendee Password (optional)")]
        [System.ComponentModel.Description("The password that will be required for attendees to join the meeting. This is optional, and if not supplied, BBB will assign a random password.")]
        public string AttendeePassword
        {
            get { return GetParamByName("attendeePW"); }
            set { AddParameters("attendeePW", value); }
        }

        /// <summary>
        /// The password that will be required for moderators to join the meeting 
        /// or for certain administrative actions (i.e. ending a meeting).
        /// This is optional, and if not supplied, BBB will assign a random password.
        /// </summary>
        [System.ComponentModel.Description("The password that will be required for moderators to join the meeting or for certain administrative actions (i.e. ending a meeting). This is optional, and if not supplied, BBB will assign a random password.")]
        [System.ComponentModel.DisplayName("Moderator Password (optional)")]
        public string ModeratorPassword
        {
            get { return GetParamByName("moderatorPW"); }
            set { AddParameters("moderatorPW", value); }
        }

        /// <summary>
        /// A welcome message that gets displayed on the chat window when the participant joins. 
        /// You can include keywords (%%CONFNAME%%, %%DIALNUM%%, %%CONFNUM%%) which will 
        /// be substituted automatically. You can set a default welcome message on bigbluebutton.properties
        /// </summary>
        [System.ComponentModel.DisplayName("Welcome (optional)")]
        [System.ComponentModel.Description("A welcome message that gets displayed on the chat window when the participant joins. You can include keywords (%%CONFNAME%%, %%DIALNUM%%, %%CONFNUM%%) which will be substituted automatically. You can set a default welcome message on bigbluebutton.properties")]
        public string Welcome
        {
            get { return GetParamByName("welcome"); }
            set { AddParameters("welcome", value); }
        }

        /// <summary>
        /// The dial access number that participants can call in using regular phone. 
        /// You can set a default dial number on bigbluebutton.properties
        /// </summary>
        [System.ComponentModel.Description("The dial access number that participants can call in using regular phone. You can set a default dial number on bigbluebutton.properties")]
        [System.ComponentModel.DisplayName("Dial Number (optional)")]
        public string DialNumber
        {
            get { return GetParamByName("dialNumber"); }
            set { AddParameters("dialNumber", value); }
        }


        /// <summary>
        /// Voice conference number that participants enter to join the voice conference. 
        /// The default pattern for this is a 5-digit number. 
        /// This is the dial-in number that users should enter when they 
        /// first join the conference (e.g. 71234). If you want to change this 
        /// pattern, you have to edit FreeSWITCH dialplan and defaultNumDigitsForTelVoice 
        /// of bigbluebutton.properties. When using the default setup, we recommend you 
        /// always pass a 5-digit voiceBridge parameter. 
        /// Finally, if you don't pass a value for voiceBridge, then users will 
        /// not get audio in the session.
        /// </summary>
        [System.ComponentModel.Description("Voice conference number that participants enter to join the voice conference. The default pattern for this is a 5-digit number. This is the PIN that a dial-in user must enter to join the conference. If you want to change this pattern, you have to edit FreeSWITCH dialplan and defaultNumDigitsForTelVoice of bigbluebutton.properties. When using the default setup, we recommend you always pass a 5-digit voiceBridge parameter. Finally, if you don't pass a value for voiceBridge, then users will not be able to join a voice conference for the session.")]
        [System.ComponentModel.DisplayName("Voice Bridge (optional)")]
        public string VoiceBridge
        {
            get { return GetParamByName("voiceBridge"); }
            set { AddParameters("voiceBridge", value); }
        }

        /// <summary>
        /// Maps to the "webVoice" query parameter.
        /// </summary>
        [System.ComponentModel.DisplayName("Web voice (optional)")]
        [System.ComponentModel.Description("Voice conference alphanumberic that participants enter to join the voice conference.")]
        public string WebVoice
        {
            get { return GetParamByName("webVoice"); }
            set { AddParameters("webVoice", value); }
        }

        /// <summary>
        /// The URL that the BigBlueButton client will go to after users click 
        /// the OK button on the 'You have been logged out message'. 
        /// This overrides, the value for bigbluebutton.web.loggedOutURL if 
        /// defined in bigbluebutton.properties
        /// </summary>
        [System.ComponentModel.Description("The URL that the BigBlueButton client will go to after users click the OK button on the 'You have been logged out message'. This overrides, the value for bigbluebutton.web.loggedOutURL if defined in bigbluebutton.properties")]
        [System.ComponentModel.DisplayName("Logout URL (optional)")]
        public string LogoutURL
        {
            get { return GetParamByName("logoutURL"); }
            set { AddParameters("logoutURL", value); }
        }

        /// <summary>
        /// Setting ‘record=true’ instructs 
        /// the BigBlueButton server to record the media and 
        /// events in the session for later playback. 
        /// Available values are true or false. Default value is false.
        /// </summary>
        [System.ComponentModel.DisplayName("Record (optional)")]
        [System.ComponentModel.Description("Setting ‘record=true’ instructs the BigBlueButton server to record the media and events in the session for later playback. Available values are true or false. Default value is false.")]
        public bool Record
        {
            get { return StrToBool(GetParamByName("record")); }
            // bool.ToString gives "True" or "False". The getter parses either case back.
            set { AddParameters("record", value.ToString()); }
        }

        /// <summary>
        /// The maximum length (in minutes) for the meeting. 
        /// Normally, the BigBlueButton server will end the meeting when either 
        /// (a) the last person leaves (it takes a minute or two for the server to clear 
        /// the meeting from memory) or when the server receives an end API request with 
        /// the associated meetingID (everyone is kicked and the meeting is 
        /// immediately cleared from memory). 
        /// BigBlueButton begins tracking the length of a meeting when the first person joins. 
        /// If duration contains a non-zero value, then when the length of the meeting exceeds 
        /// the duration value the server will immediately end the meeting 
        /// (same as receiving an end API request).
        /// </summary>
        [System.ComponentModel.DisplayName("Duration (optional)")]
        [System.ComponentModel.Description("The maximum length (in minutes) for the meeting. Normally, the BigBlueButton server will end the meeting when either (a) the last person leaves (it takes a minute or two for the server to clear the meeting from memory) or when the server receives an end API request with the associated meetingID (everyone is kicked and the meeting is immediately cleared from memory). BigBlueButton begins tracking the length of a meeting when the first person joins. If duration contains a non-zero value, then when the length of the meeting exceeds the duration value the server will immediately end the meeting (same as receiving an end API request).")]
        public string Duration
        {
            get { return GetParamByName("duration"); }
            // Passed through as text. No numeric check is made here.
            set { AddParameters("duration", value); }
        }

        /// <summary>
        /// You can pass one or more metadata values for create a meeting. 
        /// These will be stored by BigBlueButton and later retrievable 
        /// via the getMeetingInfo call and getRecordings. 
        /// Examples of meta parameters are meta_Presenter, meta_category, 
        /// meta_LABEL, etc. 
        /// All parameters are converted to lower case, 
        /// so meta_Presenter would be the same as meta_PRESENTER.
        /// </summary>
        [System.ComponentModel.Description("You can pass one or more metadata values for create a meeting. These will be stored by BigBlueButton and later retrievable via the getMeetingInfo call and getRecordings. Examples of meta parameters are meta_Presenter, meta_category, meta_LABEL, etc. All parameters are converted to lower case, so meta_Presenter would be the same as meta_PRESENTER.")]
        [System.ComponentModel.DisplayName("Meta (optional)")]
        public string Meta
        {
            get { return GetParamByName("meta"); }
            // Sent as a single parameter named "meta", not as meta_* names.
            set { AddParameters("meta", value); }
        }

        /// <summary>
        /// Displays a chat message only to participants joining as moderator. 
        /// A good use is to leave a message to moderators to mute all audio 
        /// (since the entire audience will join muted).
        /// </summary>
        [System.ComponentModel.DisplayName("Moderator only message (optional)")]
        [System.ComponentModel.Description("Display a message to all moderators in the public chat.")]
        public string ModeratorOnlyMessage
        {
            get { return GetParamByName("moderatorOnlyMessage"); }
            set { AddParameters("moderatorOnlyMessage", value); }
        }

        /// <summary>
        /// Automatically starts recording when first user joins. 
        /// NOTE: Don't set to autoStartRecording =false and allowStartStopRecording=false as the user won't be able to record.
        /// </summary>
        [System.ComponentModel.DisplayName("Autostart recording (optional)")]
        [System.ComponentModel.Description("Automatically starts recording when first user joins. NOTE: Don't set to autoStartRecording =false and allowStartStopRecording=false as the user won't be able to record.")]
        public bool AutoStartRecording
        {
            get { return StrToBool(GetParamByName("autoStartRecording")); }
            // Once set, a false value is still sent as "False". It is never removed from the
            // query.
            set { AddParameters("autoStartRecording", value.ToString()); }
        }

        /// <summary>
        /// Allow the user to start/stop recording. 
        /// This means the meeting can start recording automatically (autoStartRecording=true) 
        /// with the user able to stop/start recording from the client.
        /// </summary>
        [System.ComponentModel.DisplayName("Allow start/stop recording (optional)")]
        [System.ComponentModel.Description("Allow the user to start/stop recording. This means the meeting can start recording automatically (autoStartRecording=true) with the user able to stop/start recording from the client.")]
        public bool AllowStartStopRecording
        {
            get { return StrToBool(GetParamByName("allowStartStopRecording")); }
            set { AddParameters("allowStartStopRecording", value.ToString()); }
        }
    }
}
