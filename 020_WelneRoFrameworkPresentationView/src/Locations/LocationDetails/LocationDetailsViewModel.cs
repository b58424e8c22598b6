/*
 * Drives a location details screen. InitializeAsync copies the navigation parameters, loads the
 * location through an operation with loading notification, and spreads the data into child view
 * models for the map, info, working hours and action buttons. OnActivate waits on a completion
 * source that initialization sets last, and only then subscribes to favorite-location changes, so
 * matching uses the loaded identifiers. Toggling the favorite, calling, map navigation and
 * selection are handed to child view models as delegates. Results from nested flows go to the
 * select-location interactor first; otherwise an Ok SelectLocationFlowResult is passed back by
 * navigating back.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm.Collections;
using FlexiMvvm.Commands;
using FlexiMvvm.Operations;
using FlexiMvvm.ValueConverters;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Application.Analytics;
using WelneRo.Framework.Analytics;
using WelneRo.Framework.Application.Services.UserInteraction;
using WelneRo.Framework.Core.Exceptions;
using WelneRo.Framework.Core.Services.Concurrency;
using WelneRo.Framework.Core.Services.Locations;
using WelneRo.Framework.Domain.Utils;
using WelneRo.Framework.Infrastructure.PlatformInteractrions;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.Operations;
using WelneRo.Framework.Presentation.Views.Locations.SelectLocationFlow;
using WelneRo.Framework.Resources;
using WelneRo.Framework.Views;

using Microsoft.Extensions.Logging;


namespace WelneRo.Framework.Presentation.Views.Locations.LocationDetails 
{

  /// <summary>
  /// Represents the ViewModel for displaying store, store hours, store map, location and coordinates
  /// </summary>
  public class LocationDetailsViewModel : LifecycleViewModelBase<LocationDetailsParameters>, ILifecycleViewModelWithResult<SelectLocationFlowResult>, ILifecycleViewModelWithResultHandler, ILocationAwareHandler
    {
        private readonly ILocationsNavigationService _navigationService;
        private readonly ILocationService _locationService;
        private readonly IOperationFactory _operationFactory;
        private readonly IGeolocationService _geolocationService;
        private readonly IPlatformInteractions _platformInteractions;
        private readonly IUserInteractionService _userInteractionService;
        private readonly IFavoriteLocationService _favoriteLocationService;
      private readonly ISchedulerProvider _schedulerProvider;
      private readonly ISelectLocationInteractor _selectLocationInteractor;
      private readonly ILogger _logger;
      /// <summary>
      /// Completed with true only at the end of an InitializeAsync that received parameters, and
      /// OnActivate awaits it. TaskCompletionSource.SetResult throws if the source is already
      /// completed, so a full initialization can run only once per instance.
      /// </summary>
      private TaskCompletionSource<bool> _initializationCompletionSource = new TaskCompletionSource<bool>();

      /// <summary>
      /// View model the loading indication.
      /// </summary>
      public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new ActivityIndicatorViewModel();

      /// <summary>
      /// Copied from the parameters and handed to the map view model along with
      /// SelectLocationAsync.
      /// </summary>
      private bool _isSelectable;
      /// <summary>
      /// Not used here except to be forwarded unchanged to the interactor when a location is
      /// selected.
      /// </summary>
      private string _requestId;

      /// <summary>
      /// Constructs the ViewModel with the required dependencies.
      /// </summary>
      public LocationDetailsViewModel(
            ILocationsNavigationService navigationService,
            ILocationService locationService,
            IOperationFactory operationFactory,
            IGeolocationService geolocationService,
            IPlatformInteractions platformInteractions,
            IUserInteractionService userInteractionService,
            IFavoriteLocationService favoriteLocationService,
            ISchedulerProvider schedulerProvider,
            ISelectLocationInteractor selectLocationInteractor,
            ILoggerFactory loggerFactory)
      {
        _navigationService = navigationService;
        _locationService = locationService;
        _operationFactory = operationFactory;
        _geolocationService = geolocationService;
        // Registration happens in the constructor and is undone in OnDeactivate; both handler
        // methods below are empty.
        _geolocationService.SubscribeLocationHandler(this);
        _platformInteractions = platformInteractions;
        _userInteractionService = userInteractionService;
        _favoriteLocationService = favoriteLocationService;
        _schedulerProvider = schedulerProvider;
        _selectLocationInteractor = selectLocationInteractor;
        _logger = loggerFactory.CreateLogger<LocationDetailsViewModel>();

        // Built in the constructor, not after loading, so that HandleLocationResult and
        // OnFavoriteLocationChanged can call into it without null checks, and so the favorite
        // toggle delegate is present from the start.
        LocationDetailsLocationInfoViewModel = new LocationDetailsLocationInfoViewModel(ToggleFavouriteActionAsync);
      }

      /// <summary>
      /// Reports Canceled with a null result through SetResult, which navigates back without a
      /// selection.
      /// </summary>
      public Command NavigateBackCommand => CommandProvider.Get(NavigateBack);

      private LocationDetailsMapViewModel _locationDetailsMapViewModel;

      /// <summary>
      /// Like the other properties here, the setter raises PropertyChanged only when the new value
      /// differs from the stored one.
      /// </summary>
      public LocationDetailsMapViewModel LocationDetailsMapViewModel
      {
        get => _locationDetailsMapViewModel;
        private set
        {
            if (Equals(_locationDetailsMapViewModel, value))
            {
                return;
            }

            _locationDetailsMapViewModel = value;
            RaisePropertyChanged(nameof(LocationDetailsMapViewModel));
        }
      }

      private LocationDetailsLocationInfoViewModel _locationDetailsLocationInfoViewModel;

      public LocationDetailsLocationInfoViewModel LocationDetailsLocationInfoViewModel
      {
        get => _locationDetailsLocationInfoViewModel;
        private set
        {
            if (Equals(_locationDetailsLocationInfoViewModel, value))
            {
                return;
            }

            _locationDetailsLocationInfoViewModel = value;
            RaisePropertyChanged(nameof(LocationDetailsLocationInfoViewModel));
        }
      }

      private LocationDetailsWorkingHoursViewModel _locationWorkHoursViewModel;

      public LocationDetailsWorkingHoursViewModel LocationWorkHoursViewModel
      {
        get => _locationWorkHoursViewModel;
        private set
        {
            if (Equals(_locationWorkHoursViewModel, value))
            {
                return;
            }

            _locationWorkHoursViewModel = value;
            RaisePropertyChanged(nameof(LocationWorkHoursViewModel));
        }
      }

      private LocationDetailsActionButtonViewModel _locationDetailsActionButtonViewModel;

      public LocationDetailsActionButtonViewModel LocationDetailsActionButtonViewModel
      {
        get => _locationDetailsActionButtonViewModel;
        private set
        {
            if (Equals(_locationDetailsActionButtonViewModel, value))
            {
                return;
            }

            _locationDetailsActionButtonViewModel = value;
            RaisePropertyChanged(nameof(LocationDetailsActionButtonViewModel));
        }
      }
        
      private string _title;

      public string Title
      {
        get => _title;
        private set
        {
            // Ordinal comparison: a title that differs only in letter case still counts as a
            // change.
            if (string.Equals(_title, value, StringComparison.Ordinal))
            {
                return;
            }

            _title = value;
            RaisePropertyChanged(nameof(Title));
        }
      }

      private bool _supportOnlineOrdering;

      public bool SupportOnlineOrdering
      {
        get => _supportOnlineOrdering;
        private set
        {
            if (_supportOnlineOrdering == value)
            {
                return;
            }

            _supportOnlineOrdering = value;
            RaisePropertyChanged(nameof(SupportOnlineOrdering));
        }
      }

      private long _locationId;

      /// <summary>
      /// Set twice: first from the parameters, then from the loaded info. A screen opened with
      /// LocationId 0 and ExternalId "A" is looked up by the external id, and once it loads,
      /// LocationId takes the numeric id from the loaded info.
      /// </summary>
      private long LocationId
      {
        get => _locationId;
        set
        {
            if (_locationId == value)
            {
                return;
            }

            _locationId = value;
            RaisePropertyChanged(nameof(LocationId));
        }
      }

      private string _locationExternalId;

      private string LocationExternalId
      {
        get => _locationExternalId;
        set
        {
            if (string.Equals(_locationExternalId, value, StringComparison.Ordinal))
            {
                return;
            }

            _locationExternalId = value;
            RaisePropertyChanged(nameof(LocationExternalId));
        }
      }

      private string _phoneNumber;

      public string PhoneNumber
      {
        get => _phoneNumber;
        private set
        {
            if (string.Equals(_phoneNumber, value, StringComparison.Ordinal))
            {
                return;
            }

            _phoneNumber = value;
            RaisePropertyChanged(nameof(PhoneNumber));
        }
      }

      private string _locationName;

      public string LocationName
      {
        get => _locationName;
        private set
        {
            if (string.Equals(_locationName, value, StringComparison.Ordinal))
            {
                return;
            }

            _locationName = value;
            RaisePropertyChanged(nameof(LocationName));
        }
      }

      private string _locationAddress;

      public string LocationAddress
      {
        get => _locationAddress;
        private set
        {
            if (string.Equals(_locationAddress, value, StringComparison.Ordinal))
            {
                return;
            }

            _locationAddress = value;
            RaisePropertyChanged(nameof(LocationAddress));
        }
      }

      private string _locationFullAddress;

      public string LocationFullAddress
      {
        get => _locationFullAddress;
        private set
        {
            if (string.Equals(_locationFullAddress, value, StringComparison.Ordinal))
            {
                return;
            }

            _locationFullAddress = value;
            RaisePropertyChanged(nameof(LocationFullAddress));
        }
      }

      private Point _coordinates;

      public Point Coordinates
      {
        get => _coordinates;
        private set
        {
            if (Equals(_coordinates, value))
            {
                return;
            }

            _coordinates = value;
            RaisePropertyChanged(nameof(Coordinates));
        }
      }

      private bool _isFavoriteLocation;

      /// <summary>
      /// Read by ToggleFavouriteActionAsync to choose between remove and add; it is written only in
      /// OnFavoriteLocationChanged.
      /// </summary>
      private bool IsFavoriteLocation
      {
        get => _isFavoriteLocation;
        set
        {
            if (_isFavoriteLocation == value)
            {
                return;
            }

            _isFavoriteLocation = value;
            RaisePropertyChanged(nameof(IsFavoriteLocation));
        }
      }

      private double? _distanceToLocation;

      /// <summary>
      /// Comes only from the parameters and is passed on to the info view model; it is not
      /// recomputed from the loaded coordinates.
      /// </summary>
      private double? DistanceToLocation
      {
        get => _distanceToLocation;
        set
        {
            if (Equals(DistanceToLocation, value))
            {
                return;
            }

            _distanceToLocation = value;
            RaisePropertyChanged(nameof(DistanceToLocation));
        }
      }

      private IReadOnlyCollection<DeliveryMode> _locationDeliveryModes;

      /// <summary>
      /// Filled from the loaded info and used only to build SelectedLocationInfo when the location
      /// is selected.
      /// </summary>
      private IReadOnlyCollection<DeliveryMode> LocationDeliveryModes
      {
        get => _locationDeliveryModes;
        set
        {
            if (Equals(LocationDeliveryModes, value))
            {
                return;
            }

            _locationDeliveryModes = value;
            RaisePropertyChanged(nameof(LocationDeliveryModes));
        }
      }

      private LocationSelectOptions _selectOptions;
      public LocationSelectOptions SelectOptions
      {
        get => _selectOptions;
        private set
        {
          if (_selectOptions == value)
          {
            return;
          }

          _selectOptions = value;
          RaisePropertyChanged(nameof(SelectOptions));
        }
      }

      private bool _isOpen;
      /// <summary>
      /// Gets a value indicating whether the location is open.
      /// </summary>
      private bool IsOpen
      {
        get => _isOpen;
        set
        {
          if (_isOpen == value)
          {
            return;
          }
          _isOpen = value;
          RaisePropertyChanged(nameof(IsOpen));
        }
      }

      /// <summary>
      /// Parameters may carry only an external id; LoadLocationDetailsAsync decides which
      /// identifier to use.
      /// </summary>
      public override async Task InitializeAsync(LocationDetailsParameters parameters, bool recreated)
      {
        // A null parameters object returns early, before the interactor is initialised.
        await base.InitializeAsync(parameters, recreated);

        // Set before the null check, so the screen has a title even when there are no parameters.
        Title = Strings.LocationDetails_Title_Text;

        if (parameters == null)
        {
          return;
        }

        // The interactor is initialised before the load and activated in OnActivate, so it is
        // ready before any selection or result can reach it.
        _selectLocationInteractor.Initialize(this, parameters.OrderType, parameters.SelectOptions);

        LocationId = parameters.LocationId;
        LocationExternalId = parameters.ExternalId;
        DistanceToLocation = parameters.DistanceToLocation;
        _requestId = parameters.RequestId;
        _isSelectable = parameters.IsSelectableLocation;

        // HandleLocationResult is attached as the operation's success handler, so the loaded
        // values replace the ones copied from the parameters above.
        await LoadLocationDetailsAsync(parameters.LocationId, parameters.ExternalId);
        // Assigned only after the load finishes, so SelectOptions keeps its previous value while
        // the location is loading.
        SelectOptions = parameters.SelectOptions;
        
        // Completed last, so OnActivate's subscription starts only after identifiers and child
        // view models are in place.
        _initializationCompletionSource.SetResult(true);
      }

      /// <summary>
      /// The interactor is activated right away. The favorites subscription waits for
      /// initialization, because its matching needs LocationId and LocationExternalId.
      /// </summary>
      protected override async void OnActivate()
      {
        base.OnActivate();

        _selectLocationInteractor.Activate(LifecycleDisposable);

        await _initializationCompletionSource.Task;

        // The subscription is made on the task pool and results are observed on the dispatcher, so
        // OnFavoriteLocationChanged runs on the UI scheduler. The lambda reads LocationId and
        // LocationExternalId at each emission, not once when subscribing. TrackBy ties the
        // subscription to LifecycleDisposable.
        _favoriteLocationService
            .FavoriteLocationsChanged
            .SubscribeOn(_schedulerProvider.TaskPool)
            .ObserveOn(_schedulerProvider.Dispatcher)
            .Subscribe(favoriteLocations => OnFavoriteLocationChanged(LocationId, LocationExternalId, favoriteLocations))
            .TrackBy(LifecycleDisposable);
      }

      /// <summary>
      /// Runs the lookup with loading notification and no caller token. The cancellation token the
      /// operation supplies is passed on to the service call.
      /// </summary>
      private async Task LoadLocationDetailsAsync(long locationId, string externalLocationId)
      {
        await _operationFactory
            .Create(this)
            .WithLoadingNotification()
            .WithExpressionAsync(cancellationToken => GetLocationByIdAsync(locationId, externalLocationId, cancellationToken))
            .OnSuccess(HandleLocationResult)
            .ExecuteAsync();
      }


      /// <summary>
      /// The numeric id takes precedence; only the default value 0 falls back to the external id.
      /// For example, (0, "  ") has no usable identifier and yields null.
      /// </summary>
      private async Task<Location> GetLocationByIdAsync(long locationId, string externalLocationId, CancellationToken cancellationToken)
      {
        if (locationId != default)
        {
            return await _locationService.GetLocationByIdAsync(locationId, cancellationToken);
        }

        if (!string.IsNullOrWhiteSpace(externalLocationId))
        {
            return await _locationService.GetLocationByIdAsync(externalLocationId, cancellationToken);
        }

        // A null result is passed to HandleLocationResult, which ignores it.
        return null;
      }


      /// <summary>
      /// A null location or a null LocationInfo leaves every property and child view model as it
      /// was.
      /// </summary>
      private void HandleLocationResult(Location location)
      {
        if (location != null && location.LocationInfo != null)
        {
            var info = location.LocationInfo;

            SupportOnlineOrdering = location.SupportOnlineOrdering;
            LocationId = info.LocationId;
            LocationExternalId = info.ExternalId;
            LocationDeliveryModes = info.SupportedDeliveryModes;
            PhoneNumber = info.PhoneNumber;
            LocationName = info.Name;
            LocationAddress = info.Address;
            LocationFullAddress = info.GetFullAddress();
            Coordinates = info.Coordinates;
            IsOpen = location.IsOpen;

            // Map, working-hours and action-button view models are rebuilt on every load. The info
            // view model is updated in place instead, because it already holds the favorite toggle
            // delegate.
            LocationDetailsMapViewModel = new LocationDetailsMapViewModel(location, SelectLocationAsync, _isSelectable);
            LocationWorkHoursViewModel = new LocationDetailsWorkingHoursViewModel(location.LocationInfo);
            LocationDetailsActionButtonViewModel = new LocationDetailsActionButtonViewModel(CallToLocationAsync, NavigateToLocationAsync);

            LocationDetailsLocationInfoViewModel.UpdateLocation(location, DistanceToLocation);
        }
      }

      /// <summary>
      /// A null list returns without touching the favorite state.
      /// </summary>
      private void OnFavoriteLocationChanged(long locationId, string externalId, IEnumerable<Location> favoriteLocationResult)
      {
        if (favoriteLocationResult == null)
        {
            return;
        }
            
        // A favorite matches when its numeric id equals the current one, or when both external ids
        // are equal and the current one is non-null. For example, with id 12 and a null external
        // id, only id 12 matches; favorites whose ExternalId is also null do not. Null entries and
        // entries without LocationInfo are skipped.
        var isFavourite = favoriteLocationResult.Any(location =>
            location?.LocationInfo != null
            && (location.LocationInfo.LocationId == locationId || (externalId != null && location.LocationInfo.ExternalId == externalId)));

        IsFavoriteLocation = isFavourite;
            
        LocationDetailsLocationInfoViewModel.UpdateFavoriteState(isFavourite);
      }

      /// <summary>
      /// Position and permission changes have no effect on this screen.
      /// </summary>
      public void OnLocationChanged(Point p) {}

      public void OnLocationPermissionChanged(bool isGeolocationAllowed) {}

      protected override void OnDeactivate()
      {
        base.OnDeactivate();

        // Unregisters the handler that the constructor registered.
        _geolocationService.UnsubscribeLocationAwareHandler(this);
      }

      /// <summary>
      /// Does nothing unless the location supports online ordering. It does not change
      /// IsFavoriteLocation itself; the flag is updated only when FavoriteLocationsChanged emits.
      /// </summary>
      private async Task ToggleFavouriteActionAsync()
      {
        if (!SupportOnlineOrdering)
        {
            return;
        }

        await _operationFactory
            .Create(this)
            .WithLoadingNotification()
            .WithExpressionAsync(async cancelToken =>
            {
                // The expression returns true for an add and false for a removal, which lets the
                // success handler tell the two apart.
                if (IsFavoriteLocation)
                {
                    await _favoriteLocationService.RemoveFavoriteLocationAsync(LocationId, cancelToken);
                    return false;
                }
                
                await _favoriteLocationService.AddFavoriteLocationAsync(LocationId, cancelToken);
                return true;
            })
            .OnSuccess(isAddedToFavorite =>
            {
                // A removal shows no message and records no analytics; only an add does both, with
                // the favorite flag set to true.
                if (isAddedToFavorite)
                {
                    _userInteractionService.ShowInAppMessageNotification(
                        Strings.LocationDetails_UserNotification_Message_LocationMarkedAsFavorite);
                    
                    WelneRo.Framework.Application.Analytics.AnalyticsExtensions.TrackLocationFavorite(
                            WelneRo.Framework.Application.Analytics.Analytics.Current, Title, $"{LocationName} {LocationAddress}", LocationId.ToString(), true);
                }
            })
            .OnError<OperationNotSupportedException>(handler =>
            {
                // When the screen's lifecycle is already cancelled, the error is dropped without
                // navigating or tracking.
                if (LifecycleCancellationToken.IsCancellationRequested)
                {
                    return;
                }

                _navigationService.NavigateToFavoriteLocationRemoveError(this);
                
                WelneRo.Framework.Application.Analytics.AnalyticsExtensions.TrackLocationFavorite(
                    WelneRo.Framework.Application.Analytics.Analytics.Current, Title, $"{LocationName} {LocationAddress}", LocationId.ToString(), false);
            })
            .ExecuteAsync(LifecycleCancellationToken);
      }

      /// <summary>
      /// Ends the screen with Canceled and no flow result.
      /// </summary>
      private void NavigateBack()
      {
        SetResult(ResultCode.Canceled, null);
      }

      /// <summary>
      /// Built from the values of the last successful load, with the name and addresses set as
      /// extra properties.
      /// </summary>
      private async Task SelectLocationAsync()
      {
        var selectedInfo = new SelectedLocationInfo(LocationId, LocationExternalId, SupportOnlineOrdering, LocationDeliveryModes, IsOpen)
        {
            LocationName = LocationName,
            LocationAddress = LocationAddress,
            LocationFullAddress = LocationFullAddress
        };
        await _selectLocationInteractor.SelectLocationAsync(_requestId, selectedInfo);
      }

      /// <summary>
      /// async void, as the result handler interface requires a void return.
      /// </summary>
      public async void HandleResult(ResultCode resultCode, Result result)
      {
        // The interactor gets the first chance at the result; when it reports true as handled,
        // nothing else happens here.
        if (await _selectLocationInteractor.HandleAsync(resultCode, result))
        {
            return;
        }

        // Any other code, or an Ok whose result is not a SelectLocationFlowResult, is ignored.
        if (resultCode == ResultCode.Ok)
        {
          if (result is SelectLocationFlowResult flowResult)
          {
            SetResult(resultCode, flowResult);
          }
        }
      }

      /// <summary>
      /// Passes the code and result back to the previous screen by navigating back.
      /// </summary>
      public void SetResult(ResultCode resultCode, SelectLocationFlowResult result)
      {
        _navigationService.NavigateBack(this, resultCode, result);
      }

      /// <summary>
      /// Returns early on a null or whitespace number, so the dialer is never opened with an empty
      /// string.
      /// </summary>
      private async Task CallToLocationAsync()
      {
        if (string.IsNullOrWhiteSpace(PhoneNumber))
        {
            return;
        }

        // Each error handler logs at debug level and shows an alert whose message depends on the
        // exception type. The handler for the base Exception type is registered last, for any
        // other failure.
        await _operationFactory
            .Create(this)
            .WithLoadingNotification()
            .WithExpressionAsync(cancellationToken => _platformInteractions.MakePhoneCallAsync(PhoneNumber))
            .OnErrorAsync<ArgumentNullException>(async (ex, token) =>
            {
                _logger.LogDebug(ex.Exception, "Failed to make a call. Phone number was null or white space.");
                        
                await _userInteractionService.ShowAlertAsync(
                    Strings.UserError_Dialog_Title,
                    Strings.PhoneCall_InvalidPhoneNumberException,
                    Strings.UserError_Dialog_Action_Ok);
            })
            .OnErrorAsync<NotSupportedException>(async (ex, token) =>
            {
                _logger.LogDebug(ex.Exception, "Failed to make a call. Feature is not supported.");
                        
                await _userInteractionService.ShowAlertAsync(
                    Strings.UserError_Dialog_Title,
                    Strings.PhoneCall_NotSupportedException,
                    Strings.UserError_Dialog_Action_Ok);
            })
            .OnErrorAsync<Exception>(async (ex, token) =>
            {
                _logger.LogDebug(ex.Exception, "Failed to make a call. Unknown exception.");
                        
                await _userInteractionService.ShowAlertAsync(
                    Strings.UserError_Dialog_Title,
                    Strings.PhoneCall_UnknownException,
                    Strings.UserError_Dialog_Action_Ok);
            })
            .ExecuteAsync();
      }

      /// <summary>
      /// Returns when there are no coordinates. The point name falls back to the address when the
      /// name is blank; for example, a name of "" uses LocationAddress. The mode is always walking.
      /// </summary>
      private async Task NavigateToLocationAsync()
      {
        if (Coordinates == null)
        {
            return;
        }
            
        var storePointName = !string.IsNullOrWhiteSpace(LocationName) ? LocationName : LocationAddress;
        await _operationFactory
            .Create(this)
            .WithLoadingNotification()
            .WithExpressionAsync(cancellationToken => _platformInteractions.OpenMapNavigationAsync(storePointName,
                Coordinates.Latitude, Coordinates.Longitude, NavigationMode.Walking))
            .OnErrorAsync<Exception>(async (ex, token) =>
            {
                _logger.LogDebug(ex.Exception, "Filed to initialize the external navigation. Unknown exception.");
                        
                await _userInteractionService.ShowAlertAsync(
                    Strings.UserError_Dialog_Title,
                    Strings.ExternalNavigation_UnknownException,
                    Strings.UserError_Dialog_Action_Ok);
            })
            .ExecuteAsync();
      }
  }

  /// <summary>
  /// Turns a location's working hours into one row per entry. Guard.NotNull rejects a null info
  /// object before WorkingHours is read.
  /// </summary>
  public class LocationDetailsWorkingHoursViewModel : ViewModel
  {
    public ObservableCollection<WorkingHoursItemViewModel> WorkingHours { get; } = new ObservableCollection<WorkingHoursItemViewModel>();

    public LocationDetailsWorkingHoursViewModel(Core.Services.Locations.LocationInfo storeInfo)
    {
      Guard.NotNull(storeInfo, nameof(storeInfo));

      var workingHours = storeInfo.WorkingHours;
      if (workingHours.Any())
      {
        // Sorting uses the numeric day value, Sunday 0 to Saturday 6, so entries for Saturday and
        // Sunday come out as Sunday, then Saturday. Day names come from the current culture.
        var hoursItems = workingHours
            .OrderBy(i => (int)i.Day)
            .Select(w => new WorkingHoursItemViewModel(DateTimeFormatInfo.CurrentInfo.GetDayName(w.Day), w.OpeningTime, w.ClosingTime));
        
        WorkingHours.AddRange(hoursItems);
      }
    }
  }

  /// <summary>
  /// Receives one day name and an opening and closing time from the working-hours view model.
  /// </summary>
  public class WorkingHoursItemViewModel : ViewModel
  {
    public string Days { get; }
    public string Time { get; }

    private readonly TimeFormatter _timeFormatter;

    public WorkingHoursItemViewModel(string days, TimeSpan openTime, TimeSpan closeTime)
    {
      Days = days;
      _timeFormatter = new TimeFormatter();
      var openTimeFormatted = _timeFormatter.FormatToTime(openTime);
      var closeTimeFormatted = _timeFormatter.FormatToTime(closeTime);

      // The localized template takes the formatted opening time as argument 0 and the closing time
      // as argument 1.
      Time = string.Format(Strings.LocationDetails_Time_Template, openTimeFormatted, closeTimeFormatted);
    }
  }
}
