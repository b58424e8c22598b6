/*
 * Handles the ways a user authenticates against the platform: email sign-in, registration, social
 * sign-in, social sign-up completion and guest sign-in. It also tears the session down on logout.
 * Each sign-in entry point runs on the thread pool, checks connectivity, builds a request (adding
 * the device GUID where needed), calls the platform users service and passes the returned
 * AuthenticationResult to HandleAuthenticationResponseAsync. That shared step clears any previous
 * session through ClearSessionAsync, stores the mapped SessionInfo in the user context's session
 * container and tells the Britefen service the new user id. For non-guest sign-ins it may also
 * mark the first login as passed. Failures are logged and either rethrown or converted to domain
 * exceptions, while logout and clean-up swallow their errors.
 */
using WelneRo.ZalnoRel.Common.Utils;
using WelneRo.ZalnoRel.Application.Utils;
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.Connectivity;
using WelneRo.ZalnoRel.Application.ApplicationContext;
using WelneRo.ZalnoRel.Application.DeviceInfo;
using WelneRo.ZalnoRel.Application.Domain.Exceptions;
using WelneRo.ZalnoRel.Application.Services.Britefen;
using WelneRo.ZalnoRel.Application.Services.Models;
using WelneRo.ZalnoRel.Application.Services.Order;
using WelneRo.ZalnoRel.Application.Services.UserContext;
using WelneRo.ZalnoRel.Application.Session;
using WelneRo.ZalnoRel.Common.Resources;
using WelneRo.ZalnoRel.Platform.Client.Services;
using WelneRo.ZalnoRel.Platform.Client.Services.UsersService;
using WelneRo.ZalnoRel.Platform.Client.Services.UsersService.Models;
using Microsoft.Extensions.Logging;
using Microsoft.Rest;
using ValidationException = WelneRo.ZalnoRel.Application.Domain.Exceptions.ValidationException;
using Xamarin.Essentials.Interfaces;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.Logging;

namespace WelneRo.ZalnoRel.Application.Services.Authentication
{
    public class AuthenticationService : IAuthenticationService
    {
        private readonly ILogger<AuthenticationService> _logger;
        private readonly IDeviceInfoService _deviceInfoService;
        private readonly IPlatformClient _platformClient;
        private readonly IUserContextService _userContextService;
        private readonly IConnectivity _connectivity;
        private readonly IAuthenticationErrorHandler _authenticationErrorHandler;
        private readonly IBritefenService _britefenService;
        private readonly IApplicationContextService _applicationContextService;
        private readonly IOrderService _orderService;

        public AuthenticationService(IPlatformClient platformClient,
                                     ILoggerFactory loggerFactory,
                                     IDeviceInfoService deviceInfoService,
                                     IUserContextService userContextService,
                                     IConnectivity connectivity,
                                     IAuthenticationErrorHandler authenticationErrorHandler,
                                     IBritefenService britefenService,
                                     IApplicationContextService applicationContextService,
                                     IOrderService orderService)
        {
            Guard.NotNull(platformClient, nameof(platformClient));
            Guard.NotNull(loggerFactory, nameof(loggerFactory));
            Guard.NotNull(deviceInfoService, nameof(deviceInfoService));
            Guard.NotNull(userContextService, nameof(userContextService));
            Guard.NotNull(connectivity, nameof(connectivity));
            Guard.NotNull(britefenService, nameof(britefenService));
            Guard.NotNull(orderService, nameof(orderService));

            // CreateLogger<T> uses this type's full name as the log category.
            _logger = loggerFactory.CreateLogger<AuthenticationService>();
            _deviceInfoService = deviceInfoService;
            _userContextService = userContextService;
            _connectivity = connectivity;
            _platformClient = platformClient;
            _authenticationErrorHandler = authenticationErrorHandler;
            _britefenService = britefenService;
            _applicationContextService = applicationContextService;
            _orderService = orderService;
        }

        /// <summary>
        /// Asks the user context's session container whether a session is stored; LogoutAsync uses
        /// this to skip the server call and clean-up when nobody is signed in.
        /// </summary>
        public async Task<bool> IsSessionCreatedAsync()
        {
            return await Task.Run(async () =>
            {
                var sessionContainer = await _userContextService.GetSessionContainerAsync().ConfigureAwait(false);
                return await sessionContainer.IsSessionCreatedAsync().ConfigureAwait(false);
            }).ConfigureAwait(false);
        }

        /// <summary>
        /// Email and password sign-in; because all work runs inside Task.Run, exceptions reach the
        /// caller when the returned task is awaited.
        /// </summary>
        public async Task LoginAsync(UserLoginCredentials userCredentials)
        {
            await Task.Run(async () =>
                {
                    // The null guard and the connectivity check sit outside the try, so their
                    // exceptions reach the caller without being logged or converted by the clauses
                    // below.
                    Guard.NotNull(userCredentials, nameof(userCredentials));

                    _connectivity.ThrowIfNotConnected();

                    try
                    {
                        // The device GUID goes into SignInParameters together with the push tokens
                        // inherited from UserClaimsBase.
                        var deviceId = await _deviceInfoService.GetDeviceGuidAsync()
                            .ConfigureAwait(false);

                        var signInParameters = new SignInParameters(userCredentials.Email,
                            userCredentials.Password, deviceId)
                        {
                            GoogleNotificationToken = userCredentials.GoogleNotificationToken,
                            AppleNotificationToken = userCredentials.AppleNotificationToken,
                        };

                        var loginResult =
                            await _platformClient.UsersService.SignInAsync(signInParameters).ConfigureAwait(false);

                        // Replaces any local session with the one the server returned.
                        await HandleAuthenticationResponseAsync(loginResult).ConfigureAwait(false);
                    }
                    catch (OperationCanceledException)
                    {
                        // Cancellation is caught first and rethrown untouched, so the broader
                        // clauses below never log or convert it.
                        throw;
                    }
                    catch (UnauthorizedResponseException ex)
                    {
                        // An UnauthorizedResponseException is reported as
                        // InvalidCredentialsException with the localised login error text, keeping
                        // the original as inner exception.
                        _logger.LogError(ex, ex.FormatForLog($"Login using credentials failed", nameof(LoginAsync)));
                        throw new InvalidCredentialsException(Strings.Login_Error_Text, ex);
                    }
                    catch (ValidationException ex)
                    {
                        _logger.LogError(ex, ex.FormatForLog($"Login using credentials failed", nameof(LoginAsync)));
                        throw;
                    }
                    catch (Exception ex) when (_authenticationErrorHandler.TryHandle(ex, out var newException))
                    {
                        // This filter runs for every exception not caught above, including domain
                        // exceptions, because it precedes the DomainException clause. When the
                        // error handler recognises the exception, its replacement is logged and
                        // thrown; otherwise matching continues below.
                        _logger.LogError(newException,
                            newException.FormatForLog("Login using credentials failed", nameof(LoginAsync)));
                        // Throwing the replacement gives it a fresh stack trace.
                        throw newException;
                    }
                    catch (DomainException ex)
                    {
                        _logger.LogError(ex, ex.FormatForLog($"Login using credentials failed", nameof(LoginAsync)));
                        throw;
                    }
                    catch (Exception ex)
                    {
                        // Unlike the other entry points, email sign-in rethrows unrecognised
                        // exceptions as they are instead of wrapping them in
                        // AuthenticationException.
                        _logger.LogError(ex, ex.FormatForLog($"Login using credentials failed", nameof(LoginAsync)));
                        throw;
                    }
                    finally
                    {
                        // Forces a full garbage collection after every attempt, whether it
                        // succeeded or threw.
                        GC.Collect();
                    }
                })
                .ConfigureAwait(false);
        }

        /// <summary>
        /// Same flow as email sign-in but with SignUpParameters and a shorter catch chain: domain
        /// exceptions pass through, and anything else is wrapped in AuthenticationException with
        /// the registration-failed text.
        /// </summary>
        public async Task RegisterAsync(UserRegistrationInfo userRegistrationInfo)
        {
            await Task.Run(async () =>
                {
                    Guard.NotNull(userRegistrationInfo, nameof(userRegistrationInfo));

                    _connectivity.ThrowIfNotConnected();

                    try
                    {
                        var deviceId = await _deviceInfoService.GetDeviceGuidAsync()
                            .ConfigureAwait(false);

                        // Push notifications are always requested as enabled, while the user's SMS
                        // choice is sent as sendComplianceTextMessage.
                        var signUpParameters = new SignUpParameters(userRegistrationInfo.Email,
                                                                    userRegistrationInfo.Password,
                                                                    userRegistrationInfo.FirstName,
                                                                    userRegistrationInfo.LastName,
                                                                    userRegistrationInfo.Phone,
                                                                    userRegistrationInfo.EmailNotificationsEnabled,
                                                                    pushNotificationEnabled: true,
                                                                    acceptTermsAndConditions: userRegistrationInfo.AcceptTermsAndConditions,
                                                                    dateOfBirth: userRegistrationInfo.Birthdate,
                                                                    sendComplianceTextMessage: userRegistrationInfo.SmsNotificationsEnabled,
                                                                    deviceId: deviceId,
                                                                    googleNotificationToken: userRegistrationInfo.GoogleNotificationToken,
                                                                    appleNotificationToken: userRegistrationInfo.AppleNotificationToken);

                        var loginResult =
                            await _platformClient.UsersService.SignUpAsync(signUpParameters).ConfigureAwait(false);

                        await HandleAuthenticationResponseAsync(loginResult).ConfigureAwait(false);
                    }
                    catch (OperationCanceledException)
                    {
                        throw;
                    }
                    catch (DomainException ex)
                    {
                        _logger.LogError(ex,
                            ex.FormatForLog($"Registration failed", nameof(RegisterAsync)));
                        throw;
                    }
                    catch (Exception ex)
                    {
                        _logger.LogError(ex, ex.FormatForLog($"Registration failed", nameof(RegisterAsync)));
                        throw new AuthenticationException(Strings.Exception_RegistrationFailed, ex);
                    }
                    finally
                    {
                        GC.Collect();
                    }
                })
                .ConfigureAwait(false);
        }

        /// <summary>
        /// Errors inside the try are logged and swallowed, so a failed logout is invisible to the
        /// caller. With no stored session nothing is sent or cleared.
        /// </summary>
        public async Task LogoutAsync()
        {
            await Task.Run(async () =>
                {
                    try
                    {
                        if (await IsSessionCreatedAsync().ConfigureAwait(false))
                        {
                            // The server call comes before local clean-up; SendLogoutRequestAsync
                            // swallows its own failures, so ClearSessionAsync still runs when the
                            // request fails.
                            await SendLogoutRequestAsync().ConfigureAwait(false);
                            await ClearSessionAsync().ConfigureAwait(false);
                        }
                    }
                    catch (Exception ex)
                    {
                        _logger.LogError(ex, ex.FormatForLog($"Log out failed", nameof(LogoutAsync)));
                    }
                })
                .ConfigureAwait(false);
        }

        /// <summary>
        /// Resets user state in a fixed order: user context, wanted pickup time, order data, then
        /// Britefen user 0 (the value also used when a result has no user). All steps share one
        /// try, so a failure skips the remaining steps and is only logged, never rethrown.
        /// </summary>
        public async Task ClearSessionAsync()
        {
            await Task.Run(async () =>
                {
                    try
                    {
                        await _userContextService.ClearUserContextAsync().ConfigureAwait(false);
                        await _orderService.SetUserPickupTimeWantedAsync(null).ConfigureAwait(false);
                        await _orderService.ClearDataAsync();
                        _britefenService.SetUser(0);
                    }
                    catch (Exception ex)
                    {
                        _logger.LogError(ex, ex.FormatForLog($"Clean up failed", nameof(ClearSessionAsync)));
                    }
                })
                .ConfigureAwait(false);
        }

        /// <summary>
        /// Errors are logged here and never propagate, so LogoutAsync always moves on to
        /// ClearSessionAsync.
        /// </summary>
        private async Task SendLogoutRequestAsync()
        {
            try
            {
                await _platformClient.UsersService.LogoutAsync();
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, ex.FormatForLog($"Log out request failed", nameof(SendLogoutRequestAsync)));
            }
        }

        /// <summary>
        /// Social sign-in with a provider user id and access token; profile fields, consent flags,
        /// Provider and UpdateProfile are passed through from the credentials.
        /// </summary>
        public async Task LoginSocialAsync(UserSocialLoginCredentials userCredentials)
        {
            await Task.Run(async () =>
                {
                    Guard.NotNull(userCredentials, nameof(userCredentials));

                    _connectivity.ThrowIfNotConnected();

                    try
                    {
                        var deviceId = await _deviceInfoService.GetDeviceGuidAsync()
                            .ConfigureAwait(false);

                        // Push notifications are always sent as enabled, and the SMS choice maps
                        // to SendComplianceTextMessage.
                        var socialSignInParameters = new SignInSocialParameters
                        {
                            UserId = userCredentials.UserId,
                            AccessToken = userCredentials.AccessToken,
                            DeviceId = deviceId,
                            AppleNotificationToken = userCredentials.AppleNotificationToken,
                            GoogleNotificationToken = userCredentials.GoogleNotificationToken,
                            FirstName = userCredentials.FirstName,
                            LastName = userCredentials.LastName,
                            Phone = userCredentials.Phone,
                            DateOfBirth = userCredentials.DateOfBirth,
                            AcceptTermsAndConditions = userCredentials.AcceptTermsAndConditions,
                            EmailNotificationEnabled = userCredentials.EmailNotificationsEnabled,
                            SendComplianceTextMessage = userCredentials.SmsNotificationsEnabled,
                            PushNotificationEnabled = true,
                            UpdateProfile = userCredentials.UpdateProfile,
                            Provider = userCredentials.Provider,
                            Email = userCredentials.Email
                        };

                        var loginResult = await _platformClient.UsersService.SignInSocialAsync(socialSignInParameters)
                            .ConfigureAwait(false);

                        await HandleAuthenticationResponseAsync(loginResult).ConfigureAwait(false);
                    }
                    catch (OperationCanceledException)
                    {
                        throw;
                    }
                    catch (ValidationException ex)
                    {
                        // A social sign-up validation error is logged as a one-line message
                        // without the exception object. Any other validation error is logged with
                        // the full exception, and both are rethrown unchanged.
                        if(!ResponseErrorCode.SocialSignUpValidationError.IsError(ex.ErrorCode))
                        {
                            _logger.LogError(ex, ex.FormatForLog($"Login Social failed", nameof(LoginSocialAsync)));
                        }
                        else
                        {
                            _logger.LogError($"Login Social failed, reason: {ex.Message}.");
                        }
                        throw; 
                    }
                    catch (DomainException ex)
                    {
                        _logger.LogError(ex, ex.FormatForLog("Login Social failed", nameof(LoginSocialAsync)));
                        throw;
                    }
                    catch (Exception ex)
                    {
                        _logger.LogError(ex, ex.FormatForLog("Login Social failed", nameof(LoginSocialAsync)));
                        // Non-domain failures are wrapped in AuthenticationException with the
                        // generic authentication-failed text.
                        throw new AuthenticationException(Strings.Exception_AuthenticationFailed, ex);
                    }
                    finally
                    {
                        GC.Collect();
                    }
                })
                .ConfigureAwait(false);
        }

        /// <summary>
        /// Finishes a social sign-up with the profile data the caller supplies. The access token is
        /// not part of the body; it is sent as a Bearer Authorization header.
        /// </summary>
        public async Task CompleteSocialSignUpAsync(
            string socialSignInAccessToken,
            SocialSignInParameters socialSignInParameters)
        {
            await Task.Run(async () =>
            {
                Guard.NotNull(socialSignInParameters, nameof(socialSignInParameters));

                _connectivity.ThrowIfNotConnected();

                try
                {
                    SignInSocialCommonParameters signInSocialParameters =  new SignInSocialCommonParameters
                        {
                            FirstName = socialSignInParameters.FirstName,
                            LastName = socialSignInParameters.LastName,
                            Email = socialSignInParameters.Email,
                            Phone = socialSignInParameters.Phone,
                            DateOfBirth = socialSignInParameters.DateOfBirth,
                            AcceptTermsAndConditions = socialSignInParameters.AcceptTermsAndConditions,
                            EmailNotificationEnabled = socialSignInParameters.EmailNotificationEnabled,
                            SendComplianceTextMessage = socialSignInParameters.SendComplianceTextMessage,
                            PushNotificationEnabled = socialSignInParameters.PushNotificationEnabled,
                        };

                    // Maps each header name to its values; for example, a token abc produces the
                    // single value "Bearer abc".
                    Dictionary<string, List<string>> customHeaders = new Dictionary<string, List<string>>()
                    {
                        {
                            "Authorization", new List<string>() { $"Bearer {socialSignInAccessToken}" }
                        },
                    };

                    // The WithHttpMessages call returns the HTTP operation response; the using
                    // block disposes it once its deserialized Body has been handled.
                    using (var result = await _platformClient.UsersService.CompleteSignInSocialWithHttpMessagesAsync(signInSocialParameters, customHeaders).ConfigureAwait(false))
                    {
                        AuthenticationResult loginResult = result.Body;
                        await HandleAuthenticationResponseAsync(loginResult).ConfigureAwait(false);
                    }
                }
                catch (OperationCanceledException)
                {
                    throw;
                }
                catch (ValidationException ex)
                {
                    // Same logging split as in LoginSocialAsync: the social sign-up validation
                    // code gets a message-only entry, while other codes get the full exception.
                    if (!ResponseErrorCode.SocialSignUpValidationError.IsError(ex.ErrorCode))
                    {
                        _logger.LogError(ex, ex.FormatForLog($"Social sign up completion failed", nameof(CompleteSocialSignUpAsync)));
                    }
                    else
                    {
                        _logger.LogError($"Social sign up completion failed, reason: {ex.Message}.");
                    }
                    throw;
                }
                catch (DomainException ex)
                {
                    _logger.LogError(ex, ex.FormatForLog("Social sign up completion failed", nameof(CompleteSocialSignUpAsync)));
                    throw;
                }
                catch (Exception ex)
                {
                    _logger.LogError(ex, ex.FormatForLog("Social sign up completion failed", nameof(CompleteSocialSignUpAsync)));
                    throw new AuthenticationException(Strings.Exception_AuthenticationFailed, ex);
                }
                finally
                {
                    GC.Collect();
                }
            })
            .ConfigureAwait(false);
        }

        /// <summary>
        /// Guest sign-in sends no credentials or device GUID; isGuest is passed as true so the
        /// first-login flag is left untouched.
        /// </summary>
        public async Task LoginAsGuestAsync()
        {
            await Task.Run(async () =>
                {
                    _connectivity.ThrowIfNotConnected();

                    try
                    {
                        var loginResult =
                            await _platformClient.UsersService.SignInGuestAsync().ConfigureAwait(false);

                        await HandleAuthenticationResponseAsync(loginResult, true).ConfigureAwait(false);
                    }
                    catch (OperationCanceledException)
                    {
                        throw;
                    }
                    catch (DomainException ex)
                    {
                        _logger.LogError(ex, ex.FormatForLog($"Login as guest failed", nameof(LoginAsGuestAsync)));
                        throw;
                    }
                    catch (Exception ex)
                    {
                        _logger.LogError(ex, ex.FormatForLog($"Login as guest failed", nameof(LoginAsGuestAsync)));
                        throw new AuthenticationException(Strings.Exception_AuthenticationFailed, ex);
                    }
                    finally
                    {
                        GC.Collect();
                    }
                })
                .ConfigureAwait(false);
        }

        /// <summary>
        /// Shared last step after each successful platform call. The previous session is cleared
        /// first, so user context and order data from an earlier user do not carry into the new
        /// one.
        /// </summary>
        private async Task HandleAuthenticationResponseAsync(AuthenticationResult signUpResult, bool isGuest = false)
        {
            await Task.Run(async () =>
            {
                await ClearSessionAsync().ConfigureAwait(false);

                var sessionInfo = MapToSessionInfo(signUpResult);

                var sessionContainer = await _userContextService.GetSessionContainerAsync().ConfigureAwait(false);
                await sessionContainer.SetSessionInfoAsync(sessionInfo).ConfigureAwait(false);
                // When the result has no user, MapToUserInfo gives null and Britefen is set to
                // user 0.
                _britefenService.SetUser(sessionInfo.User?.Id ?? 0);

                // Decided by the isGuest argument, not the server's IsGuest flag; PassFirstLogin
                // is called only while GetFirstLogin still returns true.
                if (!isGuest && CheckFirstLogin())
                {
                    _applicationContextService.PassFirstLogin();
                }
            })
            .ConfigureAwait(false);
        }

        /// <summary>
        /// Tokens, expiry, guest flag and Information are copied straight across; only the user
        /// profile needs conversion.
        /// </summary>
        private SessionInfo MapToSessionInfo(AuthenticationResult signInResult)
        {
            return new SessionInfo
            {
                AuthToken = signInResult.Token,
                RefreshToken = signInResult.RefreshToken,
                TokenExpirationDate = signInResult.TokenExpirationDate,
                IsGuest = signInResult.IsGuest,
                User = MapToUserInfo(signInResult.User),
                Information = signInResult.Information
            };
        }

        private UserInfo MapToUserInfo(UserProfile user)
        {
            // A missing profile maps to null rather than to an empty UserInfo.
            if (user == null)
            {
                return null;
            }

            return new UserInfo
                   {
                       Id = user.Id,
                       AppleUserId = user.AppleUserId,
                       Email = user.Email,
                       FirstName = user.FirstName,
                       LastName = user.LastName,
                       Phone = user.Phone,
                       DateOfBirth = user.BirthDate?.ToDateTime(),
                       AcceptTermsAndConditions = user.AcceptTermsAndConditions,
                       CanMigrate = user.CanMigrate
                   };
        }

        /// <summary>
        /// Calls the platform health endpoint and lets any failure propagate. The token also goes
        /// to Task.Run, so an already-cancelled token cancels the task before any request is made.
        /// </summary>
        public async Task CheckHealthAsync(CancellationToken cancellationToken = default)
        {
            await Task.Run(async () =>
            {
                await _platformClient.UsersService.HealthWithHttpMessagesAsync(cancellationToken: cancellationToken).ConfigureAwait(false);
            },
            cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// Reads the first-login flag kept by the application context;
        /// HandleAuthenticationResponseAsync checks it before calling PassFirstLogin.
        /// </summary>
        public bool CheckFirstLogin()
        {
            return _applicationContextService.GetFirstLogin();
        }
    }
}
