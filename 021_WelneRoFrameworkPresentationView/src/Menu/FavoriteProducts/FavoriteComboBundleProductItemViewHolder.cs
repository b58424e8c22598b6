/*
 * Binds one product line inside a combo bundle's nested list: a cached image, the product name,
 * its size text and its option summary. Every value comes from
 * FavoriteComboBundleProductItemViewModel in Bind, and the size and options views each receive two
 * bindings from the same property, one for the text and one for visibility.
 */
using Android.Views;


using Android.Widget;
using FFImageLoading.Cross;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using FlexiMvvm.ValueConverters;
using WelneRo.Framework.Presentation.Views;
using WelneRo.Framework.Utils;

namespace WelneRo.Framework.Presentation.Views.Menu.FavoriteProducts
{
    public class FavoriteComboBundleProductItemViewHolder : RecyclerViewBindableItemViewHolder<FavoriteComboBundleItemViewModel, FavoriteComboBundleProductItemViewModel>
    {
        public FavoriteComboBundleProductItemViewHolder(View view) : base(view)
        {
            ProductImageView = view.FindViewById<MvxCachedImageView>(Resource.Id.favorite_combo_bundle_product_image_imageview);
            NameTextView = view.FindViewById<TextView>(Resource.Id.favorite_combo_bundle_product_name_textview);
            SizeTextView = view.FindViewById<TextView>(Resource.Id.favorite_combo_bundle_product_size_textview);
            AllOptionsTextView = view.FindViewById<TextView>(Resource.Id.favorite_combo_bundle_product_options_textview);
        }

        private MvxCachedImageView ProductImageView { get; }
        private TextView NameTextView { get; }
        private TextView SizeTextView { get; }
        private TextView AllOptionsTextView { get; }

        public override void Bind(BindingSet<FavoriteComboBundleProductItemViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            // The image request uses the size5_5x dimension converted to pixels for both width and
            // height, with IgnoreAspectRatio set, so the image is requested at that square size
            // whatever its own proportions.
            bindingSet.Bind(this.ProductImageView)
                .For(v => v.ImagePathWithParamsBinding(new ImageBindingParams
                {
                    DesiredHeightPixels = ResourcesHelper.GetDimensionInPixels(Resource.Dimension.size5_5x),
                    DesiredWidthPixels = ResourcesHelper.GetDimensionInPixels(Resource.Dimension.size5_5x),
                    IgnoreAspectRatio = true
                }))
                .To(vm => vm.ProductImageUrl);

            bindingSet.Bind(this.NameTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.Name);

            bindingSet.Bind(this.SizeTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.SizeText);

            // Visibility is bound to the same SizeText value through VisibleGoneValueConverter, so
            // whether the size line shows follows SizeText alongside the text it displays.
            bindingSet.Bind(this.SizeTextView)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.SizeText)
                .WithConversion(new VisibleGoneValueConverter());

            bindingSet.Bind(this.AllOptionsTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.AllOptionsText);

            // Like the size line, the options line derives its visibility from AllOptionsText, the
            // same value that fills its text.
            bindingSet.Bind(this.AllOptionsTextView)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.AllOptionsText)
                .WithConversion(new VisibleGoneValueConverter());
        }
    }
}
