/*
 * Carries the order id and an optional saved tip into the custom tip screen. Each value lives in
 * the navigation Bundle under its property name, so the getters read back from the bundle and not
 * from fields.
 */
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Core.Services.Order.Models;

namespace WelneRo.Framework.Presentation.Views.Ordering.Components.OrderTips
{
    public class CustomTipsParameters : Parameters
    {
        public CustomTipsParameters(string orderId, Tip currentTip)
        {
            OrderId = orderId;
            // Records whether a tip was passed, so readers can tell "no saved tip" apart from a
            // saved tip of 0.
            HasSavedTip = currentTip != null;
            // With no tip, CurrentTip and TipsType are never written, so their getters fall back
            // to 0 and to whatever GetFromTipIdentifier returns for a null id.
            if (currentTip != null)
            {
                CurrentTip = currentTip.TipAmount;
                TipsType = currentTip.TipsType;
            }
        }

        public string OrderId
        {
            get => Bundle.GetString(null, nameof(OrderId));
            private set => Bundle.SetString(value, nameof(OrderId));
        }

        public bool HasSavedTip
        {
            get => Bundle.GetBool(false, nameof(HasSavedTip));
            private set => Bundle.SetBool(value, nameof(HasSavedTip));
        }

        public double CurrentTip
        {
            get => Bundle.GetDouble(0, nameof(CurrentTip));
            private set => Bundle.SetDouble(value, nameof(CurrentTip));
        }

        public TipsType TipsType
        {
            // Only the type's Id string is stored, and each read rebuilds the TipsType from it.
            get => TipsType.GetFromTipIdentifier(Bundle.GetString(null, nameof(TipsType)));
            private set => Bundle.SetString(value?.Id, nameof(TipsType));
        }
    }
}
