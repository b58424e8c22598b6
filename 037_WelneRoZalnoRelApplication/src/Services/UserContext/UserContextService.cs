/*
 * Manages the lifecycle of the current user's local state. It initializes the session and order
 * containers once, and it can clear every per-user store. Initialization and clearing both run
 * through Task.Run and under the same async writer lock, so the two cannot overlap. An
 * installation GUID kept in preferences marks that this install set up the context. If a session
 * exists without that GUID, the session is cleared before a new GUID is written. The class also
 * keeps preference flags for pending migration and onboarding verification, and clearing removes
 * them.
 */
using WelneRo.ZalnoRel.Common.Utils;
using System;
using System.Threading.Tasks;
using WelneRo.Framework.Encryption;
using WelneRo.ZalnoRel.Application.Services.Location;
using WelneRo.ZalnoRel.Application.Services.Menu;
using WelneRo.ZalnoRel.Application.Services.Order;
using WelneRo.ZalnoRel.Application.Services.User;
using WelneRo.ZalnoRel.Application.Session;
using WelneRo.ZalnoRel.Infrastructure.Security;
using Microsoft.Extensions.Logging;
using Nito.AsyncEx;
using Xamarin.Essentials.Interfaces;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.Logging;

namespace WelneRo.ZalnoRel.Application.Services.UserContext
{
    public class UserContextService : IUserContextService
    {
        /// <summary>
        /// This string is the stored preference key, so changing it would lose track of GUIDs
        /// already saved on devices.
        /// </summary>
        private const string UserInstallationGuidKey = "UsertInstallationGuidKey";
        private const string MigrationVerifyCompletedKey = "MigrationVerifyCompletedKey";
        private const string MigrationWithOnboardingFlowKey = "MigrationWithOnboardingFlowKey";
        private const string OnboardingPendingKey = "OnboardingPendingKey";

        private readonly IOrderContainer _orderContainer;
        private readonly ISessionContainer _sessionContainer;
        private readonly IPreferences _preferences;
        private readonly IFavoriteLocationService _favoriteLocationService;
        private readonly IFavoriteProductsService _favoriteProductService;
        private readonly IMenuService _menuService;
        private readonly IEncryptionService _encryptionService;
        private readonly IUserService _userService;
        private readonly IFeaturedProductsService _featuredProductsService;
        private readonly IEncryptionKeyProvider _encryptionKeyProvider;
        private readonly ILogger<UserContextService> _logger;

        /// <summary>
        /// Only the writer mode is used, so the lock works as an async mutex between
        /// InitContainerAsync and ClearUserContextAsync. It is not reentrant, so code that already
        /// holds it must call TryClearUserContextInternalAsync directly and not the public methods.
        /// </summary>
        private readonly AsyncReaderWriterLock _lock = new AsyncReaderWriterLock();
        /// <summary>
        /// Set only after a successful initialization and reset by every clear, so the next
        /// InitContainerAsync call runs the full setup again.
        /// </summary>
        private bool _isInitialized;

        public UserContextService(IOrderContainer orderContainer, ISessionContainer sessionContainer, IPreferences preferences, ILoggerFactory loggerFactory, IFavoriteLocationService favoriteLocationService, IFavoriteProductsService favoriteProductService, IMenuService menuService, IEncryptionService encryptionService, IUserService userService, IFeaturedProductsService featuredProductsService, IEncryptionKeyProvider encryptionKeyProvider)
        {
            _orderContainer = orderContainer;
            _sessionContainer = sessionContainer;
            _preferences = preferences;
            _logger = loggerFactory.CreateLogger<UserContextService>();
            _favoriteLocationService = favoriteLocationService;
            _favoriteProductService = favoriteProductService;
            _menuService = menuService;
            _encryptionService = encryptionService;
            _userService = userService;
            _featuredProductsService = featuredProductsService;
            _encryptionKeyProvider = encryptionKeyProvider;
        }

        public async Task InitContainerAsync()
        {
            await Task.Run(async () =>
            {
                using (await _lock.WriterLockAsync())
                {
                    // The flag is checked inside the lock, so callers that wait on the lock find
                    // the work already done and skip it.
                    if (!_isInitialized)
                    {
                        try
                        {
                            // Both containers are initialized before the session check below,
                            // which reads from the session container.
                            await _sessionContainer.InitializeAsync().ConfigureAwait(false);
                            await _orderContainer.InitializeAsync().ConfigureAwait(false);

                            // A session that exists with no installation GUID is wiped before a
                            // GUID is created, so existing session data is never kept under a
                            // newly generated GUID.
                            if (await _sessionContainer.IsSessionCreatedAsync().ConfigureAwait(false) && !HasUserInstallationGuid())
                            {
                                await TryClearUserContextInternalAsync().ConfigureAwait(false);
                                InitUserInstallationGuid();
                            }

                            // Handles the case with no session: a fresh install gets a GUID
                            // without any clearing. After the branch above runs, a GUID already
                            // exists, so this step does nothing.
                            if (!HasUserInstallationGuid())
                            {
                                InitUserInstallationGuid();
                            }

                            _isInitialized = true;
                        }
                        catch (Exception ex)
                        {
                            // On any failure the context is cleared, _isInitialized stays false
                            // and the exception is not rethrown, so the next call tries again from
                            // the start.
                            _logger.LogError(ex, ex.FormatForLog("Failed to initialize the user context. Clearing if any and asuming there is no context."));
                            await TryClearUserContextInternalAsync().ConfigureAwait(false);
                        }
                    }
                }
            }).ConfigureAwait(false);
        }

        /// <summary>
        /// Each getter runs initialization first, so the caller gets the container after setup, or
        /// after the clear that follows a failed setup.
        /// </summary>
        public async Task<IOrderContainer> GetOrderContainerAsync()
        {
            return await Task.Run(async () =>
            {
                await InitContainerAsync().ConfigureAwait(false);
                return _orderContainer;
            }).ConfigureAwait(false);
        }

        public async Task<ISessionContainer> GetSessionContainerAsync()
        {
            return await Task.Run(async () =>
            {
                await InitContainerAsync().ConfigureAwait(false);
                return _sessionContainer;
            }).ConfigureAwait(false);
        }

        /// <summary>
        /// Public entry point that takes the writer lock itself. Code that already holds the lock
        /// calls the internal method directly.
        /// </summary>
        public async Task ClearUserContextAsync()
        {
            await Task.Run(async () =>
            {
                using (await _lock.WriterLockAsync())
                {
                    await TryClearUserContextInternalAsync();
                }
            }).ConfigureAwait(false);
        }

        /// <summary>
        /// Each store is cleared inside its own try/catch, so one failure is logged as critical and
        /// the remaining steps still run. The order is: encryption key, session, order, tip and
        /// upsell data, favorites, featured products, menu, user and preferences.
        /// </summary>
        private async Task TryClearUserContextInternalAsync()
        {
            try
            {
                _encryptionKeyProvider.RemoveEncryptionKey();
            }
            catch (Exception ex)
            {
                _logger.LogCritical(ex, "Failed to clear user context: failed to reset encryption key.");
            }

            try
            {
                await _sessionContainer.DeleteSessionInfoAsync().ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                _logger.LogCritical(ex, "Failed to clear user context: failed to delete session info.");
            }

            try
            {
                await _orderContainer.DeleteOrderInfoAsync().ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                _logger.LogCritical(ex, "Failed to clear user context: failed to delete order info.");
            }

            try
            {
                // Passing null resets the stored tip information.
                await _orderContainer.SetTipInfoAsync(null).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                _logger.LogCritical(ex, "Failed to clear user context: failed to delete tip info.");
            }

            try
            {
                // Passing false resets the upsell flag, so upsells can be shown again.
                await _orderContainer.MarkUpsellsAsAlreadyShownAsync(false).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                _logger.LogCritical(ex, "Failed to clear user context: failed to delete mark upsell as already shown flag.");
            }

            try
            {
                await _favoriteLocationService.ClearAsync().ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                _logger.LogCritical(ex, "Failed to clear user context: failed to clear favorite location info.");
            }

            try
            {
                await _favoriteProductService.ClearAsync().ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                _logger.LogCritical(ex, "Failed to clear user context: failed to clear favorite products.");
            }

            try
            {
                await _featuredProductsService.ClearAsync().ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                _logger.LogCritical(ex, "Failed to clear user context: failed to clear featured products.");
            }

            try
            {
                _menuService.Clear();
            }
            catch (Exception ex)
            {
                _logger.LogCritical(ex, "Failed to clear user context: failed to clear menu info.");
            }

            try
            {
                await _userService.ClearAsync().ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                _logger.LogCritical(ex, "Failed to clear user context: failed to clear user info.");
            }

            try
            {
                RemoveUserPreferences();
            }
            catch (Exception ex)
            {
                _logger.LogCritical(ex, "Failed to clear user context: failed to clear user preferences.");
            }

            // Forces a full collection and waits for finalizers before marking the context as not
            // initialized. After that, the next container request initializes again.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            _isInitialized = false;
        }

        /// <summary>
        /// Overwrites any existing GUID with a new random one.
        /// </summary>
        private void InitUserInstallationGuid()
        {
            var guid = Guid.NewGuid().ToString();
            _preferences.Set(UserInstallationGuidKey, guid);
        }

        private bool HasUserInstallationGuid()
        {
            // A missing, empty or whitespace-only value counts as having no GUID.
            return !string.IsNullOrWhiteSpace(_preferences.Get(UserInstallationGuidKey, string.Empty));
        }

        private void RemoveUserPreferences()
        {
            // Once the GUID is removed, the next InitContainerAsync call creates a new one.
            _preferences.Remove(UserInstallationGuidKey);
            SetPendingOnboardingVerifyFlag(false);
            SetPendingMigrationVerifyFlag(false);
        }

        /// <summary>
        /// When pending is true, this stores the onboarding-flow choice and sets the flag that
        /// IsNotCompleteMigrationVerify reads. When it is false, both keys are removed, so later
        /// reads fall back to false.
        /// </summary>
        public void SetPendingMigrationVerifyFlag(bool pending, bool isOnboardingFlow = false)
        {
            if (pending)
            {
                _preferences.Set(MigrationWithOnboardingFlowKey, isOnboardingFlow);
                _preferences.Set(MigrationVerifyCompletedKey, true);
            }
            else
            {
                _preferences.Remove(MigrationWithOnboardingFlowKey);
                _preferences.Remove(MigrationVerifyCompletedKey);
            }
        }

        /// <summary>
        /// Passing false removes the key instead of storing false. The reader's default of false
        /// gives the same result.
        /// </summary>
        public void SetPendingOnboardingVerifyFlag(bool pending)
        {
            if (pending)
            {
                _preferences.Set(OnboardingPendingKey, true);
            }
            else
            {
                _preferences.Remove(OnboardingPendingKey);
            }
        }

        /// <summary>
        /// Returns true only between a call to SetPendingOnboardingVerifyFlag(true) and a later
        /// reset or clear.
        /// </summary>
        public bool IsNotCompletedOnboardingVerify()
        {
            return _preferences.Get(OnboardingPendingKey, false);
        }

        /// <summary>
        /// Returns the pending flag and reports, through isOnboardingFlow, the choice stored with
        /// it. Both default to false when nothing is stored.
        /// </summary>
        public bool IsNotCompleteMigrationVerify(out bool isOnboardingFlow)
        {
            isOnboardingFlow = _preferences.Get(MigrationWithOnboardingFlowKey, false);
            
            return _preferences.Get(MigrationVerifyCompletedKey, false);
        }
    }
}
