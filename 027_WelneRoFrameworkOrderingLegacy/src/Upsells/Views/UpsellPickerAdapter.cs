/*
 * Supplies the upsell picker's RecyclerView with view holders. Each item whose view type is the
 * upsell_picker_item layout id gets an UpsellPickerItemViewHolder over a freshly inflated row.
 * ItemsContext keeps the object passed at construction, which must not be null.
 */
using System;
using AndroidX.RecyclerView.Widget;
using Android.Content;
using Android.Views;
using FlexiMvvm;
using FlexiMvvm.Collections;
using WelneRo.Framework.Views;

namespace WelneRo.Framework.Ordering.Legacy.Upsells.Views
{
    internal sealed class UpsellPickerAdapter : FrameworkRecyclerViewPlainAdapterBase
    {
        internal UpsellPickerAdapter(RecyclerView recyclerView, int themeResourceId, object itemsContext) : base(recyclerView)
        {
            if (itemsContext == null)
            {
                throw new ArgumentNullException("itemsContext");
            }
            ItemsContext = itemsContext;
        }

        protected override RecyclerViewObservableViewHolder OnCreateItemViewHolder(ViewGroup parent, int viewType)
        {
            LayoutInflater layoutInflater = LayoutInflater.From(parent.Context);

            // The view type is compared with the layout resource id itself, and any other value
            // falls through to the exception below.
            if (viewType == Resource.Layout.upsell_picker_item)
            {
                return new UpsellPickerItemViewHolder(layoutInflater.Inflate(Resource.Layout.upsell_picker_item, parent, false).NotNull());
            }

            throw new InvalidOperationException("Cannot find view holder for the specified item");
        }
    }
}
