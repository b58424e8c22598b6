/*
 * Builds the menu category list with its real adapter bound to the view model's Categories, adds a
 * subcategory preview and a product, then checks what the rows show and where taps lead. Fakes
 * serves as both the main mediator and the order options service. NavigateToProductDetails records
 * its parameters in Opened, and OrderOptions supplies store 7, while every other member throws
 * NotSupportedException so any unexpected call fails the test. Taps on the main list and on the
 * preview's nested list both go through the same mediator, which is why one Opened field serves
 * both assertions.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.App;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using FlexiMvvm.ViewModels;
using Microsoft.Extensions.Logging.Abstractions;
using WelneRo.Framework.Analytics;
using WelneRo.Framework.Ordering;
using WelneRo.ZalnoRel.Application.Services.Location;
using WelneRo.ZalnoRel.Droid.Views.MenuCategory;
using WelneRo.ZalnoRel.Platform.Client.Services.MenuService.Models;
using WelneRo.ZalnoRel.Presentation.ViewModels.Favorites;
using WelneRo.ZalnoRel.Presentation.ViewModels.LocationBar;
using WelneRo.ZalnoRel.Presentation.ViewModels.Main;
using WelneRo.ZalnoRel.Presentation.ViewModels.MenuCategory;
using WelneRo.ZalnoRel.Presentation.ViewModels.ProductDetails;
using Xunit;
using Resource = WelneRo.ZalnoRel.Droid.Resource;

namespace WelneRo.Tests.ZalnoRel
{
    public class MenuCategoryScreenTests
    {
        private sealed class Fakes : IMainMediator, IOrderOptionsService
        {
            /// <summary>
            /// Holds only the latest parameters, so each check must follow the click it is about.
            /// </summary>
            public ProductDetailsParameters Opened;

            public void NavigateToProductDetails(ProductDetailsParameters parameters) => Opened = parameters;
            /// <summary>
            /// Store 7 is where the RestaurantId in the opened parameters comes from.
            /// </summary>
            public OrderOptions OrderOptions { get; } = new OrderOptions(HandoffMode.PickUpWindow, new StoreShortInfo { Id = 7 });
            public bool IsInitialized => true;
            /// <summary>
            /// Subscriptions are accepted and dropped, so the event never fires.
            /// </summary>
            public event EventHandler<OrderOptions> OrderTypeChanged { add { } remove { } }
            public void SetMainViewModel(MainViewModel viewModel) => throw new NotSupportedException();
            public void NavigateBack() => throw new NotSupportedException();
            public void NavigateToMenu() => throw new NotSupportedException();
            public void NavigateToRewards() => throw new NotSupportedException();
            public void NavigateToFavorites(FavoritesParameters parameters) => throw new NotSupportedException();
            public bool HandleNavigation(MainViewModelParameters parameters) => throw new NotSupportedException();
            public Task StartFlowChangeOrderTypeAsync(ILifecycleViewModelWithResultHandler viewModel, bool skipCartTransferAcceptance = false) => throw new NotSupportedException();
            public Task InitializeAsync() => throw new NotSupportedException();
            public Task SetOrderOptionsAsync(long restaurantId, AddressInfo userAddress = null) => throw new NotSupportedException();
            public Task StartFlowChangeDeliveryAddressAsync(ILifecycleViewModelWithResultHandler viewModel) => throw new NotSupportedException();
            public Task ClearCurrentOrderOptionsAsync() => throw new NotSupportedException();
            public Task StartFlowChangeStoreAsync(ILifecycleViewModelWithResultHandler viewModel, bool skipCartTransferAcceptance = false) => throw new NotSupportedException();
        }

        /// <summary>
        /// Products default to available with empty images. Passing false makes the one the preview
        /// must leave out.
        /// </summary>
        private static Product Product(long id, string name, bool available = true) =>
            new Product(id, name, images: new ProductImages(), availability: new Availability(available));

        [Fact]
        public void Category_page_shows_subcategory_previews_then_products_and_a_tapped_product_opens_its_details()
        {
            // As the bootstrapper leaves it when the environment config turns analytics off.
            AppAnalytics.Instance.SetEnabled(false);
            var fakes = new Fakes();
            // The same Fakes object fills both the mediator slot and the order options slot. The
            // remaining dependencies are null, which this path does not reach.
            var category = new MenuCategoryViewModel(null, null, NullLoggerFactory.Instance, fakes, null, null, null, fakes);
            var context = new Activity();
            var recyclerView = new RecyclerView(context);
            recyclerView.SetLayoutManager(new LinearLayoutManager(context));
            var adapter = new MenuCategoryRecyclerViewAdapter(category, recyclerView);
            recyclerView.SetAdapter(adapter);
            var bindingSet = new BindingSet<MenuCategoryViewModel>(category);
            // Bound before items are added, so each Add reaches the adapter through the binding.
            bindingSet.Bind(adapter).For(v => v.ItemsBinding()).To(vm => vm.Categories);
            bindingSet.Apply();

            // One available and one sold-out product, with an empty list of subcategories.
            var drinks = new Category("c1", "Drinks", items: new List<Product> { Product(2, "Shake"), Product(3, "Sold out", false) }, categories: new List<Category>());
            category.Categories.Add(new MenuCategoryPreviewItemViewModel(drinks, null, NullLoggerFactory.Instance));
            category.Categories.Add(new MenuCategoryProductItemViewModel(Product(1, "Burger")));

            // Row 0 is the category header; then the subcategory preview (its sold-out product left out), then the product.
            var preview = recyclerView.FindViewHolderForAdapterPosition(1).ItemView;
            Assert.Equal("Drinks", preview.FindViewById<TextView>(Resource.Id.cellMenuCategoryPreviewTitleTextview).Text);
            var previewProducts = preview.FindViewById<RecyclerView>(Resource.Id.cellMenuCategoryPreviewRecyclerView);
            Assert.Equal(1, previewProducts.GetAdapter().ItemCount);
            var product = recyclerView.FindViewHolderForAdapterPosition(2).ItemView;
            Assert.Equal("Burger", product.FindViewById<TextView>(Resource.Id.productName).Text);

            product.PerformClick();
            // The product tap opens details for product 1 at restaurant 7, the store from
            // OrderOptions.
            Assert.Equal((7L, 1L), (fakes.Opened.RestaurantId, fakes.Opened.ProductId));

            // The preview has its own adapter. Its first row is Shake, product 2, which also shows
            // that the sold-out product 3 was left out.
            previewProducts.FindViewHolderForAdapterPosition(0).ItemView.PerformClick();
            Assert.Equal(2L, fakes.Opened.ProductId);
        }
    }
}
