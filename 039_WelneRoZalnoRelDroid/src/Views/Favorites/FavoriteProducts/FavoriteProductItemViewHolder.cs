/*
 * Displays one favorited product in a recycler list: its name, optional size and customizations,
 * image, dietary restriction notes and two actions. The constructor finds the views and subscribes
 * the add-to-basket and remove-favorite clicks once. The click handlers pass the currently bound
 * Item to commands on the list-level FavoriteProductsViewModel held in ItemsContext.
 * Bind(BindingSet) declares property bindings to the item view model. Bind(item) sets
 * accessibility descriptions for the two action controls directly each time an item is attached.
 */
using Android.Views;
using Android.Widget;
using FFImageLoading.Cross;
using FlexiMvvm;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using FlexiMvvm.ValueConverters;
using FlexiMvvm.Views;
using WelneRo.ZalnoRel.Droid.Bindings;
using WelneRo.ZalnoRel.Droid.Utils;
using WelneRo.ZalnoRel.Droid.ValueConverters;
using WelneRo.ZalnoRel.Presentation.ViewModels.Favorites.FavoriteProducts;

namespace WelneRo.ZalnoRel.Droid.Views.Favorites.FavoriteProducts
{
    public class FavoriteProductItemViewHolder : RecyclerViewBindableItemViewHolder<FavoriteProductsViewModel, FavoriteProductsItemViewModel>
    {
        private readonly TextView _nameTextView;
        private readonly MvxCachedImageView _productImageView;
        private readonly TextView _sizeTextView;
        private readonly TextView _customizationsTextView;
        private readonly LinearLayout _addToBasketLinearLayout;
        private readonly ImageButton _favoriteButton;
        private readonly LinearLayout _dietaryRestrictionsLayout;
        private readonly TextView _dietaryRestrictionsTextView;
        
        public FavoriteProductItemViewHolder(View itemView) : base(itemView)
        {
            _productImageView = ItemView.FindViewById<MvxCachedImageView>(Resource.Id.favoriteProductImageView).SetMvxCachedImageViewStyle(); 
            _nameTextView = ItemView.FindViewById<TextView>(Resource.Id.favoriteProductNameTextView);
            _sizeTextView = ItemView.FindViewById<TextView>(Resource.Id.favoriteProductSizeTextView);
            _customizationsTextView = ItemView.FindViewById<TextView>(Resource.Id.favoriteProductCustomizationTextView);
            _addToBasketLinearLayout = ItemView.FindViewById<LinearLayout>(Resource.Id.favoriteProductAddToBasketLayout);
            _favoriteButton = ItemView.FindViewById<ImageButton>(Resource.Id.favoriteProductButton);
            // Subscribed in the constructor rather than on each bind, so a recycled holder keeps a
            // single handler per control. The handler reads Item at click time, so it acts on the
            // item bound when the click happens.
            _addToBasketLinearLayout.ClickWeakSubscribe(OnAddButtonClick);
            _favoriteButton.ClickWeakSubscribe(OnFavoriteButtonClick);
            _dietaryRestrictionsLayout = ItemView.FindViewById<LinearLayout>(Resource.Id.favoriteProductDietaryRestrictionsLayout);
            _dietaryRestrictionsTextView = ItemView.FindViewById<TextView>(Resource.Id.favoriteProductDietaryRestrictionsTextView);
        }

        /// <summary>
        /// Removal goes through the list view model, which receives the item as the command
        /// parameter.
        /// </summary>
        private void OnFavoriteButtonClick(object sender, System.EventArgs e) 
            => ItemsContext.DeleteFavouriteProductCommand.Execute(Item);

        private void OnAddButtonClick(object sender, System.EventArgs e) 
            => ItemsContext.AddToBasketCommand.Execute(Item);

        public override void Bind(BindingSet<FavoriteProductsItemViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet
                .Bind(_nameTextView, ItemReferenceType.INSTANCE)
                .For(v => v.TextBinding())
                .To(vm => vm.Name);

            bindingSet
                .Bind(_sizeTextView, ItemReferenceType.INSTANCE)
                .For(v => v.TextBinding())
                .To(vm => vm.Size);

            // The same Size string feeds both the text and the visibility, so the converter
            // decides from that value whether the line is shown.
            bindingSet
                .Bind(_sizeTextView, ItemReferenceType.INSTANCE)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.Size)
                .WithConversion<StringToGoneValueConverter>();

            bindingSet
                .Bind(_customizationsTextView, ItemReferenceType.INSTANCE)
                .For(v => v.TextBinding())
                .To(vm => vm.AllCustomizations);

            bindingSet
                .Bind(_customizationsTextView, ItemReferenceType.INSTANCE)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.AllCustomizations)
                .WithConversion<StringToGoneValueConverter>();

            // GetDimension returns pixels as a float and the cast truncates, so 96.8 becomes 96.
            // Both sizes are read from dimension resources each time bindings are set up.
            bindingSet
                .Bind(_productImageView, ItemReferenceType.INSTANCE)
                .For(v => v.ImagePathWithParamsBinding(
                    new ImageBindingParams
                    {
                        DesiredHeightPixels = (int)ItemView.Resources.NotNull().GetDimension(Resource.Dimension.favoriteProductImageHeight),
                        DesiredWidthPixels = (int)ItemView.Resources.NotNull().GetDimension(Resource.Dimension.favoriteProductImageWidth),
                        IgnoreAspectRatio = true
                    }))
                .To(vm => vm.ImageUrl);

            // The add-to-basket control is gone for unavailable products, so OnAddButtonClick
            // cannot be triggered for them from this view.
            bindingSet
                .Bind(_addToBasketLinearLayout, ItemReferenceType.INSTANCE)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.IsAvailable)
                .WithConversion<VisibleGoneValueConverter>();

            // This layout uses a different converter from the size and customization lines. Its
            // accessibility description comes from a separate property, so accessibility services
            // can announce text other than the visible label.
            bindingSet
                .Bind(_dietaryRestrictionsLayout, ItemReferenceType.INSTANCE)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.DietaryRestrictions)
                .WithConversion<StringToInvisibleValueConverter>();

            bindingSet
                 .Bind(_dietaryRestrictionsTextView, ItemReferenceType.INSTANCE)
                 .For(v => v.TextBinding())
                 .To(vm => vm.DietaryRestrictions);

            bindingSet
                 .Bind(_dietaryRestrictionsLayout, ItemReferenceType.INSTANCE)
                 .For(v => v.AccessibilityContentDescriptionBinding())
                 .To(vm => vm.DietaryRestrictionsAccessibility);
        }

        /// <summary>
        /// Runs on every item attach. The descriptions are copied here rather than bound, so later
        /// changes to those item properties are not shown until the holder is bound again.
        /// </summary>
        public override void Bind(FavoriteProductsItemViewModel item)
        {
            base.Bind(item);

            _addToBasketLinearLayout.ContentDescription = item.AddToBasketButtonDescription;
            _favoriteButton.ContentDescription = item.RemoveFromFavoritesButtonDescription;
        }
    }
}
