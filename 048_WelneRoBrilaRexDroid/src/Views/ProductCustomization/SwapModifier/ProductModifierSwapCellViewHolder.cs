/*
 * Cell for one modifier the user can swap in. It shows the modifier's image, name, price and
 * calories from a ModifierSwapItemViewModel. The constructor hides the tag, quantity container,
 * status label, action button and mask, and Bind never touches them again. Price and calories are
 * each bound twice: once for their text and once for their visibility. Both bindings read the same
 * string, so each label's visibility follows its value as converted by VisibleGoneValueConverter.
 */
using Android.Views;
using Android.Widget;
using FFImageLoading.Cross;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using FlexiMvvm.Commands;
using FlexiMvvm.ValueConverters;
using FlexiMvvm.Views;
using WelneRo.Framework.Views;
using WelneRo.BrilaRex.Presentation.ViewModels.ProductCustomization.SwapModifier;

namespace WelneRo.BrilaRex.Droid.Views.ProductCustomization.SwapModifier
{
    /// <summary>
    /// The first type argument is the view model of the list's owner, and the second is the view
    /// model of each row. Bind receives only the row's view model.
    /// </summary>
    public class ProductModifierSwapCellViewHolder : RecyclerViewBindableItemViewHolder<ProductCustomizationSwapViewModel,ModifierSwapItemViewModel>

    {
        public ProductModifierSwapCellViewHolder(View itemView) : base(itemView)
        {
            IngredientImageView = itemView.FindViewById<MvxCachedImageView>(Resource.Id.ingredient_imageview);
            NameTextView = itemView.FindViewById<TextView>(Resource.Id.txt_name);
            PriceLabel = itemView.FindViewById<TextView>(Resource.Id.itemPriceTextView);
            CaloriesLabel = itemView.FindViewById<TextView>(Resource.Id.itemCaloriesTextView);
            TagTextView = itemView.FindViewById<TextView>(Resource.Id.tv_tag);
            // These views are hidden only here and never bound, so a recycled holder keeps them
            // hidden for every row.
            TagTextView.Visibility = ViewStates.Gone;
            
            QuantityContainerView = itemView.FindViewById<View>(Resource.Id.quantity_container);
            QuantityContainerView.Visibility = ViewStates.Gone;
            StatusLabel = itemView.FindViewById<TextView>(Resource.Id.itemStatusTextView);
            StatusLabel.Visibility = ViewStates.Gone;
            CustomizationActionImageButton = itemView.FindViewById<ImageButton>(Resource.Id.customizationActionButton);
            CustomizationActionImageButton.Visibility = ViewStates.Gone;

            MaskView = itemView.FindViewById<View>(Resource.Id.maskview);
            MaskView.Visibility = ViewStates.Gone;
        }

        private MvxCachedImageView IngredientImageView { get; }
        private TextView NameTextView { get; }
        private TextView TagTextView { get; }
        private View QuantityContainerView { get; }
        private TextView PriceLabel { get; }
        private TextView CaloriesLabel { get; }
        private TextView StatusLabel { get; }
        private ImageButton CustomizationActionImageButton { get; }
        private View MaskView { get; }

        public override void Bind(BindingSet<ModifierSwapItemViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            // ImageIdentifier goes to the cached image view's path binding, which loads the
            // picture.
            bindingSet.Bind(IngredientImageView).For(v => v.ImagePathBinding())
                .To((ModifierSwapItemViewModel vm) => vm.ImageIdentifier);

            bindingSet.Bind(NameTextView).For(v => v.TextBinding())
                .To((ModifierSwapItemViewModel vm) => vm.Name);

            bindingSet.Bind(CaloriesLabel).For(v => v.TextBinding())
                .To((ModifierSwapItemViewModel vm) => vm.ItemCaloriesString);

            // Visibility reads the same string as the text binding above, so text and visibility
            // change together.
            bindingSet.Bind(CaloriesLabel).For(v => v.VisibilityBinding())
                .To((ModifierSwapItemViewModel vm) => vm.ItemCaloriesString)
                .WithConversion<VisibleGoneValueConverter>();

            bindingSet.Bind(PriceLabel).For(v => v.TextBinding())
                .To((ModifierSwapItemViewModel vm) => vm.ItemCostString);

            // Price follows the same pattern as calories: one binding for the text and one for the
            // visibility.
            bindingSet.Bind(PriceLabel).For(v => v.VisibilityBinding())
                .To((ModifierSwapItemViewModel vm) => vm.ItemCostString)
                .WithConversion<VisibleGoneValueConverter>();
        }
    }
}
