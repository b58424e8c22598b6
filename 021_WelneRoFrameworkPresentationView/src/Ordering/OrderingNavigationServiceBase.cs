/*
 * Navigates the ordering flow by resolving, through NavigationViewProvider, the Android view that
 * hosts the calling view model. If no view is found, a method does nothing. Order confirmation and
 * order review are opened as plain activities. Checkout and pickup time are opened as activities
 * that return a typed result. Card, gift-card balance, contact info, lost products, delivery
 * instructions and custom tips are opened as dialog fragments that return a typed result; each
 * fragment is built by its NewInstance factory. The result-returning methods take a view model
 * implementing ILifecycleViewModelWithResultHandler. Subclasses supply recents-and-favorites
 * navigation and may override the virtual members.
 */
using FlexiMvvm.Navigation;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Presentation.Views.CreditCard;
using WelneRo.Framework.Presentation.Views.GiftCard;
using WelneRo.Framework.Presentation.Views.Ordering.Components.OrderTips;
using WelneRo.Framework.Presentation.Views.Ordering.DeliveryInstructions;
using WelneRo.Framework.Presentation.Views.Ordering.LostProducts;
using WelneRo.Framework.Presentation.Views.Ordering.OrderCheckout;
using WelneRo.Framework.Presentation.Views.Ordering.OrderCheckout.ContactInfo;
using WelneRo.Framework.Presentation.Views.Ordering.OrderConfirmation;
using WelneRo.Framework.Presentation.Views.Ordering.OrderReview;
using WelneRo.Framework.Presentation.Views.Ordering.PickupTime;
using WelneRo.Framework.Presentation.Views.Ordering.RecentOrders;
using WelneRo.Framework.Presentation.Views.RecentsAndFavorites;

namespace WelneRo.Framework.Presentation.Views.Ordering
{
    /// <summary>
    /// Base for platform navigation services: every method shown here either resolves a view first
    /// and then calls the base NavigationService, or is abstract.
    /// </summary>
    public abstract class OrderingNavigationServiceBase : NavigationService, IOrderingNavigationService
    {
        /// <summary>
        /// No shared implementation; each concrete subclass decides how recents and favorites are
        /// reached.
        /// </summary>
        public abstract void NavigateToRecentsAndFavorites(ILifecycleViewModel fromViewModel, RecentsAndFavoritesParameters parameters);

        /// <summary>
        /// When TryGetView finds no view for the view model, the call is silently ignored.
        /// </summary>
        public void NavigateBack(ILifecycleViewModel fromViewModel)
        {
            if (NavigationViewProvider.TryGetView(fromViewModel, out var fromView))
            {
                base.NavigateBack(fromView);
            }
        }

        /// <summary>
        /// Result-carrying back navigation: resultCode and result are handed to the base
        /// NavigateBack together with the resolved view.
        /// </summary>
        public void NavigateBack<TResult>(ILifecycleViewModelWithResult<TResult> fromViewModel, ResultCode resultCode, TResult result)
            where TResult : Result
        {
            if (NavigationViewProvider.TryGetView(fromViewModel, out var fromView))
            {
                base.NavigateBack(fromView, resultCode, result);
            }
        }

        /// <summary>
        /// Virtual so subclasses can send the review screen elsewhere. The cast is needed: without
        /// it, overload resolution picks this more specific overload again and the method calls
        /// itself endlessly.
        /// </summary>
        public virtual void NavigateBack(OrderReviewViewModel fromViewModel)
        {
            NavigateBack((ILifecycleViewModel)fromViewModel);
        }

        /// <summary>
        /// Plain activity start with parameters and no result.
        /// </summary>
        public virtual void NavigateToOrderConfirmation(ILifecycleViewModel fromViewModel, OrderConfirmationParameters parameters)
        {
            if (NavigationViewProvider.TryGetView(fromViewModel, out var fromView))
            {
                base.NavigateToActivity<OrderConfirmationActivity, OrderConfirmationParameters>(fromView, parameters);
            }
        }

        public virtual void NavigateToOrderReview(ILifecycleViewModel fromViewModel, OrderReviewParameters parameters)
        {
            if (NavigationViewProvider.TryGetView(fromViewModel, out var fromView))
            {
                base.NavigateToActivity<OrderReviewActivity, OrderReviewParameters>(fromView, parameters);
            }
        }

        /// <summary>
        /// Checkout takes no parameters; only OrderCheckoutResult is declared as the expected
        /// result type.
        /// </summary>
        public void NavigateToCheckout(ILifecycleViewModelWithResultHandler fromViewModel)
        {
            if (NavigationViewProvider.TryGetView(fromViewModel, out var fromView))
            {
                base.NavigateToActivityForResult<OrderCheckoutActivity, OrderCheckoutResult>(fromView);
            }
        }

        public void NavigateToAddCreditCard(ILifecycleViewModelWithResultHandler fromViewModel)
        {
            if (NavigationViewProvider.TryGetView(fromViewModel, out var fromView))
            {
                // The fragment instance is built before the base call and passed in along with its
                // result type.
                var dialogFragment = AddCreditCardDialogFragment.NewInstance();
                base.NavigateToDialogFragmentForResult<AddCreditCardDialogFragment, AddCreditCardResult>(fromView, dialogFragment);
            }
        }

        public void NavigateToAddGiftCard(ILifecycleViewModelWithResultHandler fromViewModel)
        {
            if (NavigationViewProvider.TryGetView(fromViewModel, out var fromView))
            {
                var dialogFragment = AddGiftCardDialogFragment.NewInstance();
                base.NavigateToDialogFragmentForResult<AddGiftCardDialogFragment, AddGiftCardResult>(fromView, dialogFragment);
            }
        }

        public void NavigateToLowGiftCardBalance(ILifecycleViewModelWithResultHandler fromViewModel)
        {
            if (NavigationViewProvider.TryGetView(fromViewModel, out var fromView))
            {
                var dialogFragment = LowGiftCardBalanceDialogFragment.NewInstance();
                base.NavigateToDialogFragmentForResult<LowGiftCardBalanceDialogFragment, LowGiftCardBalanceResult>(fromView, dialogFragment);
            }
        }

        public void NavigateToPickupTime(ILifecycleViewModelWithResultHandler fromViewModel, PickupTimeParameters parameters)
        {
            if (NavigationViewProvider.TryGetView(fromViewModel, out var fromView))
            {
                // Three type arguments are given: the activity, the parameters it receives, and
                // the result it returns.
                base.NavigateToActivityForResult<PickupTimeActivity, PickupTimeParameters, PickupTimeResult>(fromView, parameters);
            }
        }

        public void NavigateToContactInfo(ILifecycleViewModelWithResultHandler fromViewModel, ContactInfoParameters parameters)
        {
            if (NavigationViewProvider.TryGetView(fromViewModel, out var fromView))
            {
                // Shown as a dialog for a result like the others, although its type name has no
                // Dialog suffix.
                var dialogFragment = ContactInfoFragment.NewInstance(parameters);
                base.NavigateToDialogFragmentForResult<ContactInfoFragment, ContactInfoResult>(fromView, dialogFragment);
            }
        }

        public void NavigateToLostProducts(ILifecycleViewModelWithResultHandler fromViewModel, LostProductsParameters parameters)
        {
            if (NavigationViewProvider.TryGetView(fromViewModel, out var fromView))
            {
                var dialogFragment = LostProductsDialogFragment.NewInstance(parameters);
                base.NavigateToDialogFragmentForResult<LostProductsDialogFragment, LostProductsResult>(fromView, dialogFragment);
            }
        }

        public void NavigateToDeliveryInstructions(ILifecycleViewModelWithResultHandler fromViewModel, DeliveryInstructionsParameters parameters)
        {
            if (NavigationViewProvider.TryGetView(fromViewModel, out var fromView))
            {
                // NewInstance places the parameters in the fragment's Arguments bundle before the
                // fragment is handed to the base navigation.
                var dialogFragment = DeliveryInstructionsDialogFragment.NewInstance(parameters);
                base.NavigateToDialogFragmentForResult<DeliveryInstructionsDialogFragment, DeliveryInstructionsResult>(fromView, dialogFragment);
            }
        }

        public void NavigateToCustomTips(ILifecycleViewModelWithResultHandler fromViewModel, CustomTipsParameters parameters)
        {
            if (NavigationViewProvider.TryGetView(fromViewModel, out var fromView))
            {
                var dialogFragment = CustomTipsDialogFragment.NewInstance(parameters);
                base.NavigateToDialogFragmentForResult<CustomTipsDialogFragment, CustomTipsResult>(fromView, dialogFragment);
            }
        }
    }
}
