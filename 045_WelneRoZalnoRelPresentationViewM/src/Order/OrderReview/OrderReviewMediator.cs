/*
 * Lets other code make the registered order review view model run its refresh command. The
 * mediator holds the view model only through a weak reference, so it does not keep it alive, and
 * refreshing does nothing before registration or once the target is gone.
 */
using System;
using FlexiMvvm;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.Order.OrderReview
{
    public class OrderReviewMediator : IOrderReviewMediator
    {
        private WeakReference<OrderReviewViewModel> _orderReviewViewModelWeakReference;

        public void SetOrderReviewViewModel(OrderReviewViewModel viewModel)
        {
            _orderReviewViewModelWeakReference = new WeakReference<OrderReviewViewModel>(viewModel);
        }

        public void RefreshOrder()
        {
            _orderReviewViewModelWeakReference?.GetTarget()?.RefreshOrderCommand.Execute();
        }
    }
}
