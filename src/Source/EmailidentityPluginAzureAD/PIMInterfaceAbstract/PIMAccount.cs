using System.Collections;
using System.Collections.Generic;

namespace Proxy.Identity.PIMInterfaceAbstract
{
    /// <summary>
    ///     Holds information about a single account (user or group)
    /// </summary>
    public class PIMAccount
    {
        /// <summary>
        /// Leaves all strings null and isGroup false.
        /// </summary>
        public PIMAccount() { }

        /// <summary>
        ///     Constructor to use in driver implementations to create new accounts.
        /// </summary>
        /// <param name="Name">Name of the account in CIDStaff format</param>
        /// <param name="Authority">Authority[s] whose CIDStaff the account should be synced to (comma-separated authority names)</param>
        /// <param name="EmailAddress">Email address to be associated with the account</param>
        /// <param name="FriendlyName">A user-friendly display name for the account</param>
        /// <param name="AccountID">The unique account ID. This is stored on the server and also used to look up users/groups</param>
        /// <param name="IsGroup">True if the account is a group.</param>
        public PIMAccount(
                string Name,
                string Authority,
                string FriendlyName,
                string EmailAddress,
                string AccountID,
                bool IsGroup
        )
        {
            // Positional callers must pass FriendlyName third and EmailAddress fourth. This
            // differs from the order of the parameter docs above.
            this.name = Name;
            this.authority = Authority;
            this.friendlyName = FriendlyName;
            this.emailAddress = EmailAddress;
            this.accountID = AccountID;
            this.isGroup = IsGroup;
        }

        public string name
        {
            get;
            set;
        }

        public string authority
        {
            get;
            set;
        }

        public string friendlyName
        {
            get;
            set;
        }

        public string emailAddress
        {
            get;
            set;
        }

        public string accountID
        {
            get;
            set;
        }

        public bool isGroup
        {
            get;
            set;
        }
    };

    /// <summary>
    ///     Represents a collection of PIMAccount objects.
    /// </summary>
    public class PIMAccountCollection : IEnumerable
    {
        /// <summary>
        /// Insertion order is kept and duplicates are allowed. The ordinal lookup in Item depends
        /// on this order.
        /// </summary>
        private List<PIMAccount> accounts_;

        public PIMAccountCollection()
        {
            accounts_ = new List<PIMAccount>();
        }

        /// <summary>
        ///     Requests a PIMAccountCollection be initialized from an array of PIMAccounts
        /// </summary>
        /// <param name="Init">An array of accounts initializing the collection</param>
        public PIMAccountCollection(IEnumerable<PIMAccount> Init)
        {
            // The sequence is copied into a new list, so later changes to Init do not affect the
            // collection. A null Init throws.
            accounts_ = new List<PIMAccount>(Init);
        }

        public IEnumerator _NewEnum()
        {
            return accounts_.GetEnumerator();
        }

        /// <summary>
        ///     Retrieve an account from the collection
        /// </summary>
        /// <param name="varIndex">
        ///     Can either be of type System.String or System.Int32.  If a string, the function
        ///     tries to locate a PIMAccount with a .name field matching varIndex.  If an integer,
        ///     the function tries to locate a PIMAccount in the ordinal position of varIndex in the
        ///     collection.
        /// </param>
        /// <returns>
        ///     A PIMAccount object containing account information.  If the account could not be
        ///     located, null is returned.
        /// </returns>
        /// <example>
        ///     PIMAccount firstAccountInCollection = accountsCollection.Item(0);
        /// </example>
        public PIMAccount Item(object varIndex)
        {
            try
            {
                // Name matching runs first, even for an int. Item(0) returns an account named "0"
                // before the account at position 0.
                string strIndex = varIndex.ToString();

                // Matching is exact and case-sensitive. When names repeat, the first match wins.
                PIMAccount found = accounts_.Find(account => account.name == strIndex);

                if (found != null)
                {
                    return found;
                }

                // Only a boxed int uses the ordinal path. Item("0") or a long 0 never falls back
                // to position.
                if (varIndex.GetType() == typeof(int))
                {
                    int intIndex = (int)varIndex;
                    if (intIndex >= 0 && intIndex < Count)
                    {
                        return accounts_[intIndex];
                    }
                }
            }
            catch (System.Exception e) { }

            // Reached on no match or an out-of-range index. It is also reached when varIndex is
            // null, because ToString throws and the exception is caught.
            return null;
        }

        /// <summary>
        ///     Determine if an account is in the collection
        /// </summary>
        /// <param name="varIndex">
        ///     Can either be of type System.String or System.Int32.  If a string, the function
        ///     tries to locate a PIMAccount with a .name field matching varIndex.  If an integer,
        ///     the function tries to locate a PIMAccount in the ordinal position of varIndex in the
        ///     collection.
        /// </param>
        /// <returns>
        ///     True if the account is included in the collection or false if not found.
        /// </returns>
        /// <example>
        ///     if (collection.isItem(0))
        ///     { ... }
        /// </example>
        public bool isItem(object varIndex)
        {
            try
            {
                string strIndex = varIndex.ToString();

                // Uses the same name-then-position order as Item.
                if (accounts_.Find(account => account.name == strIndex) != null)
                {
                    return true;
                }

                if (varIndex.GetType() == typeof(int))
                {
                    int intIndex = (int)varIndex;
                    if (intIndex >= 0 && intIndex < Count)
                    {
                        return true;
                    }
                }
            }
            catch (System.Exception e) { }

            return false;
        }

        public int Count
        {
            get { return accounts_.Count; }
        }

        public IEnumerator GetEnumerator()
        {
            return accounts_.GetEnumerator();
        }

        /// <summary>
        /// Neither null nor duplicate names are rejected.
        /// </summary>
        public void Add(PIMAccount item)
        {
            accounts_.Add(item);
        }

        public void Remove(PIMAccount item)
        {
            // Removes only the first equal entry. PIMAccount does not override Equals, so this
            // compares references. It does nothing if the entry is absent.
            accounts_.Remove(item);
        }
    };
}
