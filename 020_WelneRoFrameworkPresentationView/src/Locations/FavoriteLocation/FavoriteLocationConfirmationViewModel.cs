using System;
using System.Threading.Tasks;
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Application.Analytics;
using WelneRo.Framework.Operations;
using WelneRo.Framework.Resources;
using WelneRo.Framework.Views;

namespace WelneRo.Framework.Presentation.Views.Locations.FavoriteLocation
{
    /// <summary>
    /// Confirmation screen for marking one location as a favorite; it returns whether the user
    /// confirmed, and reports confirm, cancel or close to analytics.
    /// </summary>
    public class FavoriteLocationConfirmationViewModel:
        LifecycleViewModelBase<FavoriteLocationConfirmationParameters>,
        ILifecycleViewModelWithResult<FavoriteLocationConfirmationResult>,
        IViewModelWithLoadingStatus
    {
        private readonly Core.Services.Locations.IFavoriteLocationService _favoriteLocationService;
        private readonly ILocationsNavigationService _navigationService;
        private readonly FlexiMvvm.Operations.IOperationFactory _operationFactory;
        
        private long locationId;
        private string locationName;
        private string locationAddress;
        private string locationFullAddress;

        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new ActivityIndicatorViewModel();
        
        public FavoriteLocationConfirmationViewModel(
            Core.Services.Locations.IFavoriteLocationService favoriteLocationService,
            ILocationsNavigationService navigationService,
            FlexiMvvm.Operations.IOperationFactory operationFactory)
        {
            _favoriteLocationService = favoriteLocationService;
            _navigationService = navigationService;
            _operationFactory = operationFactory;
        }

        #region public properties
        
        public long LocationId
        {
            get => locationId;
            private set 
            {
                // Setters fire only on a real change, so reapplying the same parameters after
                // recreation raises no notifications.
                if (locationId != value)
                {
                    locationId = value;
                    RaisePropertyChanged(() => CancelCommand);
                    RaisePropertyChanged(() => NavigateBackCommand);
                    RaisePropertyChanged(() => LocationId);
                }
            }
        }
        
        public string LocationName
        {
            get => locationName;
            private set 
            {
                if (!string.Equals(locationName, value, StringComparison.Ordinal))
                {
                    locationName = value;
                    RaisePropertyChanged(() => CancelCommand);
                    RaisePropertyChanged(() => NavigateBackCommand);
                    RaisePropertyChanged(() => LocationName);
                }
            }
        }
        
        /// <summary>
        /// Private because it is used only in the analytics label, where it is joined after
        /// LocationName.
        /// </summary>
        private string LocationAddress
        {
            get => locationAddress;
            set 
            {
                if (!string.Equals(locationAddress, value, StringComparison.Ordinal))
                {
                    locationAddress = value;
                    RaisePropertyChanged(() => CancelCommand);
                    RaisePropertyChanged(() => NavigateBackCommand);
                    RaisePropertyChanged(() => LocationAddress);
                }
            }
        }
        
        public string LocationFullAddress
        {
            get => locationFullAddress;
            private set 
            {
                if (!string.Equals(locationFullAddress, value, StringComparison.Ordinal))
                {
                    locationFullAddress = value;
                    RaisePropertyChanged(() => LocationFullAddress);
                }
            }
        }

        public Command SetAsFavoriteCommand => CommandProvider.GetForAsync(SetAsFavoriteAsync);
        
        public Command CancelCommand => CommandProvider.Get(Cancel);
        
        public Command NavigateBackCommand => CommandProvider.Get(NavigateBack);

        #endregion
        
        
        #region public methods

        public override void Initialize(FavoriteLocationConfirmationParameters parameters, bool recreated)
        {
            base.Initialize(parameters, recreated);

            // With null parameters the fields stay at their defaults: LocationId 0 and null
            // strings, which the analytics labels then carry.
            if (parameters is not null)
            {
                LocationId = parameters.LocationId;
                LocationName = parameters.LocationName;
                LocationAddress = parameters.LocationAddress;
                LocationFullAddress = parameters.LocationFullAddress;
            }
        }

        public void SetResult(ResultCode resultCode, FavoriteLocationConfirmationResult result)
        {
            _navigationService.NavigateBack(this, resultCode, result);
        }
        
        #endregion
        
        #region private methods

        /// <summary>
        /// Navigation back with a true result happens only after the service call succeeds; on
        /// failure the screen stays open.
        /// </summary>
        private async Task SetAsFavoriteAsync()
        {
            // Tied to LifecycleCancellationToken, so leaving the screen cancels the pending add.
            await _operationFactory
              .Create(this)
              .WithLoadingNotification()
              .WithExpressionAsync(cancellationToken => _favoriteLocationService.AddFavoriteLocationAsync(LocationId, cancellationToken))
              .OnSuccess(NavigateBackWithResult)
              .ExecuteAsync(LifecycleCancellationToken);
        }
        
        private void NavigateBackWithResult()
        {
            SetSuccessResult(true);
            
            // Analytics runs after navigation has been requested. The label is name and address
            // joined by a space, e.g. "Main St 12 Oak Ave"; string.Join turns a null part into an
            // empty string.
            Application.Analytics.Analytics.Current.TrackLocationFavoritePopup(
                Strings.FavoriteLocationConfirmation_Title,
                string.Join(" ", LocationName, LocationAddress),
                LocationId.ToString(),
                Strings.FavoriteLocationConfirmation_SetAsFavorite_Action,
                setFavoriteAction: true
            );
        }

        /// <summary>
        /// Cancel still returns ResultCode.Ok, with isFavorite false, so the caller sees an
        /// explicit decline.
        /// </summary>
        private void Cancel()
        {
            SetSuccessResult(false);
            
            Application.Analytics.Analytics.Current.TrackLocationFavoritePopup(
                Strings.FavoriteLocationConfirmation_Title,
                string.Join(" ", LocationName, LocationAddress),
                LocationId.ToString(),
                Strings.FavoriteLocationConfirmation_Cancel_Action,
                setFavoriteAction: false
            );
        }

        /// <summary>
        /// Unlike Cancel, this navigates back with no result and records a close event, not a
        /// cancel.
        /// </summary>
        private void NavigateBack()
        {
            _navigationService.NavigateBack(this);
            
            Application.Analytics.Analytics.Current.TrackLocationFavoritePopupClose(
                Strings.FavoriteLocationConfirmation_Title,
                string.Join(" ", LocationName, LocationAddress),
                LocationId.ToString()
            );
        }

        private void SetSuccessResult(bool isFavorite)
        {
            var result = new FavoriteLocationConfirmationResult(isFavorite);
            SetResult(ResultCode.Ok, result);
        }

        #endregion
    }
}
