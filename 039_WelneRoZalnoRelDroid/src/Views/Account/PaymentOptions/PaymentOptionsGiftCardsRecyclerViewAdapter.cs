/*
 * Adapts the shared gift card list adapter to the payment options screen. It inflates the
 * payment-option gift card row and creates the matching view holder for it. It also stores the
 * object it is given as ItemsContext.
 */
using Android.Views;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm.Collections;
using WelneRo.ZalnoRel.Droid.Views.PaymentMethods;

namespace WelneRo.ZalnoRel.Droid.Views.Account.PaymentOptions
{
    public class PaymentOptionsGiftCardsRecyclerViewAdapter : GiftCardsRecyclerViewAdapter
    {
        public PaymentOptionsGiftCardsRecyclerViewAdapter(RecyclerView recyclerView, object itemsContext) : base(recyclerView)
        {
            ItemsContext = itemsContext;
        }

        protected override RecyclerViewObservableViewHolder OnCreateItemViewHolder(ViewGroup parent, int viewType)
        {
            var inflater = LayoutInflater.From(parent.Context);
            // Passing false lets the RecyclerView attach the row itself, while parent still
            // supplies the layout parameters.
            var itemView = inflater.Inflate(Resource.Layout.item_payment_option_gift_card, parent, false);
            return new PaymentOptionsGiftCardItemViewHolder(itemView);
        }

    }
}
