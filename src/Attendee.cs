using System.Collections.Generic;
using System.ComponentModel;

namespace BigBlueButtonSDK
{
    /// <summary>
    /// Attendees type
    /// </summary>
    public class Attendees : List<Attendee>
    {

    }
    

    /// <summary>
    /// Attendee type
    /// </summary>
    /// <remarks>
    /// Holds info for attendees attached inside getMeetingInfo reply
    /// </remarks>
    public class Attendee : BaseResponse
    {
        #region fullName
        [DisplayName("Full Name (required)")]
        [Description("The full name that is to be used to identify this user to other conference attendees.")]
        public string FullName
        {
            get
            {
                return GetValueByName("fullName");
            }
            set
            {
                AddHashTable("fullName", value);
            }
        }
        #endregion
        #region userID
        /// <summary>
        ///  userId property
        /// </summary>
        /// <remarks>
        /// user ID value
        /// </remarks>
        public string UserID
        {
            get
            {
                return GetValueByName("userID");
            }
            // Stored under the same key the parser uses, so a set value sits alongside parsed
            // ones.
            set
            {
                AddHashTable("userID", value);
            }
        }
        #endregion
        #region role
        /// <summary>
        ///  role property
        /// </summary>
        /// <remarks>
        /// role
        /// </remarks>
        public string Role
        {
            get
            {
                return GetValueByName("role");
            }
            set
            {
                AddHashTable("role", value);
            }
        }
        #endregion
        #region customdata
        /// <summary>
        ///  customdata property
        /// </summary>
        /// <remarks>
        /// customdata
        /// </remarks>
        public string Customdata
        {
            get
            {
                return GetValueByName("customdata");
            }
            set
            {
                AddHashTable("customdata", value);
            }
        }
        #endregion
    }
}
