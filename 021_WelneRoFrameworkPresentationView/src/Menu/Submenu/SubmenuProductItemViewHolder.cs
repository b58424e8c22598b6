/*
 * Binds one product cell in the submenu grid, filling the thumbnail, title, formatted cost and
 * formatted calories from SubmenuProductItemViewModel. It attaches no click handlers; taps reach
 * ProductItemSelectedCommand through the adapter's ItemClickedBinding set up in SubmenuFragment.
 */
using Android.Views;
using AndroidX.RecyclerView.Widget;
using FFImageLoading.Cross;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using FlexiMvvm.Views;
using Android.Widget;
using WelneRo.Framework.Presentation.Views;
using WelneRo.Framework.Utils;

namespace WelneRo.Framework.Presentation.Views.Menu.Submenu
{
    public class SubmenuProductItemViewHolder : RecyclerViewBindableItemViewHolder<SubmenuViewModel, SubmenuProductItemViewModel>
    {
        public SubmenuProductItemViewHolder(View itemView) : base(itemView)
        {
            ProductImageView = itemView.FindViewById<MvxCachedImageView>(Resource.Id.cell_submenu_product_image_view);
            NameTextView = itemView.FindViewById<TextView>(Resource.Id.cell_submenu_product_name_text_view);
            CostTextView = itemView.FindViewById<TextView>(Resource.Id.cell_submenu_product_cost_textview);
            CaloriesTextView = itemView.FindViewById<TextView>(Resource.Id.cell_submenu_product_calories_textview);
        }

        private MvxCachedImageView ProductImageView { get; }
        private TextView NameTextView { get; }
        private TextView CostTextView { get; }
        private TextView CaloriesTextView { get; }

        public override void Bind(BindingSet<SubmenuProductItemViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            // The thumbnail is requested at size20_5x wide by size13_5x high in pixels, with the
            // aspect ratio ignored; the width matches the column dimension that SubmenuFragment
            // gives its grid layout manager.
            bindingSet.Bind(ProductImageView).For(v => v.ImagePathWithParamsBinding(new ImageBindingParams
            {
                DesiredHeightPixels = ResourcesHelper.GetDimensionInPixels(Resource.Dimension.size13_5x),
                DesiredWidthPixels = ResourcesHelper.GetDimensionInPixels(Resource.Dimension.size20_5x),
                IgnoreAspectRatio = true
            })).To(vm => vm.ThumbnailImageUrl);


            bindingSet.Bind(NameTextView).For(v => v.TextBinding()).To(vm => vm.Title);
            // Cost and calories arrive as already formatted strings, so any change to their
            // formatting belongs in the view model.
            bindingSet.Bind(CostTextView).For(v => v.TextBinding()).To(vm => vm.CostFormatted);
            bindingSet.Bind(CaloriesTextView).For(v => v.TextBinding()).To(vm => vm.CaloriesFormatted);
        }
    }
}
