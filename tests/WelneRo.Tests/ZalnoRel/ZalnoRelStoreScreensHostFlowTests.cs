using System.Linq;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using WelneRo.Stubs.PlatformServer;
using WelneRo.Tests.Apps;
using Xunit;

namespace WelneRo.Tests.ZalnoRel
{
    public class ZalnoRelStoreScreensHostFlowTests
    {
        /// <summary>
        /// A guest opens the nearest store's details from the location list: the card, the week's hours and the phone
        /// show; calling dials the store. Back on the list, the guest opens the next store's details, which show that
        /// store and its distance in miles as the list does, and selecting it takes the guest back to the menu.
        /// </summary>
        [Fact]
        public async Task Guest_sees_the_store_details_calls_the_store_and_selects_it()
        {
            await using var server = await PlatformServerApp.StartAsync();

            var output = await AppHost.RunAtAsync("ZalnoRel", server.Url, "39.7817,-89.6501",
                "tap continue_as_guest_button", "tap pickUpButton", "tap ChangeMapModeImageButton", "tap imgbLocation", "tap imgbChangeMode",
                "item StoreListRecyclerView 1", "tap store_details_phone_button", "screen", "back", "item StoreListRecyclerView 2",
                "tap btnOrderAtTargetStore", "screen");

            var details = output.Substring(output.IndexOf("== StoreDetailsActivity"));
            Assert.Contains("store_details_name_text_view TextView \"Main Street\"", details);
            Assert.Contains("working_hours_days_text TextView \"Monday\"", details);
            Assert.Contains("store_details_phone_button Button \"+12175550101\"", details);
            Assert.Contains("# external: android.intent.action.VIEW tel:+12175550101", output);
            var lakeView = output.Substring(output.LastIndexOf("== StoreDetailsActivity"));
            Assert.Contains("store_details_name_text_view TextView \"Lake View\"", lakeView);
            // In miles, the unit the app asks for (3.52 km), in the list and on the details.
            Assert.Contains("store_details_distance_text_view TextView \"Locations distance format text: 2.19.\"", output[..output.IndexOf("== StoreDetailsActivity")]);
            Assert.Contains("store_details_distance_text_view TextView \"Locations distance format text: 2.19.\"", lakeView);
            Assert.Equal("MainActivity", AppHost.Screens(output).Last());
            Assert.DoesNotContain("# error", output);
        }

        /// <summary>
        /// A store closed today takes a basket for a later day: with Main Street open only three days on, the guest picks
        /// it, adds a bowl, chooses noon that day in the date and time picker the closed store's basket opens, and places
        /// the order, which is ready at that time.
        /// </summary>
        [Fact]
        public async Task Guest_orders_at_a_store_closed_today_for_a_later_day()
        {
            await using var server = await PlatformServerApp.StartAsync();
            server.Billing.AcceptCards = true;
            var day = System.DateTime.UtcNow.Date.AddDays(3);
            var hours = server.Store.Location(101)["hours"].AsArray();
            var open = hours[(int)day.DayOfWeek].DeepClone();
            hours.Clear();
            hours.Add(open);

            var output = await AppHost.RunAtAsync("ZalnoRel", server.Url, "39.7817,-89.6501",
                "tap continue_as_guest_button", "tap pickUpButton", "tap ChangeMapModeImageButton", "tap imgbLocation", "tap imgbChangeMode",
                "item StoreListRecyclerView 1", "tap btnOrderAtTargetStore", "item MenuRecyclerView 0", "item MenuCategoryRecyclerView 1",
                "tap ProductDetailsFragment_ApplyProductButton", "tap mOrderNav_btn_order", "tap button_stack_secondary_button",
                "tap order_review_time_navigation_button", "type date_time_picker_date_picker " + day.ToString("yyyy-MM-dd"),
                "type date_time_picker_time_picker 12:00", "tap date_time_picker_done_button", "tap activity_pickup_btn_continue",
                "tap order_review_continue_button", "tap orderCheckoutPersonalInformationNavigationButton",
                "type orderGuestPersonalInfoGuestFirstNameTextInputEditText Ann", "type orderGuestPersonalInfoGuestLastNameTextInputEditText Lee",
                "type orderGuestPersonalInfoGuestEmailTextInputEditText ann@example.com",
                "type orderGuestPersonalInfoGuestPhoneTextInputEditText 2175550123", "tap orderGuestPersonalInfoSaveButton",
                "tap ufm_btn_add_credit_card", "type full_name_edit_text Ann Lee", "type card_number_edit_text 4111111111111111",
                "type expiration_date_edit_text 1230", "type security_code_secure_edit_text/SecureToggleEdit_TextEdit 123",
                "type zip_code_edit_text 62701", "tap card_accept_button", "tap placeOrderButton", "tap close_button");

            Assert.Contains($"textTextView TextView \"{day:MM/dd} at 12:00 PM\"", output[output.IndexOf("== OrderCheckoutActivity")..]);
            Assert.Equal("OrderConfirmationActivity", AppHost.Screens(output).Last());
            Assert.Contains(server.Store.Orders.Values, order => order.ReadyTime == day.ToString("yyyyMMdd") + " 12:00");
            Assert.DoesNotContain("# error", output);
        }

        /// <summary>
        /// A guest ordering for delivery opens the stores delivering to the address from the location bar and picks the
        /// second one, which the location bar then delivers from.
        /// </summary>
        [Fact]
        public async Task Guest_changes_the_delivery_store()
        {
            await using var server = await PlatformServerApp.StartAsync();
            server.Store.Location(102)["orderTypes"].AsArray().Add("Delivery");

            var output = await AppHost.RunAsync("ZalnoRel", server.Url,
                "tap continue_as_guest_button", "tap deliveryButton", "type search_bar_query_edit_text/clearable_edit_text_edit_text Main",
                "item SearchResultItemsView_RecyclerView 0", "tap proceedButton", "screen",
                "tap NoHeader_LocationBarControl_ShowLocationDetailView", "tap NoHeader_LocationBarControl_DirectionFromText", "screen",
                "item change_delivery_store_screen_stores_list_recycler_view 2", "screen");

            var stores = output.Substring(output.IndexOf("== ChangeDeliveryStoreActivity"));
            Assert.Contains("store_details_name_text_view TextView \"Lake View\"", stores);
            Assert.Contains("NoHeader_LocationBarControl_DirectionFromText TextView \"Lake View, 200 Lake Road \"", output.Substring(output.LastIndexOf("== ")));
            Assert.DoesNotContain("# error", output);
        }
    }
}
