/*
 * Drives the navigation for confirming or changing a location on behalf of a host view model, and
 * routes the results back to it. One request id is created per interactor. It is stamped onto the
 * confirmation parameters and the LocationsParameters this instance sends out. HandleAsync treats
 * only an Ok SelectLocationFlowResult with that same id as its own, and passes it to the attached
 * change-order-configuration interactor. All other results go to the base composite. The
 * navigation methods return silently when GetHost yields no suitable host or the lifecycle is
 * cancelled.
 */
using FlexiMvvm;
using FlexiMvvm.Operations;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.FeatureToggles;
using WelneRo.Framework.Presentation.Views.Ordering.ChangeOrderConfiguration;
using WelneRo.Framework.Presentation.Views.Locations.LocationSettingsConfirmation;
using WelneRo.Framework.Presentation.Views.Locations.SelectLocationFlow;
using System;
using System.Threading.Tasks;

namespace WelneRo.Framework.Presentation.Views.Locations.ChangeLocationConfirmation
{
    public class ChangeLocationConfirmationInteractor : CompositeInteractor, IChangeLocationConfirmationInteractor
    {
        private readonly ILocationsNavigationService _locationsNavigationService;
        private readonly IFeatureTogglesService _featureTogglesService;
        private readonly IChangeOrderConfigurationInteractor _changeOrderConfigurationInteractor;
        /// <summary>
        /// Fixed for the interactor's lifetime, so a result whose id matches came from a flow this
        /// instance started.
        /// </summary>
        private string _requestId; 
        public ChangeLocationConfirmationInteractor(
            ILocationsNavigationService locationsNavigationService,
            IFeatureTogglesService featureTogglesService,
            IChangeOrderConfigurationInteractor changeOrderConfigurationInteractor)
        {
            _locationsNavigationService = locationsNavigationService.NotNull();
            _featureTogglesService = featureTogglesService.NotNull();
            _changeOrderConfigurationInteractor = changeOrderConfigurationInteractor.NotNull();
            _requestId = Guid.NewGuid().ToString();

            // Attach all sub interactors
            Attach(_changeOrderConfigurationInteractor);
        }

        public void ChangeLocationConfirmation(LocationSettingsConfirmationParameters currentLocationParameters)
        {
            // Both navigation methods need a host that can receive results; any other host, or
            // none, makes them do nothing.
            if (!(GetHost() is ILifecycleViewModelWithResultHandler host)) { return; }
            if (LifecycleCancellationToken.IsCancellationRequested) { return; }

            // Overwrites the id on the caller's parameters object, so the confirmation screen
            // carries this interactor's id.
            currentLocationParameters.RequestId = _requestId;
            _locationsNavigationService.NavigateToLocationConfirmation(host, currentLocationParameters);
        }

        public void RequestOrderConfiguration()
        {
            if (!(GetHost() is ILifecycleViewModelWithResultHandler host)) { return; }
            if (LifecycleCancellationToken.IsCancellationRequested) { return; }

            var locationsParameters = new LocationsParameters(_requestId);

            // If either toggle is on, the order configuration flow starts; only when both are off
            // does plain location selection start. Both flows get the same request id.
            if (_featureTogglesService.IsDispatchEnabled() || _featureTogglesService.IsTableSideEnabled())
            {
                _locationsNavigationService.StartOrderConfigurationFlow(host, locationsParameters);
            }
            else
            {
                _locationsNavigationService.StartLocationSelectionFlow(host, locationsParameters);
            }
        }

        public override async Task<bool> HandleAsync(ResultCode resultCode, Result result, object? context)
        {
            // A Cancel code, another result type, or an id from a different interactor all skip
            // this branch.
            if (resultCode == ResultCode.Ok &&
                result is SelectLocationFlowResult locationSelectionResult &&
                locationSelectionResult.RequestId == _requestId)
            {
                await HandleLocationChangeAsync(locationSelectionResult);
                return true;
            }

            // Anything not claimed above is left to the base composite handler.
            return await base.HandleAsync(resultCode, result, context);
        }

        public void ShowLocationInfo(string requestId, long locationId, string externalId)
        {
            // Unlike the other navigation methods, this accepts any non-null host and does not
            // check cancellation. It also uses the caller's request id, not _requestId.
            var host = GetHost();
            if (host == null) { return; }

            var parameters = new LocationDetails.LocationDetailsParameters(requestId, locationId, externalId);
            _locationsNavigationService.ShowLocationDetails(host, parameters);
        }

        /// <summary>
        /// This is an override point for subclasses. This version forwards only the request id.
        /// </summary>
        protected virtual async Task HandleLocationChangeAsync(SelectLocationFlowResult locationSelectionResult)
        {
            await _changeOrderConfigurationInteractor.HandleChangeLocationResultAsync(_requestId);
        }

        /// <summary>
        /// Has no state of its own to configure, so it only hands the factory to the sub
        /// interactor.
        /// </summary>
        public void SetOperationFactory(IOperationFactory operationFactory)
        {
            _changeOrderConfigurationInteractor.SetOperationFactory(operationFactory);
        }
    }
}
