/*
 * Carries the custom tip screen's outcome back to its caller, storing the order id, tip amount and
 * tip type in the result Bundle. The parameterless constructor writes nothing, so its getters
 * yield null, 0 and the type for a null id. The interactor uses it when the screen is cancelled.
 */
using FlexiMvvm;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Core.Services.Order.Models;

namespace WelneRo.Framework.Presentation.Views.Ordering.Components.OrderTips
{
    public class CustomTipsResult : Result
    {
        public CustomTipsResult()
        {
        }

        /// <summary>
        /// The tip must not be null: both the amount and the type are read from currentTip.
        /// </summary>
        public CustomTipsResult(string orderId, Tip currentTip)
        {
            OrderId = orderId;
            TipAmount = currentTip.NotNull().TipAmount;
            TipsType = currentTip.TipsType;
        }

        public string OrderId
        {
            get => Bundle.GetString(null, nameof(OrderId));
            private set => Bundle.SetString(value, nameof(OrderId));
        }

        public double TipAmount
        {
            get => Bundle.GetDouble(0, nameof(TipAmount));
            private set => Bundle.SetDouble(value, nameof(TipAmount));
        }

        public TipsType TipsType
        {
            get => TipsType.GetFromTipIdentifier(Bundle.GetString(null, nameof(TipsType)));
            private set => Bundle.SetString(value?.Id, nameof(TipsType));
        }
    }
}
