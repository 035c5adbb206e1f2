using System;

namespace Proxy.Identity.PIMInterfaceAbstract
{
    /// <summary>
    ///     Contains directory user information and lifecycle state
    /// </summary>
    public class DirectoryUserInfo
    {
        /// <summary>
        /// Leaves every property null.
        /// </summary>
        public DirectoryUserInfo() { }

        /// <summary>
        ///     Constructor to use in driver implementations to create directory user information.
        /// </summary>
        /// <param name="userName">User name in CIDStaff format</param>
        /// <param name="userType">Indicates if a user is a guest (piv-extn) or member</param>
        /// <param name="externalUserState">Indicates the state of an external user</param>
        /// <param name="externalUserStateChangeDateTime">Date time of the last state change of an external user</param>
        public DirectoryUserInfo(
                string userName,
                string userType,
                string externalUserState,
                DateTime? externalUserStateChangeDateTime,
                string emailAddress = null,
                string userPrincipalName = null,
                string objectId = null
        )
        {
            // Values are stored as given, with no validation or trimming. The last three default
            // to null when omitted.
            this.UserName = userName;
            this.UserType = userType;
            this.ExternalUserState = externalUserState;
            this.ExternalUserStateChangeDateTime = externalUserStateChangeDateTime;
            this.EmailAddress = emailAddress;
            this.UserPrincipalName = userPrincipalName;
            this.ObjectId = objectId;
        }

        // CIDStaff user name
        public string UserName { get; set; }

        public string UserType { get; set; }
        
        // External user state.
        public string ExternalUserState { get; set; }

        // Date time of the last state change of an external user.
        public DateTime? ExternalUserStateChangeDateTime { get; set; }
        
        // True email address (mail).
        public string EmailAddress { get; set; }
        
        public string UserPrincipalName { get; set; }

        public string ObjectId { get; set; }

        /// <summary>
        /// Neither constructor sets Groups, so consumers must handle null and not assume an empty
        /// array.
        /// </summary>
        public string[] Groups { get; set; } = null;
    };
}
