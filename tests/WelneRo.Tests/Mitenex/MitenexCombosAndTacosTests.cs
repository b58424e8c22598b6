using System;
using System.Linq;
using System.Threading.Tasks;
using WelneRo.Stubs.PlatformServer;
using WelneRo.Tests.Apps;
using Xunit;

namespace WelneRo.Tests.Mitenex
{
    public class MitenexCombosAndTacosTests
    {
        /// <summary>The guest's steps from the start to the welcome menu of the first seeded location.</summary>
        private static readonly string[] ToMenu = MitenexProductDetailsTests.ToCoffee.Take(14).ToArray();

        /// <summary>
        /// The Coffee and pastry combo opens as a Latte whose combo header makes it a combo; its Pastry
        /// choice opens the select dialog listing both pastries, and picking the muffin prices the combo;
        /// in the basket the combo keeps that price and its discount is taken off the subtotal. Edited from the basket,
        /// the combo keeps its muffin, and a syrup added there reaches the basket.
        /// </summary>
        [Fact]
        public async Task Combo_pastry_is_picked_from_its_dialog()
        {
            await using var server = await PlatformServerApp.StartAsync();

            var output = await AppHost.RunAtAsync("Mitenex", server.Url, "39.7817,-89.6501", ToMenu.Concat(new[]
            {
                "item welcome_recyclerview 7", "screen", "tap location_confirmation_action_button", "screen",
                "tap comboToggleButton", "screen", "item combo_group_products_recycler_view 0", "screen",
                "item modifiersRecyclerView 1", "screen", "tap menu__product_details__bar__apply",
                "tap basket_basket_button", "screen", "tap button_stack_secondary_button", "screen",
                "tap order_product_operations_edit_button", "item productDetailsRecyclerView 2", "tap menu__product_details__bar__apply", "screen",
            }).ToArray());

            Assert.Contains("SelectModifierDialogFragment", AppHost.Screens(output));
            Assert.Contains("nameTextView TextView \"Blueberry Muffin\"", output);
            var screens = output.Split("== ");
            var details = screens.Take(Array.FindIndex(screens, screen => screen.StartsWith("OrderReviewActivity"))).Last(screen => screen.StartsWith("ProductDetailsActivity"));
            Assert.Contains("action_tv TextView \"Blueberry Muffin\"", details);
            Assert.Contains("menu__product_details__bar__price TextView \"$6.75\"", details);
            var basket = screens.Take(Array.FindLastIndex(screens, screen => screen.StartsWith("ProductDetailsActivity"))).Last(screen => screen.StartsWith("OrderReviewActivity"));
            Assert.Contains("basket_combo_bundle_header_name_text_view TextView \"Coffee and pastry\"", basket);
            Assert.Contains("basket_combo_bundle_header_price_text_view TextView \"$6.75\"", basket);
            Assert.Contains("order_total_receipt_discount_amount_textview TextView \"$1.00\"", basket);
            Assert.StartsWith("OrderReviewActivity", screens.Last());
            Assert.Contains("basket_combo_bundle_header_price_text_view TextView \"$7.35\"", screens.Last());
            Assert.Contains("basket_combo_bundle_product_title_text_view TextView \"Blueberry Muffin\"", screens.Last());
            Assert.DoesNotContain("# error", output);
        }

        /// <summary>The combo's view-all screen: the muffin picked there comes back to the combo by the toolbar's up.</summary>
        [Fact]
        public async Task Combo_pastry_picked_in_view_all_returns_by_up()
        {
            await using var server = await PlatformServerApp.StartAsync();

            var output = await AppHost.RunAtAsync("Mitenex", server.Url, "39.7817,-89.6501", ToMenu.Concat(new[]
            {
                "item welcome_recyclerview 7", "tap location_confirmation_action_button", "tap comboToggleButton", "tap combo_group_view_all_button",
                "item view_all_combo_products_recycler_view 0", "item modifiersRecyclerView 1", "up",
            }).ToArray());

            var details = output.Substring(output.LastIndexOf("== "));
            Assert.StartsWith("== ProductDetailsActivity", details);
            Assert.Contains("action_tv TextView \"Blueberry Muffin\"", details);
            Assert.Contains("menu__product_details__bar__price TextView \"$6.75\"", details);
            Assert.DoesNotContain("# error", output);
        }

        /// <summary>
        /// Latte breakfast, opened from the Coffee submenu before anything is in the basket, opens as a Latte whose combo
        /// header makes it a combo (not as a combo already in the cart, which needs a basket); turned on, reset and on again,
        /// it reaches the basket. Opened again, its Latte with Caramel goes to the basket plainly, as a Latte at its price.
        /// </summary>
        [Fact]
        public async Task Submenu_combo_opens_with_an_empty_basket()
        {
            await using var server = await PlatformServerApp.StartAsync();

            var output = await AppHost.RunAtAsync("Mitenex", server.Url, "39.7817,-89.6501", MitenexProductDetailsTests.ToCoffee.Concat(new[]
            {
                "item submenu_recycler_view 3", "screen", "tap comboToggleButton", "tap comboToggleButton", "tap confirmation_flyout_continue_button",
                "tap comboToggleButton", "tap menu__product_details__bar__apply", "tap basket_basket_button", "tap button_stack_secondary_button", "screen",
                "back", "item welcome_recyclerview 3", "item submenu_recycler_view 3", "item productDetailsRecyclerView 3",
                "tap menu__product_details__bar__apply", "tap basket_basket_button", "tap button_stack_secondary_button", "screen",
            }).ToArray());

            var shown = output.Split("== ");
            Assert.Contains("comboToggleButton Button \"Combo group header make it\"", shown.First(screen => screen.StartsWith("ProductDetailsActivity")));
            Assert.Contains("comboToggleButton Button \"Combo group header make it\"", shown[Array.FindIndex(shown, screen => screen.StartsWith("ConfirmationFlyoutFragment")) + 1]);
            Assert.StartsWith("OrderReviewActivity", shown.Last());
            Assert.Contains("basket_combo_bundle_header_name_text_view TextView \"Latte breakfast\"", shown.Last());
            Assert.Contains("order_product_customization_description_title_textview TextView \"Latte\"", shown.Last());
            Assert.Contains("order_product_customization_description_customization_textview TextView \"Caramel, Whole milk\"", shown.Last());
            Assert.Contains("cell_order_product_price_textview TextView \"$4.60\"", shown.Last());
            Assert.DoesNotContain("AlertDialogFragment", AppHost.Screens(output));
            Assert.DoesNotContain("# error", output);
        }

        /// <summary>
        /// Taco meals opens the tacos screen: its sizes, each taco with its salsas by name, and the drink, which the combo group
        /// adds with its price and a confirmed reset takes off again, and whose size and add-in are picked in their dialogs;
        /// the three-taco meal is named and goes to the cart under its name.
        /// Edited from the basket, the meal opens on the tacos screen again, and a salsa picked there reaches the basket under the meal's name.
        /// </summary>
        [Fact]
        public async Task Taco_meals_open_with_their_tacos()
        {
            await using var server = await PlatformServerApp.StartAsync();

            var output = await AppHost.RunAtAsync("Mitenex", server.Url, "39.7817,-89.6501", ToMenu.Concat(new[]
            {
                "item welcome_recyclerview 6", "screen", "tap location_confirmation_action_button", "screen",
                "tap comboToggleButton", "tap comboToggleButton", "tap confirmation_flyout_continue_button", "tap comboToggleButton",
                "item combo_group_products_recycler_view 0", "screen", "item sizes_recycler_view 1", "screen",
                "item modifiersRecyclerView 1", "screen", "item productSizesRecyclerView 1", "screen",
                "tap productDetailsBar/menu__product_details__bar__apply", "screen", "type text_input_edit_text Lunch",
                "tap continue_to_cart_button", "tap basket_basket_button", "screen", "tap button_stack_secondary_button", "screen",
                "tap order_product_operations_edit_button", "screen", "item recyclerView 5", "tap productDetailsBar/menu__product_details__bar__apply", "screen",
            }).ToArray());

            var screens = AppHost.Screens(output);
            var shown = output.Split("== ");
            var opened = shown.First(screen => screen.StartsWith("TacosActivity"));
            Assert.Contains("menu__product_details__bar__price TextView \"$7.00\"", opened);
            Assert.DoesNotContain("combo_group_header_text_view TextView \"Drink\"", opened);
            var confirm = Array.FindIndex(shown, screen => screen.StartsWith("ConfirmationFlyoutFragment"));
            Assert.Contains("menu__product_details__bar__price TextView \"$10.00\"", shown[confirm - 1]);
            Assert.Contains("combo_group_header_text_view TextView \"Drink\"", shown[confirm - 1]);
            Assert.Contains("menu__product_details__bar__price TextView \"$7.00\"", shown[confirm + 1]);
            Assert.DoesNotContain("combo_group_header_text_view TextView \"Drink\"", shown[confirm + 1]);
            Assert.Contains("SelectSizeDialogFragment", screens);
            Assert.Contains("SelectModifierDialogFragment", screens);
            Assert.Contains("action_tv TextView \"Large, Honey\"", output);
            Assert.Contains("NameMealDialogFragment", screens);
            var basket = output.Split("== ").First(screen => screen.StartsWith("OrderReviewActivity"));
            Assert.Contains("basket_combo_bundle_header_name_text_view TextView \"Lunch\"", basket);
            Assert.Contains("basket_combo_bundle_header_price_text_view TextView \"$10.50\"", basket);
            Assert.DoesNotContain("Hot salsa", basket);
            Assert.Contains("menu__product_details__bar__apply FrameworkButton \"Update\"", output.Split("== ").Last(screen => screen.StartsWith("TacosActivity")));
            var edited = output.Substring(output.LastIndexOf("== "));
            Assert.StartsWith("== OrderReviewActivity", edited);
            Assert.Contains("basket_combo_bundle_product_customizations_text_view TextView \"Hot salsa\"", edited);
            Assert.Contains("basket_combo_bundle_header_name_text_view TextView \"Lunch\"", edited);
            var tacos = output.Substring(output.IndexOf("== TacosActivity"));
            Assert.StartsWith("== TacosActivity", tacos);
            Assert.Contains("sizeNameTextView TextView \"Three tacos\"", tacos);
            Assert.Contains("contentTitleTextView TextView \"Taco 2\"", tacos);
            Assert.Contains("title_text_view TextView \"Hot salsa\"", tacos);
            Assert.Contains("combo_group_header_text_view TextView \"Drink\"", tacos);
            Assert.DoesNotContain("# error", output);
        }
    }
}
