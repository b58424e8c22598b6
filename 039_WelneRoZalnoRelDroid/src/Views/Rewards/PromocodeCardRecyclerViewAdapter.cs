/*
 * Adapter for the promo code card list that keeps the items context it is given and, for every
 * view type, inflates the card layout and wraps it in a promo code card view holder.
 */
using Android.Views;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm.Collections;
using WelneRo.Framework.Views;
using WelneRo.ZalnoRel.Presentation.ViewModels.Rewards;

namespace WelneRo.ZalnoRel.Droid.Views.Rewards
{
    public class PromocodeCardRecyclerViewAdapter : FrameworkRecyclerViewPlainAdapterBase
    {
        public PromocodeCardRecyclerViewAdapter(RecyclerView recyclerView, object itemsContext) : base(recyclerView) => ItemsContext = itemsContext;

        protected override RecyclerViewObservableViewHolder OnCreateItemViewHolder(ViewGroup parent, int viewType)
        {
            LayoutInflater inflater = LayoutInflater.From(parent.Context);
            // Passing false leaves attaching the card to the RecyclerView, while parent still
            // supplies the layout parameters.
            View view = inflater.Inflate(Resource.Layout.item_promocode_card, parent,false);

            return new PromocodeCardItemViewHolder(view);
        }
    }

}
