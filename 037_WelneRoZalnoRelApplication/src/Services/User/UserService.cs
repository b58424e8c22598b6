/*
 * Wraps the platform profile and users clients for the current user and keeps an in-memory cache
 * of the short profile and dietary restriction names. GetProfileAsync and UpdateProfileAsync
 * refresh that cache under _cacheLock, and ClearAsync empties it. Guest status and first name are
 * read from ISessionContainer, and a profile update writes name and phone back to it. Most methods
 * run inside Task.Run and share one error pattern: cancellation passes through, DomainException is
 * logged at debug level and rethrown, and any other failure is logged as an error and wrapped in
 * UserProfileException with a localized message. Default gift card calls delegate to
 * IGiftCardContainer and swallow failures.
 */
using WelneRo.ZalnoRel.Common.Utils;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using WelneRo.ZalnoRel.Application.Domain;
using WelneRo.ZalnoRel.Application.Domain.Exceptions;
using WelneRo.ZalnoRel.Application.Services.User.GiftCard;
using WelneRo.ZalnoRel.Application.Services.User.Mappers;
using WelneRo.ZalnoRel.Application.Session;
using WelneRo.ZalnoRel.Common.Resources;
using WelneRo.ZalnoRel.Platform.Client.Services;
using WelneRo.ZalnoRel.Platform.Client.Services.ProfilesService;
using WelneRo.ZalnoRel.Platform.Client.Services.ProfilesService.Models;
using WelneRo.ZalnoRel.Platform.Client.Services.UsersService;
using WelneRo.ZalnoRel.Platform.Client.Services.UsersService.Models;
using Microsoft.Extensions.Logging;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.Logging;

namespace WelneRo.ZalnoRel.Application.Services.User
{
    public class UserService : IUserService
    {
        private readonly ISessionContainer _sessionContainer;
        private readonly ILogger _logger;
        private readonly IProfilesServiceAPI _profileServiceApi;
        private readonly IUsersServiceAPI _userServiceApi;
        private readonly IGiftCardContainer _giftCardContainer;
        /// <summary>
        /// True only after a fetched profile supplied a non-null restriction list. While it is
        /// false, GetUserDietaryRestrictionsAsync fetches the profile again.
        /// </summary>
        private bool _isDietaryRestrictionsInitialized;
        /// <summary>
        /// The short profile built from the last fetched or updated profile. It is null before the
        /// first fetch, after ClearAsync, or when the platform returned no profile.
        /// </summary>
        private UserShortProfile _userShortProfileCache;
        /// <summary>
        /// Restriction names from the last profile. The list is cleared and refilled in place,
        /// never replaced, and is read and written only under _cacheLock.
        /// </summary>
        private readonly List<string> _dietaryRestrictions = new List<string>();
        /// <summary>
        /// Guards _dietaryRestrictions and _isDietaryRestrictionsInitialized together, so a reader
        /// never sees one updated without the other.
        /// </summary>
        private readonly object _cacheLock = new object();

        public UserService(ISessionContainer sessionContainer, IPlatformClient platformClient, ILoggerFactory loggerFactory, IGiftCardContainer giftCardContainer)
        {
            _sessionContainer = sessionContainer;
            _logger = loggerFactory.CreateLogger<UserService>();
            _profileServiceApi = platformClient.ProfileService;
            _userServiceApi = platformClient.UsersService;
            _giftCardContainer = giftCardContainer;
        }

        public async Task<bool> IsGuestAsync()
        {
            return await Task.Run(async () =>
          {
              try
              {
                  var sessionInfo = await _sessionContainer.GetSessionInfoAsync().ConfigureAwait(false);
                  // A null session counts as guest.
                  return sessionInfo?.IsGuest ?? true;
              }
              catch (OperationCanceledException) { throw; }
              catch (Exception ex)
              {
                  // Any failure other than cancellation is logged only at debug level and answered
                  // as guest, so callers fall back to guest behaviour instead of seeing an error.
                  _logger.LogDebug(ex, ex.FormatForLog("Failed to check for guest status"));
                  return true;
              }
          }).ConfigureAwait(false);
        }

        public async Task<string> TryFetchUserNameAsync()
        {
            return await Task.Run(async () =>
            {
                try
                {
                    var sessionInfo = await _sessionContainer.GetSessionInfoAsync().ConfigureAwait(false);
                    var userInfo = sessionInfo?.UserInfo;
                    if (userInfo == null)
                    {
                        return null;
                    }

                    var name = await userInfo.GetFirstNameAsync();
                    // An empty or whitespace-only name is reported as null, the same as having no
                    // user info.
                    if (string.IsNullOrWhiteSpace(name))
                    {
                        return null;
                    }

                    return name;
                }
                catch (OperationCanceledException) { throw; }
                catch (DomainException ex)
                {
                    // Domain errors reach the caller. Only other failures are swallowed and turned
                    // into null.
                    _logger.LogDebug(ex, ex.FormatForLog("Failed to get user name"));
                    throw;
                }
                catch (Exception ex)
                {
                    _logger.LogError(ex, ex.FormatForLog("Failed to get user name"));
                    return null;
                }
            }).ConfigureAwait(false);
        }

        public async Task ResetPasswordAsync()
        {
            await Task.Run(async () =>
            {
                const string logInfoMessage = "Reset password failed";
                try
                {
                    await _profileServiceApi.ResetPasswordAsync().ConfigureAwait(false);
                }
                catch (OperationCanceledException) { throw; }
                catch (DomainException ex)
                {
                    _logger.LogDebug(ex, ex.FormatForLog(logInfoMessage));
                    throw;
                }
                catch (Exception ex)
                {
                    _logger.LogError(ex, ex.FormatForLog(logInfoMessage));
                    throw new UserProfileException(Strings.Exception_ResetPasswordFailed, ex);
                }
            }).ConfigureAwait(false);
        }

        public async Task ForgotPasswordAsync(string email)
        {
            await Task.Run(async () =>
            {
                const string logInfoMessage = "Forgot password call failed";
                try
                {
                    // The email is passed on unchecked, null included.
                    var forgotPasswordModel = new ForgotPassword
                    {
                        Email = email
                    };
                    await _userServiceApi.ForgotPasswordMethodAsync(forgotPasswordModel).ConfigureAwait(false);
                }
                catch (OperationCanceledException) { throw; }
                catch (DomainException ex)
                {
                    _logger.LogDebug(ex, ex.FormatForLog(logInfoMessage));
                    throw;
                }
                catch (Exception ex)
                {
                    _logger.LogError(ex, ex.FormatForLog(logInfoMessage));
                    throw new UserProfileException(Strings.Exception_AuthenticationFailed, ex);
                }
            }).ConfigureAwait(false);
        }

        public async Task<UserShortProfile> GetShortProfileAsync(bool forceUpdate, CancellationToken cancellationToken = default)
        {
            return await Task.Run(async () =>
         {
             const string logInfoMessage = "Failed to get user profile";
             try
             {
                 // A fetch happens when nothing is cached or the caller forces it. Both bool
                 // operands are evaluated by |, with the same result as ||. GetProfileAsync fills
                 // _userShortProfileCache as a side effect, so the line below reads the refreshed
                 // value. That value is still null if the platform returned no profile.
                 if (_userShortProfileCache == null | forceUpdate)
                 {
                     await GetProfileAsync(cancellationToken).ConfigureAwait(false);
                 }

                 return _userShortProfileCache;
             }
             catch (OperationCanceledException) { throw; }
             catch (DomainException ex)
             {
                 _logger.LogDebug(ex, ex.FormatForLog(logInfoMessage));
                 throw;
             }
             catch (Exception ex)
             {
                 _logger.LogError(ex, ex.FormatForLog(logInfoMessage));
                 throw new UserProfileException(Strings.Exception_GetProfileFailed, ex);
             }
         }, cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// Always calls the platform and never reads the cache. On success it replaces both caches
        /// and returns the full profile.
        /// </summary>
        public async Task<UserProfile> GetProfileAsync(CancellationToken cancellationToken = default)
        {
            return await Task.Run(async () =>
            {
                const string logInfoMessage = "Failed to get user profile";
                try
                {
                    var platformProfile = await _profileServiceApi.GetProfileAsync(cancellationToken).ConfigureAwait(false);
                    var profile = platformProfile.ToDomain();

                    // Checked after the network call, so a request cancelled meanwhile does not
                    // write its late result into the cache.
                    cancellationToken.ThrowIfCancellationRequested();

                    // Both caches are replaced inside one lock so readers see them change
                    // together.
                    lock (_cacheLock)
                    {
                        UpdateCacheUserDietaryRestrictions(profile);
                        UpdateCacheUserShortProfile(profile);
                    }

                    return profile;
                }
                catch (OperationCanceledException) { throw; }
                catch (DomainException ex)
                {
                    _logger.LogDebug(ex, ex.FormatForLog(logInfoMessage));
                    throw;
                }
                catch (Exception ex)
                {
                    _logger.LogError(ex, ex.FormatForLog(logInfoMessage));
                    throw new UserProfileException(Strings.Exception_GetProfileFailed, ex);
                }
            }, cancellationToken).ConfigureAwait(false);
        }

        public async Task<UserProfile> UpdateProfileAsync(UpdateUserProfile updateUserProfile, CancellationToken cancellationToken = default)
        {
            return await Task.Run(async () =>
          {
              const string logInfoMessage = "Failed to update user profile";
              try
              {
                  var userProfile = await _profileServiceApi.UpdateProfileAsync(updateUserProfile, cancellationToken).ConfigureAwait(false);

                  // Copies the new name and phone into the stored session, so later session reads
                  // such as TryFetchUserNameAsync return the updated first name. A null session or
                  // UserInfo ends in the general catch and surfaces as UserProfileException.
                  var currentSessionInfo = await _sessionContainer.GetSessionInfoAsync();
                  await currentSessionInfo.UserInfo.SetFirstNameAsync(userProfile.FirstName);
                  await currentSessionInfo.UserInfo.SetLastNameAsync(userProfile.LastName);
                  await currentSessionInfo.UserInfo.SetPhoneAsync(userProfile.Phone);
                  await _sessionContainer.SetSessionInfoAsync(currentSessionInfo, true);

                  // Mapping and caching happen only after the session write succeeds. A session
                  // failure therefore leaves the caches as they were.
                  var profile = userProfile.ToDomain();

                  lock (_cacheLock)
                  {
                      UpdateCacheUserDietaryRestrictions(profile);
                      UpdateCacheUserShortProfile(profile);
                  }

                  return profile;
              }
              catch (OperationCanceledException) { throw; }
              catch (DomainException ex)
              {
                  _logger.LogDebug(ex, ex.FormatForLog(logInfoMessage));
                  throw;
              }
              catch (Exception ex)
              {
                  _logger.LogError(ex, ex.FormatForLog(logInfoMessage));
                  throw new UserProfileException(Strings.Exception_UpdateProfileFailed, ex);
              }
          }, cancellationToken).ConfigureAwait(false);
        }

        public async Task UpdateProfileMessagePreferencesAsync(UpdateMessagePreferences updateMessagePreferences, CancellationToken cancellationToken = default)
        {
            await Task.Run(async () =>
         {
             const string logInfoMessage = "Failed to update profile message preferences";
             try
             {
                 await _profileServiceApi.UpdateMessagePreferencesMethodAsync(updateMessagePreferences, cancellationToken).ConfigureAwait(false);
             }
             catch (OperationCanceledException) { throw; }
             catch (DomainException ex)
             {
                 _logger.LogDebug(ex, ex.FormatForLog(logInfoMessage));
                 throw;
             }
             catch (Exception ex)
             {
                 _logger.LogError(ex, ex.FormatForLog(logInfoMessage));
                 throw new UserProfileException(Strings.Exception_UpdateProfileFailed, ex);
             }
         }, cancellationToken).ConfigureAwait(false);
        }
        /// <summary>
        /// Replaces the whole restriction set with one platform call per item. Every restriction
        /// the fresh profile lists is removed, then each requested flag is added.
        /// </summary>
        public async Task UpdateDietaryRestrictionsAsync(bool nutsRestricted, bool dairyRestricted, bool soyRestricted, CancellationToken cancellationToken = default)
        {
            await Task.Run(async () =>
          {
              // Sits outside the try, so its failures reach the caller exactly as GetProfileAsync
              // reports them. It also refreshes the cache, which ClearAsync empties again at the
              // end.
              var userProfile = await GetProfileAsync(cancellationToken).ConfigureAwait(false);
              var logInfoMessage = $"Failed to update Dietary restrictions. Profile ID: {userProfile?.Id}";
              try
              {
                  //Delete existing dietary restrictions
                  if (userProfile?.DietaryRestrictions != null)
                  {
                      // Each stored name is parsed back to the enum. A name that is not a
                      // DietaryRestrictions member makes Enum.Parse throw, which the catch below
                      // wraps in UserProfileException. Example: stored ["Nuts","Soy"] with only
                      // dairyRestricted true removes Nuts and Soy, then adds Dairy.
                      foreach (var dietaryRestriction in userProfile.DietaryRestrictions)
                      {
                          var restrictionEnum = Enum.Parse<DietaryRestrictions>(dietaryRestriction);
                          await _profileServiceApi.RemoveDietaryRestrictionAsync(restrictionEnum, cancellationToken).ConfigureAwait(false);
                      }
                  }

                  //Add new dietary restrictions
                  if (nutsRestricted)
                  {
                      await _profileServiceApi.AddDietaryRestrictionAsync(DietaryRestrictions.Nuts, cancellationToken).ConfigureAwait(false);
                  }
                  if (dairyRestricted)
                  {
                      await _profileServiceApi.AddDietaryRestrictionAsync(DietaryRestrictions.Dairy, cancellationToken).ConfigureAwait(false);
                  }
                  if (soyRestricted)
                  {
                      await _profileServiceApi.AddDietaryRestrictionAsync(DietaryRestrictions.Soy, cancellationToken).ConfigureAwait(false);
                  }

                  // Drops the cached profile and restrictions so the next read fetches the new
                  // set. This call also removes the stored default gift card.
                  await ClearAsync().ConfigureAwait(false);
              }
              catch (OperationCanceledException) { throw; }
              catch (DomainException ex)
              {
                  _logger.LogDebug(ex, ex.FormatForLog(logInfoMessage));
                  throw;
              }
              catch (Exception ex)
              {
                  _logger.LogError(ex, ex.FormatForLog(logInfoMessage));
                  throw new UserProfileException(Strings.Exception_DietaryUpdateFailed, ex);
              }
          }, cancellationToken).ConfigureAwait(false);
        }

        public async Task<IList<string>> GetUserDietaryRestrictionsAsync()
        {
            return await Task.Run(async () =>
            {
                var restrictions = new List<string>();
                // A guest gets an empty list without any profile fetch.
                if (!await IsGuestAsync().ConfigureAwait(false))
                {
                    lock (_cacheLock)
                    {
                        if (_isDietaryRestrictionsInitialized)
                        {
                            // Returns a copy, so callers cannot change the cached list.
                            restrictions.AddRange(_dietaryRestrictions);
                            return restrictions;
                        }
                    }

                    // The lock is released across this await, since C# does not allow await inside
                    // lock. Two concurrent callers may both fetch, and each fetch simply refreshes
                    // the cache again.
                    await GetProfileAsync().ConfigureAwait(false); //Fetches the profile and adds the dietary restrictions to cache

                    lock (_cacheLock)
                    {
                        // If the profile had no restriction list, the cache is empty and stays
                        // uninitialized, so the next call fetches again.
                        restrictions.AddRange(_dietaryRestrictions);
                    }
                }

                return restrictions;
            }).ConfigureAwait(false);
        }

        public async Task<long?> TryFetchDefaultGiftCardAsync()
        {
            return await Task.Run(async () =>
         {
             try
             {
                 return await _giftCardContainer.GetDefaultGiftCardAsync().ConfigureAwait(false);
             }
             catch (TaskCanceledException)
             {
                 // Only TaskCanceledException is rethrown.
                 throw;
             }
             catch (Exception ex)
             {
                 // Any other failure is logged at debug level and reported as having no default
                 // card.
                 _logger.LogDebug(ex, ex.FormatForLog("Failed to fetch default gift card"));
                 return null;
             }
         }).ConfigureAwait(false);
        }

        public async Task UpdateDefaultGiftCardAsync(long giftCardId)
        {
            await Task.Run(async () =>
            {
                try
                {
                    await _giftCardContainer.UpdateDefaultGiftCardAsync(giftCardId).ConfigureAwait(false);
                }
                catch (TaskCanceledException)
                {
                    throw;
                }
                catch (Exception ex)
                {
                    // The failure is logged and swallowed, so the caller cannot tell whether the
                    // id was stored.
                    _logger.LogDebug(ex, ex.FormatForLog("Failed to update default gift card"));
                }
            }).ConfigureAwait(false);
        }

        public async Task ClearAsync()
        {
            await Task.Run(async () =>
         {
             // The short profile reference is reset outside the lock. The restriction list and its
             // flag are reset together inside it, then the stored gift card is removed.
             _userShortProfileCache = null;
             lock (_cacheLock)
             {
                 _dietaryRestrictions.Clear();
                 _isDietaryRestrictionsInitialized = false;
             }
             await _giftCardContainer.ClearAsync();
         }).ConfigureAwait(false);
        }

        /// <summary>
        /// The caller must hold _cacheLock. Replaces the cached names with the profile's names. A
        /// null profile or null list leaves the cache empty and uninitialized.
        /// </summary>
        private void UpdateCacheUserDietaryRestrictions(UserProfile profile)
        {
            _dietaryRestrictions.Clear();
            _isDietaryRestrictionsInitialized = false;
            if (profile?.DietaryRestrictions != null)
            {
                _dietaryRestrictions.AddRange(profile.DietaryRestrictions);
                _isDietaryRestrictionsInitialized = true;
            }
        }

        /// <summary>
        /// The caller must hold _cacheLock. Stores a new short profile built from the full one, or
        /// null when the profile is null.
        /// </summary>
        private void UpdateCacheUserShortProfile(UserProfile profile)
        {
            UserShortProfile userProfileCache = null;
            if (profile != null)
            {
                // Only Id, UserAsQrCode and DietaryRestrictions are carried over.
                userProfileCache = new UserShortProfile
                {
                    Id = profile.Id,
                    UserAsQrCode = profile.UserAsQrCode,
                    DietaryRestrictions = profile.DietaryRestrictions
                };
            }

            _userShortProfileCache = userProfileCache;
        }

        /// <summary>
        /// The token goes to the health call but not to Task.Run. Any failure reaches the caller
        /// without being logged.
        /// </summary>
        public async Task CheckHealthAsync(CancellationToken cancellationToken = default)
        {
            await Task.Run(async () =>
          {
              await _userServiceApi.HealthAsync(cancellationToken).ConfigureAwait(false);
          }).ConfigureAwait(false);
        }
    }
}
