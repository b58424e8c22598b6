/*
 * Supplies cells for the all-additions grid. Every item gets the same productBoostLibrary_cellview
 * layout, wrapped in a BoostsCellViewHolder. The constructor stores the given items context on the
 * base adapter.
 */
using Android.Graphics;
using Android.Runtime;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm.Collections;
using WelneRo.Framework.Views;
using WelneRo.ZalnoRel.Presentation.ViewModels.ProductDetails.Boosts;
using WelneRo.ZalnoRel.Droid.Views.ProductDetails.Boosts;

namespace WelneRo.ZalnoRel.Droid.Views.ProductDetails.AllAdditions
{
    public class AllAdditionsRecyclerViewAdapter : FrameworkRecyclerViewPlainAdapterBase
    {
        public AllAdditionsRecyclerViewAdapter(object itemsContext, RecyclerView recyclerView) : base(recyclerView)
        {
            ItemsContext = itemsContext;
        }

        protected override RecyclerViewObservableViewHolder OnCreateItemViewHolder(ViewGroup parent, int viewType)
        {
            var view = LayoutInflater
                .From(parent.Context).Inflate(Resource.Layout.productBoostLibrary_cellview, parent, false);
            // viewType is ignored, so this adapter supports one cell kind only. Unlike the
            // category adapter, no items context is passed to the holder.
            return new BoostsCellViewHolder(view);
        }
    }
}
