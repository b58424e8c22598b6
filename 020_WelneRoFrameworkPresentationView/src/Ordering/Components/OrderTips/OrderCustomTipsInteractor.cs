/*
 * Handles how the custom tip screen is left. Back and ConfirmCustomTip each build a Canceled or Ok
 * CustomTipsResult and pass it to the view model's SetResult. The view model sends it back to
 * SetResult here, which navigates back with the result. ViewModel stays null until Initialize, so
 * these calls need Initialize first.
 */
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Ordering.Navigation;

namespace WelneRo.Framework.Presentation.Views.Ordering.Components.OrderTips
{
    public class OrderCustomTipsInteractor : IOrderCustomTipsInteractor
    {
        private readonly IOrderingNavigationService _orderingNavigationService;

        public OrderCustomTipsInteractor(IOrderingNavigationService orderingNavigationService)
        {
            _orderingNavigationService = orderingNavigationService;
        }

        protected CustomTipsViewModel ViewModel { get; set; }

        public virtual void Initialize(CustomTipsViewModel viewModel)
        {
            ViewModel = viewModel;
        }

        public virtual void Back()
        {
            // A cancelled result is empty: it carries no order id and no tip.
            ViewModel.SetResult(ResultCode.Canceled, new CustomTipsResult());
        }

        public virtual void SetResult(ResultCode resultCode, CustomTipsResult result)
        {
            _orderingNavigationService.NavigateBack(ViewModel, resultCode, result);
        }

        public void ConfirmCustomTip(Tip tip, string orderId)
        {
            // Uses the constructor that reads tip.TipAmount and tip.TipsType, so the tip must not
            // be null.
            ViewModel.SetResult(ResultCode.Ok, new CustomTipsResult(orderId, tip));
        }
    }
}
