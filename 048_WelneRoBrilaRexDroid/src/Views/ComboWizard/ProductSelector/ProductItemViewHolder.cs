/*
 * Renders one selectable product row in the product selector list. The constructor looks up the
 * thumbnail, selector icon and three text views once. Bind then connects them to the item view
 * model: the thumbnail URL, name, cost and calorie texts, and an accessibility descriptor on the
 * whole row. It also connects IsSelected to the holder itself, because a selection change updates
 * two views together, which SetSelectionState does.
 */
using Android.Views;
using AndroidX.RecyclerView.Widget;
using FFImageLoading.Cross;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using WelneRo.Framework.Presentation.Views;
using WelneRo.BrilaRex.Droid.Bindings;
using WelneRo.BrilaRex.Droid.Utils;
using WelneRo.BrilaRex.Presentation.ViewModels.ComboWizard.ProductSelector;

namespace WelneRo.BrilaRex.Droid.Views.ComboWizard.ProductSelector
{
    public class ProductItemViewHolder : RecyclerViewBindableItemViewHolder<ProductSelectorViewModel, ProductItemViewModel>
    {
        public ProductItemViewHolder(View view)
            : base(view)
        {
            ProductImageView = view.FindViewById<MvxCachedImageView>(Resource.Id.product_image_view);
            SelectorImageView = view.FindViewById<Android.Widget.ImageView>(Resource.Id.selector_image_view);
            NameTextView = view.FindViewById<Android.Widget.TextView>(Resource.Id.name_text_view);
            CostTextView = view.FindViewById<Android.Widget.TextView>(Resource.Id.cost_text_view);
            CaloriesTextView = view.FindViewById<Android.Widget.TextView>(Resource.Id.calories_text_view);
        }

        private MvxCachedImageView ProductImageView { get; }

        private Android.Widget.ImageView SelectorImageView { get; }

        private Android.Widget.TextView NameTextView { get; }

        private Android.Widget.TextView CostTextView { get; }

        private Android.Widget.TextView CaloriesTextView { get; }

        public override void Bind(BindingSet<ProductItemViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            // Width and height come from dimension resources converted to pixels, and
            // IgnoreAspectRatio is set so the loader is not asked to keep the source image's
            // proportions.
            bindingSet.Bind(ProductImageView).For(v => v.ImagePathWithParamsBinding(new ImageBindingParams
                {
                    DesiredHeightPixels = ResourcesHelper.GetDimensionInPixels(Resource.Dimension.product_customization_item_thumbnail_height),
                    DesiredWidthPixels = ResourcesHelper.GetDimensionInPixels(Resource.Dimension.product_customization_item_thumbnail_width),
                    IgnoreAspectRatio = true
                }))
                .To(vm => vm.ThumbnailImageUrl);

            // The target is the holder rather than one view, because selection changes both the
            // thumbnail background and the selector icon.
            bindingSet.Bind(this).For(v => v.SetSelectionStateBinding()).To(vm => vm.IsSelected);
            bindingSet.Bind(NameTextView).For(v => v.TextBinding()).To(vm => vm.Name);
            bindingSet.Bind(CostTextView).For(v => v.TextBinding()).To(vm => vm.CostText);
            bindingSet.Bind(CaloriesTextView).For(v => v.TextBinding()).To(vm => vm.CaloriesText);
            // Bound on ItemView, the whole row, rather than on any single child view.
            bindingSet.Bind(ItemView).For(v => v.SetAccessibilityBinding()).To(vm => vm.AccessibilityDecorator.ProductItemAccessibilityDescriptor);
        }

        public void SetSelectionState(bool selected)
        {
            // Resource id 0 clears the background, so a deselected or recycled holder loses the
            // highlight instead of keeping the last drawable.
            ProductImageView.SetBackgroundResource(selected
                ? Resource.Drawable.product_customization_item_thumbnail_selected_background
                : 0);

            // Gone rather than Invisible, so the selector icon takes no layout space when the item
            // is not selected.
            SelectorImageView.Visibility = selected ? ViewStates.Visible : ViewStates.Gone;
        }
    }
}
