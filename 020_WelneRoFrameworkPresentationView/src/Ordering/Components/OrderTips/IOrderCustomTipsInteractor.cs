/*
 * Interactor for the custom tip screen: Initialize gets the view model, ConfirmCustomTip takes a
 * tip and an order id, and SetResult passes a code with a CustomTipsResult.
 */
using FlexiMvvm.Operations;

using WelneRo.Framework.Core.Services.Order.Models;

using FlexiMvvm.ViewModels;

namespace WelneRo.Framework.Presentation.Views.Ordering.Components.OrderTips
{
    public interface IOrderCustomTipsInteractor
    {
        void Initialize(CustomTipsViewModel viewModel);

        void Back();

        void SetResult(ResultCode resultCode, CustomTipsResult result);

        void ConfirmCustomTip(Tip tip, string orderId);
    }
}
