/*
 * Binds one favorite combo bundle row: its name, whether the add-to-basket button shows, and a
 * nested vertical list of the bundle's child products. The constructor looks up the views and
 * wires the inner FavoriteComboBundleAdapter once, so a reused holder only needs Bind to swap in
 * new data. The two buttons forward their clicks, with the bound bundle item, to commands on the
 * list's shared ItemsContext.
 */
using System;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using FlexiMvvm.Views;
using FlexiMvvm.ValueConverters;

using WelneRo.Framework.Views;

namespace WelneRo.Framework.Presentation.Views.Menu.FavoriteProducts
{
    public class FavoriteComboBundleItemViewHolder
        : RecyclerViewBindableItemViewHolder<IFavoriteProductsViewModel, FavoriteComboBundleItemViewModel>
    {
        public FavoriteComboBundleItemViewHolder(View itemView) : base(itemView)
        {
            NameTextView = itemView.FindViewById<TextView>(Resource.Id.favorite_combo_bundle_name_text_view);
            FavoriteButton = itemView.FindViewById<ImageButton>(Resource.Id.favorite_combo_bundle_favorite_button);
            ActionButton = itemView.FindViewById<Button>(Resource.Id.favorite_combo_bundle_action_button);
            
            ProductsRecyclerView = itemView.FindViewById<RecyclerView>(Resource.Id.favorite_combo_bundle_products_recycler_view);
            // The inner adapter belongs to this holder and is created only once; Bind later feeds
            // it ChildProducts through ItemsBinding.
            this.ProductsAdapter = new FavoriteComboBundleAdapter(this.ProductsRecyclerView);
            this.ProductsRecyclerView.SetAdapter(this.ProductsAdapter);
            // Without a layout manager the nested RecyclerView lays out no rows; this one stacks
            // them vertically, top to bottom, not reversed.
            this.ProductsRecyclerView.SetLayoutManager(new LinearLayoutManager(itemView.Context, LinearLayoutManager.Vertical, false));
            
            this.ActionButton.ClickWeakSubscribe(this.ActionButtonOnClick);
            this.FavoriteButton.ClickWeakSubscribe(this.FavoriteButtonOnClick);
        }
        
        private TextView NameTextView { get; set; }
        private ImageButton FavoriteButton { get; set; }
        private RecyclerView ProductsRecyclerView { get; set; }
        private FavoriteComboBundleAdapter ProductsAdapter { get; set; }
        private Button ActionButton { get; set; }
        
        public override void Bind(BindingSet<FavoriteComboBundleItemViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(this.NameTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.Name);

            bindingSet.Bind(this.ProductsAdapter)
                .For(v => v.ItemsBinding())
                .To(vm => vm.ChildProducts);
            
            // The VisibleGone converter turns IsAvailable into Visible or Gone, so an unavailable
            // bundle shows no action button and leaves no gap where it would be.
            bindingSet.Bind(this.ActionButton)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.IsAvailable)
                .WithConversion(new VisibleGoneValueConverter());
        }

        private void ActionButtonOnClick(object sender, EventArgs e)
        {
            // Passes the bound bundle item to the basket command; when no ItemsContext is set, the
            // null-conditional makes the click do nothing.
            this.ItemsContext?.AddToBasketCommand.Execute(this.Item);
        }

        private void FavoriteButtonOnClick(object sender, EventArgs e)
        {
            // Clicking the favorite button removes this bundle from favorites through the shared
            // context, with the same null guard as the action button.
            this.ItemsContext?.RemoveFavoriteProductCommand.Execute(this.Item);
        }
    }
}
