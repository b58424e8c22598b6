using System;
using System.Threading.Tasks;

namespace WelneRo.ZalnoRel.Application.Session
{
    /// <summary>
    /// User info
    /// </summary>
    public interface IUserInfo
    {
        /// <summary>
        /// User id
        /// </summary>
        long Id { get; set; }

        /// <summary>
        /// Apple user id
        /// </summary>
        string? AppleUserId { get; set; }

        /// <summary>
        /// User date of birth
        /// </summary>
        DateTime? DateOfBirth { get; set; }

        /// <summary>
        /// If the user accepted the terms & conditions
        /// </summary>
        bool? AcceptTermsAndConditions { get; set; }

        /// <summary>
        /// Indicates whether user can migrate or not
        /// </summary>
        bool CanMigrate { get; set; }

        /// <summary>
        /// Get user email
        /// </summary>
        /// <returns>User email</returns>
        Task<string> GetEmailAsync();

        /// <summary>
        /// Set user email
        /// </summary>
        /// <param name="email">User email</param>
        Task SetEmailAsync(string email);

        /// <summary>
        /// Get user first name
        /// </summary>
        /// <returns>User first name</returns>
        Task<string> GetFirstNameAsync();

        /// <summary>
        /// Set user first name
        /// </summary>
        /// <param name="firstName">User first name</param>
        Task SetFirstNameAsync(string firstName);

        /// <summary>
        /// Get user last name
        /// </summary>
        /// <returns>User last name</returns>
        Task<string> GetLastNameAsync();

        /// <summary>
        /// Set user last name
        /// </summary>
        /// <param name="lastName">User last name</param>
        Task SetLastNameAsync(string lastName);

        /// <summary>
        /// Get user phone
        /// </summary>
        /// <returns>User phone</returns>
        Task<string> GetPhoneAsync();

        /// <summary>
        /// Set user phone
        /// </summary>
        /// <param name="phone">User phone</param>
        Task SetPhoneAsync(string phone);
    }
}
