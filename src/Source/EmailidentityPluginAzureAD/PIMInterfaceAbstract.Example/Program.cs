/*
 * Builds a PIMConfiguration, fills a PIMAccountCollection, and reads accounts by name and by
 * position. It then runs two look-ups through Lookup, which turns a found account into a
 * successful ApiResult and a missing one into a failed result. Each outcome is printed to the
 * console.
 */
using System;

namespace Proxy.Identity.PIMInterfaceAbstract.Example
{
    /// <summary>
    ///     Plays a driver's caller once: configures a driver, fills and searches an account collection,
    ///     and reports the outcome of a directory look-up in an ApiResult.
    /// </summary>
    public class Program
    {
        public static void Main()
        {
            PIMConfiguration configuration = new PIMConfiguration();
            // The setter appends a trailing slash, so the printed value ends in "/". A second
            // non-empty assignment would throw.
            configuration.serverURL = "https://pim.example.test/api";
            configuration.PIMAPIClient = "example-client";
            // Assignment is accepted only while the flags are still None, so this must be the
            // single non-None assignment.
            configuration.localAccessFlags = PIMLocalAccessFlags.UseLDAPS;
            Console.WriteLine("serverURL: " + configuration.serverURL);
            Console.WriteLine("localAccessFlags: " + configuration.localAccessFlags);

            PIMAccountCollection accounts = new PIMAccountCollection(new[] {
                new PIMAccount("jdoe", "Staff", "John Doe", "jdoe@example.test", "1001", false),
                new PIMAccount("admins", "Staff", "Administrators", "admins@example.test", "2001", true)
            });
            // A string index matches by name, so this prints the second account's friendly name,
            // "Administrators".
            Console.WriteLine("Item(\"admins\"): " + accounts.Item("admins").friendlyName);
            // An integer index is a position, so this prints "John Doe".
            Console.WriteLine("Item(0): " + accounts.Item(0).friendlyName);

            ApiResult<DirectoryUserInfo> found = Lookup(accounts, "jdoe");
            // Data is non-null here because "jdoe" exists, and the state reads "Accepted" as set
            // by Lookup.
            Console.WriteLine("jdoe: " + found.Data.UserName + ", " + found.Data.ExternalUserState);

            ApiResult<DirectoryUserInfo> missing = Lookup(accounts, "nobody");
            // On failure, ToString gives the error message. Fail marks the result retryable, so
            // this prints true.
            Console.WriteLine("nobody: " + missing.ErrorCode + " - " + missing + " (retryable: " + missing.Retryable + ")");
        }

        private static ApiResult<DirectoryUserInfo> Lookup(PIMAccountCollection accounts, string name)
        {
            PIMAccount account = accounts.Item(name);
            // Item returns null for an unknown name rather than throwing.
            if (account == null)
            {
                return ApiResult<DirectoryUserInfo>.Fail("NotFound", "No account named " + name + ".");
            }
            // The user type and state are fixed values, the change time is the current UTC time,
            // and the account ID is passed by name as objectId.
            return ApiResult<DirectoryUserInfo>.Ok(
                new DirectoryUserInfo(account.name, "Member", "Accepted", DateTime.UtcNow, account.emailAddress, objectId: account.accountID));
        }
    }
}
