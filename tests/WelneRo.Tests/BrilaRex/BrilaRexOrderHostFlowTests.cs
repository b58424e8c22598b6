using System;
using System.Linq;
using System.Threading.Tasks;
using WelneRo.Stubs.PlatformServer;
using WelneRo.Tests.Apps;
using Xunit;

namespace WelneRo.Tests.BrilaRex
{
    public sealed class BrilaRexOrderHostFlowTests : IAsyncLifetime
    {
        private PlatformServer _server;

        public async Task InitializeAsync() => _server = await PlatformServerApp.StartAsync();

        public async Task DisposeAsync() => await _server.DisposeAsync();

        /// <summary>
        /// A guest at the Main Street location starts an order from home: the order type screen lists the
        /// ways to order, picking up opens the locations screen with its search bar, and granting geolocation
        /// access lists the nearby locations; picking Main Street (not as favourite) opens its pickup options, the first option opens the menu, and its first category opens a submenu
        /// listing its products. The first product opens its details, adding it puts it in the basket, the basket offers
        /// upsells over the order review, and going on from the review opens checkout.
        /// </summary>
        [Fact]
        public async Task Guest_starts_an_order_from_home()
        {
            var output = await AppHost.RunAtAsync("BrilaRex", _server.Url, "39.7817,-89.6501",
                "tap new_rewards_skip_button", "tap welcome_skip_button", "tap startOrderBtn", "item order_type_recycler_view 0",
                "screen", "tap empty_state_action_button", "screen",
                "item location_list_locations_recycler_view 1", "tap favorite_location_confirmation_cancel_button",
                "screen", "item pickup_options_recycler_view 0", "screen", "item menu_recyclerView 1", "screen",
                "item submenu 1", "screen", "tap orderButton", "tap basket_basket_button", "tap button_stack_secondary_button",
                "screen", "tap order_review_to_checkout_button");

            Assert.Equal(new[] { "NewRewardsActivity", "WelcomeActivity", "SideBarHostActivity", "OrderTypeActivity", "LocationsActivity",
                "FavoriteLocationConfirmationDialogFragment", "PickupOptionsActivity", "ProductDetailsActivity", "UpsellPickerFlyoutFragment",
                "OrderReviewActivity", "OrderCheckoutActivity" }, AppHost.Screens(output).Distinct());
            Assert.Contains("order_type_item_title_text_view TextView \"Pick up\"", output);
            Assert.Contains("location_list_search_bar_view SearchBarView", output);
            Assert.Contains("location_info_name_text_view TextView \"Main Street\"", output);
            Assert.Contains("title TextView \"Burgers\"", output);
            Assert.Contains("vProductName TextView \"Classic Burger\"", output);
            Assert.Contains("orderButton Button \"Add to basket $8.00\"", output);
            Assert.Contains("basket_counter_text_view TextView \"1\"", output);
            Assert.Contains("order_product_customization_description_title_textview TextView \"Classic Burger\"", output);
            Assert.Equal("OrderCheckoutActivity", AppHost.Screens(output).Last());
            Assert.DoesNotContain("# error", output);
        }
    }
}
