/*
 * Describes an authentication result: access token and expiry, refresh token, guest flag, user
 * profile and extra string key-value information.
 */
using System;
using System.Collections.Generic;

namespace WelneRo.Framework.ApiClient.Platform.Api.Models
{
    public interface IAuthenticationResult
    {
        string Token { get; }

        DateTime TokenExpirationDate { get; }

        string RefreshToken { get; }

        bool IsGuest { get; }

        IUserProfile User { get; }

        IDictionary<string, string> Information { get; }
    }
}
