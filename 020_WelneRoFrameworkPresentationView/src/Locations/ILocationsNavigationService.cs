using FlexiMvvm.ViewModels;
using WelneRo.Framework.Presentation.Views.Locations.Curbside.SelectCar;
using WelneRo.Framework.Presentation.Views.Delivery.DeliveryDetails;
using WelneRo.Framework.Presentation.Views.Delivery.DeliveryFromLocationsSelection;
using WelneRo.Framework.Presentation.Views.Locations.FavoriteLocation;
using WelneRo.Framework.Presentation.Views.Locations.LocationDetails;
using WelneRo.Framework.Presentation.Views.Locations.LocationSettingsConfirmation;
using WelneRo.Framework.Presentation.Views.Locations.PickupOptions;
using WelneRo.Framework.Presentation.Views.Locations.SelectLocationFlow;
using WelneRo.Framework.Presentation.Views.Locations.TableSide.TableSideNumber;

namespace WelneRo.Framework.Presentation.Views.Locations
{
    /// <summary>
    /// Declares navigation for the locations area: store details, favorites, pickup options, cars,
    /// delivery addresses and details, location confirmation and table numbers. Most moves require
    /// a source implementing ILifecycleViewModelWithResultHandler, along with a parameters object
    /// for the target screen. The Start methods begin multi-screen flows, while the NavigateTo
    /// methods open a single screen. Several NavigateBack overloads let a screen leave with or
    /// without a typed result.
    /// </summary>
    public interface ILocationsNavigationService
    {
        /// <summary>
        /// Plain back navigation that returns no result.
        /// </summary>
        void NavigateBack(ILifecycleViewModel fromViewModel);

        /// <summary>
        /// Back navigation that returns a result. TResult must derive from Result and matches the
        /// type the source declares through ILifecycleViewModelWithResult&lt;TResult&gt;.
        /// </summary>
        void NavigateBack<TResult>(
            ILifecycleViewModelWithResult<TResult> fromViewModel,
            ResultCode resultCode,
            TResult result)
            where TResult : Result;

        /// <summary>
        /// Overload fixed to SelectLocationFlowResult. When the argument types match exactly, C#
        /// overload resolution picks this non-generic form over the generic one.
        /// </summary>
        void NavigateBack(ILifecycleViewModelWithResult<SelectLocationFlowResult> fromViewModel,
            ResultCode resultCode, SelectLocationFlowResult result);
        /// <summary>
        /// Takes the select-car view model directly, together with a SelectLocationFlowResult.
        /// </summary>
        void NavigateBack(SelectCarViewModel selectCarViewModel, ResultCode resultCode, SelectLocationFlowResult result);

        /// <summary>
        /// Requires a result-handling source, unlike ShowLocationDetails below, which accepts any
        /// lifecycle view model with the same parameters.
        /// </summary>
        void NavigateToLocationDetails(
            ILifecycleViewModelWithResultHandler fromViewModel,
            LocationDetailsParameters parameters);

        void ShowLocationDetails(ILifecycleViewModel fromViewModel,
            LocationDetailsParameters parameters);

        void NavigateToFavoriteLocationConfirmation(
            ILifecycleViewModelWithResultHandler fromViewModel,
            FavoriteLocationConfirmationParameters parameters);

        void NavigateToFavoriteLocationRemoveError(ILifecycleViewModel fromViewModel);

        /// <summary>
        /// StartOrderConfigurationFlow, NavigateToLocations and StartLocationSelectionFlow all take
        /// LocationsParameters and a result-handling source.
        /// </summary>
        void StartOrderConfigurationFlow(
            ILifecycleViewModelWithResultHandler fromViewModel,
            LocationsParameters parameters);

        void NavigateToLocations(ILifecycleViewModelWithResultHandler fromViewModel, LocationsParameters parameters);

        void StartLocationSelectionFlow(ILifecycleViewModelWithResultHandler fromViewModel,
            LocationsParameters parameters);

        void StartPickupOptionsSelectionFlowForResult(ILifecycleViewModelWithResultHandler fromViewModel,
            PickupOptionsParameters parameters);

        void NavigateToPickupOptions(
            ILifecycleViewModelWithResultHandler fromViewModel,
            PickupOptionsParameters parameters);

        /// <summary>
        /// This is the only car move that takes a plain lifecycle view model and no parameters
        /// object.
        /// </summary>
        void NavigateToAddNewCar(ILifecycleViewModel fromViewModel);

        void NavigateToSelectCar(
            ILifecycleViewModelWithResultHandler fromViewModel,
            SelectCarParameters parameters);

        void NavigateToDeliveryAddressSelection(ILifecycleViewModelWithResultHandler fromViewModel,
            LocationsParameters parameters);

        void StartDeliveryAddressSelectionFlow(ILifecycleViewModelWithResultHandler fromViewModel,
            LocationsParameters parameters);

        void NavigateToDeliveryDetails(
            ILifecycleViewModelWithResultHandler fromViewModel,
            DeliveryDetailsParameters parameters);

        void NavigateToLocationConfirmation(
            ILifecycleViewModelWithResultHandler fromViewModel,
            LocationSettingsConfirmationParameters parameters);

        void StartDeliveryFromLocationSelectionFlow(ILifecycleViewModelWithResultHandler viewModel,
            DeliveryFromLocationsSelectionParameters parameters);

        void NavigateToTableSideNumber(ILifecycleViewModelWithResultHandler fromViewModel,
            TableSideNumberParameters parameters);

        /// <summary>
        /// Declared with an explicit public modifier, which C# 8 and later allow on interface
        /// members. It means the same as the implicit public on the other members.
        /// </summary>
        public void StartTableNumberSelectionFlow(ILifecycleViewModelWithResultHandler viewModel,
            TableSideNumberParameters parameters);
    }
}
