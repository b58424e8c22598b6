/*
 * Combines two child interactors under one composite. Location requests go to the location
 * confirmation interactor, and both children receive the same operation factory. Basket navigation
 * goes to the ordering navigation service using the host that GetHost returns, and it is skipped
 * when there is no host. The children are attached to the composite base in the constructor, so
 * they share its lifecycle with this interactor.
 */
using FlexiMvvm;
using FlexiMvvm.Operations;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Presentation.Views.Locations.ChangeLocationConfirmation;
using WelneRo.Framework.Presentation.Views.Ordering;
using WelneRo.Framework.Presentation.Views.Ordering.ChangeOrderConfiguration;
using WelneRo.Framework.Presentation.Views.Ordering.OrderReview;

namespace WelneRo.Framework.Presentation.Views.OrderBar
{
    public class OrderBarInteractor : CompositeInteractor, IOrderBarInteractor
    {
        private readonly IOrderingNavigationService _orderingNavigationService;
        private readonly IChangeLocationConfirmationInteractor _changeLocationConfirmationInteractor;
        private readonly IChangeOrderConfigurationInteractor _orderTransferInteractor;

        public OrderBarInteractor(
            IOrderingNavigationService orderingNavigationService,
            IChangeLocationConfirmationInteractor changeLocationConfirmationInteractor,
            IChangeOrderConfigurationInteractor orderTransferInteractor)
        {
            _orderingNavigationService = orderingNavigationService.NotNull();
            _changeLocationConfirmationInteractor = changeLocationConfirmationInteractor.NotNull();
            _orderTransferInteractor = orderTransferInteractor.NotNull();
            
            // Only the two child interactors are attached; the navigation service is not.
            Attach(_changeLocationConfirmationInteractor);
            Attach(_orderTransferInteractor);
        }

        public void RequestChangeLocationConfirmation(Locations.LocationSettingsConfirmation.LocationSettingsConfirmationParameters currentLocationParameters)
        {
            _changeLocationConfirmationInteractor.ChangeLocationConfirmation(currentLocationParameters);
        }

        public void RequestSelectLocation()
        {
            // Selecting a location is handled by the location confirmation interactor's
            // RequestOrderConfiguration, not by the order configuration interactor held in
            // _orderTransferInteractor.
            _changeLocationConfirmationInteractor.RequestOrderConfiguration();
        }

        public void NavigateToBasket()
        {
            var host = GetHost();
            // Without a host there is nothing to navigate from, so the call does nothing.
            if (host != null)
            {
                // The order review screen opens with default parameters; nothing from the current
                // order is passed.
                var parameters = new OrderReviewParameters();

                _orderingNavigationService.NavigateToOrderReview(host,parameters);
            }
        }

        /// <summary>
        /// This interactor keeps no factory of its own; it only hands the same instance to both
        /// children.
        /// </summary>
        public void SetOperationFactory(IOperationFactory operationFactory)
        {
            _changeLocationConfirmationInteractor.SetOperationFactory(operationFactory);
            _orderTransferInteractor.SetOperationFactory(operationFactory);
        }
    }
}
