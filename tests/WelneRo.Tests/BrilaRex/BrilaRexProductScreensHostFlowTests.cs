using System.Linq;
using System.Threading.Tasks;
using WelneRo.Stubs.PlatformServer;
using WelneRo.Tests.Apps;
using Xunit;

namespace WelneRo.Tests.BrilaRex
{
    public sealed class BrilaRexProductScreensHostFlowTests : IAsyncLifetime
    {
        private PlatformServer _server;

        public async Task InitializeAsync() => _server = await PlatformServerApp.StartAsync();

        public async Task DisposeAsync() => await _server.DisposeAsync();

        /// <summary>The seeded member picks pickup at Main Street and opens the burgers.</summary>
        private static readonly string[] ToBurgers =
        {
            "tap new_rewards_skip_button", "tap welcome_sign_in_button", "type sign_in_email_edittext member@brilarex.test",
            "type sign_in_password_edittext Member123!", "tap sign_in_button", "tap startOrderBtn", "item order_type_recycler_view 0",
            "screen", "tap empty_state_action_button", "screen", "item location_list_locations_recycler_view 1",
            "tap favorite_location_confirmation_cancel_button", "screen", "item pickup_options_recycler_view 0", "screen",
            "item menu_recyclerView 1", "screen",
        };

        private static string Last(string output, string screen) => output.Substring(output.LastIndexOf("== " + screen));

        /// <summary>
        /// The Classic Burger in its double size; customizing it, the bun is swapped for a lettuce wrap, the lettuce
        /// sized up to extra lettuce, and the included ingredients list the bun and the lettuce; saved, the details
        /// price the customized burger.
        /// </summary>
        [Fact]
        public async Task Burger_size_swap_and_included_ingredients()
        {
            var output = await AppHost.RunAtAsync("BrilaRex", _server.Url, "39.7817,-89.6501", ToBurgers.Concat(new[]
            {
                "item submenu 1", "screen", "item productSizesRecyclerView 1", "screen", "tap btn_product_details_customize", "screen",
                "tap ing_customize_btn", "item productInfoRecyclerView 3", "screen", "tap name_text_view#2", "item ModifiersRecyclerView 1",
                "screen", "tap view_btn", "screen", "back", "tap button_save", "screen",
            }).ToArray());

            Assert.Contains("orderButton Button \"Add to basket $10.75\"", Last(output, "ProductDetailsActivity"));
            var customized = Last(output, "ProductCustomizationActivity");
            Assert.Contains("name_text_view TextView \"Lettuce wrap\"", customized);
            Assert.Contains("item_quantity_label TextView \"Extra lettuce\"", customized);
            Assert.Contains("itemCost_textview TextView \"$10.75\"", customized);
            var included = Last(output, "IncludedIngredientsFragment");
            Assert.Contains("NameTextView TextView \"Brioche bun\"", included);
            Assert.Contains("NameTextView TextView \"Lettuce\"", included);
            Assert.DoesNotContain("# error", output);
        }

        /// <summary>
        /// The Classic meal makes a pick-two combo: the wizard offers the sides, onion rings in their large size
        /// replace the fries, and the review totals the meal less its discount (as it does large fries, chosen between).
        /// Applied, the meal is in the basket and the wizard and the product details close onto the menu. Edited from the
        /// basket, the review prices the same choices as the basket line, and updated with no change, the line stays as it was.
        /// </summary>
        [Fact]
        public async Task Classic_meal_combo_reaches_its_review()
        {
            var output = await AppHost.RunAtAsync("BrilaRex", _server.Url, "39.7817,-89.6501", ToBurgers.Concat(new[]
            {
                "item submenu 3", "screen", "tap btn_product_details_choose_two", "screen", "item products 2", "screen",
                "item productSizesRecyclerView 1", "tap orderButton", "screen",
                "back", "item products 1", "item productSizesRecyclerView 1", "tap orderButton", "screen", "back", "item products 2", "item productSizesRecyclerView 1", "tap orderButton", "tap combo_review_apply_button",
                "tap basket_basket_button", "tap button_stack_secondary_button", "screen", "tap order_product_operations_edit_button", "screen",
                "tap combo_review_apply_button", "screen",
            }).ToArray());

            Assert.Contains("name_text_view TextView \"Fries\"", Last(output, "ComboWizardActivity"));
            var screens = output.Split("== ");
            var review = screens.First(screen => screen.StartsWith("ComboReviewActivity"));
            Assert.Contains("combo_review_product_item_title_text_view TextView \"Onion Rings\"", review);
            Assert.Contains("combo_review_apply_button Button \"Apply bundle action $11.00\"", review);
            Assert.Contains("combo_review_total_item_extras_price_text_view TextView \"$3.00\"", review);
            Assert.Contains("combo_review_apply_button Button \"Apply bundle action $10.50\"", output);
            var menu = Last(output, "SideBarHostActivity");
            Assert.Contains("basket_counter_text_view TextView \"1\"", menu);
            var edit = screens.Last(screen => screen.StartsWith("ComboReviewActivity"));
            Assert.Contains("combo_review_product_item_price_text_view TextView \"Plain +, $4.50\"", edit);
            Assert.Contains("combo_review_total_item_combo_price_text_view TextView \"$12.50\"", edit);
            Assert.Contains("combo_review_total_item_total_price_text_view TextView \"$11.00\"", edit);
            foreach (var basket in new[] { screens.First(screen => screen.StartsWith("OrderReviewActivity")), screens.Last() })
            {
                Assert.StartsWith("OrderReviewActivity", basket);
                Assert.Contains("basket_combo_bundle_header_price_text_view TextView \"$12.50\"", basket);
                Assert.Contains("basket_combo_bundle_product_size_text_view TextView \"Large\"", basket);
                Assert.Contains("order_total_receipt_discount_amount_textview TextView \"$1.50\"", basket);
            }
            Assert.DoesNotContain("# error", output);
        }

        /// <summary>
        /// On a fresh device the menu link's store and mode configure the order before its product opens: the large
        /// fries are Main Street's, and added, they reach the basket.
        /// </summary>
        [Fact]
        public async Task Menu_link_sets_its_store_before_the_product()
        {
            var output = await AppHost.RunAtAsync("BrilaRex", _server.Url, "39.7817,-89.6501", "tap new_rewards_skip_button",
                "link https://brilarex.example/menu?locationId=101&deliveryMode=pickupstation&productId=2003",
                "item productSizesRecyclerView 1", "tap orderButton");

            Assert.Contains("orderButton Button \"Add to basket $4.00\"", Last(output, "ProductDetailsActivity"));
            var submenu = Last(output, "SideBarHostActivity");
            Assert.Contains("order_bar_location_address_text_view TextView \"1 Main Street\"", submenu);
            Assert.Contains("basket_counter_text_view TextView \"1\"", submenu);
            Assert.DoesNotContain("# error", output);
        }

        /// <summary>With a veggie burger in the basket, the /order link opens the order review over home.</summary>
        [Fact]
        public async Task Order_link_opens_the_order_review()
        {
            var output = await AppHost.RunAtAsync("BrilaRex", _server.Url, "39.7817,-89.6501", ToBurgers.Concat(new[]
            {
                "item submenu 2", "screen", "tap orderButton", "screen", "link https://brilarex.example/order", "screen",
                "tap button_stack_secondary_button", "screen",
            }).ToArray());

            Assert.Equal("OrderReviewActivity", AppHost.Screens(output)[^1]);
            Assert.Contains("order_product_customization_description_title_textview TextView \"Veggie Burger\"", Last(output, "OrderReviewActivity"));
            Assert.DoesNotContain("# error", output);
        }
    }
}
