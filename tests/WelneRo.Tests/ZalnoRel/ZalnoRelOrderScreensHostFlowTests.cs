using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using WelneRo.Stubs.PlatformServer;
using WelneRo.Tests.Apps;
using Xunit;

namespace WelneRo.Tests.ZalnoRel
{
    public class ZalnoRelOrderScreensHostFlowTests
    {
        private static readonly string[] ChooseNearestStore =
        {
            "tap continue_as_guest_button", "tap pickUpButton", "tap ChangeMapModeImageButton", "tap imgbLocation", "tap imgbChangeMode",
            "item StoreListRecyclerView 1", "tap btnOrderAtTargetStore", "screen",
        };

        private static readonly string[] FirstProductInTheBasket =
        [
            .. ChooseNearestStore, "item MenuRecyclerView 0", "screen", "item MenuCategoryRecyclerView 1", "screen",
            "tap ProductDetailsFragment_ApplyProductButton", "screen", "tap mOrderNav_btn_order", "screen",
        ];

        /// <summary>
        /// Each category and each product opened shows its own items: the second product of a category after the first,
        /// the second category after the first.
        /// </summary>
        [Fact]
        public async Task Second_category_and_second_product_show_their_own_items()
        {
            await using var server = await PlatformServerApp.StartAsync();

            var output = await AppHost.RunAtAsync("ZalnoRel", server.Url, "39.7817,-89.6501", [.. ChooseNearestStore,
                "item MenuRecyclerView 0", "screen", "item MenuCategoryRecyclerView 1", "screen", "back", "screen",
                "item MenuCategoryRecyclerView 2", "screen", "back", "back", "screen", "item MenuRecyclerView 1", "screen"]);

            Assert.Contains("ProductDetailsFragment_ProductTitle TextView \"Chicken Pesto Bowl\"", output);
            var drinks = output.Substring(output.LastIndexOf("== "));
            Assert.Contains("cellMenuCategoryHeaderTextview TextView \"Drinks\"", drinks);
            Assert.Contains("productName TextView \"Lemonade\"", drinks);
            Assert.DoesNotContain("Harvest Bowl", drinks);
            Assert.DoesNotContain("# error", output);
        }

        /// <summary>
        /// The basket offers the suggested items; choosing the second one (which has sizes) opens it in the product
        /// details, and adding it puts it in the basket beside the first product.
        /// </summary>
        [Fact]
        public async Task Chosen_suggested_item_goes_into_the_basket()
        {
            await using var server = await PlatformServerApp.StartAsync();

            var output = await AppHost.RunAtAsync("ZalnoRel", server.Url, "39.7817,-89.6501", [.. FirstProductInTheBasket,
                "item upsell_picker_items_recycler_view 1", "screen",
                "tap ProductDetailsFragment_ApplyProductButton", "screen", "tap mOrderNav_btn_order", "screen"]);

            Assert.Contains("ProductDetailsFragment_ProductTitle TextView \"Lemonade\"", output);
            var basket = output.Substring(output.LastIndexOf("== "));
            Assert.Contains("order_review_product_item_name TextView \"Harvest Bowl\"", basket);
            Assert.Contains("order_review_product_item_name TextView \"Lemonade\"", basket);
            Assert.DoesNotContain("# error", output);
        }

        /// <summary>
        /// In the basket the guest chooses a later pick-up: the time screen offers the first time it takes orders, the
        /// date and time picker keeps it, and the basket then shows that time.
        /// </summary>
        [Fact]
        public async Task Later_pickup_time_is_chosen_and_shown_in_the_basket()
        {
            await using var server = await PlatformServerApp.StartAsync();

            var output = await AppHost.RunAtAsync("ZalnoRel", server.Url, "39.7817,-89.6501", [.. FirstProductInTheBasket,
                "tap button_stack_secondary_button", "tap order_review_time_navigation_button",
                "screen", "tap iScheduleTimePicker_rb_scheduled", "screen", "tap activity_pickup_time_selection_change_time", "screen",
                "tap date_time_picker_done_button", "screen", "tap activity_pickup_btn_continue", "screen"]);

            Assert.Contains("iScheduleTimePicker_rb_scheduled RadioButton \"Pickup time later.\" checked", output);
            var chosen = Regex.Match(output, "activity_pickup_time_selection_time TextView \"([^\"]+)\"").Groups[1].Value;
            Assert.NotEmpty(chosen);
            Assert.Contains($"textTextView TextView \"{chosen}\"", output.Substring(output.LastIndexOf("== ")));
            Assert.DoesNotContain("# error", output);
        }

        /// <summary>
        /// At the checkout the guest opens the gift card form: a wrong PIN is refused with the card service's message,
        /// the right one adds the seeded card, which the checkout then lists with its balance.
        /// </summary>
        [Fact]
        public async Task Gift_card_form_adds_the_card_entered()
        {
            await using var server = await PlatformServerApp.StartAsync();

            var output = await AppHost.RunAtAsync("ZalnoRel", server.Url, "39.7817,-89.6501", [.. FirstProductInTheBasket,
                "tap button_stack_secondary_button", "tap order_review_time_navigation_button", "screen", "tap activity_pickup_btn_continue",
                "screen", "tap order_review_continue_button", "screen", "tap ufm_btn_add_gift_card", "screen",
                "type cardNumber_et 6006491234567890", "type pinCode_et/SecureToggleEdit_TextEdit 9999", "tap accept_b", "screen",
                "type pinCode_et/SecureToggleEdit_TextEdit 1234", "tap accept_b", "screen"]);

            Assert.Contains("errorMessage_tv TextView \"Add gift card error message incorrect details.\"", output);
            var checkout = output.Substring(output.LastIndexOf("== "));
            Assert.StartsWith("== OrderCheckoutActivity", checkout);
            Assert.Contains("ufm_tv_card_number TextView \"•••• 7890\"", checkout);
            Assert.Contains("ufm_tv_balance TextView \"$25.00\"", checkout);
            Assert.DoesNotContain("# error", output);
        }

        /// <summary>
        /// The guest gives a name and contact at the checkout and pays with the seeded gift card alone, whose balance
        /// covers the order: the order is placed and its confirmation names the gift card.
        /// </summary>
        [Fact]
        public async Task Order_paid_by_gift_card_reaches_its_confirmation()
        {
            await using var server = await PlatformServerApp.StartAsync();
            server.Billing.AcceptCards = true;

            var output = await AppHost.RunAtAsync("ZalnoRel", server.Url, "39.7817,-89.6501", [.. FirstProductInTheBasket,
                "tap button_stack_secondary_button", "tap order_review_time_navigation_button", "tap activity_pickup_btn_continue",
                "tap order_review_continue_button", "tap orderCheckoutPersonalInformationNavigationButton",
                "type orderGuestPersonalInfoGuestFirstNameTextInputEditText Ann", "type orderGuestPersonalInfoGuestLastNameTextInputEditText Lee",
                "type orderGuestPersonalInfoGuestEmailTextInputEditText ann@example.com",
                "type orderGuestPersonalInfoGuestPhoneTextInputEditText 2175550123", "tap orderGuestPersonalInfoSaveButton",
                "tap ufm_btn_add_gift_card", "type cardNumber_et 6006491234567890", "type pinCode_et/SecureToggleEdit_TextEdit 1234",
                "tap accept_b", "tap placeOrderButton", "tap close_button", "screen"]);

            var confirmation = output.Substring(output.LastIndexOf("== "));
            Assert.StartsWith("== OrderConfirmationActivity", confirmation);
            Assert.Contains("order_confirmation_total_text TextView \"$12.18\"", confirmation);
            Assert.Contains("gift_card_number TextView \"Order confirmation credit card text: Order confirmation gift card type text., XXXXX7890.\"", confirmation);
            Assert.DoesNotContain("# error", output);
        }

        /// <summary>
        /// Views the screens show or hide with their containers: once a store is chosen the menu no longer offers the
        /// pick-up/delivery choice and the location bar shows its short form; a basket with a product shows it without the
        /// empty-basket text or the delivery minimum warning.
        /// </summary>
        [Fact]
        public async Task Menu_and_basket_show_only_what_their_state_calls_for()
        {
            await using var server = await PlatformServerApp.StartAsync();

            var output = await AppHost.RunAtAsync("ZalnoRel", server.Url, "39.7817,-89.6501", [.. FirstProductInTheBasket,
                "tap button_stack_secondary_button", "screen"]);

            var menu = output.Substring(output.IndexOf("CategoryTitleTextView TextView \"Bowls\""));
            menu = menu.Substring(0, menu.IndexOf("--"));
            Assert.DoesNotContain("SelectionMenuView", menu);
            Assert.DoesNotContain("NoHeader_LocationBarControl_DirectionFromText", menu);
            var basket = output.Substring(output.LastIndexOf("== "));
            Assert.Contains("order_review_product_item_name TextView \"Harvest Bowl\"", basket);
            Assert.DoesNotContain("order_review_empty_state_view", basket);
            Assert.DoesNotContain("order_review_min_order_value_text", basket);
            Assert.DoesNotContain("# error", output);
        }

        /// <summary>The tab bar offers the tabs the main screen opens: menu, rewards and the basket.</summary>
        [Fact]
        public async Task Tab_bar_offers_the_tabs_the_main_screen_opens()
        {
            await using var server = await PlatformServerApp.StartAsync();

            var output = await AppHost.RunAsync("ZalnoRel", server.Url, "tap continue_as_guest_button", "screen");

            var main = output.Substring(output.LastIndexOf("== MainActivity"));
            Assert.Equal(new[] { "mOrderNav_btn_menu", "mOrderNav_btn_rewards", "mOrderNav_btn_order" },
                Regex.Matches(main, @"(mOrderNav_btn_\w+) BottomNavigationItemView").Select(m => m.Groups[1].Value).ToArray());
            Assert.DoesNotContain("# error", output);
        }

        /// <summary>
        /// The guest searches the menu ("bowl" finds both bowls), opens the second, picks both extras in the all-additions
        /// screen and confirms with its Done action; the product's price adds the extras, and the product goes into the
        /// basket with both extras and their price.
        /// </summary>
        [Fact]
        public async Task Menu_search_product_takes_the_additions_picked_in_all_additions()
        {
            await using var server = await PlatformServerApp.StartAsync();

            var output = await AppHost.RunAtAsync("ZalnoRel", server.Url, "39.7817,-89.6501", [.. ChooseNearestStore,
                "tap searchMenuButton", "type menu_search_edit_text bowl", "screen", "item menu_search_products_recycler_view 1", "screen",
                "tap viewAllButton", "item additionsRecyclerView 0", "item additionsRecyclerView 1", "tap optionsDone", "screen",
                "tap ProductDetailsFragment_ApplyProductButton", "tap mOrderNav_btn_order", "tap button_stack_secondary_button", "screen"]);

            Assert.Contains("productName TextView \"Harvest Bowl\"", output);
            Assert.StartsWith("ProductDetailsFragment_ProductCost TextView \"$14.00\"", output.Substring(output.LastIndexOf("ProductDetailsFragment_ProductCost")));
            var basket = output.Substring(output.LastIndexOf("== "));
            Assert.Contains("order_review_product_item_name TextView \"Chicken Pesto Bowl\"", basket);
            Assert.Contains("Order review added ingredient text: Extra chicken.\nOrder review added ingredient text: Feta.", basket);
            Assert.Contains("order_review_product_item_price TextView \"$14.00\"", basket);
            Assert.DoesNotContain("# error", output);
        }

        /// <summary>
        /// On the Harvest Bowl the guest swaps Kale for Arugula, opens the customisation again and resets it (Kale is back),
        /// then swaps Quinoa for Brown rice: the basket line shows that swap only; a reset closed on one edit of the line
        /// leaves the line's swap to the next edit, whose closed customisation keeps it.
        /// </summary>
        [Fact]
        public async Task Swapped_ingredient_reaches_the_product_and_basket_after_a_reset()
        {
            await using var server = await PlatformServerApp.StartAsync();

            var output = await AppHost.RunAtAsync("ZalnoRel", server.Url, "39.7817,-89.6501", [.. ChooseNearestStore,
                "item MenuRecyclerView 0", "item MenuCategoryRecyclerView 1", "tap ingredients_customize_button",
                "item ingredient_substitution_recycler_view 0", "item ingredient_replacement_choices_recycler_view 1",
                "tap ingredient_substitution_done_button", "tap ingredients_customize_button", "tap ingredient_substitution_reset_button",
                "screen", "item ingredient_substitution_recycler_view 1", "item ingredient_replacement_choices_recycler_view 0",
                "tap ingredient_substitution_done_button", "screen", "tap ProductDetailsFragment_ApplyProductButton",
                "tap mOrderNav_btn_order", "tap button_stack_secondary_button", "screen",
                "item order_review_product_items_recycler_view 0", "tap ingredients_customize_button", "tap ingredient_substitution_reset_button",
                "tap close_button", "back", "item order_review_product_items_recycler_view 0", "tap ingredients_customize_button", "tap close_button", "screen"]);

            Assert.Contains("ingredients_title_with_replacement TextView \"Ingredient customization replacement title text: Kale, Arugula.\"", output);
            var reset = output.Substring(output.IndexOf("Calories format: 620.", output.IndexOf("Kale, Arugula")));
            Assert.Equal(new[] { "Kale", "Quinoa" }, Regex.Matches(reset.Substring(0, reset.IndexOf("--")), "ingredient_substitution_name TextView \"(\\w+)\"").Select(m => m.Groups[1].Value).ToArray());
            var product = output.Substring(output.LastIndexOf("== "));
            Assert.Contains("Ingredient customization replacement title text: Quinoa, Brown rice.", product);
            Assert.DoesNotContain("Arugula", product);
            var basket = output.Substring(output.IndexOf("order_review_product_items_recycler_view"));
            Assert.Contains("order_review_product_item_customizations_text_view TextView \"Order review substitution ingredient text: Brown rice.", basket);
            Assert.DoesNotContain("Arugula", basket);
            Assert.DoesNotContain("# error", output);
        }
    }
}
