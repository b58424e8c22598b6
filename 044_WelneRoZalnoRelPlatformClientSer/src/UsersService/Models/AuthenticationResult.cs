/*
 * Holds the token data that the sign-in, sign-up, refresh and service-account calls in
 * UsersServiceAPIExtensions return, with every property bound by Newtonsoft.Json to a camelCase
 * JSON key. Its parameterless constructor lets the deserializer build an empty instance and fill
 * it through the public setters, while the other constructor sets all six values at once for code
 * that builds a result by hand.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using WelneRo.Framework.ApiClient.Platform.Api.Models;

namespace WelneRo.ZalnoRel.Platform.Client.Services.UsersService.Models
{
    public class AuthenticationResult : IAuthenticationResult {
        /// <summary>
        /// Initializes a new instance of the AuthenticationResult class.
        /// </summary>
        public AuthenticationResult() { }

        /// <summary>
        /// Initializes a new instance of the AuthenticationResult class.
        /// </summary>
        public AuthenticationResult(string token, System.DateTime tokenExpirationDate, string refreshToken, bool isGuest, System.Collections.Generic.IDictionary<string, string> information, UserProfile user = default(UserProfile))
        {
            Token = token;
            TokenExpirationDate = tokenExpirationDate;
            RefreshToken = refreshToken;
            User = user;
            IsGuest = isGuest;
            Information = information;
        }

        /// <summary>
        /// Explicit interface member hands back the same UserProfile held in User, typed as
        /// IUserProfile; it has no setter, so changes go through User.
        /// </summary>
        IUserProfile IAuthenticationResult.User { get => User; }

        [JsonProperty(PropertyName = "token")]
        public string Token { get; set; }

        [JsonProperty(PropertyName = "tokenExpirationDate")]
        public System.DateTime TokenExpirationDate { get; set; }

        [JsonProperty(PropertyName = "refreshToken")]
        public string RefreshToken { get; set; }

        [JsonProperty(PropertyName = "user")]
        public UserProfile User { get; set; }

        [JsonProperty(PropertyName = "isGuest")]
        public bool IsGuest { get; set; }

        [JsonProperty(PropertyName = "information")]
        public System.Collections.Generic.IDictionary<string, string> Information { get; set; }

    }
}
