/*
 * Displays one selectable upsell option in a recycler list. The constructor finds the image,
 * selection icon, name and cost-and-calories views, and Bind links them to the item view model.
 * IsSelected goes through the custom ChangeSelectionBinding defined below. That binding calls
 * ChangeSelection on the holder, which marks the row and its image as selected and shows or hides
 * the selection icon.
 */
using System;
using Android.Views;
using Android.Widget;
using FFImageLoading.Cross;
using FlexiMvvm;
using FlexiMvvm.Bindings;
using FlexiMvvm.Bindings.Custom;
using FlexiMvvm.Collections;
using WelneRo.Framework.Theme;
using WelneRo.Framework.Views;

namespace WelneRo.Framework.Ordering.Legacy.Upsells.Views
{
    public sealed class UpsellPickerItemViewHolder :
        RecyclerViewBindableItemViewHolder<UpsellPickerViewModel, UpsellPickerItemViewModel>
    {
        public UpsellPickerItemViewHolder(View itemView) : base(itemView)
        {
            var imageView = itemView.FindViewById<MvxCachedImageView>(Resource.Id.upsell_picker_image_view).NotNull();
            // GetDimension returns pixels, so dividing by display density converts the size to
            // density-independent units, truncated to int, before building the image query; for
            // example, a 246 px dimension at density 3.0 requests 82.
            ImageViewHolder = new CachedImageViewHolder(imageView,
                SitecoreImageQueryString.GetForFixedSizeImage(
                    (int)(itemView.Resources.NotNull().GetDimension(Theme.Resource.Dimension.size20_5x) / itemView.Resources.NotNull().DisplayMetrics.NotNull().Density),
                    (int)(itemView.Resources.NotNull().GetDimension(Theme.Resource.Dimension.size13_5x) / itemView.Resources.NotNull().DisplayMetrics.NotNull().Density)));
            SelectionIconImageView = itemView.FindViewById<ImageView>(Resource.Id.upsell_picker_selection_icon_image_view).NotNull();
            NameTextView = itemView.FindViewById<TextView>(Resource.Id.upsell_picker_name_text_view).NotNull();
            CostAndCaloriesTextView = itemView.FindViewById<TextView>(Resource.Id.upsell_picker_cost_and_calories_text_view).NotNull();
        }

        private CachedImageViewHolder ImageViewHolder { get; }

        private ImageView SelectionIconImageView { get; }

        private TextView NameTextView { get; }

        private TextView CostAndCaloriesTextView { get; }

        public override void Bind(BindingSet<UpsellPickerItemViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            // The holder itself is the binding target, so a change to IsSelected runs
            // ChangeSelection instead of setting a single view property.
            bindingSet.Bind(this)
                .For(v => v.ChangeSelectionBinding())
                .To(vm => vm.IsSelected);
            bindingSet.Bind(ImageViewHolder)
                .For(v => v.SetViewModelBinding())
                .To(vm => vm.ImageViewModel);
            bindingSet.Bind(NameTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.Name);
            bindingSet.Bind(CostAndCaloriesTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.CostAndCaloriesText);
        }

        internal void ChangeSelection(bool isSelected)
        {
            ItemView.Selected = isSelected;
            ImageViewHolder.View.Selected = isSelected;
            // Invisible rather than Gone keeps the icon's space reserved, so the row layout does
            // not shift when selection toggles.
            SelectionIconImageView.Visibility = isSelected ? ViewStates.Visible : ViewStates.Invisible;
        }
    }

    public static class UpsellPickerItemViewHolderBindings
    {
        public static TargetItemBinding<UpsellPickerItemViewHolder, bool> ChangeSelectionBinding(
            this IItemReference<UpsellPickerItemViewHolder> upsellPickerItemViewHolderReference)
        {
            if (upsellPickerItemViewHolderReference == null)
                throw new ArgumentNullException(nameof(upsellPickerItemViewHolderReference));

            // One-way: IsSelected is pushed to the holder, and the last lambda supplies
            // ChangeSelection as the binding's target name.
            return new TargetItemOneWayCustomBinding<UpsellPickerItemViewHolder, bool>(
                upsellPickerItemViewHolderReference,
                (upsellPickerItemViewHolder, isSelected) => upsellPickerItemViewHolder.ChangeSelection(isSelected),
                () => nameof(UpsellPickerItemViewHolder.ChangeSelection));
        }
    }
}
