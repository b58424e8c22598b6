using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace WelneRo.ZalnoRel.Application.Session
{
    /// <summary>
    /// The stored session as plain data: tokens, expiry, guest flag, user and extra information.
    /// SecureSessionInfo wraps it to hold the tokens and information encrypted; read through
    /// ISessionInfo directly, the values are returned as stored.
    /// </summary>
    public class SessionInfo : ISessionInfo
    {
        public string AuthToken { get; set; }

        public string RefreshToken { get; set; }

        public DateTime? TokenExpirationDate { get; set; }

        public bool IsGuest { get; set; }

        public UserInfo User { get; set; }

        public IDictionary<string, string> Information { get; set; }

        IUserInfo ISessionInfo.UserInfo => User;

        Task<string> ISessionInfo.GetAuthTokenAsync() => Task.FromResult(AuthToken);

        Task ISessionInfo.SetAuthTokenAsync(string authToken)
        {
            AuthToken = authToken;
            return Task.CompletedTask;
        }

        Task<string> ISessionInfo.GetRefreshTokenAsync() => Task.FromResult(RefreshToken);

        Task ISessionInfo.SetRefreshTokenAsync(string refreshToken)
        {
            RefreshToken = refreshToken;
            return Task.CompletedTask;
        }

        Task ISessionInfo.SetInformationDictionaryAsync(IDictionary<string, string> informationDictionary)
        {
            Information = informationDictionary;
            return Task.CompletedTask;
        }

        Task<string> ISessionInfo.GetInformationByKeyAsync(string key) =>
            Task.FromResult(Information != null && Information.TryGetValue(key, out var value) ? value : null);
    }
}
