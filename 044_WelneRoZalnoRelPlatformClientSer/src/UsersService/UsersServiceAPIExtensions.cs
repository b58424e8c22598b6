using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Rest;
using Newtonsoft.Json.Serialization;
using Newtonsoft.Json;
using WelneRo.ZalnoRel.Platform.Client.Services.UsersService.Models;

namespace WelneRo.ZalnoRel.Platform.Client.Services.UsersService
{
    /// <summary>
    /// Extension methods for UsersServiceAPI.
    /// </summary>
    public static class UsersServiceAPIExtensions
    {
            /// <summary>
            /// This method is used for testing the error response handler.
            /// </summary>
            /// <remarks>
            /// This method is used for testing the error response handler
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static ErrorResponse ErrorResponseMethod(this IUsersServiceAPI operations)
            {
                // Blocks the calling thread until the request finishes. GetAwaiter().GetResult()
                // rethrows the original exception rather than wrapping it in an
                // AggregateException, so callers see the same failure type as the async version.
                return operations.ErrorResponseMethodAsync().GetAwaiter().GetResult();
            }

            /// <summary>
            /// This method is used for testing the error response handler.
            /// </summary>
            /// <remarks>
            /// This method is used for testing the error response handler
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<ErrorResponse> ErrorResponseMethodAsync(this IUsersServiceAPI operations, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The response wrapper is disposed when the using block ends, and only the
                // deserialized body is kept. Passing null sends no custom headers with the
                // request.
                using (var _result = await operations.ErrorResponseMethodWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
                {
                    // Only the body is returned, so the status code and headers are lost here. A
                    // caller that needs them must call the WithHttpMessages method directly.
                    return _result.Body;
                }
            }

            /// <summary>
            /// This method is used for testing the user data missing handler.
            /// </summary>
            /// <remarks>
            /// This method is used for testing the user missing fields error response handler when a
            /// social sign in or sign up is attempted
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static CompleteSignInUserInformationErrorResponseExtended UserDataMissingErrorResponse(this IUsersServiceAPI operations)
            {
                // Synchronous wrapper over UserDataMissingErrorResponseAsync. It blocks the
                // calling thread until the request completes.
                return operations.UserDataMissingErrorResponseAsync().GetAwaiter().GetResult();
            }

            /// <summary>
            /// This method is used for testing the user data missing handler.
            /// </summary>
            /// <remarks>
            /// This method is used for testing the user missing fields error response handler when a
            /// social sign in or sign up is attempted
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<CompleteSignInUserInformationErrorResponseExtended> UserDataMissingErrorResponseAsync(this IUsersServiceAPI operations, CancellationToken cancellationToken = default(CancellationToken))
            {
                // No custom headers are sent. The wrapper is disposed once the body has been read.
                using (var _result = await operations.UserDataMissingErrorResponseWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Pings the service to test if it's up or down
            /// </summary>
            /// <remarks>
            /// Pings the service to test if it's up or down
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static string Health(this IUsersServiceAPI operations)
            {
                // Blocking call. Avoid calling it on a UI thread with a synchronization context,
                // where waiting on the task can deadlock.
                return operations.HealthAsync().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Pings the service to test if it's up or down
            /// </summary>
            /// <remarks>
            /// Pings the service to test if it's up or down
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<string> HealthAsync(this IUsersServiceAPI operations, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The health check returns its body as a plain string. The status code is dropped
                // along with the disposed wrapper.
                using (var _result = await operations.HealthWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Signs in a guest user
            /// </summary>
            /// <remarks>
            /// Signs in a guest user
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static AuthenticationResult SignInGuest(this IUsersServiceAPI operations)
            {
                // Guest sign-in sends no body. The returned result carries the guest token and its
                // IsGuest flag.
                return operations.SignInGuestAsync().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Signs in a guest user
            /// </summary>
            /// <remarks>
            /// Signs in a guest user
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<AuthenticationResult> SignInGuestAsync(this IUsersServiceAPI operations, CancellationToken cancellationToken = default(CancellationToken))
            {
                // Headers are null. The AuthenticationResult body holds the token, its expiry and
                // the refresh token.
                using (var _result = await operations.SignInGuestWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Sign in using email and password
            /// </summary>
            /// <remarks>
            /// Sign in using email and password
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// The email and password parameters
            /// </param>
            public static AuthenticationResult SignIn(this IUsersServiceAPI operations, SignInParameters body)
            {
                // The body holds the email and password in plain properties, so it should not be
                // logged. Any failure propagates as the exception thrown by the async call.
                return operations.SignInAsync(body).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Sign in using email and password
            /// </summary>
            /// <remarks>
            /// Sign in using email and password
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// The email and password parameters
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<AuthenticationResult> SignInAsync(this IUsersServiceAPI operations, SignInParameters body, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The body is passed through unchanged. Any checks on it happen inside
                // SignInWithHttpMessagesAsync.
                using (var _result = await operations.SignInWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Log in as a service account
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static AuthenticationResult SignInServiceAccount(this IUsersServiceAPI operations)
            {
                // Service-account sign-in takes no parameters here. Credentials, if any, come from
                // the client the extension is called on.
                return operations.SignInServiceAccountAsync().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Log in as a service account
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<AuthenticationResult> SignInServiceAccountAsync(this IUsersServiceAPI operations, CancellationToken cancellationToken = default(CancellationToken))
            {
                // Disposes the response wrapper and returns only the authentication body.
                using (var _result = await operations.SignInServiceAccountWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Sign in using a social account
            /// </summary>
            /// <remarks>
            /// Step 1: Request a token from the social service using a service-managed
            /// clientId/clientSecret Step 2: Use this API to sign the user in Since both of
            /// these steps typically occur within seconds, if you can't complete both within a
            /// reasonable timeframe then you should report an error If the user exists then he
            /// will be signed in If the user doesn't exist then a new account will be created. If
            /// not enough information is specified then the user needs to enter
            /// acceptTermsAndConditions or phone. The API will return a result with status 213,
            /// request the missing field(s) from the User and call the completeSignIn operation
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// The social authentication parameters.
            /// </param>
            public static AuthenticationResult SignInSocial(this IUsersServiceAPI operations, SignInSocialParameters body)
            {
                // A 213 status means the account lacks required fields. The caller then has to
                // collect them and finish with a complete-sign-in call.
                return operations.SignInSocialAsync(body).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Sign in using a social account
            /// </summary>
            /// <remarks>
            /// Step 1: Request a token from the social service using a service-managed
            /// clientId/clientSecret Step 2: Use this API to sign the user in Since both of
            /// these steps typically occur within seconds, if you can't complete both within a
            /// reasonable timeframe then you should report an error If the user exists then he
            /// will be signed in If the user doesn't exist then a new account will be created. If
            /// not enough information is specified then the user needs to enter
            /// acceptTermsAndConditions or phone. The API will return a result with status 213,
            /// request the missing field(s) from the User and call the completeSignIn operation
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// The social authentication parameters.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<AuthenticationResult> SignInSocialAsync(this IUsersServiceAPI operations, SignInSocialParameters body, CancellationToken cancellationToken = default(CancellationToken))
            {
                // Only the body reaches the caller, so the 213 status is not visible from this
                // overload. Use SignInSocialWithHttpMessagesAsync when the status matters.
                using (var _result = await operations.SignInSocialWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Complete a social sign in attempt, by providing the missing data required localy
            /// </summary>
            /// <remarks>
            /// socialSignInAccessToken is retrieved from the SignInSocial operation that returns a
            /// 213 http status code. We are supporting this for backwards compatibility.
            /// CompleteSignInSocial should be used going forward.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// Update missing user information before completing sign in
            /// </param>
            /// <param name='apiVersion'>
            /// Field required for backwards compatibility. Send "1.0" to use this endpoint instead
            /// of CompleteSignInSocial. Additional information validation is done when "1.0" is
            /// passed in.
            /// </param>
            public static AuthenticationResult CompleteSignIn(this IUsersServiceAPI operations, SignInSocialCommonParameters body, string apiVersion = default(string))
            {
                // Leaving apiVersion null passes null through to the request. "1.0" selects the
                // older flow with extra validation.
                return operations.CompleteSignInAsync(body, apiVersion).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Complete a social sign in attempt, by providing the missing data required localy
            /// </summary>
            /// <remarks>
            /// socialSignInAccessToken is retrieved from the SignInSocial operation that returns a
            /// 213 http status code. We are supporting this for backwards compatibility.
            /// CompleteSignInSocial should be used going forward.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// Update missing user information before completing sign in
            /// </param>
            /// <param name='apiVersion'>
            /// Field required for backwards compatibility. Send "1.0" to use this endpoint instead
            /// of CompleteSignInSocial. Additional information validation is done when "1.0" is
            /// passed in.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<AuthenticationResult> CompleteSignInAsync(this IUsersServiceAPI operations, SignInSocialCommonParameters body, string apiVersion = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // apiVersion is passed as given, ahead of the null custom headers.
                using (var _result = await operations.CompleteSignInWithHttpMessagesAsync(body, apiVersion, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Complete a social sign in attempt, by providing the missing data required localy
            /// </summary>
            /// <remarks>
            /// socialSignInAccessToken is retrieved from the SignInSocial operation that returns a
            /// 213 http status code.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// Update missing user information before completing sign in
            /// </param>
            public static AuthenticationResult CompleteSignInSocial(this IUsersServiceAPI operations, SignInSocialCommonParameters body)
            {
                // This is the completion path intended for new callers, in place of
                // CompleteSignIn.
                return operations.CompleteSignInSocialAsync(body).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Complete a social sign in attempt, by providing the missing data required localy
            /// </summary>
            /// <remarks>
            /// socialSignInAccessToken is retrieved from the SignInSocial operation that returns a
            /// 213 http status code.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// Update missing user information before completing sign in
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<AuthenticationResult> CompleteSignInSocialAsync(this IUsersServiceAPI operations, SignInSocialCommonParameters body, CancellationToken cancellationToken = default(CancellationToken))
            {
                // No apiVersion is sent here, unlike CompleteSignInAsync.
                using (var _result = await operations.CompleteSignInSocialWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Signs up the user using email and password
            /// </summary>
            /// <remarks>
            /// All parameters are optional except for email and password. If the user has not yet
            /// validated their email, a new email will be sent to validate it. If they're already
            /// validated, an error with status 406 will be returned and the request will fail.
            /// Returns the same object as the login operation when successful.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// The parameters required for setting a new Password
            /// </param>
            public static AuthenticationResult SignUp(this IUsersServiceAPI operations, SignUpParameters body)
            {
                // A 406 status means the email is already validated. The call fails with an
                // exception and no result is returned.
                return operations.SignUpAsync(body).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Signs up the user using email and password
            /// </summary>
            /// <remarks>
            /// All parameters are optional except for email and password. If the user has not yet
            /// validated their email, a new email will be sent to validate it. If they're already
            /// validated, an error with status 406 will be returned and the request will fail.
            /// Returns the same object as the login operation when successful.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// The parameters required for setting a new Password
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<AuthenticationResult> SignUpAsync(this IUsersServiceAPI operations, SignUpParameters body, CancellationToken cancellationToken = default(CancellationToken))
            {
                // On success the body has the same shape as the sign-in result.
                using (var _result = await operations.SignUpWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Refreshes the authentication token using the refresh token
            /// </summary>
            /// <remarks>
            /// A valid refresh token is required.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='xFOCUSDEVICEID'>
            /// The device identity token will be needed for checking identity.
            /// </param>
            public static AuthenticationResult Refresh(this IUsersServiceAPI operations, string xFOCUSDEVICEID = default(string))
            {
                // The device id is optional and may be null. It is sent as xFOCUSDEVICEID with the
                // request.
                return operations.RefreshAsync(xFOCUSDEVICEID).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Refreshes the authentication token using the refresh token
            /// </summary>
            /// <remarks>
            /// A valid refresh token is required.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='xFOCUSDEVICEID'>
            /// The device identity token will be needed for checking identity.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<AuthenticationResult> RefreshAsync(this IUsersServiceAPI operations, string xFOCUSDEVICEID = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The refresh token is not passed here, so the client is expected to supply it.
                using (var _result = await operations.RefreshWithHttpMessagesAsync(xFOCUSDEVICEID, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Logs out an user
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static void Logout(this IUsersServiceAPI operations)
            {
                // Blocks until logout completes. There is no body to return.
                operations.LogoutAsync().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Logs out an user
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task LogoutAsync(this IUsersServiceAPI operations, CancellationToken cancellationToken = default(CancellationToken))
            {
                (await operations.LogoutWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false)).Dispose();
            }

            /// <summary>
            /// Forgot Password
            /// </summary>
            /// <remarks>
            /// Forgot password
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// Email Address
            /// </param>
            public static void ForgotPasswordMethod(this IUsersServiceAPI operations, ForgotPassword body)
            {
                // Returns nothing. A failure surfaces only as a thrown exception.
                operations.ForgotPasswordMethodAsync(body).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Forgot Password
            /// </summary>
            /// <remarks>
            /// Forgot password
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// Email Address
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task ForgotPasswordMethodAsync(this IUsersServiceAPI operations, ForgotPassword body, CancellationToken cancellationToken = default(CancellationToken))
            {
                (await operations.ForgotPasswordMethodWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false)).Dispose();
            }
    }
}
