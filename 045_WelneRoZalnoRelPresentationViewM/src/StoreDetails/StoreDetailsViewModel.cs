/*
 * Loads one store, by numeric id or external id, when the screen initialises. It builds a
 * StoreInfoViewModel with the favourite flag, an optional distance and working hours sorted by
 * day. The commands' can-execute checks read Store, PhoneNumber, IsGuest and the display mode, and
 * the setters of those properties raise changes for the commands that depend on them. Service work
 * goes through operations from the operation factory, which add loading notices or error handlers.
 * Every exit goes through SetResult, which navigates back with the store ids and whether the
 * favourite changed.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm.Collections;
using FlexiMvvm.Commands;
using FlexiMvvm.Operations;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Operations;
using WelneRo.Framework.Views;
using WelneRo.ZalnoRel.Application.Services.InAppNotification;
using WelneRo.ZalnoRel.Application.Services.Location;
using WelneRo.ZalnoRel.Application.Services.User;
using WelneRo.ZalnoRel.Application.UserInteraction;
using WelneRo.ZalnoRel.Common.Resources;
using WelneRo.ZalnoRel.Infrastructure.Analytics;
using WelneRo.ZalnoRel.Infrastructure.Analytics.Extensions;
using WelneRo.ZalnoRel.Infrastructure.PlatformInteractions;
using WelneRo.ZalnoRel.Presentation.Navigation;
using WelneRo.ZalnoRel.Presentation.ViewModels.Map;
using Microsoft.Extensions.Logging;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.StoreDetails
{
    /// <summary>
    /// Details of one store: address, phone, working hours and distance, with call, directions and
    /// favourite actions. In Selection mode the store can be chosen, which closes the screen with Ok;
    /// every other way back closes it with Canceled. Both results tell the caller whether the
    /// favourite store changed here.
    /// </summary>
    public class StoreDetailsViewModel : LifecycleViewModel<StoreDetailsParameters>, ILifecycleViewModelWithResult<StoreDetailsResult>, IViewModelWithLoadingStatus
    {
        private readonly IOperationFactory _operationFactory;
        private readonly INavigationService _navigationService;
        private readonly IFavoriteLocationService _favoriteLocationService;
        private readonly ILocationService _locationService;
        private readonly IGeolocationService _geolocationService;
        private readonly IPlatformInteractions _platformInteractions;
        private readonly IUserInteractionService _userInteractionService;
        private readonly IUserService _userService;
        /// <summary>
        /// The logger is created from the factory under this view model's type.
        /// </summary>
        private readonly ILogger _logger;
        private readonly IInAppNotificationService _inAppNotificationService;
        /// <summary>
        /// Assigned only by ShowStoreAsync once a store is found.
        /// </summary>
        private StoreInfoViewModel _store;
        private string _phoneNumber;
        /// <summary>
        /// Set once in InitializeAsync and falls back to Info when no parameters are given.
        /// </summary>
        private StoreDetailsDisplayMode _displayMode;
        private bool _isGuest;
        /// <summary>
        /// Set to true only after a confirmed favourite in ToggleFavoriteAsync. It is never
        /// cleared, so once set it stays true for the life of this screen.
        /// </summary>
        private bool _wasFavoriteStateChanged;

        public StoreDetailsViewModel(
            IOperationFactory operationFactory,
            INavigationService navigationService,
            IFavoriteLocationService favoriteLocationService,
            ILocationService locationService,
            IGeolocationService geolocationService,
            IPlatformInteractions platformInteractions,
            IUserInteractionService userInteractionService,
            IUserService userService,
            ILoggerFactory loggerFactory,
            IInAppNotificationService inAppNotificationService)
        {
            _operationFactory = operationFactory;
            _navigationService = navigationService;
            _favoriteLocationService = favoriteLocationService;
            _locationService = locationService;
            _geolocationService = geolocationService;
            _platformInteractions = platformInteractions;
            _userInteractionService = userInteractionService;
            _userService = userService;
            _logger = loggerFactory.CreateLogger<StoreDetailsViewModel>();
            _inAppNotificationService = inAppNotificationService;
        }

        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new ActivityIndicatorViewModel();

        /// <summary>
        /// Cleared and refilled on each load, so a reload replaces the days instead of appending to
        /// them.
        /// </summary>
        public ObservableCollection<WorkingHoursItemViewModel> WorkingHours { get; } = new ObservableCollection<WorkingHoursItemViewModel>();

        public Command SelectStoreCommand => CommandProvider.Get(SelectStore, CanSelectStore);

        public Command ToggleFavoriteCommand => CommandProvider.GetForAsync(ToggleFavoriteAsync, CanSetAsFavorite);

        public Command CallStoreCommand => CommandProvider.GetForAsync(CallStoreAsync, CanCallStore);

        public Command DirectionsCommand => CommandProvider.GetForAsync(NavigateToStoreAsync, CanNavigateToStore);

        public Command NavigateBackCommand => CommandProvider.Get(NavigateBack);

        /// <summary>
        /// Null until the store is loaded.
        /// </summary>
        public StoreInfoViewModel Store
        {
            get => _store;
            private set
            {
                // The static object.Equals handles null on either side, so going from null to a
                // store counts as a change.
                if (Equals(_store, value))
                {
                    return;
                }

                _store = value;
                // CanSelectStore, CanSetAsFavorite and CanNavigateToStore all read Store. Raising
                // these command properties lets bound buttons re-query whether they are enabled.
                RaisePropertyChanged(nameof(SelectStoreCommand));
                RaisePropertyChanged(nameof(ToggleFavoriteCommand));
                RaisePropertyChanged(nameof(DirectionsCommand));
                RaisePropertyChanged(nameof(Store));
            }
        }

        public string PhoneNumber
        {
            get => _phoneNumber;
            private set
            {
                // Uses an ordinal comparison. A new number raises a change for CallStoreCommand,
                // because CanCallStore reads PhoneNumber.
                if (string.Equals(_phoneNumber, value, StringComparison.Ordinal))
                {
                    return;
                }

                _phoneNumber = value;
                RaisePropertyChanged(nameof(CallStoreCommand));
                RaisePropertyChanged(nameof(PhoneNumber));
            }
        }

        /// <summary>
        /// The select button is shown only in Selection mode.
        /// </summary>
        public bool IsSelectionMode => _displayMode == StoreDetailsDisplayMode.Selection;

        public bool IsGuest
        {
            get => _isGuest;
            private set
            {
                if (_isGuest == value)
                {
                    return;
                }

                _isGuest = value;
                // Raised because CanSetAsFavorite blocks guests.
                RaisePropertyChanged(nameof(ToggleFavoriteCommand));
                RaisePropertyChanged(nameof(IsGuest));
            }
        }

        public override async Task InitializeAsync(StoreDetailsParameters parameters, bool recreated)
        {
            await base.InitializeAsync(parameters, recreated);

            // Null parameters give Info mode. IsSelectionMode is computed from this field, so its
            // change has to be raised by hand.
            _displayMode = parameters?.DisplayMode ?? StoreDetailsDisplayMode.Info;
            RaisePropertyChanged(nameof(IsSelectionMode));

            // Guest status is known before the store loads, so the favourite command's state is
            // right as soon as Store arrives.
            IsGuest = await _userService.IsGuestAsync();

            // With no parameters nothing loads and Store stays null. The select, favourite,
            // directions and call commands then stay disabled, and only back works.
            if (parameters != null)
            {
                await LoadStoreAsync(parameters.LocationId, parameters.ExternalId);
            }
        }

        private async Task LoadStoreAsync(long locationId, string externalId)
        {
            // Passing LifecycleCancellationToken ties the load to this view model's lifecycle.
            // ShowStoreAsync runs only when the lookup succeeds.
            await _operationFactory
                .Create(this)
                .WithLoadingNotification()
                .WithExpressionAsync(cancellationToken => GetStoreAsync(locationId, externalId, cancellationToken))
                .OnSuccessAsync(ShowStoreAsync)
                .ExecuteAsync(LifecycleCancellationToken);
        }

        /// <summary>
        /// A non-zero numeric id wins; the external id is used only when the numeric id is 0.
        /// </summary>
        private async Task<StoreShortInfo> GetStoreAsync(long locationId, string externalId, CancellationToken cancellationToken)
        {
            // The default for a long is 0. For example, id 42 with external id "abc" looks up 42;
            // id 0 with "abc" looks up "abc"; id 0 with " " returns null without calling the
            // service.
            if (locationId != default)
            {
                var location = await _locationService.GetLocationByIdAsync(locationId, cancellationToken: cancellationToken);
                // The numeric lookup returns a location, which is converted here. The external-id
                // overload already yields a StoreShortInfo.
                return location != null ? StoreShortInfo.CreateFromLocation(location) : null;
            }

            return string.IsNullOrWhiteSpace(externalId)
                ? null
                : await _locationService.GetLocationByIdAsync(externalId, cancellationToken);
        }

        private async Task ShowStoreAsync(StoreShortInfo info)
        {
            // A store that was not found, or had no usable id, leaves the screen empty without any
            // error shown.
            if (info == null)
            {
                return;
            }

            var store = new StoreInfoViewModel(info)
            {
                IsFavorite = await _favoriteLocationService.IsFavoriteLocationAsync(info.Id, LifecycleCancellationToken)
            };

            // The distance is shown only while the user's position is tracked; a failed lookup
            // hides it.
            if (_geolocationService.IsMonitoring && _geolocationService.Location != null && info.Coordinates != null)
            {
                store.Distance = await _locationService.TryGetDistanceBetweenCoordinatesAsync(_geolocationService.Location, info.Coordinates, LifecycleCancellationToken);
                // The faulted flag is true only when a lookup ran and returned null. If the
                // position or the coordinates are missing, Distance and the flag are left
                // untouched.
                store.IsDistanceFaulted = store.Distance == null;
            }

            WorkingHours.Clear();
            // Days are sorted by their numeric DayOfWeek value, so Sunday (0) comes first and
            // Saturday (6) last. Day names come from the current culture.
            WorkingHours.AddRange(info.WorkingHours
                .OrderBy(w => (int)w.Day)
                .Select(w => new WorkingHoursItemViewModel(DateTimeFormatInfo.CurrentInfo.GetDayName(w.Day), w.OpeningTime, w.ClosingTime)));

            PhoneNumber = info.Phone;
            // Store is assigned last, after the working hours and the phone number are filled.
            Store = store;
        }

        /// <summary>
        /// Only stores that take online orders can be chosen, and only in Selection mode.
        /// </summary>
        private bool CanSelectStore() => IsSelectionMode && (Store?.SupportOnlineOrdering ?? false);

        private void SelectStore()
        {
            // The guard repeats the can-execute check, so a direct call outside the command cannot
            // select a store that is not allowed.
            if (!CanSelectStore())
            {
                return;
            }

            // Analytics records the selection before the result closes the screen.
            Analytics.Current.TrackLocationSelection(Store.Name, Store.Address, Store.ExternalId);
            SetResult(ResultCode.Ok, new StoreDetailsResult(Store.Id, Store.ExternalId, _wasFavoriteStateChanged));
        }

        /// <summary>
        /// Guests can never set a favourite.
        /// </summary>
        private bool CanSetAsFavorite() => Store != null && Store.SupportOnlineOrdering && !IsGuest;

        /// <summary>
        /// A favourite can only be added here; tapping the favourite store shows a warning instead
        /// of removing it.
        /// </summary>
        private async Task ToggleFavoriteAsync()
        {
            if (!CanSetAsFavorite())
            {
                return;
            }

            if (Store.IsFavorite)
            {
                await _inAppNotificationService.PushNotificationAsync(Strings.Locations_FavoriteLocation_Cannot_Unfavorite, null, InAppNotificationType.Warning);
                return;
            }

            // The id is copied before the operation starts, and the lambda uses this copy.
            var storeId = Store.Id;
            await _operationFactory.Create(this)
                .WithLoadingNotification()
                .WithExpressionAsync(async token =>
                {
                    // After setting the favourite, the state is read back, so the screen shows
                    // what the service actually reports rather than assuming success.
                    await _favoriteLocationService.SetFavoriteLocationAsync(storeId);
                    return await _favoriteLocationService.IsFavoriteLocationAsync(storeId, token);
                })
                .OnSuccessAsync(async isFavorite =>
                {
                    // If the read-back returns false, the flag stays false and no notice or result
                    // flag is set.
                    Store.IsFavorite = isFavorite;

                    if (isFavorite)
                    {
                        _wasFavoriteStateChanged = true;
                        await _inAppNotificationService.PushNotificationAsync(Strings.Locations_FavoriteLocation_Set, null, InAppNotificationType.Default);
                    }
                })
                .ExecuteAsync(LifecycleCancellationToken);
        }

        private bool CanCallStore() => !string.IsNullOrWhiteSpace(PhoneNumber);

        private async Task CallStoreAsync()
        {
            // This operation has no loading notification. Error handlers go from the most specific
            // exception type to Exception, and each one logs the error and shows its own message.
            await _operationFactory.Create(this)
                .WithExpressionAsync(cancellationToken => _platformInteractions.MakePhoneCallAsync(PhoneNumber))
                .OnErrorAsync<ArgumentNullException>(async (ex, token) =>
                {
                    _logger.LogDebug(ex.Exception, "Failed to make a call. Phone number was null or white space.");
                    await _userInteractionService.ShowErrorAsync(Strings.UserError_Dialog_Tile, Strings.Exception_PhoneCall_InvalidPhoneNumber, Strings.UserError_Dialog_Action_Ok);
                })
                .OnErrorAsync<NotSupportedException>(async (ex, token) =>
                {
                    _logger.LogDebug(ex.Exception, "Failed to make a call. Feature is not supported.");
                    await _userInteractionService.ShowErrorAsync(Strings.UserError_Dialog_Tile, Strings.Exception_PhoneCall_NotSupported, Strings.UserError_Dialog_Action_Ok);
                })
                .OnErrorAsync<Exception>(async (ex, token) =>
                {
                    _logger.LogDebug(ex.Exception, "Failed to make a call. Unknown exception.");
                    await _userInteractionService.ShowErrorAsync(Strings.UserError_Dialog_Tile, Strings.Exception_PhoneCall_UnknownException, Strings.UserError_Dialog_Action_Ok);
                })
                .ExecuteAsync();
        }

        private bool CanNavigateToStore() => Store?.Coordinates != null;

        private async Task NavigateToStoreAsync()
        {
            if (!CanNavigateToStore())
            {
                return;
            }

            // The coordinates are captured once, while the store name is read when the lambda
            // runs. The map opens in driving mode.
            var coordinates = Store.Coordinates;
            await _operationFactory.Create(this)
                .WithExpressionAsync(cancellationToken => _platformInteractions.OpenMapNavigationAsync(
                    Store.Name,
                    coordinates.Latitude,
                    coordinates.Longitude,
                    NavigationMode.Driving))
                .OnErrorAsync<Exception>(async (ex, token) =>
                {
                    _logger.LogDebug(ex.Exception, "Failed to start the external navigation. Unknown exception.");
                    await _userInteractionService.ShowErrorAsync(
                        Strings.UserError_Dialog_Tile,
                        Strings.Exception_ExternalNavigation_UnknownException,
                        Strings.UserError_Dialog_Action_Ok);
                })
                .ExecuteAsync();
        }

        /// <summary>
        /// Back still carries a result, so the caller learns whether the favourite changed.
        /// </summary>
        private void NavigateBack()
        {
            // If no store was loaded, the result carries id 0 and a null external id.
            SetResult(ResultCode.Canceled, new StoreDetailsResult(Store?.Id ?? 0, Store?.ExternalId, _wasFavoriteStateChanged));
        }

        /// <summary>
        /// Both the Ok and Canceled results pass through here and end in a single NavigateBack that
        /// carries the result.
        /// </summary>
        public void SetResult(ResultCode resultCode, StoreDetailsResult result)
        {
            _navigationService.NavigateBack(this, resultCode, result);
        }
    }
}
