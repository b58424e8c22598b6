/*
 * Builds a GiftCardItemViewHolder for each row inflated from item_payment_method, whatever the
 * viewType.
 */
using Android.Views;
using FlexiMvvm.Collections;
using WelneRo.Framework.Views;

namespace WelneRo.ZalnoRel.Droid.Views.PaymentMethods;

public class GiftCardsRecyclerViewAdapter : FrameworkRecyclerViewPlainAdapterBase
{
    public GiftCardsRecyclerViewAdapter(AndroidX.RecyclerView.Widget.RecyclerView recyclerView) : base(recyclerView)
    {

    }

    protected override RecyclerViewObservableViewHolder OnCreateItemViewHolder(ViewGroup parent, int viewType)
    {
        var inflater = LayoutInflater.From(parent.Context);
        // This is the same layout the credit-card adapter uses, and the gift holder additionally
        // looks up its balance view.
        var itemView = inflater.Inflate(Resource.Layout.item_payment_method, parent, false);

        return new GiftCardItemViewHolder(itemView);
    }
}
