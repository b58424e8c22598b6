/*
 * Recycler adapter for the upsell picker that requires an items context. For view type 0 it
 * creates an UpsellPickerItemViewHolder from the upsell picker item layout.
 */
namespace WelneRo.Framework.Ordering.Upsells.Views
{
    using System;
    using Android.Views;
    using AndroidX.RecyclerView.Widget;
    using FlexiMvvm;
    using FlexiMvvm.Collections;
    using WelneRo.Framework.Views;

    internal sealed class UpsellPickerAdapter : FrameworkRecyclerViewPlainAdapterBase
    {
        internal UpsellPickerAdapter(RecyclerView recyclerView, int themeResourceId, object itemsContext)
            : base(recyclerView)
        {
            // Null is rejected at construction, so ItemsContext is never null afterwards.
            if (itemsContext is null)
            {
                throw new ArgumentNullException(nameof(itemsContext));
            }

            ItemsContext = itemsContext;
        }

        protected override RecyclerViewObservableViewHolder OnCreateItemViewHolder(ViewGroup parent, int viewType)
        {
            LayoutInflater inflater = LayoutInflater.From(parent.Context);

            if (viewType == 0)
            {
                return new UpsellPickerItemViewHolder(
                    inflater.Inflate(Resource.Layout.upsell_picker_item, parent, false).NotNull());
            }

            // Any other view type throws, so the base adapter has to report only type 0.
            throw new InvalidOperationException("Cannot find view holder for the specified item");
        }
    }
}
