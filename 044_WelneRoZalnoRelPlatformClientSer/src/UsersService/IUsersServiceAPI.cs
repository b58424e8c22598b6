/*
 * Declares the users-service operations as awaitable calls. Each call returns the HTTP request and
 * response together with a typed body, or with no body for logout and password reset. Every call
 * takes an optional header map and a cancellation token. All calls share one base address and two
 * JSON settings objects.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Rest;
using Newtonsoft.Json;

namespace WelneRo.ZalnoRel.Platform.Client.Services.UsersService
{
    /// <summary>
    /// Client for the platform's users service; each operation's method and path are in
    /// UsersServiceAPI.Routes.
    /// </summary>
    public interface IUsersServiceAPI : IDisposable
    {
        /// <summary>
        /// Every call resolves its route against this address, so a new value applies to all calls
        /// made afterwards.
        /// </summary>
        Uri BaseUri { get; set; }
        JsonSerializerSettings SerializationSettings { get; }
        JsonSerializerSettings DeserializationSettings { get; }

        /// <summary>
        /// This and the next operation return error models as their successful 200 body, so the
        /// caller gets them as data rather than as a thrown exception.
        /// </summary>
        Task<HttpOperationResponse<Models.ErrorResponse>> ErrorResponseMethodWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpOperationResponse<Models.CompleteSignInUserInformationErrorResponseExtended>> UserDataMissingErrorResponseWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpOperationResponse<string>> HealthWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpOperationResponse<Models.AuthenticationResult>> SignInGuestWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpOperationResponse<Models.AuthenticationResult>> SignInWithHttpMessagesAsync(Models.SignInParameters body, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpOperationResponse<Models.AuthenticationResult>> SignInServiceAccountWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpOperationResponse<Models.AuthenticationResult>> SignInSocialWithHttpMessagesAsync(Models.SignInSocialParameters body, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// When apiVersion is not null it is sent as an api-version query argument; null leaves the
        /// query string off.
        /// </summary>
        Task<HttpOperationResponse<Models.AuthenticationResult>> CompleteSignInWithHttpMessagesAsync(Models.SignInSocialCommonParameters body, string apiVersion = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpOperationResponse<Models.AuthenticationResult>> CompleteSignInSocialWithHttpMessagesAsync(Models.SignInSocialCommonParameters body, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpOperationResponse<Models.AuthenticationResult>> SignUpWithHttpMessagesAsync(Models.SignUpParameters body, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// When not null, xFOCUSDEVICEID is sent as the X-FOCUS-DEVICE-ID header; an entry of that
        /// name in customHeaders replaces it.
        /// </summary>
        Task<HttpOperationResponse<Models.AuthenticationResult>> RefreshWithHttpMessagesAsync(string xFOCUSDEVICEID = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// This and the next operation return no typed body, only the status and the raw request
        /// and response.
        /// </summary>
        Task<HttpOperationResponse> LogoutWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpOperationResponse> ForgotPasswordMethodWithHttpMessagesAsync(Models.ForgotPassword body, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));
    }
}
