/*
 * Presents one product cell in a menu category list, with a title, allergen text, an allergen
 * warning icon and a product image. Each child view is found in the item view on first use and
 * cached in a field. Bind then attaches all four views to a MenuCategoryProductItemViewModel.
 * Unlike the header holder, the bound model is the second type argument, with object in the first
 * slot.
 */
using Android.Content.Res;
using Android.Views;
using Android.Widget;
using FFImageLoading.Cross;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using WelneRo.ZalnoRel.Droid.Bindings;
using WelneRo.ZalnoRel.Droid.Utils;
using WelneRo.ZalnoRel.Droid.ValueConverters;
using WelneRo.ZalnoRel.Presentation.ViewModels.MenuCategory;
using FlexiMvvm;
using System.Runtime.CompilerServices;

namespace WelneRo.ZalnoRel.Droid.Views.MenuCategory
{
    public class MenuCategoryPreviewProductCellViewHolder : RecyclerViewBindableItemViewHolder<object, MenuCategoryProductItemViewModel>
    {
        private TextView _productName;
        private TextView _productAllergens;
        private ImageView _productAllergensIcon;
        private MvxCachedImageView _productImage;

        public MenuCategoryPreviewProductCellViewHolder(View itemView) : base(itemView)
        {
        }

        public TextView ProductName
        {
            get { return _productName = _productName ?? ItemView.FindViewById<TextView>(Resource.Id.productName); }
        }

        public TextView ProductAllergens
        {
            get { return _productAllergens = _productAllergens ?? ItemView.FindViewById<TextView>(Resource.Id.productAllergens); }
        }

        public ImageView ProductAllergensIcon
        {
            get { return _productAllergensIcon = _productAllergensIcon ?? ItemView.FindViewById<ImageView>(Resource.Id.productAllergensWarningTextImg); }
        }
        
        public MvxCachedImageView ProductImage
        {
            // The style extension runs when the view is fetched and its return value is what gets
            // cached, so cached reads get the already styled view without styling it again.
            get { return _productImage = _productImage ?? ItemView.FindViewById<MvxCachedImageView>(Resource.Id.productImage).SetMvxCachedImageViewStyle(); }
        }

        public override void Bind(BindingSet<MenuCategoryProductItemViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(ProductName).For(v => v.TextBinding()).To(vm => vm.Title);
            bindingSet.Bind(ProductAllergens).For(v => v.TextBinding()).To(vm => vm.Allergens);

            // ProductAllergensIcon is shown with opposite condition of vm.WithoutAllergens.
            // WithoutAllergens returns true when there are no allergens.
            bindingSet.Bind(ProductAllergensIcon).For(v => v.VisibilityBinding()).To(vm => vm.WithoutAllergens).WithConversion<InvertVisibleInvisibleValueConverter>();

            bindingSet.Bind(ProductImage)
                .For(v => v.ImagePathWithParamsBinding(new ImageBindingParams
                {
                    DesiredHeightPixels = (int)ItemView.Resources.NotNull().GetDimension(Resource.Dimension.menu_product_image_height),
                    DesiredWidthPixels = (int)ItemView.Resources.NotNull().GetDimension(Resource.Dimension.menu_product_image_width),
                    IgnoreAspectRatio = true
                }))
                .To(vm => vm.ImageUrl);
        }
    }
}
