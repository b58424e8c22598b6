/*
 * Binds one upsell picker cell: an image loaded through a CachedImageViewHolder, plus the name and
 * cost-and-calories text from an UpsellPickerItemViewModel. The image query string is fixed at
 * construction from two theme dimensions, so every cell requests the same image size.
 */
namespace WelneRo.Framework.Ordering.Upsells.Views
{
    using Android.Views;
    using Android.Widget;
    using FFImageLoading.Cross;
    using FlexiMvvm;
    using FlexiMvvm.Bindings;
    using FlexiMvvm.Collections;
    using WelneRo.Framework.Theme;
    using WelneRo.Framework.Views;
    using Resource = WelneRo.Framework.Resource;

    public sealed class UpsellPickerItemViewHolder : RecyclerViewBindableItemViewHolder<UpsellPickerViewModel, UpsellPickerItemViewModel>
    {
        public UpsellPickerItemViewHolder(View itemView)
            : base(itemView)
        {
            MvxCachedImageView imageView = itemView.FindViewById<MvxCachedImageView>(Resource.Id.upsell_picker_image_view).NotNull();

            // GetDimension returns pixels, and dividing by display density gives points, which the
            // int cast truncates. For example, 41 px at density 2.0 gives 20.5, which becomes 20
            // points.
            ImageViewHolder = new CachedImageViewHolder(
                imageView,
                SitecoreImageQueryString.GetForFixedSizeImage(
                    widthInPoints: (int)(itemView.Resources.NotNull().GetDimension(Theme.Resource.Dimension.size20_5x) /
                                 itemView.Resources.NotNull().DisplayMetrics.NotNull().Density),
                    heightInPoints: (int)(itemView.Resources.NotNull().GetDimension(Theme.Resource.Dimension.size13_5x) /
                                  itemView.Resources.NotNull().DisplayMetrics.NotNull().Density),
                    false));

            NameTextView = itemView.FindViewById<TextView>(Resource.Id.upsell_picker_name_text_view).NotNull();
            CostAndCaloriesTextView = itemView.FindViewById<TextView>(Resource.Id.upsell_picker_cost_and_calories_text_view).NotNull();
        }

        private CachedImageViewHolder ImageViewHolder { get; }

        private TextView NameTextView { get; }

        private TextView CostAndCaloriesTextView { get; }

        public override void Bind(BindingSet<UpsellPickerItemViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            // The image is set through the holder's view model binding rather than directly on the
            // image view.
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
    }
}
