/*
 * Opens the location, pickup, car, table-side and delivery screens and returns results from them.
 * Each method first resolves the navigation view for the given view model through
 * NavigationViewProvider.TryGetView. If no view is found, the call does nothing. Otherwise it
 * starts an activity or shows a dialog fragment, either plainly or for a result. Most for-result
 * calls expect a SelectLocationFlowResult, so the screens in these flows hand back the same result
 * type to the caller's result handler. Only StartPickupOptionsSelectionFlowForResult validates its
 * arguments.
 */
using System;
using FlexiMvvm.Navigation;
using FlexiMvvm.Views;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Presentation.Views.Locations.FavoriteLocation;
using WelneRo.Framework.Presentation.Views.Locations.LocationSettingsConfirmation;
using WelneRo.Framework.Presentation.Views.Locations.LocationDetails;
using WelneRo.Framework.Presentation.Views.Locations.SelectLocationFlow;
using WelneRo.Framework.Presentation.Views.Locations.PickupOptions;
using WelneRo.Framework.Presentation.Views.Locations.OrderType;
using WelneRo.Framework.Presentation.Views.Locations.Curbside.AddNewCar;
using WelneRo.Framework.Presentation.Views.Locations.Curbside.SelectCar;
using WelneRo.Framework.Presentation.Views.Locations.TableSide.TableSideNumber;
using WelneRo.Framework.Presentation.Views.Delivery.DeliveryAddressSelection;
using WelneRo.Framework.Presentation.Views.Delivery.DeliveryDetails;
using WelneRo.Framework.Presentation.Views.Delivery.DeliveryFromLocationsSelection;

namespace WelneRo.Framework.Presentation.Views.Locations
{
    public class LocationsNavigationService : NavigationService, ILocationsNavigationService
    {
        /// <summary>
        /// Closes the screen without a result; does nothing if the view model has no registered
        /// view.
        /// </summary>
        public void NavigateBack(ILifecycleViewModel fromViewModel)
        {
            if (NavigationViewProvider.TryGetView(fromViewModel, out INavigationView<ILifecycleViewModel> v))
            {
                NavigateBack(v);
            }
        }

        /// <summary>
        /// Passes the result code and result back to the screen that started this one for a result,
        /// where its result handler receives them.
        /// </summary>
        public void NavigateBack<TResult>(ILifecycleViewModelWithResult<TResult> fromViewModel, ResultCode resultCode, TResult result) where TResult : Result
        {
            if (NavigationViewProvider.TryGetView(fromViewModel, out INavigationView<ILifecycleViewModelWithResult<TResult>> v))
            {
                NavigateBack(v, resultCode, result);
            }
        }

        /// <summary>
        /// The explicit type argument makes this call bind to the generic overload; without it,
        /// overload resolution prefers this non-generic method and the call would recurse into
        /// itself.
        /// </summary>
        public void NavigateBack(ILifecycleViewModelWithResult<SelectLocationFlowResult> fromViewModel, ResultCode resultCode, SelectLocationFlowResult result)
            => NavigateBack<SelectLocationFlowResult>(fromViewModel, resultCode, result);

        /// <summary>
        /// Accepts a SelectCarViewModel and forwards it as a view model with a
        /// SelectLocationFlowResult, so its result reaches the caller as that type.
        /// </summary>
        public void NavigateBack(SelectCarViewModel selectCarViewModel, ResultCode resultCode, SelectLocationFlowResult result)
            => NavigateBack<SelectLocationFlowResult>(selectCarViewModel, resultCode, result);

        /// <summary>
        /// Starts OrderTypeActivity with the location parameters and waits for a
        /// SelectLocationFlowResult.
        /// </summary>
        public void StartOrderConfigurationFlow(ILifecycleViewModelWithResultHandler fromViewModel, LocationsParameters parameters)
        {
            if (NavigationViewProvider.TryGetView(fromViewModel, out INavigationView<ILifecycleViewModelWithResultHandler> v))
            {
                NavigateToActivityForResult<OrderTypeActivity, LocationsParameters, SelectLocationFlowResult>(v, parameters);
            }
        }

        /// <summary>
        /// Opens LocationsActivity for a SelectLocationFlowResult; StartLocationSelectionFlow does
        /// exactly the same.
        /// </summary>
        public void NavigateToLocations(ILifecycleViewModelWithResultHandler fromViewModel, LocationsParameters parameters)
        {
            if (NavigationViewProvider.TryGetView(fromViewModel, out INavigationView<ILifecycleViewModelWithResultHandler> v))
            {
                NavigateToActivityForResult<LocationsActivity, LocationsParameters, SelectLocationFlowResult>(v, parameters);
            }
        }

        public void StartLocationSelectionFlow(ILifecycleViewModelWithResultHandler fromViewModel, LocationsParameters parameters)
        {
            if (NavigationViewProvider.TryGetView(fromViewModel, out INavigationView<ILifecycleViewModelWithResultHandler> v))
            {
                NavigateToActivityForResult<LocationsActivity, LocationsParameters, SelectLocationFlowResult>(v, parameters);
            }
        }

        /// <summary>
        /// Throws ArgumentNullException for a null view model or null parameters before any view
        /// lookup; otherwise it behaves like NavigateToPickupOptions.
        /// </summary>
        public void StartPickupOptionsSelectionFlowForResult(ILifecycleViewModelWithResultHandler fromViewModel, PickupOptionsParameters parameters)
        {
            if (fromViewModel == null)
            {
                throw new ArgumentNullException(nameof(fromViewModel));
            }

            if (parameters == null)
            {
                throw new ArgumentNullException(nameof(parameters));
            }
            if (NavigationViewProvider.TryGetView(fromViewModel, out INavigationView<ILifecycleViewModelWithResultHandler> v))
            {
                NavigateToActivityForResult<PickupOptionsActivity, PickupOptionsParameters, SelectLocationFlowResult>(v, parameters);
            }
        }

        /// <summary>
        /// Opens the details screen for a result, so the caller must be a result handler;
        /// ShowLocationDetails opens the same activity without expecting a result.
        /// </summary>
        public void NavigateToLocationDetails(ILifecycleViewModelWithResultHandler fromViewModel, LocationDetailsParameters parameters)
        {
            if (NavigationViewProvider.TryGetView(fromViewModel, out INavigationView<ILifecycleViewModelWithResultHandler> v))
            {
                NavigateToActivityForResult<LocationDetailsActivity, LocationDetailsParameters, SelectLocationFlowResult>(v, parameters);
            }
        }

        public void ShowLocationDetails(ILifecycleViewModel fromViewModel, LocationDetailsParameters parameters)
        {
            if (NavigationViewProvider.TryGetView(fromViewModel, out INavigationView<ILifecycleViewModel> v))
            {
                NavigateToActivity<LocationDetailsActivity, LocationDetailsParameters>(v, parameters);
            }
        }

        public void NavigateToPickupOptions(ILifecycleViewModelWithResultHandler fromViewModel, PickupOptionsParameters parameters)
        {
            if (NavigationViewProvider.TryGetView(fromViewModel, out INavigationView<ILifecycleViewModelWithResultHandler> v))
            {
                NavigateToActivityForResult<PickupOptionsActivity, PickupOptionsParameters, SelectLocationFlowResult>(v, parameters);
            }
        }

        /// <summary>
        /// The only activity here whose result is a SelectCarResult rather than a
        /// SelectLocationFlowResult.
        /// </summary>
        public void NavigateToSelectCar(ILifecycleViewModelWithResultHandler fromViewModel, SelectCarParameters parameters)
        {
            if (NavigationViewProvider.TryGetView(fromViewModel, out INavigationView<ILifecycleViewModelWithResultHandler> v))
            {
                NavigateToActivityForResult<SelectCarActivity, SelectCarParameters, SelectCarResult>(v, parameters);
            }
        }

        /// <summary>
        /// Shows the add-car dialog without parameters and without waiting for a result.
        /// </summary>
        public void NavigateToAddNewCar(ILifecycleViewModel fromViewModel)
        {
            if (NavigationViewProvider.TryGetView(fromViewModel, out INavigationView<ILifecycleViewModel> v))
            {
                var dialogFragment = AddNewCarDialogFragment.NewInstance();
                NavigateToDialogFragment(v, dialogFragment);
            }
        }

        /// <summary>
        /// Builds the dialog from the parameters and waits for a
        /// FavoriteLocationConfirmationResult, which goes back to the caller's result handler.
        /// </summary>
        public void NavigateToFavoriteLocationConfirmation(ILifecycleViewModelWithResultHandler fromViewModel, FavoriteLocationConfirmationParameters parameters)
        {
            if (NavigationViewProvider.TryGetView(fromViewModel, out INavigationView<ILifecycleViewModelWithResultHandler> v))
            {
                var dialogFragment = FavoriteLocationConfirmationDialogFragment.NewInstance(parameters);
                NavigateToDialogFragmentForResult<FavoriteLocationConfirmationDialogFragment, FavoriteLocationConfirmationResult>(v, dialogFragment);
            }
        }

        /// <summary>
        /// Shows an error dialog with no parameters and no result to return.
        /// </summary>
        public void NavigateToFavoriteLocationRemoveError(ILifecycleViewModel fromViewModel)
        {
            if (NavigationViewProvider.TryGetView(fromViewModel, out INavigationView<ILifecycleViewModel> v))
            {
                var dialogFragment = FavoriteLocationErrorDialogFragment.NewInstance();
                NavigateToDialogFragment(v, dialogFragment);
            }
        }

        /// <summary>
        /// Opens DeliveryAddressSelectionActivity for a SelectLocationFlowResult;
        /// NavigateToDeliveryAddressSelection does exactly the same.
        /// </summary>
        public void StartDeliveryAddressSelectionFlow(ILifecycleViewModelWithResultHandler fromViewModel, LocationsParameters parameters)
        {
            if (NavigationViewProvider.TryGetView(fromViewModel, out INavigationView<ILifecycleViewModelWithResultHandler> v))
            {
                NavigateToActivityForResult<DeliveryAddressSelectionActivity, LocationsParameters, SelectLocationFlowResult>(v, parameters);
            }
        }

        public void NavigateToDeliveryAddressSelection(ILifecycleViewModelWithResultHandler fromViewModel, LocationsParameters parameters)
        {
            if (NavigationViewProvider.TryGetView(fromViewModel, out INavigationView<ILifecycleViewModelWithResultHandler> v))
            {
                NavigateToActivityForResult<DeliveryAddressSelectionActivity, LocationsParameters, SelectLocationFlowResult>(v, parameters);
            }
        }

        /// <summary>
        /// Opens the delivery details screen with its own parameters and waits for a
        /// SelectLocationFlowResult.
        /// </summary>
        public void NavigateToDeliveryDetails(ILifecycleViewModelWithResultHandler fromViewModel, DeliveryDetailsParameters parameters)
        {
            if (NavigationViewProvider.TryGetView(fromViewModel, out INavigationView<ILifecycleViewModelWithResultHandler> v))
            {
                NavigateToActivityForResult<DeliveryDetailsActivity, DeliveryDetailsParameters, SelectLocationFlowResult>(v, parameters);
            }
        }

        /// <summary>
        /// Shows the location settings confirmation as a dialog whose result comes back as a
        /// SelectLocationFlowResult, like the activity-based steps.
        /// </summary>
        public void NavigateToLocationConfirmation(
            ILifecycleViewModelWithResultHandler fromViewModel,
            LocationSettingsConfirmationParameters parameters)
        {
            if (NavigationViewProvider.TryGetView(fromViewModel, out INavigationView<ILifecycleViewModelWithResultHandler> v))
            {
                var dialogFragment = LocationSettingsConfirmationDialogFragment.NewInstance(parameters);
                NavigateToDialogFragmentForResult<LocationSettingsConfirmationDialogFragment, SelectLocationFlowResult>(v, dialogFragment);
            }
        }

        /// <summary>
        /// Opens the screen for choosing a delivery source location and waits for a
        /// SelectLocationFlowResult.
        /// </summary>
        public void StartDeliveryFromLocationSelectionFlow(ILifecycleViewModelWithResultHandler fromViewModel, DeliveryFromLocationsSelectionParameters parameters)
        {
            if (NavigationViewProvider.TryGetView(fromViewModel, out INavigationView<ILifecycleViewModelWithResultHandler> v))
            {
                NavigateToActivityForResult<DeliveryFromLocationsSelectionActivity, DeliveryFromLocationsSelectionParameters, SelectLocationFlowResult>(v, parameters);
            }
        }

        /// <summary>
        /// Opens TableSideNumberActivity for a SelectLocationFlowResult;
        /// StartTableNumberSelectionFlow does exactly the same.
        /// </summary>
        public void NavigateToTableSideNumber(ILifecycleViewModelWithResultHandler fromViewModel, TableSideNumberParameters parameters)
        {
            if (NavigationViewProvider.TryGetView(fromViewModel, out INavigationView<ILifecycleViewModelWithResultHandler> v))
            {
                NavigateToActivityForResult<TableSideNumberActivity, TableSideNumberParameters, SelectLocationFlowResult>(v, parameters);
            }
        }

        public void StartTableNumberSelectionFlow(ILifecycleViewModelWithResultHandler fromViewModel, TableSideNumberParameters parameters)
        {
            if (NavigationViewProvider.TryGetView(fromViewModel, out INavigationView<ILifecycleViewModelWithResultHandler> v))
            {
                NavigateToActivityForResult<TableSideNumberActivity, TableSideNumberParameters, SelectLocationFlowResult>(v, parameters);
            }
        }
    }
}
