/*
 * Exposes the platform client's users API through IUsersServiceAPI, forwarding sign-in, sign-up,
 * token refresh, logout, password reset and health calls. Each forwarded call is wrapped in a
 * lambda and passed, together with the caller's cancellation token, to the inherited ExecuteAsync.
 * Whatever that base method does with the connectivity, mapper and error handler given at
 * construction is therefore applied to every forwarded request in the same way. Three members are
 * not forwarded at all and throw NotSupportedException. The configuration properties and Dispose
 * act directly on the client's users service.
 */
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using WelneRo.ZalnoRel.Application.Services.User.ErrorHandlers;
using WelneRo.ZalnoRel.Platform.Client.Services;
using Microsoft.Rest;
using WelneRo.ZalnoRel.Platform.Client.Services.UsersService;
using WelneRo.ZalnoRel.Platform.Client.Services.UsersService.Models;
using Newtonsoft.Json;
using System.Collections.Generic;
using Xamarin.Essentials.Interfaces;
using WelneRo.Framework.ApiClient;

namespace WelneRo.ZalnoRel.Application.ApiServiceWrappers
{
    public class UserServiceProxy : ApiServiceProxy, IUsersServiceAPI
    {
        /// <summary>
        /// Takes the user-specific IUserErrorResponseHandler, where the recommendation proxy takes
        /// the general IErrorResponseHandler, and passes it to the base in the same position.
        /// </summary>
        public UserServiceProxy(IPlatformClient platformClient, IConnectivity connectivity, IApiExceptionMapper apiExceptionMapper, IUserErrorResponseHandler userErrorResponseHandler)
            : base(platformClient, connectivity, apiExceptionMapper, userErrorResponseHandler)
        {
        }

        /// <summary>
        /// Looked up from PlatformClient on each access; no reference is kept in the proxy.
        /// </summary>
        IUsersServiceAPI UsersService => PlatformClient.UsersService;

        /// <summary>
        /// Neither reading nor writing BaseUri touches proxy state; both go to the client's users
        /// service.
        /// </summary>
        public Uri BaseUri { get => UsersService.BaseUri; set => UsersService.BaseUri = value; }
        public JsonSerializerSettings SerializationSettings => UsersService.SerializationSettings;
        public JsonSerializerSettings DeserializationSettings => UsersService.DeserializationSettings;

        /// <summary>
        /// This member is not forwarded to the service. Any call throws NotSupportedException
        /// before a request is made.
        /// </summary>
        public Task<HttpOperationResponse<ErrorResponse>> ErrorResponseMethodWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Like the member above, this is not forwarded and throws NotSupportedException on every
        /// call.
        /// </summary>
        public Task<HttpOperationResponse<CompleteSignInUserInformationErrorResponseExtended>> UserDataMissingErrorResponseWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// The lambda defers the service call, so no request starts until the delegate is invoked.
        /// The same token is given both to the service call and to ExecuteAsync.
        /// </summary>
        public async Task<HttpOperationResponse<AuthenticationResult>> SignInWithHttpMessagesAsync(SignInParameters parameters, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            return await ExecuteAsync(async () => await UsersService.SignInWithHttpMessagesAsync(parameters, customHeaders, cancellationToken), cancellationToken);
        }

        /// <summary>
        /// Wrapped the same way as SignIn, but it sends no parameters object, only headers and the
        /// token.
        /// </summary>
        public async Task<HttpOperationResponse<AuthenticationResult>> SignInServiceAccountWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default)
        {
            return await ExecuteAsync(async () => await UsersService.SignInServiceAccountWithHttpMessagesAsync(customHeaders, cancellationToken), cancellationToken);
        }

        public async Task<HttpOperationResponse<AuthenticationResult>> SignInSocialWithHttpMessagesAsync(SignInSocialParameters parameters, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            return await ExecuteAsync(async () => await UsersService.SignInSocialWithHttpMessagesAsync(parameters, customHeaders, cancellationToken), cancellationToken);
        }

        /// <summary>
        /// This overload, which has an apiVersion argument, always throws NotSupportedException.
        /// CompleteSignInSocialWithHttpMessagesAsync below takes the same
        /// SignInSocialCommonParameters type and does reach the service.
        /// </summary>
        public Task<HttpOperationResponse<AuthenticationResult>> CompleteSignInWithHttpMessagesAsync(SignInSocialCommonParameters body, string apiVersion = null, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            throw new NotSupportedException();
        }

        public async Task<HttpOperationResponse<AuthenticationResult>> SignInGuestWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default)
        {
            return await ExecuteAsync(async () => await UsersService.SignInGuestWithHttpMessagesAsync(customHeaders, cancellationToken), cancellationToken);
        }

        public async Task<HttpOperationResponse<AuthenticationResult>> SignUpWithHttpMessagesAsync(SignUpParameters parameters, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default)
        {
            return await ExecuteAsync(async () => await UsersService.SignUpWithHttpMessagesAsync(parameters, customHeaders, cancellationToken), cancellationToken);
        }

        public async Task<HttpOperationResponse<AuthenticationResult>> CompleteSignInSocialWithHttpMessagesAsync(SignInSocialCommonParameters parameters, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default)
        {
            return await ExecuteAsync(async () => await UsersService.CompleteSignInSocialWithHttpMessagesAsync(parameters, customHeaders, cancellationToken), cancellationToken);
        }

        /// <summary>
        /// The device id defaults to null and is passed to the service exactly as given.
        /// </summary>
        public async Task<HttpOperationResponse<AuthenticationResult>> RefreshWithHttpMessagesAsync(string xFOCUSDEVICEID = null, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default)
        {
            return await ExecuteAsync(async () => await UsersService.RefreshWithHttpMessagesAsync(xFOCUSDEVICEID, customHeaders, cancellationToken), cancellationToken);
        }

        /// <summary>
        /// Returns an HttpOperationResponse with no body type, unlike the sign-in members.
        /// </summary>
        public async Task<HttpOperationResponse> LogoutWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default)
        {
            return await ExecuteAsync(async () => await UsersService.LogoutWithHttpMessagesAsync(customHeaders, cancellationToken), cancellationToken);
        }

        public async Task<HttpOperationResponse> ForgotPasswordMethodWithHttpMessagesAsync(ForgotPassword forgotPassword, Dictionary<string, List<string>> customHeaders = null,
            CancellationToken cancellationToken = default)
        {
            return await ExecuteAsync(async () => await UsersService.ForgotPasswordMethodWithHttpMessagesAsync(forgotPassword, customHeaders, cancellationToken), cancellationToken);
        }

        /// <summary>
        /// The response body is typed as a plain string.
        /// </summary>
        public async Task<HttpOperationResponse<string>> HealthWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default)
        {
            return await ExecuteAsync(async () => await UsersService.HealthWithHttpMessagesAsync(customHeaders, cancellationToken), cancellationToken);
        }

        /// <summary>
        /// Disposes the users service object exposed by PlatformClient itself, not a copy held by
        /// the proxy.
        /// </summary>
        public void Dispose()
        {
            UsersService.Dispose();
        }
    }
}
