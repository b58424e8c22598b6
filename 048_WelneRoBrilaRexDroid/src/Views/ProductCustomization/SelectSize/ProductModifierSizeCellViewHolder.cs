/*
 * Binds one cell in the modifier size list. It shows the size's name, calories and price from a
 * ModifierSizeItemViewModel, and its owning view model is
 * ProductCustomizationSizeSelectionViewModel. The constructor looks up the three text views once.
 * Bind gives each of the calories and price views two bindings from the same string: one for the
 * text and one for the visibility.
 */
using Android.Views;
using Android.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using FlexiMvvm.ValueConverters;
using WelneRo.BrilaRex.Droid.Bindings;
using WelneRo.BrilaRex.Presentation.ViewModels.ProductCustomization.CustomizationItem;
using WelneRo.BrilaRex.Presentation.ViewModels.ProductCustomization.SelectSize;

namespace WelneRo.BrilaRex.Droid.Views.ProductCustomization.SelectSize
{
    /// <summary>
    /// This View holder handles the bindings to the modifier size cells
    /// </summary>
    public class ProductModifierSizeCellViewHolder : RecyclerViewBindableItemViewHolder<ProductCustomizationSizeSelectionViewModel, ModifierSizeItemViewModel>
    {
        public ProductModifierSizeCellViewHolder(View itemView) : base(itemView)
        {
            // Each view is found once when the cell is created and reused every time the holder is
            // rebound to a different size.
            NameTextView = itemView.FindViewById<TextView>(Resource.Id.NameTextView);
            PriceTextView = itemView.FindViewById<TextView>(Resource.Id.PriceTextView);

            CaloriesTextView = itemView.FindViewById<TextView>(Resource.Id.CaloriesTextView);
        }
        private TextView NameTextView { get; }
        private TextView PriceTextView { get; }

        private TextView CaloriesTextView { get; }
        

        /// <summary>
        /// Creates bindings between the owner and the target view for the given binding set
        /// </summary>
        /// <param name="bindingSet"></param>
        public override void Bind(BindingSet<ModifierSizeItemViewModel> bindingSet)
        {
            // The base bindings are set up first, and the cell's own bindings are added to the
            // same set.
            base.Bind(bindingSet);
            
            bindingSet
               .Bind(NameTextView)
               .For<TextView, string>(v => v.TextBinding())
               .To(vm => vm.Name);
           
            bindingSet
                .Bind(CaloriesTextView)
                .For<TextView, string>(v => v.TextBinding())
                .To(vm => vm.ItemCaloriesString);

            // This cell uses VisibleInvisibleValueConverter, while the customization item row uses
            // VisibleGoneValueConverter. In Android, an Invisible view still takes up layout space
            // and a Gone view does not.
            bindingSet
                .Bind(CaloriesTextView)
                .For<View, ViewStates>(v => v.VisibilityBinding())
                .To(vm => vm.ItemCaloriesString)
                .WithConversion<VisibleInvisibleValueConverter>();

            // The price text and its visibility both follow ItemCostString, so one property change
            // updates both.
            bindingSet
                .Bind(PriceTextView)
                .For<TextView, string>(v => v.TextBinding())
                .To(vm => vm.ItemCostString);

            bindingSet
                .Bind(PriceTextView)
                .For<View, ViewStates>(v => v.VisibilityBinding())
                .To(vm => vm.ItemCostString)
                .WithConversion<VisibleInvisibleValueConverter>();
        }
    }
}
