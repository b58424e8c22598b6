/*
 * View holder for a single boost tile inside the horizontal boosts list. The constructor finds the
 * name, price, calories, checkmark, warning icon and image views. Bind maps the item's fields onto
 * them. IsSelected drives three outputs: the cell background, checkmark visibility and an
 * accessibility hint on the name. The image is requested at a size read from dimension resources.
 * The parent view model type is object, and only the item-level Bind is overridden.
 */
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using FFImageLoading.Cross;
using FlexiMvvm;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using FlexiMvvm.ValueConverters;
using WelneRo.ZalnoRel.Droid.Bindings;
using WelneRo.ZalnoRel.Droid.Utils;
using WelneRo.ZalnoRel.Droid.ValueConverters;
using WelneRo.ZalnoRel.Presentation.ValueConverters;
using WelneRo.ZalnoRel.Presentation.ViewModels.ProductDetails.Boosts;

namespace WelneRo.ZalnoRel.Droid.Views.ProductDetails.Boosts
{
    public class BoostsCellViewHolder : RecyclerViewBindableItemViewHolder<object, ProductBoostItemViewModel>
    {
        private readonly TextView _boostName;
        private readonly TextView _boostPrice;
        private readonly TextView _boostCalories;
        private readonly ImageView _checkmarkIcon;
        private readonly MvxCachedImageView _boostImage;
        private readonly ImageView _warningIcon;

        public BoostsCellViewHolder(View itemView)
            : base(itemView)
        {
            _boostName = ItemView.FindViewById<TextView>(Resource.Id.boostName);
            _boostPrice = ItemView.FindViewById<TextView>(Resource.Id.boostPrice);
            _boostCalories = ItemView.FindViewById<TextView>(Resource.Id.boostCalories);
            _checkmarkIcon = ItemView.FindViewById<ImageView>(Resource.Id.checkmarkIcon);
            // The styling helper's result is stored in the field, so it must return the same image
            // view it was called on.
            _boostImage = ItemView.FindViewById<MvxCachedImageView>(Resource.Id.boostImage).SetMvxCachedImageViewStyle();
            _warningIcon = ItemView.FindViewById<ImageView>(Resource.Id.warningIcon);
        }

        public override void Bind(BindingSet<ProductBoostItemViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            // The selected-state background is applied to the whole cell view rather than to one
            // child.
            bindingSet
                .Bind(ItemView)
                .For(v => v.CellSelectedBackgroundBinding())
                .To(vm => vm.IsSelected);

            bindingSet
                .Bind(_checkmarkIcon)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.IsSelected)
                .WithConversion<VisibleInvisibleValueConverter>();

            bindingSet
                .Bind(_boostName)
                .For(v => v.TextBinding())
                .To(vm => vm.Name);

            // Selection is also exposed through an accessibility hint on the name text, converted
            // from IsSelected by BoolToSelectedAccessibilityHintValueConverter.
            bindingSet
                .Bind(_boostName)
                .For(v => v.AccessibilityHintBinding())
                .To(vm => vm.IsSelected)
                .WithConversion<BoolToSelectedAccessibilityHintValueConverter>();

            bindingSet
                .Bind(_boostPrice)
                .For(v => v.TextBinding())
                .To(vm => vm.CostIncreaseText);

            bindingSet
                .Bind(_boostCalories)
                .For(v => v.TextBinding())
                .To(vm => vm.CaloriesText);

            // The warning icon uses VisibleGoneValueConverter, while the checkmark above uses
            // VisibleInvisibleValueConverter.
            bindingSet
                .Bind(_warningIcon)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.HasDietaryRestrictions)
                .WithConversion<VisibleGoneValueConverter>();

            // The requested size is read from the boost_view_height and boost_view_width
            // dimensions each time Bind runs. GetDimension returns pixels as a float and the int
            // cast truncates, so 120.7 becomes 120. IgnoreAspectRatio is set, so both the height
            // and the width are passed for the image request.
            bindingSet
                .Bind(_boostImage)
                .For(v => v.ImagePathWithParamsBinding(new ImageBindingParams
                {
                    DesiredHeightPixels = (int)ItemView.Resources.NotNull().GetDimension(Resource.Dimension.boost_view_height),
                    DesiredWidthPixels = (int)ItemView.Resources.NotNull().GetDimension(Resource.Dimension.boost_view_width),
                    IgnoreAspectRatio = true
                }))
                .To(vm => vm.ImageUrl);
        }
    }
}
