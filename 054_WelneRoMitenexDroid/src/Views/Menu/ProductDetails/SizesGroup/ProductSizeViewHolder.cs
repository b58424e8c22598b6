/*
 * Shows one size option of a product in a RecyclerView list. The constructor looks up the child
 * views once, and Bind wires them to a size item view model: image, name, price and calories.
 * IsSelected is pushed into SetSelectedState, which restyles the border, text colours and image
 * tint together.
 */
using Android.Content.Res;
using Android.Views;
using Android.Widget;
using FFImageLoading.Cross;
using WelneRo.Mitenex.Droid.Bindings;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using FlexiMvvm.ValueConverters;
using WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails;
using WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails.SizeGroup;
using WelneRo.Framework.Theme;
using WelneRo.Framework.Views;

namespace WelneRo.Mitenex.Droid.Views.Menu.ProductDetails.SizesGroup
{
    public class ProductSizeViewHolder
        : RecyclerViewBindableItemViewHolder<ProductDetailsViewModel, ProductSizeItemViewModel>
    {
        public ProductSizeViewHolder(View itemView) : base(itemView)
        {
            BorderView = itemView.FindViewById<View>(Resource.Id.borderView);
            SizeImageView = itemView.FindViewById<MvxCachedImageView>(Resource.Id.sizeImageView);
            SizeNameTextView = itemView.FindViewById<TextView>(Resource.Id.sizeNameTextView);
            SizePriceTextView = itemView.FindViewById<TextView>(Resource.Id.sizePriceTextView);
            SizeCaloriesTextView = itemView.FindViewById<TextView>(Resource.Id.sizeCaloriesTextView);
        }

        private View BorderView { get; }
        private MvxCachedImageView SizeImageView { get; }
        private TextView SizeNameTextView { get; }
        private TextView SizePriceTextView { get; }
        private TextView SizeCaloriesTextView { get; }

        public override void Bind(BindingSet<ProductSizeItemViewModel> bindingSet)
        {
            base.Bind(bindingSet);
            bindingSet.Bind(SizeImageView).For(v => v.ImagePathBinding()).To(vm => vm.ImageUrl);
            bindingSet.Bind(SizeNameTextView).For(v => v.TextBinding()).To(vm => vm.Name);
            bindingSet.Bind(SizePriceTextView).For(v => v.TextBinding()).To(vm => vm.PriceText);
            // Visibility is bound to the same PriceText through VisibleGoneValueConverter, so the
            // price view's visibility follows the price text itself.
            bindingSet.Bind(SizePriceTextView).For(v => v.VisibilityBinding()).To(vm => vm.PriceText).WithConversion<VisibleGoneValueConverter>();
            bindingSet.Bind(SizeCaloriesTextView).For(v => v.TextBinding()).To(vm => vm.CaloriesText);
            // The target is the holder itself, so each change of IsSelected reaches
            // SetSelectedState through this binding.
            bindingSet.Bind(this).For(v => v.SetSelectedStateBinding()).To(vm => vm.IsSelected);
        }

        public void SetSelectedState(bool selected)
        {
            // Resource id 0 clears the background, so an unselected item loses the rounded border
            // overlay.
            BorderView.SetBackgroundResource(selected ? Resource.Drawable.overlay_product_size_rounded : 0);
            var theme = ItemView.Context.Theme;
            // One colour from the current context theme is shared by all three texts and the image
            // tint, keeping them consistent in either state.
            var textColor = selected ? theme.GetOnBackgroundVariant2Color() : theme.GetOnBackgroundVariant1Color();
            SizeNameTextView.SetTextColor(textColor);
            SizePriceTextView.SetTextColor(textColor);
            SizeCaloriesTextView.SetTextColor(textColor);
            // ValueOf builds a single-colour list, so the tint is the same in every view state.
            SizeImageView.ImageTintList = ColorStateList.ValueOf(textColor);
        }
    }
}
