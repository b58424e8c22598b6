/*
 * Supplies boost cells for a boosts list. Every item gets the productBoostLibrary_cellview layout,
 * wrapped in a BoostsCellViewHolder. The constructor keeps the given items context on the base
 * adapter.
 */
using Android.Runtime;
using Android.Views;
using FlexiMvvm.Collections;
using WelneRo.Framework.Views;
using AndroidX.RecyclerView.Widget;
using WelneRo.ZalnoRel.Droid.Views.ProductDetails.Boosts;

namespace WelneRo.ZalnoRel.Droid.Views.ProductDetails.Boosts
{
    public class BoostsRecyclerViewAdapter : FrameworkRecyclerViewPlainAdapterBase
    {
        public BoostsRecyclerViewAdapter(object itemsContext, RecyclerView recyclerView) : base(recyclerView)
        {
            ItemsContext = itemsContext;
        }

        protected override RecyclerViewObservableViewHolder OnCreateItemViewHolder(ViewGroup parent, int viewType)
        {
            var view = LayoutInflater
                .From(parent.Context).Inflate(Resource.Layout.productBoostLibrary_cellview, parent, false);
            // The viewType argument is not consulted, so all rows share one holder type.
            return new BoostsCellViewHolder(view);
        }
    }
}
