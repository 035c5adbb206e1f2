using System;
using System.Linq;

namespace Proxy.Identity.PIMInterfaceAbstract
{
    public class PIMConfiguration
    {
        public PIMConfiguration()
        {
            this.localAccessFlags_ = PIMLocalAccessFlags.None;
            this.serverURL_ = null;
        }

        //
        // Property localAccessFlags. Some clients might need to change the way PIM accesses objects on the PIV server
        // (host), e.g. SharePoint PropertyBags cannot be modified via LDAP PIV servers, so access will go via a web page
        // so that the SharePoint API can be used. This field defines certain modifiable access characteristics.
        //
        // It may only be set once.
        //
        public PIMLocalAccessFlags localAccessFlags {
            get => this.localAccessFlags_;

            set {
                // Only None counts as unset. Assigning None keeps the property settable; any later
                // assignment after a non-None value throws, even the same value.
                if (this.localAccessFlags_ != PIMLocalAccessFlags.None) {
                    throw new Exception("PIMConfiguration::localAccessFlags may not be changed.");
                }
                this.localAccessFlags_ = value;
            }
        }

        //
        // Property serverURL. Depending on local access flags set, this may identify the LDAP URL pointing
        // to a Directory Service server, or a web server that hosts the Provider API.
        //
        // It may only be set once.
        //
        public string serverURL {
            // Returns "" rather than null when unset. The text is Uri's canonical form, so it can
            // differ from what was assigned, e.g. with the host lowercased.
            get => this.serverURL_ is null ? "" : this.serverURL_.ToString();

            set {
                if (this.serverURL_ != null) {
                    throw new Exception("PIMConfiguration::serverURL may not be changed.");
                }

                // A null or empty value is ignored and leaves the field unset, so a later
                // assignment still succeeds.
                if (value != null && value.Length > 0) {
                    if (value.Last() != '/') {
                        value = value + "/";
                    }
                    // A relative or malformed value throws here, and the field stays null.
                    this.serverURL_ = new Uri(value);
                }
            }
        }

        public string PIMAPIClient {
            get => this.PIMAPIClient_ is null ? "" : this.PIMAPIClient_;

            set {
                if (this.PIMAPIClient_ != null) {
                    throw new Exception("PIMConfiguration::PIMAPIClient may not be changed.");
                }
                
                // Same set-once rule as above. An empty value is ignored and does not lock the
                // property.
                if (value != null && value.Length > 0) {
                    this.PIMAPIClient_ = value;
                }

            }
        }

        public string PIMAPIKey {
            get => this.PIMAPIKey_ is null ? "" : this.PIMAPIKey_;

            set {
                if (this.PIMAPIKey_ != null) {
                    throw new Exception("PIMConfiguration::PIMAPIKey may not be changed.");
                }

                if (value != null && value.Length > 0) {
                    this.PIMAPIKey_ = value;
                }
            }
        }

        private PIMLocalAccessFlags localAccessFlags_;
        private Uri serverURL_;
        private string PIMAPIClient_;
        private string PIMAPIKey_;
    };

    /// <summary>
    /// Values are distinct bits, so 3 means UseLDAPS with PreferSAMAccountName.
    /// </summary>
    public enum PIMLocalAccessFlags : int
    {
        // Don't include any modifications.
        None = 0,
        // Force LDAPS access (port 636). Can be used with LDAP:// driver path specified as host:port.
        UseLDAPS = 1,
        // Force LDAP access to use the SAM Account Name instead of DN when constructing paths.
        PreferSAMAccountName = 2
    };

    /// <summary>
    /// Distinct bits: Users | Groups (3) searches both.
    /// </summary>
    public enum PIMSearchFlags : int
    {
        // SearchForAccounts() should search for user accounts
        Users = 0x1,
        // SearchForAccounts() should search for groups
        Groups = 0x2
    };
}
