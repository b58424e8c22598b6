/*
 * Shows a product group as a section header in the product selector list. The title text view is
 * found once in the constructor, and Bind ties its text to the group view model's Title.
 */
using Android.Views;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using WelneRo.BrilaRex.Presentation.ViewModels.ComboWizard.ProductSelector;

namespace WelneRo.BrilaRex.Droid.Views.ComboWizard.ProductSelector
{
    public class ProductGroupSectionHeaderViewHolder : RecyclerViewBindableSectionHeaderFooterViewHolder<ProductSelectorViewModel, ProductGroupItemViewModel>
    {
        public ProductGroupSectionHeaderViewHolder(View view)
            : base(view)
        {
            // The title view is resolved once per holder, so Bind only wires bindings and does no
            // view lookups.
            TitleTextView = view.FindViewById<Android.Widget.TextView>(Resource.Id.group_title_text_view);
        }

        private Android.Widget.TextView TitleTextView { get; }

        public override void Bind(BindingSet<ProductGroupItemViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(TitleTextView).For(v => v.TextBinding()).To(vm => vm.Title);
        }
    }
}
