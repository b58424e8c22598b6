/*
 * Builds a CreditCardItemViewHolder for each row it inflates from item_payment_method. Every
 * viewType gets the same holder.
 */
using Android.Views;
using FlexiMvvm.Collections;
using WelneRo.Framework.Views;

namespace WelneRo.ZalnoRel.Droid.Views.PaymentMethods;

public class CreditCardsRecyclerViewAdapter : FrameworkRecyclerViewPlainAdapterBase
{
    public CreditCardsRecyclerViewAdapter(AndroidX.RecyclerView.Widget.RecyclerView recyclerView) : base(recyclerView)
    {

    }

    protected override RecyclerViewObservableViewHolder OnCreateItemViewHolder(ViewGroup parent, int viewType)
    {
        var inflater = LayoutInflater.From(parent.Context);
        // attachToRoot is false, so the parent's layout params apply but RecyclerView attaches the
        // row itself.
        var itemView = inflater.Inflate(Resource.Layout.item_payment_method, parent, false);

        return new CreditCardItemViewHolder(itemView);
    }
}
