/*
 * Shows one product size option as a RecyclerView item bound to a ProductSizeItemViewModel. The
 * constructor looks up the name text, the volume text and the selection image once. Bind then
 * links their text and accessibility properties to the view model. The IsSelected flag is bound to
 * the holder itself and changes the cell's colors and image visibility.
 */
using Android.Graphics;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Content.Resources;
using FlexiMvvm.Collections;
using FlexiMvvm.Bindings;
using WelneRo.ZalnoRel.Droid.Bindings;
using WelneRo.ZalnoRel.Presentation.ValueConverters;
using WelneRo.ZalnoRel.Presentation.ViewModels.ProductDetails;

namespace WelneRo.ZalnoRel.Droid.Views.ProductDetails
{
    public class ProductSizeCellViewHolder
        : RecyclerViewBindableItemViewHolder<object, ProductSizeItemViewModel>
    {
        private readonly TextView _nameTextView;
        private readonly TextView _volumeTextView;
        private readonly ImageView _imageView;

        /// <summary>
        /// The lookups run once per holder, so a recycled item reuses the same views. A missing id
        /// would leave a field null and fail later in Bind or SetSelectedState.
        /// </summary>
        public ProductSizeCellViewHolder(View itemView) : base(itemView)
        {
            _nameTextView = itemView.FindViewById<TextView>(Resource.Id.ProductSizeCell_TextViewName);
            _volumeTextView = itemView.FindViewById<TextView>(Resource.Id.ProductSizeCell_TextViewVolume);
            _imageView = itemView.FindViewById<ImageView>(Resource.Id.ProductSizeCell_ImageViewSelect);
        }

        public override void Bind(BindingSet<ProductSizeItemViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(_nameTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.Name);

            bindingSet.Bind(_nameTextView)
                .For(v => v.AccessibilityContentDescriptionBinding())
                .To(vm => vm.DisplayName);

            // The hint has no string property of its own. The converter derives it from
            // IsSelected, so the hint follows the selection state.
            bindingSet.Bind(_nameTextView)
                .For(v => v.AccessibilityHintBinding())
                .To(vm => vm.IsSelected)
                .WithConversion<BoolToSelectedAccessibilityHintValueConverter>();

            bindingSet.Bind(_volumeTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.Volume);

            // The holder itself is the binding target, so a change to IsSelected reaches this cell
            // through SetSelectedStateBinding.
            bindingSet.Bind(this)
                .For(v => v.SetSelectedStateBinding())
                .To(vm => vm.IsSelected);
        }

        public void SetSelectedState(bool selected)
        {
            // For example, true gives black text and shows the image, while false gives gray700
            // text and hides it.
            var colorId = selected ? Resource.Color.black : Resource.Color.gray700;
            var color = new Color(ResourcesCompat.GetColor(ItemView.Context.Resources, colorId, null));

            _nameTextView.SetTextColor(color);
            _volumeTextView.SetTextColor(color);

            // Gone, unlike Invisible, also removes the image from layout, so an unselected cell
            // keeps no space for it.
            _imageView.Visibility = selected ? ViewStates.Visible : ViewStates.Gone;
        }
    }
}
