/*
 * Holds an isMeetingRunning request together with its response so a property grid can show each
 * one as an expandable section under its own category. The two properties are plain field
 * accessors, and nothing ties one to the other.
 */
using System.ComponentModel;

namespace BigBlueButtonSDK
{
    /// <summary>
    /// Is Meeting Running request
    /// </summary>
    /// <remarks>
    /// https://code.google.com/p/bigbluebutton/wiki/API#What_can_a_front-end_application_do
    /// </remarks>
    public class IsMeetingRunning
    {
        /// <summary>
        /// Neither field is initialized, so Request and Response stay null until their setters run.
        /// </summary>
        private IsMeetingRunningRequest _request;
        private IsMeetingRunningResponse _response;

        #region Properties

        /// <summary>
        /// <c>IsMeetingRunning</c> API request
        /// </summary>
        [Category("Is Meeting Running Request"), DisplayName("Is Meeting Running request"), TypeConverter(typeof(ExpandableObjectConverter))]
        public IsMeetingRunningRequest Request
        {
            get { return _request; }
            set { _request = value; }
        }
        #endregion

        #region Response
        /// <summary>
        /// <c>IsMeetingRunning</c> API response
        /// </summary>
        [Category("Is Meeting Running Response"), DisplayName("Is Meeting Running response"), TypeConverter(typeof(ExpandableObjectConverter))]
        public IsMeetingRunningResponse Response
        {
            get { return _response; }
            set { _response = value; }
        }
        #endregion
    }
}
