/*
 * Shows one favorite product row with its name, size, options text, thumbnail, add-to-basket
 * button and favorite toggle. The constructor finds the child views once and attaches click
 * handlers. Bind then links those views to the row's FavoriteProductItemViewModel. Clicks are
 * forwarded with the bound Item to commands on the list-level IFavoriteProductsViewModel held in
 * ItemsContext, so the list view model carries out the add or the removal.
 */
using Android.Views;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using FlexiMvvm.ValueConverters;
using Android.Widget;
using FFImageLoading.Cross;
using FlexiMvvm.Views;
using WelneRo.Framework.Presentation.Views;
using WelneRo.Framework.Utils;

namespace WelneRo.Framework.Presentation.Views.Menu.FavoriteProducts
{
    public class FavoriteProductItemViewHolder : RecyclerViewBindableItemViewHolder<IFavoriteProductsViewModel, FavoriteProductItemViewModel>
    {
        public FavoriteProductItemViewHolder(View view) : base(view)
        {
            NameTextView = view.FindViewById<TextView>(Resource.Id.favorite_product_name_textview);
            SizeTextView = view.FindViewById<TextView>(Resource.Id.favorite_product_size_textview);
            AllOptionsTextView = view.FindViewById<TextView>(Resource.Id.favorite_product_options_textview);
            ProductImageView = view.FindViewById<MvxCachedImageView>(Resource.Id.favorite_product_image_imageview);
            ActionButton = view.FindViewById<Button>(Resource.Id.favorite_product_action_button);
            FavoriteImageButton = view.FindViewById<ImageButton>(Resource.Id.favorite_product_icon_imagebutton);
             
            // Handlers are attached once here rather than in Bind, so a recycled holder keeps
            // them; because they read Item at click time, they act on whichever product is bound
            // at that moment.
            ActionButton.ClickWeakSubscribe(ActionButtonOnClick);
            FavoriteImageButton.ClickWeakSubscribe(FavoriteImageButtonOnClick);
        }

        private TextView NameTextView { get; }
        private TextView SizeTextView { get; }
        private TextView AllOptionsTextView { get; }
        private MvxCachedImageView ProductImageView { get; }
        private ImageButton FavoriteImageButton { get; }
        private Button ActionButton { get; }

        public override void Bind(BindingSet<FavoriteProductItemViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(NameTextView).For(v => v.TextBinding()).To(vm => vm.Name);
            bindingSet.Bind(SizeTextView).For(v => v.TextBinding()).To(vm => vm.SizeText);
            // Text and visibility both come from SizeText, with the visibility passed through
            // VisibleGoneValueConverter, so the size line's text and whether it shows change
            // together from one property.
            bindingSet.Bind(SizeTextView).For(v => v.VisibilityBinding()).To(vm => vm.SizeText).WithConversion<VisibleGoneValueConverter>();

            bindingSet.Bind(AllOptionsTextView).For(v => v.TextBinding()).To(vm => vm.AllOptionsText);
            bindingSet.Bind(AllOptionsTextView).For(v => v.VisibilityBinding()).To(vm => vm.AllOptionsText).WithConversion<VisibleGoneValueConverter>();
           
            // The image is requested as a square of size5_5x pixels on each side, with the aspect
            // ratio ignored.
            bindingSet.Bind(ProductImageView).For(v => v.ImagePathWithParamsBinding(new ImageBindingParams
            {
                DesiredHeightPixels = ResourcesHelper.GetDimensionInPixels(Resource.Dimension.size5_5x),
                DesiredWidthPixels = ResourcesHelper.GetDimensionInPixels(Resource.Dimension.size5_5x),
                IgnoreAspectRatio = true
            })).To(vm => vm.ProductImageUrl);

            // The add-to-basket button's visibility follows IsAvailable.
            bindingSet.Bind(ActionButton).For(v => v.VisibilityBinding()).To(vm => vm.IsAvailable).WithConversion<VisibleGoneValueConverter>();
        }

        private void ActionButtonOnClick(object sender, System.EventArgs e)
        {
            // If ItemsContext is null, the click does nothing.
            ItemsContext?.AddToBasketCommand.Execute(Item);
        }

        private void FavoriteImageButtonOnClick(object sender, System.EventArgs e)
        {
            ItemsContext?.RemoveFavoriteProductCommand.Execute(Item);
        }
    }
}
