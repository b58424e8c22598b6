/*
 * A plain, mutable user record. Its interface accessors read and set the properties directly and
 * finish at once, with no encryption or waiting. SessionContainer compares Id with the framework
 * user's id, and the framework session carries only Id, AppleUserId and FirstName of it.
 */
using System;
using System.Threading.Tasks;

namespace WelneRo.ZalnoRel.Application.Session
{
    /// <summary>
    /// The signed-in user as stored in the session. SecureUserInfo wraps it to hold email, phone
    /// and names encrypted; read through IUserInfo directly, the values are returned as stored.
    /// </summary>
    public class UserInfo : IUserInfo
    {
        /// <summary>
        /// SessionContainer compares this with the framework user's id to tell a token refresh for
        /// the same user from a new session.
        /// </summary>
        public long Id { get; set; }

        public string AppleUserId { get; set; }

        public string Email { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string Phone { get; set; }

        public DateTime? DateOfBirth { get; set; }

        /// <summary>
        /// Nullable, so a terms choice that was never made stays distinct from a refusal.
        /// </summary>
        public bool? AcceptTermsAndConditions { get; set; }

        public bool CanMigrate { get; set; }

        Task<string> IUserInfo.GetEmailAsync() => Task.FromResult(Email);

        Task IUserInfo.SetEmailAsync(string email)
        {
            Email = email;
            return Task.CompletedTask;
        }

        Task<string> IUserInfo.GetFirstNameAsync() => Task.FromResult(FirstName);

        Task IUserInfo.SetFirstNameAsync(string firstName)
        {
            FirstName = firstName;
            return Task.CompletedTask;
        }

        Task<string> IUserInfo.GetLastNameAsync() => Task.FromResult(LastName);

        Task IUserInfo.SetLastNameAsync(string lastName)
        {
            LastName = lastName;
            return Task.CompletedTask;
        }

        Task<string> IUserInfo.GetPhoneAsync() => Task.FromResult(Phone);

        Task IUserInfo.SetPhoneAsync(string phone)
        {
            Phone = phone;
            return Task.CompletedTask;
        }
    }
}
