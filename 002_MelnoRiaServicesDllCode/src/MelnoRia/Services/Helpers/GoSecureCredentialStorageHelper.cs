/*
 * Writes, reads and removes the member's user name, password and email as three separate
 * Xamarin.Essentials SecureStorage entries, blocking on each async call so callers stay
 * synchronous. The store methods may be called in any order. Reading treats an empty user name as
 * no stored member, so a user name stored as null reads back as no account at all.
 */
using MelnoRia.Services.Models;
using Xamarin.Essentials;

namespace MelnoRia.Services.Helpers
{
    /// <summary>
    /// Keeps the member's sign-in details in the device's secure storage.
    /// </summary>
    public class GoSecureCredentialStorageHelper
    {
        /// <summary>
        /// The entries are written, read and removed under these key names; after a rename, values
        /// stored under the old name are no longer found.
        /// </summary>
        private const string UserNameKey = "MemberUserName";
        private const string PasswordKey = "MemberPassword";
        private const string EmailKey = "MemberEmail";

        private static GoSecureCredentialStorageHelper _instance;

        /// <summary>
        /// Created on first use and reused after that.
        /// </summary>
        public static GoSecureCredentialStorageHelper Instance => _instance ?? (_instance = new GoSecureCredentialStorageHelper());

        public virtual void StoreCredentialsSecurely(string userName, string password)
        {
            // Null becomes an empty string before storing, which RetrieveCredentialsSecurely later
            // reads as no member.
            SecureStorage.SetAsync(UserNameKey, userName ?? string.Empty).GetAwaiter().GetResult();
            SecureStorage.SetAsync(PasswordKey, password ?? string.Empty).GetAwaiter().GetResult();
        }

        public virtual void StoreEmailCredentialsSecurely(string email)
        {
            SecureStorage.SetAsync(EmailKey, email ?? string.Empty).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Null when no member has been stored.
        /// </summary>
        public virtual SecureCredentialAccount RetrieveCredentialsSecurely()
        {
            var userName = SecureStorage.GetAsync(UserNameKey).GetAwaiter().GetResult();
            if (string.IsNullOrEmpty(userName))
            {
                return null;
            }

            // Password and email are read only once a user name is found; either comes back null
            // if it was never stored.
            return new SecureCredentialAccount
            {
                UserName = userName,
                Password = SecureStorage.GetAsync(PasswordKey).GetAwaiter().GetResult(),
                Email = SecureStorage.GetAsync(EmailKey).GetAwaiter().GetResult()
            };
        }

        public virtual void DeleteCredentials()
        {
            SecureStorage.Remove(UserNameKey);
            SecureStorage.Remove(PasswordKey);
            SecureStorage.Remove(EmailKey);
        }
    }
}
