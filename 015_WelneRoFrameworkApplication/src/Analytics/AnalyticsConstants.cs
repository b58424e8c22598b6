/*
 * Holds the string names and keys used to build analytics events, grouped into nested static
 * classes by screen or flow. The top-level constants cover purchase, item, gift-card and payment
 * fields. Event and Param hold the screen-view event name and its key. AnalyticsEvents holds
 * shared parameter keys, then one nested class per event with a Name for the event, key constants
 * for its parameters and allowed values for some keys. The classes hold no state or behavior: each
 * value is the exact text an event carries, and because every member is const, its value is copied
 * into calling assemblies at compile time, so a change reaches them only after they are rebuilt.
 */
namespace WelneRo.Framework.Application.Analytics
{
    /// <summary>
    /// Members are reached by fully qualified paths such as
    /// AnalyticsConstants.AnalyticsEvents.SignIn.LoginEvent.Name. Being const, they can also serve
    /// as switch case labels and attribute arguments.
    /// </summary>
    public static class AnalyticsConstants
    {
        /// <summary>
        /// Same text as AnalyticsEvents.EcommercePurchaseEvent.Name, so events named through either
        /// constant carry the same name.
        /// </summary>
        public const string EcommercePurchaseEventName = "ecommerce_purchase";
        /// <summary>
        /// Two separate event names: one for a whole purchase and one for each item in it.
        /// </summary>
        public const string PurchaseEventName = "purchase";
        public const string PurchaseItemEventName = "purchase_item";
        /// <summary>
        /// These per-item keys share their text with AnalyticsEvents.ItemIdKey, ItemNameKey and the
        /// AddToCartEvent keys, so a parameter set through any of them lands under the same key.
        /// </summary>
        public const string ItemId = "item_id";
        public const string ItemName = "item_name";
        public const string ItemCategory = "item_category";
        public const string ItemVariant = "item_variant";
        public const string ItemBrand = "item_brand";
        public const string Price = "price";
        public const string Quantity = "quantity";
        /// <summary>
        /// Same text as BeginCheckoutEvent.ValueKey, but not EcommercePurchaseEvent.ValueKey, which
        /// is "item_value".
        /// </summary>
        public const string Currency = "currency";
        public const string Value = "value";
        public const string TransactionId = "transaction_id";
        public const string Tax = "tax";
        public const string Affiliation = "affiliation";
        /// <summary>
        /// Same text as CheckoutProgressEvent.CheckoutOptionKey.
        /// </summary>
        public const string CheckoutOption = "checkout_option";
        public const string Items = "items";
        public const string ComboName = "combo_name";
        public const string GiftCardType = "gift_card_type";
        /// <summary>
        /// Gift-card amount and balance are key names only; the numbers themselves come from the
        /// caller, as in IPurchaseAnalyticsEventFactory's nullable giftCardAmount and
        /// giftCardBalance.
        /// </summary>
        public const string GiftCardAmount = "gift_card_amount";
        public const string GiftCardBalance = "gift_card_balance";
        /// <summary>
        /// The single payment values have the same text as the credit-card and gift-card payment
        /// types in AddCardEvent and SaveCardEvent.
        /// </summary>
        public const string CreditCardPayment = "credit_card";
        public const string GiftCardPayment = "gift_card";
        /// <summary>
        /// SplitPayment is GiftCardPayment, a comma and CreditCardPayment, in that order with no
        /// space. It is a separate literal, so changing either single value leaves this one
        /// unchanged.
        /// </summary>
        public const string SplitPayment = "gift_card,credit_card";

        /// <summary>
        /// Event and Param pair a screen-view event name with its screen-name key. Param.ScreenName
        /// has the same text as AnalyticsEvents.ScreenNameKey.
        /// </summary>
        public static class Event
        {
            public const string ScreenView = "screen_view";
        }

        public static class Param
        {
            public const string ScreenName = "screen_name";
        }

        /// <summary>
        /// The keys at this level are shared by many events. Each nested class names one event
        /// (Name) or groups events by area, with keys and values specific to it.
        /// </summary>
        public static class AnalyticsEvents
        {
            public const string ContentTypeKey = "content_type";
            public const string CategoryKey = "category";

            /// <summary>
            /// ItemNameKey and ItemIdKey repeat the text of the top-level ItemName and ItemId.
            /// </summary>
            public const string EventNameKey = "event_name";
            public const string ItemNameKey = "item_name";
            public const string ItemIdKey = "item_id";
            public const string ItemTypeKey = "item_type";

            public const string ScreenNameKey = "screen_name";
            public const string PopupNameKey = "popup_name";

            public const string IsGuestUserKey = "guest_user";
            public const string UserIdKey = "user_id";

            /// <summary>
            /// Success is sent as the text "1" or "0" under IsSuccessKey rather than as a boolean,
            /// so readers of the parameter compare strings.
            /// </summary>
            public const string IsSuccessKey = "success";
            public const string Successful = "1";
            public const string Unsuccessful = "0";

            /// <summary>
            /// Singular and plural error keys are distinct strings, so a value set under one is not
            /// found under the other.
            /// </summary>
            public const string ErrorKey = "error";
            public const string ErrorsKey = "errors";

            public const string LocationNameKey = "location_name";
            public const string LocationIdKey = "location_id";

            /// <summary>
            /// ItemNameKey and ItemIdKey here have the same text as the outer AnalyticsEvents keys
            /// of those names. The nested class hides the outer ones only for code inside it.
            /// </summary>
            public static class AddToCartEvent
            {
                public const string Name = "add_to_cart";

                public const string ItemNameKey = "item_name";
                public const string ItemIdKey = "item_id";
                public const string QuantityKey = "quantity";
                public const string PriceKey = "price";
                public const string StartDateKey = "start_date";
                public const string SizeKey = "size";
                public const string UpSellKey = "upsell";
            }

            /// <summary>
            /// Events raised on the checkout step of the basket. The nested class names match the
            /// event names only loosely, for example PlaceOrderEvent is "place_order".
            /// </summary>
            public static class BasketCheckout
            {
                /// <summary>
                /// AddCardEvent and SaveCardEvent use the same payment_type key and value texts but
                /// have different names. AddCardEvent also has a save_card key, whose text equals
                /// SaveCardEvent.Name.
                /// </summary>
                public static class AddCardEvent
                {
                    public const string Name = "add_card";

                    public const string PaymentTypeKey = "payment_type";

                    public const string IsSaveCardKey = "save_card";

                    public const string PaymentTypeCreditCard = "credit_card";                    
                    public const string PaymentTypeGiftCard = "gift_card";
                }

                /// <summary>
                /// Unlike AddCardEvent, the payment types here are gift card and coupon code, with
                /// no credit-card value.
                /// </summary>
                public static class AddPaymentEvent
                {
                    public const string Name = "add_payment";

                    public const string PaymentTypeKey = "payment_type";

                    public const string PaymentTypeGiftCard = "gift_card";
                    public const string PaymentTypeCouponCode = "coupon_code";
                }

                public static class ChangeLocationEvent
                {
                    public const string Name = "change_location";
                }

                public static class ChangeLocationProductsLossEvent
                {
                    public const string Name = "change_location_products_loss";
                }

                /// <summary>
                /// CheckoutOptionKey takes one of the option strings below. The pick-up value is
                /// "pick_up" with an underscore, while EcommercePurchaseEvent.OrderTypePickup is
                /// "pickup", so the two do not compare equal.
                /// </summary>
                public static class CheckoutProgressEvent
                {
                    public const string Name = "checkout_progress";

                    public const string CheckoutOptionKey = "checkout_option";                    
                    public const string CheckoutOptionOrderType = "order_type";                    
                    public const string CheckoutOptionPickUp = "pick_up";                    
                    public const string CheckoutOptionTableNumber = "table_number";                    
                    public const string CheckoutOptionDelivery = "delivery";                    
                    public const string CheckoutOptionDeliveringFrom = "delivering_from";
                }

                public static class EditOrderTimeEvent
                {
                    public const string Name = "edit_order_time";
                }

                /// <summary>
                /// DefaultAsap and DefaultLater have the same text as SaveTimeEvent.AsapLaterAsap
                /// and AsapLaterLater.
                /// </summary>
                public static class PickupTimeOptionEvent
                {
                    public const string Name = "pickup_time_option";

                    public const string DefaultKey = "default";
                    public const string DefaultAsap = "asap";
                    public const string DefaultLater = "later";
                }

                public static class PlaceOrderEvent
                {
                    public const string Name = "place_order";
                }

                public static class SaveCardEvent
                {
                    public const string Name = "save_card";
                    public const string PaymentTypeKey = "payment_type";
                    public const string PaymentTypeCreditCard = "credit_card";
                    public const string PaymentTypeGiftCard = "gift_card";
                }

                public static class SaveContactInfoEvent
                {
                    public const string Name = "save_contact_info";
                }

                /// <summary>
                /// SaveTimeButtonEvent and SaveTimeEvent have identical Name and ItemName values.
                /// An event built from either has the same name, and only the extra date, time and
                /// zone keys of SaveTimeEvent set them apart.
                /// </summary>
                public static class SaveTimeButtonEvent
                {
                    public const string Name = "save_time";
                    public const string ItemName = "done";
                }

                public static class SaveTimeEvent
                {
                    public const string Name = "save_time";
                    public const string ItemName = "done";

                    /// <summary>
                    /// Date, time and zone are key names only; their formats are set by whatever
                    /// code fills them.
                    /// </summary>
                    public const string DateSelectedKey = "date_selected";                    
                    public const string TimeSelectedKey = "time_selected";
                    public const string CurrentTimeKey = "current_time";
                    public const string CurrentDateKey = "current_date";
                    public const string TimeZoneKey = "time_zone";
                    public const string AsapLaterKey = "asap_later";
                    public const string AsapLaterAsap = "asap";
                    public const string AsapLaterLater = "later";
                }
            }

            public static class BasketConfirmation
            {
                public static class ConfirmationEvent
                {
                    public const string Name = "confirmation";
                }

                /// <summary>
                /// Shares its Name with Location.LocationCallEvent, as LocationNavigateEvent does
                /// with Location.LocationNavigateEvent. The classes compile side by side because
                /// their enclosing classes differ, but the recorded names are the same.
                /// </summary>
                public static class LocationCallEvent
                {
                    public const string Name = "location_call";
                }

                public static class LocationNavigateEvent
                {
                    public const string Name = "location_navigate";
                }
            }

            public static class BasketReview
            {
                public static class BasketItemEvent
                {
                    public const string Name = "basket_item";

                    /// <summary>
                    /// CategoryKey takes CategoryEdit, CategoryDuplicate or CategoryRemove.
                    /// CategoryKey has the same text as the shared AnalyticsEvents.CategoryKey.
                    /// </summary>
                    public const string FoodItemKey = "food_item";
                    public const string FoodItemIdKey = "food_item_id";
                    public const string CategoryKey = "category";
                    public const string CategoryEdit = "edit";
                    public const string CategoryDuplicate = "duplicate";
                    public const string CategoryRemove = "remove";
                }

                public static class BasketRewardEvent
                {
                    public const string Name = "basket_reward";
                }

                public static class BasketSpecialInstructionEvent
                {
                    /// <summary>
                    /// The event name is the generic "basket", and ItemName "special_instructions"
                    /// is the value that marks this action.
                    /// </summary>
                    public const string Name = "basket";
                    public const string ItemName = "special_instructions";
                }
                /// <summary>
                /// Product names and identifiers use the keys "name" and "content_id" here, but
                /// "product_names" and "product_ids" in EcommercePurchaseEvent. Code that reads
                /// both events must use the matching class's keys.
                /// </summary>
                public static class BeginCheckoutEvent
                {
                    public const string Name = "begin_checkout";
                    public const string ValueKey = "value";
                    public const string TransactionIdKey = "transaction_id";
                    public const string PunchhIdKey = "punchh_id";
                    public const string StartDateCheckoutKey = "start_date_checkout";
                    public const string ProductNames = "name";
                    public const string ProductIdentifiers = "content_id";
                }

                public static class MyRewardsEvent
                {
                    public const string Name = "my_rewards";
                }

                public static class RemoveFromCartEvent
                {
                    /// <summary>
                    /// These keys repeat text found in the top-level constants, for example
                    /// ItemCategoryKey equals ItemCategory.
                    /// </summary>
                    public const string Name = "remove_from_cart";
                    public const string QuantityKey = "quantity";
                    public const string ItemCategoryKey = "item_category";
                    public const string ItemIdKey = "item_id";
                    public const string PriceKey = "price";
                    public const string StartDateKey = "start_date";
                }

                public static class RemoveItemMessageEvent
                {
                    public const string Name = "remove_item_message";
                }
            }

            public static class CloseModalEvent
            {
                public const string Name = "close_modal";
            }            

            /// <summary>
            /// ValueKey is "item_value" here, while BeginCheckoutEvent and the top-level Value use
            /// "value".
            /// </summary>
            public static class EcommercePurchaseEvent
            {
                public const string Name = "ecommerce_purchase";
                public const string ValueKey = "item_value";
                public const string TransactionIdKey = "transaction_id";
                public const string TaxKey = "tax";
                public const string CouponKey = "coupon";
                public const string DeliveryFeeKey = "delivery_fee";                
                public const string PurchaseDateKey = "purchase_date";
                public const string PunchhIdKey = "punchh_id";
                public const string OrderTypeKey = "order_type";
                /// <summary>
                /// OrderTypePickup and OrderTypeCurbside are values for OrderTypeKey.
                /// </summary>
                public const string OrderTypePickup = "pickup";
                public const string OrderTypeCurbside = "curbside";                
                public const string DateKey = "date";
                public const string TimeKey = "time";
                /// <summary>
                /// SideKey through RemovedKey are key names only; which item changes they describe
                /// is up to the code that builds the event.
                /// </summary>
                public const string SideKey = "side";
                public const string ExtraKey = "extra";
                public const string AddedKey = "added";
                public const string ReplacedKey = "replaced";
                public const string RemovedKey = "removed";
                public const string ProductNames = "product_names";
                public const string ProductIdentifiers = "product_ids";
            }

            /// <summary>
            /// LocationNameKey repeats the shared AnalyticsEvents.LocationNameKey text.
            /// </summary>
            public static class Location
            {                  
                public const string LocationNameKey = "location_name";

                public static class FooterLocationSelectionEvent
                {
                    public const string Name = "footer_location_selection";                    
                }

                public static class LocationCallEvent
                {
                    public const string Name = "location_call";
                }

                /// <summary>
                /// One event name with two values: map view or list view.
                /// </summary>
                public static class LocationChangeModeEvent
                {
                    public const string Name = "location_listing_options";
                    public const string ChangeToMapView = "change_to_map_view";
                    public const string ChangeToListView = "change_to_list_view";
                }

                /// <summary>
                /// LocationDetailsFavoriteEvent and LocationFavoriteEvent share the name
                /// "location_favorite". The first carries favorite or unfavorite as its item name,
                /// and the second adds a success key.
                /// </summary>
                public static class LocationDetailsFavoriteEvent
                {
                    public const string Name = "location_favorite";
                    public const string ItemNameFavorite = "favorite_location";
                    public const string ItemNameUnfavorite = "unfavorite_location";
                }

                public static class LocationDetectEvent
                {
                    public const string Name = "detect_location";                    
                }

                public static class LocationFavoriteEvent
                {
                    public const string Name = "location_favorite";
                    public const string SuccessKey = "success";
                }

                public static class LocationInformationEvent
                {
                    public const string Name = "location_infomation";                    
                }

                public static class LocationMapViewListingEvent
                {
                    public const string Name = "map_view_listing";
                    public const string LocationAddressKey = "location_address";
                }

                public static class LocationNavigateEvent
                {
                    public const string Name = "location_navigate";                    
                }
                public static class LocationPinEvent
                {
                    public const string Name = "map_pin";                    
                }

                public static class LocationSearchAreaEvent
                {
                    public const string Name = "search_area";                    
                }

                /// <summary>
                /// The search text goes under the key "term".
                /// </summary>
                public static class LocationSearchEvent
                {
                    public const string Name = "location_search";
                    public const string SearchContentKey = "term";
                }

                public static class LocationSelectEvent
                {
                    public const string Name = "select_location";                    
                }

                /// <summary>
                /// Zoom in and zoom out share the event name "map_view" and differ only in
                /// ItemType.
                /// </summary>
                public static class LocationZoomInEvent
                {
                    public const string Name = "map_view";
                    public const string ItemType = "zoom_in";
                }

                public static class LocationZoomOutEvent
                {
                    public const string Name = "map_view";
                    public const string ItemType = "zoom_out";
                }

                /// <summary>
                /// Order-option and pick-up-option item values; OrderOptionEvent.PickUpItem equals
                /// CheckoutProgressEvent.CheckoutOptionPickUp.
                /// </summary>
                public static class OrderOptionEvent
                {
                    public const string Name = "order_option";

                    public const string PickUpItem = "pick_up";
                    public const string TableSideItem = "table_side";
                    public const string DeliveryItem = "delivery";
                }

                public static class PickUpOptionEvent
                {
                    public const string Name = "pick_up_option";

                    public const string CurbsideItem = "curbside";
                    public const string PickUpWindowItem = "pick_up_window";
                    public const string PickUpStationItem = "pick_up_station";
                }              
            }
            
            public static class Menu
            {
                public static class MenuItemEvent
                {
                    public const string Name = "menu_item";                    
                }
            }

            public static class ProfileSettings
            {
                public static class EditProfileEvent
                {
                    public const string Name = "edit_profile";
                }

                public static class ProfileEvent
                {
                    public const string Name = "profile";
                }

                public static class ProfileSettingsEvent
                {
                    public const string Name = "profile_settings";
                }
            }

            public static class RecentsAndFavorites
            {
                public static class AddFavoriteToCartEvent
                {
                    public const string Name = "add_favorite_to_cart";
                }

                public static class FavoritesRecentsTopLinksEvent
                {
                    public const string Name = "fav_recents_top_links";                    
                }

                public static class ReorderEvent
                {
                    public const string Name = "reorder";                    
                }
            }
            /// <summary>
            /// RewardRedemptionOptionKey takes either InApp or InStore.
            /// </summary>
            public static class Rewards
            {
                public static class RewardsEvent
                {
                    public const string Name = "rewards";

                    public const string RewardRedemptionOptionKey = "reward_redemption_option";
                    public const string RewardRedemptionOptionInApp = "in_app";
                    public const string RewardRedemptionOptionInStore = "in_store";
                }
            }

            /// <summary>
            /// Screen identifier strings. Several repeat event names, for example Rewards and
            /// ProfileSettings equal their event Name values, and Login equals LoginEvent.Name.
            /// </summary>
            public static class ScreenNames
            {
                public const string SideBar = "side_bar";

                public const string BasketReview = "basket_review";
                public const string BasketCheckout = "basket_checkout";
                public const string BasketConfirmation = "basket_confirmation";

                public const string MenuCategories = "menu_categories";
                public const string MenuProducts = "menu_products";

                public const string SignUp = "sign_up";
                public const string SignUpFacebook = "sign_up_facebook";
                public const string Login = "login";

                public const string OrderType = "order_type";
                public const string PickupOption = "pickup_option";

                public const string LocationsList = "locations_list";
                public const string LocationsMap = "locations_map";
                public const string StoreDetails = "store_details";

                public const string Rewards = "rewards";
                public const string ProfileSettings = "profile_settings";
                public const string RecentsAndFavorites = "recents_and_favorites";
            }

            public static class SignIn
            {
                /// <summary>
                /// LoginEvent uses the key "method", while SignInEvent uses "sign_method" and adds
                /// an email value, so the two report sign-in methods under different keys.
                /// </summary>
                public static class LoginEvent
                {
                    public const string Name = "login";
                    public const string MethodKey = "method";
                    public const string MethodFacebook = "facebook";
                    public const string MethodApple = "apple";
                }

                public static class SignInEvent
                {
                    public const string Name = "sign_in";
                    public const string SignInMethodKey = "sign_method";
                    public const string SignInMethodFacebook = "facebook";
                    public const string SignInMethodApple = "apple";
                    public const string SignInMethodEmail = "email";
                }

                public static class SignInLabelsEvent
                {
                    public const string Name = "sign_in_labels";
                }
            }

            public static class SignUp
            {
                /// <summary>
                /// SmsMessageOption and EmailMessageOption are the message-option values kept
                /// alongside MessageOptionsKey.
                /// </summary>
                public static class SignUpEvent
                {
                    public const string Name = "sign_up";
                    public const string SuccessKey = "success";                    
                    public const string MessageOptionsKey = "message_options";
                    public const string PolicyAgreementKey = "policy_agreement";

                    public const string SmsMessageOption = "sms";
                    public const string EmailMessageOption = "email";
                }
                /// <summary>
                /// ItemTypeKey has the same text as the shared AnalyticsEvents.ItemTypeKey.
                /// FormLinksItemType and the four link types are values kept with it.
                /// </summary>
                public static class SignUpLinksEvent
                {
                    public const string Name = "sign_up_links";
                    public const string ItemTypeKey = "item_type";                    

                    public const string FormLinksItemType = "form_links";
                    public const string TermsAndConditionsLinkType = "terms_and_conditions";
                    public const string PrivacyPolicyLinkType = "privacy_policy";
                    public const string PersonalInformationLinkType = "personal_information";
                    public const string ConsumerPrivacyLinkType = "consumer_privacy";
                }
            }

            public static class StartOrderEvent
            {
                public const string Name = "start_order";
            }

            /// <summary>
            /// CrossSellEvent is the only event under UpSell, while the add-to-cart upsell flag is
            /// AddToCartEvent.UpSellKey.
            /// </summary>
            public static class UpSell
            {
                public static class CrossSellEvent
                {
                    public const string Name = "cross_sell";
                }
            }
        }
    }
}
