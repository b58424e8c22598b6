/*
 * Shows a product category as a section header in the product selector list. The title text view
 * is found once in the constructor, and Bind ties its text to the category view model's Title.
 */
using Android.Views;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using WelneRo.BrilaRex.Presentation.ViewModels.ComboWizard.ProductSelector;

namespace WelneRo.BrilaRex.Droid.Views.ComboWizard.ProductSelector
{
    public class ProductCategorySectionHeaderViewHolder : RecyclerViewBindableSectionHeaderFooterViewHolder<ProductSelectorViewModel, ProductCategoryItemViewModel>
    {
        public ProductCategorySectionHeaderViewHolder(View view)
            : base(view)
        {
            // The title view is resolved once per holder, so Bind only wires bindings and does no
            // view lookups.
            TitleTextView = view.FindViewById<Android.Widget.TextView>(Resource.Id.category_title_text_view);
        }

        private Android.Widget.TextView TitleTextView { get; }

        public override void Bind(BindingSet<ProductCategoryItemViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(TitleTextView).For(v => v.TextBinding()).To(vm => vm.Title);
        }
    }
}
