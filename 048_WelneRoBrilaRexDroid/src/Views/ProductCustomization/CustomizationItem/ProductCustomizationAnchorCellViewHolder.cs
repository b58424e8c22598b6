/*
 * Binds a RecyclerView item cell to a ProductCustomizationGroupViewModel. The constructor looks up
 * a title text view and an indicator view once. Bind then attaches live bindings, so the title
 * follows Title and the indicator's visibility follows IsSelected.
 */
using Android.Views;
using Android.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using FlexiMvvm.ValueConverters;
using WelneRo.BrilaRex.Presentation.ViewModels.ProductCustomization.CustomizationItem;

namespace WelneRo.BrilaRex.Droid.Views.ProductCustomization.CustomizationItem
{
    public class ProductCustomizationAnchorCellViewHolder : RecyclerViewBindableItemViewHolder<object, ProductCustomizationGroupViewModel>
    {
        public ProductCustomizationAnchorCellViewHolder(View view) : base(view)
        {
            GroupTitleTextView = view.FindViewById<TextView>(2131296578);
            IndicatorView = view.FindViewById<View>(2131296577);
        }

        private TextView GroupTitleTextView { get; }
        private View IndicatorView { get; }

        public override void Bind(BindingSet<ProductCustomizationGroupViewModel> bindingSet)
        {
            base.Bind(bindingSet);
            
            bindingSet.Bind(GroupTitleTextView).For(v => v.TextBinding()).To(vm => vm.Title);
            // The bool IsSelected passes through VisibleGoneValueConverter before it reaches the
            // indicator's visibility.
            bindingSet.Bind(IndicatorView).For(v => v.VisibilityBinding()).To(vm => vm.IsSelected).WithConversion<VisibleGoneValueConverter>();
        }
    }
}
