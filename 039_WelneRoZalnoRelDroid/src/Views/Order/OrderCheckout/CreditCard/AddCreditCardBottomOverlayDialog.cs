/*
 * Bottom overlay dialog for adding a credit card. The constructor inflates the add-credit-card
 * layout as the dialog content and subscribes to the inherited close button, so a tap on it
 * cancels the dialog.
 */
using Android.App;
using Android.Views;
using FlexiMvvm.Views;
using WelneRo.ZalnoRel.Droid.Views.Shared.Containers;
using System;

namespace WelneRo.ZalnoRel.Droid.Views.Order.OrderCheckout.CreditCard
{
    public class AddCreditCardBottomOverlayDialog : BottomOverlayDialog
    {
        public AddCreditCardBottomOverlayDialog(Activity activity) : base(activity)
        {
            var contentLayout = activity.LayoutInflater.Inflate(Resource.Layout.layout_order_change_payment_method_add_credit_card_dialog, null);
            SetContentView(contentLayout);
            // The handler is attached through a weak subscription helper rather than a plain event
            // handler.
            CloseButton.ClickWeakSubscribe(OnCloseButtonClicked);
        }

        private void OnCloseButtonClicked(object sender, EventArgs e)
        {
            // Cancel, unlike a plain dismiss, also notifies any cancel listener registered on the
            // dialog.
            Cancel();
        }
    }
}
