/*
 * Bottom overlay dialog for adding a gift card. The constructor inflates the add-gift-card layout
 * as its content and subscribes to the inherited close button so that a tap cancels the dialog.
 */
using Android.App;
using Android.Views;
using FlexiMvvm.Views;
using WelneRo.ZalnoRel.Droid.Views.Shared.Containers;
using System;

namespace WelneRo.ZalnoRel.Droid.Views.Order.OrderCheckout.GiftCard
{
    public class AddGiftCardBottomOverlayDialog : BottomOverlayDialog
    {
        public AddGiftCardBottomOverlayDialog(Activity activity) : base(activity)
        {
            var contentLayout = activity.LayoutInflater.Inflate(Resource.Layout.layout_order_change_payment_method_add_gift_card_dialog, null);
            SetContentView(contentLayout);
            // A weak subscription is used so the handler is held through the helper rather than as
            // a plain event handler.
            CloseButton.ClickWeakSubscribe(OnCloseButtonClicked);
        }

        private void OnCloseButtonClicked(object sender, EventArgs e)
        {
            // Cancel also fires any cancel listener set on the dialog before it closes.
            Cancel();
        }
    }
}
