/*
 * Exposes localized UI text as static read-only properties, each of which looks up one fixed
 * resource key through the class's ResourceManager with its Culture every time it is read. Nothing
 * is cached here, so a change to Culture shows up on the next read, while text a caller has
 * already stored stays as it was. Each lookup result is passed through FlexiMvvm's SelfOrEmpty, so
 * callers get an empty string instead of null when a key has no entry. Entries named as formats,
 * templates or plural forms are returned exactly as stored, and any filling in or choosing between
 * them happens in the callers.
 */
namespace WelneRo.ZalnoRel.Common.Resources
{
    using FlexiMvvm;

    public partial class Strings
    {
        #region Static Members

        /// <summary>
        /// Each key literal repeats its property's name by hand. Renaming the property leaves the
        /// lookup unchanged, but changing the literal alone makes it miss. A miss does not throw:
        /// GetString returns null and SelfOrEmpty turns that into "", so a mistyped key shows up
        /// only as a blank button caption at run time.
        /// </summary>
        public static string OrderReview_Delete_Confirmation_Accept_Button => ResourceManager.GetString("OrderReview_Delete_Confirmation_Accept_Button", Culture).SelfOrEmpty();

        /// <summary>
        /// This is a separate lookup from the accept caption above. The two values can come from
        /// different resource sets if one key is missing for the active culture and the resource
        /// manager falls back to its neutral resources for it.
        /// </summary>
        public static string OrderReview_Delete_Confirmation_Cancel_Button => ResourceManager.GetString("OrderReview_Delete_Confirmation_Cancel_Button", Culture).SelfOrEmpty();

        /// <summary>
        /// Because this is an expression-bodied property, every access performs a fresh GetString
        /// call. A caller that reads it once per notification gets the culture in effect at that
        /// moment. A caller that stores the value keeps the old text after Culture changes.
        /// </summary>
        public static string ProductDetails_AddToBasket_Notification => ResourceManager.GetString("ProductDetails_AddToBasket_Notification", Culture).SelfOrEmpty();

        public static string OrderReview_Page_Header_Text => ResourceManager.GetString("OrderReview_Page_Header_Text", Culture).SelfOrEmpty();

        /// <summary>
        /// The OrderPrice_ headers from here on are independent keys with no ordering or shared
        /// logic between them. Any price breakdown that pairs these labels with amounts is built
        /// outside this class. Each label is simply an empty string when its key is missing.
        /// </summary>
        public static string OrderPrice_Subtotal_Header_Text => ResourceManager.GetString("OrderPrice_Subtotal_Header_Text", Culture).SelfOrEmpty();

        public static string OrderPrice_Delivery_Header_Text => ResourceManager.GetString("OrderPrice_Delivery_Header_Text", Culture).SelfOrEmpty();

        public static string OrderPrice_Tax_Header_Text => ResourceManager.GetString("OrderPrice_Tax_Header_Text", Culture).SelfOrEmpty();

        /// <summary>
        /// Unlike the neighbouring OrderPrice_ keys, this key and the next one have no _Text
        /// suffix. The lookup uses the literal exactly as written, so the resource entries must be
        /// named without the suffix too.
        /// </summary>
        public static string OrderPrice_Taxes_Header => ResourceManager.GetString("OrderPrice_Taxes_Header", Culture).SelfOrEmpty();

        public static string OrderPrice_Fees_Header => ResourceManager.GetString("OrderPrice_Fees_Header", Culture).SelfOrEmpty();

        public static string OrderPrice_Discount_Header_Text => ResourceManager.GetString("OrderPrice_Discount_Header_Text", Culture).SelfOrEmpty();

        /// <summary>
        /// Both discount variants are separate keys from the plain discount header above. Reading
        /// one does not read or fall back to the others, so a missing variant comes back as ""
        /// rather than as the generic header.
        /// </summary>
        public static string OrderPrice_Discount_Header_Reward_Text => ResourceManager.GetString("OrderPrice_Discount_Header_Reward_Text", Culture).SelfOrEmpty();

        public static string OrderPrice_Discount_Header_Promo_Code_Text => ResourceManager.GetString("OrderPrice_Discount_Header_Promo_Code_Text", Culture).SelfOrEmpty();

        public static string OrderPrice_Total_Header_Text => ResourceManager.GetString("OrderPrice_Total_Header_Text", Culture).SelfOrEmpty();

        /// <summary>
        /// The OrderReview_ ingredient and instruction strings are returned unformatted. If a
        /// resource value holds composite-format placeholders, any caller that passes it to
        /// string.Format must supply at least as many arguments as the highest index plus one, or
        /// string.Format throws FormatException.
        /// </summary>
        public static string OrderReview_Special_Instructions_Text => ResourceManager.GetString("OrderReview_Special_Instructions_Text", Culture).SelfOrEmpty();

        public static string OrderReview_Substitution_Ingredient_Text => ResourceManager.GetString("OrderReview_Substitution_Ingredient_Text", Culture).SelfOrEmpty();

        public static string OrderReview_Added_Ingredient_Text => ResourceManager.GetString("OrderReview_Added_Ingredient_Text", Culture).SelfOrEmpty();

        /// <summary>
        /// Every read goes through GetString with the current Culture value. For example, reading
        /// this title, switching Culture, and reading it again yields two different strings if both
        /// cultures define the key.
        /// </summary>
        public static string OrderLocation_Title => ResourceManager.GetString("OrderLocation_Title", Culture).SelfOrEmpty();

        public static string OrderPersonalInfo_Title => ResourceManager.GetString("OrderPersonalInfo_Title", Culture).SelfOrEmpty();

        public static string OrderPersonalInfo_NavigationButtonHeader_Title => ResourceManager.GetString("OrderPersonalInfo_NavigationButtonHeader_Title", Culture).SelfOrEmpty();

        public static string OrderPersonalInfo_AddContactInfo_Button => ResourceManager.GetString("OrderPersonalInfo_AddContactInfo_Button", Culture).SelfOrEmpty();

        public static string OrderPersonalInfo_Header_Title => ResourceManager.GetString("OrderPersonalInfo_Header_Title", Culture).SelfOrEmpty();

        public static string OrderPersonalInfo_Save_Button => ResourceManager.GetString("OrderPersonalInfo_Save_Button", Culture).SelfOrEmpty();

        /// <summary>
        /// This validation message is only looked up here. Whether a phone field is empty is
        /// decided elsewhere, and this property just supplies the text for that case.
        /// </summary>
        public static string OrderPersonalInfo_Validation_PhoneEmpty => ResourceManager.GetString("OrderPersonalInfo_Validation_PhoneEmpty", Culture).SelfOrEmpty();

        public static string OrderLocation_PickingUp_Title => ResourceManager.GetString("OrderLocation_PickingUp_Title", Culture).SelfOrEmpty();

        public static string OrderLocation_Dispatch_Title => ResourceManager.GetString("OrderLocation_Dispatch_Title", Culture).SelfOrEmpty();

        /// <summary>
        /// These titles are plain labels with no arguments. An empty result from a missing key
        /// displays as a blank title instead of raising an error, so a missing translation is easy
        /// to overlook.
        /// </summary>
        public static string OrderProducts_Title => ResourceManager.GetString("OrderProducts_Title", Culture).SelfOrEmpty();

        public static string OrderType_Title => ResourceManager.GetString("OrderType_Title", Culture).SelfOrEmpty();

        public static string OrderTime_PickupTime_Title => ResourceManager.GetString("OrderTime_PickupTime_Title", Culture).SelfOrEmpty();

        public static string OrderTime_DeliveryTime_Title => ResourceManager.GetString("OrderTime_DeliveryTime_Title", Culture).SelfOrEmpty();

        public static string OrderReview_AddItems_Button => ResourceManager.GetString("OrderReview_AddItems_Button", Culture).SelfOrEmpty();

        public static string OrderReview_Continue_Button => ResourceManager.GetString("OrderReview_Continue_Button", Culture).SelfOrEmpty();

        /// <summary>
        /// The Order_Confirmation_ group continues down to the Close caption's neighbours. Each
        /// member is independent, and nothing here ties the earned-points, overflow or card-type
        /// texts together. A caller that picks one over another makes that choice itself.
        /// </summary>
        public static string Order_Confirmation_Order_Done_Button => ResourceManager.GetString("Order_Confirmation_Order_Done_Button", Culture).SelfOrEmpty();

        public static string Order_Confirmation_Join_Guest_Title => ResourceManager.GetString("Order_Confirmation_Join_Guest_Title", Culture).SelfOrEmpty();

        public static string Order_Confirmation_Join_Guest_Button => ResourceManager.GetString("Order_Confirmation_Join_Guest_Button", Culture).SelfOrEmpty();

        public static string Order_Confirmation_Ingredients_Tax_Text => ResourceManager.GetString("Order_Confirmation_Ingredients_Tax_Text", Culture).SelfOrEmpty();

        public static string Order_Confirmation_Ingredients_Discount_Text => ResourceManager.GetString("Order_Confirmation_Ingredients_Discount_Text", Culture).SelfOrEmpty();

        public static string Order_Confirmation_Ingredients_Total_Text => ResourceManager.GetString("Order_Confirmation_Ingredients_Total_Text", Culture).SelfOrEmpty();

        public static string Order_Confirmation_Pick_Up_Text => ResourceManager.GetString("Order_Confirmation_Pick_Up_Text", Culture).SelfOrEmpty();

        public static string Order_Confirmation_Deliver_From_Text => ResourceManager.GetString("Order_Confirmation_Deliver_From_Text", Culture).SelfOrEmpty();

        public static string Order_Confirmation_Deliver_To_Text => ResourceManager.GetString("Order_Confirmation_Deliver_To_Text", Culture).SelfOrEmpty();

        public static string Order_Confirmation_Confirmation_Text => ResourceManager.GetString("Order_Confirmation_Confirmation_Text", Culture).SelfOrEmpty();

        public static string Order_Confirmation_Earned_Points_Text => ResourceManager.GetString("Order_Confirmation_Earned_Points_Text", Culture).SelfOrEmpty();

        public static string Order_Confirmation_Reward_Delay_Text => ResourceManager.GetString("Order_Confirmation_Reward_Delay_Text", Culture).SelfOrEmpty();

        public static string Order_Confirmation_Locate_Button_Text => ResourceManager.GetString("Order_Confirmation_Locate_Button_Text", Culture).SelfOrEmpty();

        public static string Order_Confirmation_Phone_Button_Text => ResourceManager.GetString("Order_Confirmation_Phone_Button_Text", Culture).SelfOrEmpty();

        public static string Order_Confirmation_Favorite_Button_Text => ResourceManager.GetString("Order_Confirmation_Favorite_Button_Text", Culture).SelfOrEmpty();

        public static string Order_Confirmation_Credit_CardType_Text => ResourceManager.GetString("Order_Confirmation_Credit_CardType_Text", Culture).SelfOrEmpty();

        public static string Order_Confirmation_Gift_CardType_Text => ResourceManager.GetString("Order_Confirmation_Gift_CardType_Text", Culture).SelfOrEmpty();

        /// <summary>
        /// This key has no screen prefix, unlike most keys around it. Any screen can read the same
        /// value, so changing the resource text changes every place that reads this property.
        /// </summary>
        public static string Close_Button_Text => ResourceManager.GetString("Close_Button_Text", Culture).SelfOrEmpty();

        public static string Order_Confirmation_Order_Number_Text => ResourceManager.GetString("Order_Confirmation_Order_Number_Text", Culture).SelfOrEmpty();

        public static string Order_Confirmation_Credit_Card_Text => ResourceManager.GetString("Order_Confirmation_Credit_Card_Text", Culture).SelfOrEmpty();

        public static string Order_Confirmation_Earned_Points_Overflow_Text => ResourceManager.GetString("Order_Confirmation_Earned_Points_Overflow_Text", Culture).SelfOrEmpty();

        /// <summary>
        /// The Order_Submit_ strings that follow are plain lookups. Mapping a particular submit
        /// failure to one of them happens in calling code, and a missing entry produces an empty
        /// message rather than a fallback to the generic failure text.
        /// </summary>
        public static string Order_Submit_Wrong_User_Text => ResourceManager.GetString("Order_Submit_Wrong_User_Text", Culture).SelfOrEmpty();

        public static string Order_Submit_Too_Many_Requests_Text => ResourceManager.GetString("Order_Submit_Too_Many_Requests_Text", Culture).SelfOrEmpty();

        public static string Order_Submit_Vendor_Configuration_Error_Text => ResourceManager.GetString("Order_Submit_Vendor_Configuration_Error_Text", Culture).SelfOrEmpty();

        public static string Order_Submit_Operation_Error_Text => ResourceManager.GetString("Order_Submit_Operation_Error_Text", Culture).SelfOrEmpty();

        public static string Order_Submit_User_Authtoken_Error_Text => ResourceManager.GetString("Order_Submit_User_Authtoken_Error_Text", Culture).SelfOrEmpty();

        public static string Order_Submit_Coupon_Error_Text => ResourceManager.GetString("Order_Submit_Coupon_Error_Text", Culture).SelfOrEmpty();

        public static string Order_Submit_Payment_Decline_Text => ResourceManager.GetString("Order_Submit_Payment_Decline_Text", Culture).SelfOrEmpty();

        public static string Order_Submit_Payment_Address_Error_Text => ResourceManager.GetString("Order_Submit_Payment_Address_Error_Text", Culture).SelfOrEmpty();

        public static string Order_Submit_Cvv_Error_Text => ResourceManager.GetString("Order_Submit_Cvv_Error_Text", Culture).SelfOrEmpty();

        public static string Order_Submit_Wanted_Time_Error_Text => ResourceManager.GetString("Order_Submit_Wanted_Time_Error_Text", Culture).SelfOrEmpty();

        public static string Order_Submit_Obsolete_Application_Error_Text => ResourceManager.GetString("Order_Submit_Obsolete_Application_Error_Text", Culture).SelfOrEmpty();

        public static string Order_Submit_Apply_Reward_Error_Text => ResourceManager.GetString("Order_Submit_Apply_Reward_Error_Text", Culture).SelfOrEmpty();

        public static string Order_Submit_Already_Submitted_Error_Text => ResourceManager.GetString("Order_Submit_Already_Submitted_Error_Text", Culture).SelfOrEmpty();

        public static string Order_Submit_Capacity_Throttled_Error_Text => ResourceManager.GetString("Order_Submit_Capacity_Throttled_Error_Text", Culture).SelfOrEmpty();

        public static string Order_Submit_Item_Currently_Unavailable_Error_Text => ResourceManager.GetString("Order_Submit_Item_Currently_Unavailable_Error_Text", Culture).SelfOrEmpty();

        public static string Order_Submit_Item_Out_Of_Hours_Error_Text => ResourceManager.GetString("Order_Submit_Item_Out_Of_Hours_Error_Text", Culture).SelfOrEmpty();

        public static string Order_Submit_Restaurant_Transmission_Error_Text => ResourceManager.GetString("Order_Submit_Restaurant_Transmission_Error_Text", Culture).SelfOrEmpty();

        public static string Order_Submit_Low_Balance_Text => ResourceManager.GetString("Order_Submit_Low_Balance_Text", Culture).SelfOrEmpty();

        public static string Order_Submit_Redeem_Reward_Error_Text => ResourceManager.GetString("Order_Submit_Redeem_Reward_Error_Text", Culture).SelfOrEmpty();

        public static string Order_Submit_Restaurant_Unreachable_Text => ResourceManager.GetString("Order_Submit_Restaurant_Unreachable_Text", Culture).SelfOrEmpty();

        /// <summary>
        /// This generic failure text is an ordinary key like the specific ones above it. Nothing
        /// here substitutes it automatically when a more specific entry is empty.
        /// </summary>
        public static string Order_Submit_Failed_Text => ResourceManager.GetString("Order_Submit_Failed_Text", Culture).SelfOrEmpty();

        public static string Order_Submit_Closed_Store_Text => ResourceManager.GetString("Order_Submit_Closed_Store_Text", Culture).SelfOrEmpty();

        public static string Special_Instructions_Header_Text => ResourceManager.GetString("Special_Instructions_Header_Text", Culture).SelfOrEmpty();

        public static string Special_Delivery_Instructions_Placeholder_Text => ResourceManager.GetString("Special_Delivery_Instructions_Placeholder_Text", Culture).SelfOrEmpty();

        public static string Special_Instructions_Optional_Text => ResourceManager.GetString("Special_Instructions_Optional_Text", Culture).SelfOrEmpty();

        /// <summary>
        /// The counter template is returned raw. For example, if a culture stored "{0}/{1}",
        /// string.Format(Special_Instructions_Counter_Template, 12, 140) would give "12/140". If
        /// the key is missing, string.Format on "" returns "" and the arguments are silently
        /// dropped.
        /// </summary>
        public static string Special_Instructions_Counter_Template => ResourceManager.GetString("Special_Instructions_Counter_Template", Culture).SelfOrEmpty();

        public static string PickupTime_PickUp_Title => ResourceManager.GetString("PickupTime_PickUp_Title", Culture).SelfOrEmpty();

        public static string PickupTime_Delivery_Title => ResourceManager.GetString("PickupTime_Delivery_Title", Culture).SelfOrEmpty();

        public static string PickupTime_PickUp_SelectTime_Header => ResourceManager.GetString("PickupTime_PickUp_SelectTime_Header", Culture).SelfOrEmpty();

        public static string PickupTime_Delivery_SelectTime_Header => ResourceManager.GetString("PickupTime_Delivery_SelectTime_Header", Culture).SelfOrEmpty();

        public static string PickupTime => ResourceManager.GetString("PickupTime", Culture).SelfOrEmpty();

        public static string PickupTime_ASAP => ResourceManager.GetString("PickupTime_ASAP", Culture).SelfOrEmpty();

        public static string PickupTime_Later => ResourceManager.GetString("PickupTime_Later", Culture).SelfOrEmpty();

        /// <summary>
        /// This value is returned raw like the others. Any use of it as a date or composite format
        /// depends on the placeholders in the stored text matching the arguments that callers
        /// provide.
        /// </summary>
        public static string DateFormatter_DateAtTime_Format => ResourceManager.GetString("DateFormatter_DateAtTime_Format", Culture).SelfOrEmpty();

        /// <summary>
        /// The empty-state texts for pickup and delivery are distinct keys. Choosing between them
        /// by order type happens in the caller, because no order-type information reaches this
        /// class.
        /// </summary>
        public static string OrderReview_OrderTime_Pickup_Empty => ResourceManager.GetString("OrderReview_OrderTime_Pickup_Empty", Culture).SelfOrEmpty();

        public static string OrderReview_OrderTime_Delivery_Empty => ResourceManager.GetString("OrderReview_OrderTime_Delivery_Empty", Culture).SelfOrEmpty();

        public static string OrderReview_OrderTime_Asap => ResourceManager.GetString("OrderReview_OrderTime_Asap", Culture).SelfOrEmpty();

        /// <summary>
        /// Singular and plural units are stored as separate keys, and this class does no plural
        /// selection. For example, a caller showing 1 minute would read PickupTime_Minute and for 5
        /// minutes PickupTime_Minutes. Languages with more plural forms than two get no extra
        /// support here.
        /// </summary>
        public static string PickupTime_Minute => ResourceManager.GetString("PickupTime_Minute", Culture).SelfOrEmpty();

        public static string PickupTime_Minutes => ResourceManager.GetString("PickupTime_Minutes", Culture).SelfOrEmpty();

        public static string PickupTime_Hour => ResourceManager.GetString("PickupTime_Hour", Culture).SelfOrEmpty();

        public static string PickupTime_Hours => ResourceManager.GetString("PickupTime_Hours", Culture).SelfOrEmpty();

        public static string PickupTime_Day => ResourceManager.GetString("PickupTime_Day", Culture).SelfOrEmpty();

        public static string PickupTime_Days => ResourceManager.GetString("PickupTime_Days", Culture).SelfOrEmpty();

        /// <summary>
        /// The button captions on these lines are independent of the time-selection headers above.
        /// Each is read anew per access, so a culture change updates them the next time a view
        /// reads the properties.
        /// </summary>
        public static string PickupTime_ChangeTime => ResourceManager.GetString("PickupTime_ChangeTime", Culture).SelfOrEmpty();

        public static string PickupTime_Continue => ResourceManager.GetString("PickupTime_Continue", Culture).SelfOrEmpty();

        public static string PickupTime_Done => ResourceManager.GetString("PickupTime_Done", Culture).SelfOrEmpty();

        /// <summary>
        /// The warning texts up to PickupTime_FutureDate_Warning carry no condition logic. Whether
        /// a time is outside work hours, the store is closed or the order moved is decided
        /// elsewhere, and these only supply the wording.
        /// </summary>
        public static string PickupTime_OutOfWorkHour_Warning => ResourceManager.GetString("PickupTime_OutOfWorkHour_Warning", Culture).SelfOrEmpty();

        public static string PickupTime_ClosedStore_Warning => ResourceManager.GetString("PickupTime_ClosedStore_Warning", Culture).SelfOrEmpty();

        public static string PickupTime_NoEnoughTime => ResourceManager.GetString("PickupTime_NoEnoughTime", Culture).SelfOrEmpty();

        public static string PickupTime_OrderMoved => ResourceManager.GetString("PickupTime_OrderMoved", Culture).SelfOrEmpty();

        public static string PickupTime_FutureDate_Warning => ResourceManager.GetString("PickupTime_FutureDate_Warning", Culture).SelfOrEmpty();

        /// <summary>
        /// The Menu_ keys hold captions and header parts. The first and second header texts are
        /// separate lookups, so a screen that joins them into one line relies on both keys being
        /// present, or one half becomes empty.
        /// </summary>
        public static string Menu_Options_Menu_Search_Button_Text => ResourceManager.GetString("Menu_Options_Menu_Search_Button_Text", Culture).SelfOrEmpty();

        public static string Menu_Options_Menu_DietaryRestrictions_Button_Text => ResourceManager.GetString("Menu_Options_Menu_DietaryRestrictions_Button_Text", Culture).SelfOrEmpty();

        public static string Menu_FeaturedProduct_Header => ResourceManager.GetString("Menu_FeaturedProduct_Header", Culture).SelfOrEmpty();

        public static string Menu_Header_First_Text => ResourceManager.GetString("Menu_Header_First_Text", Culture).SelfOrEmpty();

        public static string Menu_Header_Second_Text => ResourceManager.GetString("Menu_Header_Second_Text", Culture).SelfOrEmpty();

        /// <summary>
        /// The OrderCheckout_ entries cover captions and messages. The unsupported texts for adding
        /// a card are separate keys from the button captions, so showing either one is the caller's
        /// choice.
        /// </summary>
        public static string OrderCheckout_Page_Header_Text => ResourceManager.GetString("OrderCheckout_Page_Header_Text", Culture).SelfOrEmpty();

        public static string OrderCheckout_Page_Subheader_Text => ResourceManager.GetString("OrderCheckout_Page_Subheader_Text", Culture).SelfOrEmpty();

        public static string OrderCheckout_Payments_Title_Text => ResourceManager.GetString("OrderCheckout_Payments_Title_Text", Culture).SelfOrEmpty();

        public static string OrderCheckout_AddCreditCard_Button => ResourceManager.GetString("OrderCheckout_AddCreditCard_Button", Culture).SelfOrEmpty();

        public static string OrderCheckout_AddCreditCard_Unsupported_Text => ResourceManager.GetString("OrderCheckout_AddCreditCard_Unsupported_Text", Culture).SelfOrEmpty();

        public static string OrderCheckout_AddGiftCard_Button => ResourceManager.GetString("OrderCheckout_AddGiftCard_Button", Culture).SelfOrEmpty();

        public static string OrderCheckout_AddGiftCard_Unsupported_Text => ResourceManager.GetString("OrderCheckout_AddGiftCard_Unsupported_Text", Culture).SelfOrEmpty();

        public static string OrderCheckout_EditCard_Button => ResourceManager.GetString("OrderCheckout_EditCard_Button", Culture).SelfOrEmpty();

        public static string OrderCheckout_SubmitOrder_Button => ResourceManager.GetString("OrderCheckout_SubmitOrder_Button", Culture).SelfOrEmpty();

        /// <summary>
        /// These checkout messages are looked up on every read with no arguments. Any validation
        /// that triggers them, such as a missing payment method or missing personal info, lives
        /// outside this class.
        /// </summary>
        public static string OrderCheckout_Not_Selected_Payment_Method_Message => ResourceManager.GetString("OrderCheckout_Not_Selected_Payment_Method_Message", Culture).SelfOrEmpty();

        public static string OrderCheckout_First_Payment_Method_Message => ResourceManager.GetString("OrderCheckout_First_Payment_Method_Message", Culture).SelfOrEmpty();

        public static string OrderCheckout_Not_Filled_Personal_Info_Message => ResourceManager.GetString("OrderCheckout_Not_Filled_Personal_Info_Message", Culture).SelfOrEmpty();

        public static string OrderCheckout_Order_Changed_Message => ResourceManager.GetString("OrderCheckout_Order_Changed_Message", Culture).SelfOrEmpty();

        /// <summary>
        /// The Accessibility_ entries from here to the end follow the same lookup pattern. Those
        /// named _Format_Text are meant to be used as formats but are returned unfilled. If the
        /// stored text has more placeholders than a caller's arguments, string.Format throws, and
        /// an empty result leaves the spoken label blank.
        /// </summary>
        public static string Accessibility_Selected_Hint_Text => ResourceManager.GetString("Accessibility_Selected_Hint_Text", Culture).SelfOrEmpty();

        public static string Accessibility_ProductDetails_ApplyButton_Format_Text => ResourceManager.GetString("Accessibility_ProductDetails_ApplyButton_Format_Text", Culture).SelfOrEmpty();

        public static string Accessibility_RecentOrdersAddToBasket_Format_Text => ResourceManager.GetString("Accessibility_RecentOrdersAddToBasket_Format_Text", Culture).SelfOrEmpty();

        public static string Accessibility_FavoriteProducts_RemoveFromFavorites_Format_Text => ResourceManager.GetString("Accessibility_FavoriteProducts_RemoveFromFavorites_Format_Text", Culture).SelfOrEmpty();

        public static string Accessibility_ProductDetails_Details_Container_Format_Text => ResourceManager.GetString("Accessibility_ProductDetails_Details_Container_Format_Text", Culture).SelfOrEmpty();

        public static string Accessibility_OrderReview_AddProductButton_Format_Text => ResourceManager.GetString("Accessibility_OrderReview_AddProductButton_Format_Text", Culture).SelfOrEmpty();

        public static string Accessibility_OrderReview_RemoveProductButton_Format_Text => ResourceManager.GetString("Accessibility_OrderReview_RemoveProductButton_Format_Text", Culture).SelfOrEmpty();

        public static string Accessibility_OrderReview_PickUp_Format_Text => ResourceManager.GetString("Accessibility_OrderReview_PickUp_Format_Text", Culture).SelfOrEmpty();

        public static string Accessibility_OrderReview_PickTime_Format_Text => ResourceManager.GetString("Accessibility_OrderReview_PickTime_Format_Text", Culture).SelfOrEmpty();

        public static string Accessibility_Menu_Container_Text => ResourceManager.GetString("Accessibility_Menu_Container_Text", Culture).SelfOrEmpty();

        public static string Accessibility_MenuCategory_Container_Format_Text => ResourceManager.GetString("Accessibility_MenuCategory_Container_Format_Text", Culture).SelfOrEmpty();

        public static string Accessibility_OrderConfirmation_PickUp_Format_Text => ResourceManager.GetString("Accessibility_OrderConfirmation_PickUp_Format_Text", Culture).SelfOrEmpty();

        /// <summary>
        /// The misspelling "Favorit" is part of the key literal. The resource entries must use that
        /// exact spelling for this lookup and the next one to find a value.
        /// </summary>
        public static string Accessibility_OrderConfirmation_Add_Favorit_Location_Button_Format_Text => ResourceManager.GetString("Accessibility_OrderConfirmation_Add_Favorit_Location_Button_Format_Text", Culture).SelfOrEmpty();

        public static string Accessibility_OrderConfirmation_Remove_Favorit_Location_Button_Format_Text => ResourceManager.GetString("Accessibility_OrderConfirmation_Remove_Favorit_Location_Button_Format_Text", Culture).SelfOrEmpty();

        public static string Accessibility_OrderConfirmation_Phone_Location_Button_Format_Text => ResourceManager.GetString("Accessibility_OrderConfirmation_Phone_Location_Button_Format_Text", Culture).SelfOrEmpty();

        /// <summary>
        /// This is the last accessor in the region and works exactly like the rest: a fresh
        /// GetString with the current Culture, then SelfOrEmpty, so the result is never null.
        /// </summary>
        public static string Accessibility_OrderConfirmation_Locate_Button_Format_Text => ResourceManager.GetString("Accessibility_OrderConfirmation_Locate_Button_Format_Text", Culture).SelfOrEmpty();

        #endregion
    }
}
