using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace WelneRo.ZalnoRel.Application.Session
{
    /// <summary>
    /// Access to session info
    /// </summary>
    public interface ISessionInfo
    {
        /// <summary>
        /// Token expiration date
        /// </summary>
        DateTime? TokenExpirationDate { get; set; }

        /// <summary>
        /// Indicates whether user is guest or not
        /// </summary>
        bool IsGuest { get; set; }

        /// <summary>
        /// User info
        /// </summary>
        IUserInfo UserInfo { get; }

        /// <summary>
        /// Gets auth token
        /// </summary>
        /// <returns>Auth token</returns>
        Task<string> GetAuthTokenAsync();

        /// <summary>
        /// Sets auth token
        /// </summary>
        /// <param name="authToken">Auth token</param>
        Task SetAuthTokenAsync(string authToken);

        /// <summary>
        /// Gets refresh token
        /// </summary>
        /// <returns>Refresh token</returns>
        Task<string> GetRefreshTokenAsync();

        /// <summary>
        /// Sets refresh token
        /// </summary>
        /// <param name="refreshToken">Refresh token</param>
        Task SetRefreshTokenAsync(string refreshToken);

        /// <summary>
        /// set the values of customdictonary into extention data
        /// </summary>
        /// <param name="informationDictionary">custom dictionary which is to be stored into ExtentionData node</param>
        Task SetInformationDictionaryAsync(IDictionary<string, string> informationDictionary);

        /// <summary>
        /// Gets the information from extention data node based on a key
        /// </summary>
        /// <param name="key">Key to retrive the information from extention data node</param>
        /// <returns>Value which assigned for the key</returns>
        Task<string?> GetInformationByKeyAsync(string key);
    }
}
