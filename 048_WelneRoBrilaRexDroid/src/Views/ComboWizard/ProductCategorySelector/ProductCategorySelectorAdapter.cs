/*
 * Lists product categories using a single row type: every position inflates
 * view_product_category_item and wraps it in a ProductCategorySelectorItemViewHolder. No view type
 * mapping is overridden, so viewType is ignored here.
 */
using AndroidX.RecyclerView.Widget;
using Android.Views;
using WelneRo.Framework.Views;
using FlexiMvvm.Collections;
using WelneRo.BrilaRex.Presentation.ViewModels.ComboWizard.ProductSelector;

namespace WelneRo.BrilaRex.Droid.Views.ComboWizard.ProductCategorySelector
{
    public class ProductCategorySelectorAdapter : FrameworkRecyclerViewPlainAdapterBase
    {
        public ProductCategorySelectorAdapter(RecyclerView itemView)
            : base(itemView)
        {
        }

        protected override RecyclerViewObservableViewHolder OnCreateItemViewHolder(ViewGroup parent, int viewType)
        {
            // The row is inflated without attaching it to the parent, because the RecyclerView
            // adds it itself.
            var view = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.view_product_category_item, parent, false);
            return new ProductCategorySelectorItemViewHolder(view);
        }
    }
}
