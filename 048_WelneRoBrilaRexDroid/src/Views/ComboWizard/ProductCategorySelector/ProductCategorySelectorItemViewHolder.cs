/*
 * Shows one category in the selector strip: its title, and an indicator that marks the selected
 * category. The item view model is ProductCategoryItemViewModel. The holder's items context is the
 * enclosing ProductCategorySelectorViewModel.
 */
using AndroidX.RecyclerView.Widget;
using Android.Views;
using Android.Widget;
using WelneRo.BrilaRex.Presentation.ViewModels.ComboWizard.ProductCategorySelector;
using WelneRo.BrilaRex.Presentation.ViewModels.ComboWizard.ProductSelector;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using FlexiMvvm.Views;
using FlexiMvvm.ValueConverters;
using WelneRo.Framework.Views;

namespace WelneRo.BrilaRex.Droid.Views.ComboWizard.ProductCategorySelector
{
    public class ProductCategorySelectorItemViewHolder : RecyclerViewBindableItemViewHolder<ProductCategorySelectorViewModel, ProductCategoryItemViewModel>
    {
        public ProductCategorySelectorItemViewHolder(View view)
            : base(view)
        {
            // The null-forgiving operator assumes the category item layout contains both ids.
            CategoryTitleTextView = view.FindViewById<TextView>(Resource.Id.product_category_item_title_tv)!;
            IndicatorView = view.FindViewById<View>(Resource.Id.product_category_item_selection_indicator_v)!;
        }

        private TextView CategoryTitleTextView { get; }
        
        private View IndicatorView { get; }

        public override void Bind(FlexiMvvm.Bindings.BindingSet<ProductCategoryItemViewModel> bindingSet)
        {
            base.Bind(bindingSet);
            
            bindingSet.Bind(CategoryTitleTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.Title);

            // IsSelected is turned into Visible or Gone, so only the selected category shows its
            // indicator, and unselected rows leave no space for it.
            bindingSet.Bind(IndicatorView)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.IsSelected)
                .WithConversion(new VisibleGoneValueConverter());
        }
    }
}
