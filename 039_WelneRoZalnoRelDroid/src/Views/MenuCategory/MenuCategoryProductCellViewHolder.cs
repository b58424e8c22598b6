/*
 * Binds one product row of the category list at two levels. The overload that takes the screen's
 * MenuCategoryViewModel wires a click on the whole row to ShowProductDetailsCommand, with the
 * row's item as the parameter. The overload that takes MenuCategoryProductItemViewModel fills the
 * texts, the warning icon's visibility and the image from that item. The views are looked up once
 * in the constructor and reused each time the holder is bound.
 */
using Android.Views;
using Android.Widget;
using FFImageLoading.Cross;
using FlexiMvvm;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using WelneRo.ZalnoRel.Droid.Bindings;
using WelneRo.ZalnoRel.Droid.Utils;
using WelneRo.ZalnoRel.Droid.ValueConverters;
using WelneRo.ZalnoRel.Presentation.ViewModels.MenuCategory;

namespace WelneRo.ZalnoRel.Droid.Views.MenuCategory
{
    /// <summary>
    /// Product cell of the category list. It binds the name, description, allergen text, warning icon
    /// and image of one MenuCategoryProductItemViewModel; a tap opens the product through the screen.
    /// </summary>
    public class MenuCategoryProductCellViewHolder : RecyclerViewBindableItemViewHolder<MenuCategoryViewModel, MenuCategoryProductItemViewModel>
    {
        private readonly TextView _productName;
        private readonly TextView _productInfo;
        private readonly TextView _productAllergens;
        private readonly ImageView _productAllergensIcon;
        private readonly MvxCachedImageView _productImage;

        public MenuCategoryProductCellViewHolder(View itemView)
            : base(itemView)
        {
            _productName = ItemView.FindViewById<TextView>(Resource.Id.productName);
            _productInfo = ItemView.FindViewById<TextView>(Resource.Id.productInfo);
            _productAllergens = ItemView.FindViewById<TextView>(Resource.Id.productAllergens);
            _productAllergensIcon = ItemView.FindViewById<ImageView>(Resource.Id.productAllergensWarningTextImg);
            // The style extension runs as the image view is found, and the field keeps the view
            // that the extension returns.
            _productImage = ItemView.FindViewById<MvxCachedImageView>(Resource.Id.productImage).SetMvxCachedImageViewStyle();
        }

        public override void Bind(BindingSet<MenuCategoryViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            // The command receives Item as its parameter, so the screen's command knows which
            // product the tapped row shows.
            bindingSet
                .Bind(ItemView)
                .For(v => v.ClickBinding())
                .To(vm => vm.ShowProductDetailsCommand)
                .WithCommandParameter(Item);
        }

        public override void Bind(BindingSet<MenuCategoryProductItemViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(_productName).For(v => v.TextBinding()).To(vm => vm.Title);
            bindingSet.Bind(_productInfo).For(v => v.TextBinding()).To(vm => vm.Info);
            bindingSet.Bind(_productAllergens).For(v => v.TextBinding()).To(vm => vm.Allergens);

            // The warning icon shows only when the product holds one of the user's restrictions.
            bindingSet.Bind(_productAllergensIcon).For(v => v.VisibilityBinding()).To(vm => vm.WithoutAllergens).WithConversion<InvertVisibleInvisibleValueConverter>();

            // The image size is read from dimension resources, which GetDimension returns in
            // pixels as a float. The int cast drops the fraction, so 120.75 becomes 120.
            bindingSet.Bind(_productImage)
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
