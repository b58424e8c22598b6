/*
 * Binds one row of the featured products list to its item view model. Views are looked up once in
 * the constructor and reused when RecyclerView recycles the holder. Tapping the add area does not
 * add anything itself. It runs ShowProductDetailsCommand on ItemsContext, the
 * FeaturedProductsViewModel handed to the adapter, and passes the row's current item.
 */
using System;
using Android.Views;
using Android.Widget;
using FFImageLoading.Cross;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using FlexiMvvm.Views;
using WelneRo.ZalnoRel.Droid.Bindings;
using WelneRo.ZalnoRel.Droid.ValueConverters;
using WelneRo.ZalnoRel.Presentation.ViewModels.Favorites.FeaturedProducts;

namespace WelneRo.ZalnoRel.Droid.Views.Favorites.FeaturedProducts
{
    public class FeaturedProductItemViewHolder : RecyclerViewBindableItemViewHolder<FeaturedProductsViewModel,
        FeaturedProductsItemViewModel>
    {
        private readonly TextView _nameTextView;
        private readonly MvxCachedImageView _productImageView;
        private readonly TextView _dietaryRestrictionsTextView;
        private readonly LinearLayout _addToBasketLinearLayout;
        private readonly LinearLayout _dietaryRestrictionsLayout;

        public FeaturedProductItemViewHolder(View itemView)
            : base(itemView)
        {
            // The row itself is disabled, so the add-to-basket layout subscribed below is the
            // click target this holder handles.
            itemView.Enabled = false;
            _productImageView = ItemView.FindViewById<MvxCachedImageView>(Resource.Id.FeaturedProducts_ProductImageView);
            _nameTextView = ItemView.FindViewById<TextView>(Resource.Id.FeaturedProducts_NameTextView);
            _dietaryRestrictionsLayout = ItemView.FindViewById<LinearLayout>(Resource.Id.FeaturedProducts_DietaryRestrictionsLayout);
            _dietaryRestrictionsTextView = ItemView.FindViewById<TextView>(Resource.Id.FeaturedProducts_DietaryRestrictionsTextView);
            _addToBasketLinearLayout = ItemView.FindViewById<LinearLayout>(Resource.Id.FeaturedProducts_AddProductLinearLayout);

            // Subscribed only once; a recycled holder keeps this handler, and the handler reads
            // Item at click time, so a click acts on the item currently bound rather than the one
            // bound first.
            _addToBasketLinearLayout.ClickWeakSubscribe(OnAddButtonClick);
        }

        private void OnAddButtonClick(object sender, EventArgs e)
        {
            ItemsContext.ShowProductDetailsCommand.Execute(this.Item);
        }

        #region Bindings

        public override void Bind(BindingSet<FeaturedProductsItemViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(_nameTextView).For(v => v.TextBinding()).To(vm => vm.Name);
            bindingSet.Bind(_dietaryRestrictionsTextView).For(v => v.TextBinding()).To(vm => vm.DietaryRestrictions);
            // The layout's visibility comes from the same DietaryRestrictions string as the text,
            // through StringToInvisibleValueConverter.
            bindingSet.Bind(_dietaryRestrictionsLayout).For(v => v.VisibilityBinding()).To(vm => vm.DietaryRestrictions).WithConversion<StringToInvisibleValueConverter>();
            bindingSet.Bind(_productImageView).For(v => v.ImagePathBinding()).To(vm => vm.ImageUrl);
            // Accessibility descriptions come from their own view model properties, separate from
            // the visible text.
            bindingSet.Bind(_dietaryRestrictionsLayout).For(v=>v.AccessibilityContentDescriptionBinding()).To(vm=>vm.DietaryRestrictionsAccessibility);
            bindingSet.Bind(_addToBasketLinearLayout).For(v=>v.AccessibilityContentDescriptionBinding()).To(vm=>vm.AddToBasketButtonDescription);
        }

        #endregion
    }
}
