/*
 * Holds analytics event names, parameter keys and fixed parameter values as compile-time string
 * constants. Nested static classes group each event's name with the keys and values used alongside
 * it. Top-level members cover purchase and item fields, AnalyticsEvents has one class per event or
 * event family, and Event, Param and SgslOption hold a few more strings. Nothing here runs or
 * keeps state. Every member is a const string, so its value is copied into each caller when that
 * caller is compiled, and callers in other assemblies only pick up a change after they are
 * rebuilt.
 */
namespace WelneRo.ZalnoRel.Infrastructure.Analytics
{
    /// <summary>
    /// Static, so it is never instantiated; members are reached by their nested path, e.g.
    /// AnalyticsConstants.AnalyticsEvents.AddToCartEvent.Name gives "add_to_cart".
    /// </summary>
    public static class AnalyticsConstants
    {
        /// <summary>
        /// Three distinct purchase-related event names; none is built from another, so renaming one
        /// leaves the other two unchanged.
        /// </summary>
        public const string EcommercePurchaseEventName =  "ecommerce_purchase";
        public const string PurchaseEventName =  "purchase";
        public const string PurchaseItemEventName =  "purchase_item";
        /// <summary>
        /// Item-level keys. ItemName here and AnalyticsEvents.ItemName both hold "item_name" but
        /// are separate constants, so editing one does not change the other.
        /// </summary>
        public const string ItemId =  "item_id";
        public const string ItemName =  "item_name";
        public const string ItemCategory =  "item_category";
        public const string ItemVariant =  "item_variant";
        /// <summary>
        /// The member name and its value differ: any code using SgslVariant sends the key
        /// "item_category5". The only other members with a similar name are the two strings in
        /// SgslOption at the end of this class.
        /// </summary>
        public const string SgslVariant =  "item_category5";
        public const string ItemBrand =  "item_brand";
        /// <summary>
        /// Only the keys are fixed here; callers supply the amounts and counts sent under them, and
        /// nothing in this class sets their type or format.
        /// </summary>
        public const string Price =  "price";
        public const string Quantity =  "quantity";
        public const string Currency =  "currency";
        public const string Value =  "value";
        /// <summary>
        /// The same "transaction_id" string is also declared as AddToCartEvent.CartId, so both
        /// constants produce one key.
        /// </summary>
        public const string TransactionId =  "transaction_id";
        public const string Tax =  "tax";
        public const string Affiliation =  "affiliation";
        public const string CheckoutOption =  "checkout_option";
        public const string Items =  "items";
        /// <summary>
        /// Gift card keys; like every key here, they are plain strings with no link to a particular
        /// event name.
        /// </summary>
        public const string GiftCardType = "gift_card_type";
        public const string GiftCardAmount = "gift_card_amount";
        public const string GiftCardBalance = "gift_card_balance";

        /// <summary>
        /// Groups one nested class per event or event family. A typical class gives the event Name,
        /// and may add a ContentType, a DefaultLabel, parameter keys, and the fixed values those
        /// keys accept.
        /// </summary>
        public static class AnalyticsEvents
        {
            /// <summary>
            /// Shared key for content types. LocationOnboardingLocationEvent declares its own
            /// ContentTypeKey with the same "content_type" value.
            /// </summary>
            public const string ContentTypeKey = "content_type";
            public const string ItemName = "item_name";
            /// <summary>
            /// Key for the current screen. ExitScreenEvent.PreviousScreen gives "screen_prev" for
            /// the screen that was left, and Param.ScreenName gives the separate "screen_name".
            /// </summary>
            public const string CurrentScreen = "screen_current";

            public static class AddPersonalInfoEvent
            {
                public const string Name = "add_personal_info";
            }

            public static class AddToCartEvent
            {
                public const string Name = "add_to_cart";
                public const string PriceKey = "price";
                /// <summary>
                /// "item_location_id" is repeated as a LocationId constant in several classes below
                /// (checkout, location and pickup events); PickUpLocationEvent.MapEvent uses
                /// "location_id" instead.
                /// </summary>
                public const string LocationId = "item_location_id";
                /// <summary>
                /// The name says cart but the value is "transaction_id", the same string as the
                /// top-level TransactionId.
                /// </summary>
                public const string CartId = "transaction_id";
                public const string SizeKey = "item_size";
                public const string BoostsKey = "boosts";
                public const string CustomizationKey = "customization";
                /// <summary>
                /// The member name and its value differ: LabelKey sends the key "icon".
                /// </summary>
                public const string LabelKey = "icon";
                public const string Date = "date_ordered";
                /// <summary>
                /// OrderTypeKey is a key; OrderTypeOption, "order_again", is the only fixed value
                /// given for it here.
                /// </summary>
                public const string OrderTypeKey = "order_type";
                public const string OrderTypeOption = "order_again";
            }
            
            public static class AddressOutsideDeliveryArea
            {
                /// <summary>
                /// Name and ScreenName hold the same string but are separate constants.
                /// </summary>
                public const string Name = "delivery_address_error";
                public const string ScreenName = "delivery_address_error";
            
                /// <summary>
                /// The values of this class's Items class are the choices offered on this event.
                /// "re-enter address" contains a space and a hyphen, unlike the underscore style of
                /// most values here.
                /// </summary>
                public static class Items
                {
                    public const string Close = "close";
                    public const string ReEnter = "re-enter address";
                    public const string PickUp = "order_pick_up";
                }
            }

            public static class ChangeConfirmationEvent
            {
                public const string Name = "change_confirmation";
                public const string ItemOptionProceed = "proceed";
                public const string ItemOptionCancel = "cancel";
                /// <summary>
                /// Key only; the popup value is supplied by the caller.
                /// </summary>
                public const string ScreenPopupKey = "screen_popup";
            }
            
            public static class CheckoutEvents
            {
                /// <summary>
                /// Key for the checkout step. CheckoutStartEvent.StepValue "1" and
                /// CheckoutEndEvent.StepValue "2" are its values, so begin_checkout pairs
                /// checkout_step="1" and end_checkout pairs checkout_step="2".
                /// </summary>
                public const string CheckoutStep = "checkout_step";

                public static class AddCardFailedEvent
                {
                    public const string Name = "add_card_failed";
                    public const string Errors = "errors";
                }

                public static class AddCardSuccessEvent
                {
                    public const string Name = "add_card_success";
                }

                public static class AddItemEvent
                {
                    public const string Name = "add_item";
                    public const string LocationId = "item_location_id";
                }

                public static class CheckoutEndEvent
                {
                    public const string Name = "end_checkout";
                    /// <summary>
                    /// The step is a string, not a number, so it is sent as the text "2".
                    /// </summary>
                    public const string StepValue = "2";
                }

                public static class CheckoutInstructionsEvent
                {
                    public const string Name = "checkout_instructions";
                    /// <summary>
                    /// The member name and its value differ: the instructions key is "text_typed".
                    /// </summary>
                    public const string InstructionsKey = "text_typed";
                }

                public static class CheckoutStartEvent
                {
                    public const string Name = "begin_checkout";
                    public const string StepValue = "1";
                }

                public static class DeleteItemEndEvent
                {
                    public const string Name = "delete_item_end";
                }

                public static class DeleteItemStartEvent
                {
                    public const string Name = "delete_item_start";
                    /// <summary>
                    /// Same "item_location_id" value as AddItemEvent.LocationId.
                    /// </summary>
                    public const string LocationId = "item_location_id";
                }

                public static class FailureEvent
                {
                    public const string Name = "checkout_failure";
                    /// <summary>
                    /// "errors" is also the error key in AddCardFailedEvent,
                    /// ContactInformationEvent and SignUpEvent.FailureEvent.
                    /// </summary>
                    public const string Errors = "errors";
                }
            }
            
            public static class ContactInformationEvent
            {
                public const string Name = "contact_info";
                public const string ItemOptionContinue = "continue";
                public const string ItemOptionBack = "back";
                public const string Errors = "errors";
            }

            public static class CouponEvent
            {
                public const string Name = "coupon";
                /// <summary>
                /// The event name and its parameter key are both "coupon".
                /// </summary>
                public const string CouponKey = "coupon";
            }

            public static class CustomizationEvents
            {
                public static class CustomizationEndEvent
                {
                    public const string Name = "customization_end";
                }

                public static class CustomizationEvent
                {
                    public const string Name = "customization_ingredients";
                    /// <summary>
                    /// Key for an ingredient substitution; the substitution value comes from the
                    /// caller.
                    /// </summary>
                    public const string SubstitutionKey = "ingredient_sub";
                }

                public static class CustomizationResetEvent
                {
                    public const string Name = "customization_reset";
                }

                public static class CustomizationStartEvent
                {
                    public const string Name = "customization_start";
                }
            }

            public static class DeliverySearchEvent
            {
                public const string Name = "delivery_search";
                public const string CityKey = "city";
                public const string ZipCodeKey = "zip";
                /// <summary>
                /// "success" is also SuccessParameter.Name, whose "1" and "0" options give the
                /// string form of the outcome.
                /// </summary>
                public const string SuccessKey = "success";
            }

            public static class DeliveryToEvent
            {
                public const string Name = "delivery_to";
                /// <summary>
                /// BackKey and ProceedKey are fixed choices for this event, not parameter names
                /// filled by callers.
                /// </summary>
                public const string BackKey = "back";
                public const string ProceedKey = "proceed";
            }
            
            public static class DietaryEndEvent
            {
                public const string Name = "diet_finish";
                /// <summary>
                /// "diet_navigation" is the content type, and DefaultLabel "save" is the preset
                /// label used with it.
                /// </summary>
                public const string ContentType = "diet_navigation";
                public const string DefaultLabel = "save";
            }

            public static class DietaryStartEvent
            {
                public const string Name = "diet_start";
                /// <summary>
                /// Key "content_list" for the list of dietary choices.
                /// </summary>
                public const string DietaryList = "content_list";
            }
            
            public static class ExitScreenEvent
            {
                public const string Name = "exit_screen";
                /// <summary>
                /// Pairs with AnalyticsEvents.CurrentScreen, so an exit can carry both the previous
                /// and the current screen.
                /// </summary>
                public const string PreviousScreen =  "screen_prev";
            }

            public static class ExploreMenuEvent
            {
                /// <summary>
                /// Same name as MenuCategoryEvent.Name, "menu_button"; this event is told apart by
                /// DefaultLabel "explore_the_menu", while MenuCategoryEvent gives a ContentType.
                /// </summary>
                public const string Name = "menu_button";
                public const string DefaultLabel = "explore_the_menu";
            }
            
            public static class FavoriteEvent
            {
                public const string Name = "favorite";
                public const string ContentType = "favorite";
            }

            public static class ForgotPasswordEvent
            {
                public const string Name = "forgot_password";
                /// <summary>
                /// Name, ContentType and DefaultLabel all hold "forgot_password" as three separate
                /// constants.
                /// </summary>
                public const string ContentType = "forgot_password";
                public const string DefaultLabel = "forgot_password";
            }

            public static class GiftCardPurchaseEvent
            {
                public const string Name = "buy_gift_card";
                /// <summary>
                /// Name, ContentType and DefaultLabel all hold "buy_gift_card".
                /// </summary>
                public const string ContentType = "buy_gift_card";
                public const string DefaultLabel = "buy_gift_card";
            }

            public static class HomeLinksEvent
            {
                public const string Name = "home_text_links";
                public const string ContentType = "home_text_links";
            }

            public static class LocationBarEvent
            {
                /// <summary>
                /// The event name is "order_type_footer". The option and current-value strings
                /// below are the same as in ReviewOrderEvent.
                /// </summary>
                public const string Name = "order_type_footer";
                public const string ItemOptionOrderType = "order_type";
                public const string ItemOptionDeliverTo = "deliver_to";
                public const string ItemOptionDeliverFrom = "deliver_from";
                public const string ItemOptionPickingUpFrom = "picking_up_from";
                public const string CurrentValueKey = "current_value";
                /// <summary>
                /// The member name and its value differ: CurrentValueOptionDispatch gives
                /// "delivery", and CurrentValueOptionPickUp gives "pick_up".
                /// </summary>
                public const string CurrentValueOptionDispatch = "delivery";
                public const string CurrentValueOptionPickUp = "pick_up";
            }

            public static class LocationEvents
            {
                public static class LocationConfirmationActionEvent
                {
                    /// <summary>
                    /// The member name and its value differ: the name is
                    /// "confirmation_information".
                    /// </summary>
                    public const string Name = "confirmation_information";
                    public const string LocationId = "item_location_id";
                }
                
                public static class LocationDetailsEvent
                {
                    public const string Name = "location_details";
                    public const string LocationId = "item_location_id";
                }

                public static class LocationEndEvent
                {
                    public const string Name = "location_end";
                    /// <summary>
                    /// Address, name and id keys; LocationInfoActionEvent uses the same three keys.
                    /// </summary>
                    public const string LocationAddress = "item_location_address";
                    public const string LocationName = "item_location_name";
                    public const string LocationId = "item_location_id";
                }

                public static class LocationInfoActionEvent
                {
                    public const string Name = "location_information";
                    public const string LocationAddress = "item_location_address";
                    public const string LocationName = "item_location_name";
                    public const string LocationId = "item_location_id";
                }

                public static class LocationMenuStartEvent
                {
                    /// <summary>
                    /// Same name as LocationOnboardingStartEvent.Name, "location_start"; the two
                    /// are told apart by ContentType, "location_start" here and
                    /// "onboarding_location" there.
                    /// </summary>
                    public const string Name = "location_start";
                    public const string ContentType = "location_start";
                    public const string DefaultLabel = "choose_location";
                }
                
                public static class LocationModeEvent
                {
                    public const string Name = "location_listview";
                    /// <summary>
                    /// List and map values for the location_listview event.
                    /// </summary>
                    public const string ListContent = "list_view";
                    public const string MapContent = "map_view";
                }
                
                public static class LocationOnboardingLocationEvent
                {
                    public const string Name = "onboarding_location";
                    /// <summary>
                    /// Redeclares the "content_type" key next to its allowed values, AutoSearch and
                    /// ManualSearch.
                    /// </summary>
                    public const string ContentTypeKey = "content_type";

                    public static class ContentTypeOptions
                    {
                        public const string AutoSearch = "auto_search";
                        public const string ManualSearch = "manual_search";
                    }
                }

                public static class LocationOnboardingStartEvent
                {
                    public const string Name = "location_start";
                    /// <summary>
                    /// "onboarding_location" is this event's content type and also the Name of
                    /// LocationOnboardingLocationEvent.
                    /// </summary>
                    public const string ContentType = "onboarding_location";
                    public const string DefaultLabel = "choose_location";
                }

                public static class LocationSearchEvent
                {
                    public const string Name = "location_search";
                    /// <summary>
                    /// Same "search_term" key as ProductSearchEvent.SearchTerm.
                    /// </summary>
                    public const string SearchTerm = "search_term";
                }

                public static class LocationTrackingEvent
                {
                    public const string Name = "location_locate";
                    public const string DefaultLabel = "locate";
                }
            }

            public static class LogInEvent
            {
                public const string Name = "log_in_start";
                /// <summary>
                /// "log_in_button" is also the ContentType of SignInEvent and SignUpEvent.
                /// </summary>
                public const string ContentType = "log_in_button";
                public const string DefaultLabel = "log_in";
            }

            public static class LogOutEvent
            {
                /// <summary>
                /// The name "account_setting_exit" differs from the class name; the ContentType
                /// equals SettingsOptionEvent.Name.
                /// </summary>
                public const string Name = "account_setting_exit";
                public const string ContentType = "account_setting_options";
                public const string DefaultLabel = "log_out";
            }

            public static class MenuCategoryEvent
            {
                public const string Name = "menu_button";
                /// <summary>
                /// Name and ContentType are both "menu_button", the same Name that ExploreMenuEvent
                /// uses.
                /// </summary>
                public const string ContentType = "menu_button";
            }

            public static class MenuSubCategoryEvent
            {
                public const string Name = "view_all";
                public const string ContentType = "view_all";
                /// <summary>
                /// Starts with a capital letter, unlike the other keys; ordinary string comparison
                /// is case-sensitive, so "Category" and "category" do not match.
                /// </summary>
                public const string CategoryKey = "Category";
            }

            public static class MessagingEmailStartEvent
            {
                public const string Name = "msg_start";
                /// <summary>
                /// The content type names the email messaging option; MessagingEndEvent uses
                /// "msg_navigation".
                /// </summary>
                public const string ContentType = "messaging_options_email";
            }

            public static class MessagingEndEvent
            {
                public const string Name = "msg_end";
                public const string ContentType =  "msg_navigation";
            }

            public static class MigrationEvents
            {
                public static class MigrationEndEvent
                {
                    /// <summary>
                    /// The migration events use the "pts_migration_" prefix except
                    /// MigrationResendEvent, whose name is "resend_code".
                    /// </summary>
                    public const string Name = "pts_migration_end";
                    public const string ContentType = "migration_code";
                    public const string DefaultLabel = "complete";
                }

                public static class MigrationHoldEvent
                {
                    public const string Name = "pts_migration_hold";
                    /// <summary>
                    /// Shares the "resend" label with MigrationResendEvent.
                    /// </summary>
                    public const string DefaultLabel = "resend";
                }

                public static class MigrationResendEvent
                {
                    public const string Name = "resend_code";
                    public const string ContentType = "resend_code";
                    public const string DefaultLabel = "resend";
                }

                public static class MigrationStartEvent
                {
                    public const string Name = "pts_migration_start";
                    public const string ContentType = "migration";
                    public const string DefaultLabel = "continue";
                }
            }
            
            public static class OnboardingCompleteEvent
            {
                public const string Name = "onboarding_complete";
            }
            
            public static class OnboardingContinueEvent
            {
                public const string Name = "onboarding_continue";
            }
            
            public static class OnboardingMaybeLaterEvent
            {
                public const string Name = "onboarding_later";
            }
            
            public static class OnboardingSkipEvent
            {
                /// <summary>
                /// Name, ContentType and DefaultLabel are all "skip".
                /// </summary>
                public const string Name = "skip";
                public const string ContentType = "skip";
                public const string DefaultLabel = "skip";
            }
            
            public static class OrderConfirmationExitEvent
            {
                public const string Name = "confirmation_exit";
                /// <summary>
                /// "done" is also PickupDoneEvent.DefaultLabel.
                /// </summary>
                public const string DefaultLabel = "done";
            }
            
            public static class OrderOptionsEvent
            {
                public const string Name = "order_options";
                
                public static class OrderOptionNames
                {
                    /// <summary>
                    /// Same two strings as PickupTypeParameter's options and the current-value
                    /// options of LocationBarEvent and ReviewOrderEvent.
                    /// </summary>
                    public const string PickUp = "pick_up";
                    public const string Delivery = "delivery";
                }
            }
            
            public static class PaymentModeEvent
            {
                public const string Name = "add_payment_info";
                /// <summary>
                /// Key for the payment type; the type value comes from the caller.
                /// </summary>
                public const string PaymentTypeKey = "payment_type";
            }

            public static class PickUpLocationEvent
            {
                public static class MapEvent
                {
                    public const string Name = "location_map_icon";
                    /// <summary>
                    /// Uses "location_id", not the "item_location_id" used by the other
                    /// location-related events.
                    /// </summary>
                    public const string LocationId = "location_id";
                    public const string StoreName = "store_name";
                }
            }

            public static class PickupTimeEvents
            {
                public static class ChangePickupEvent
                {
                    public const string Name = "change_pickup";
                    public const string LocationId = "item_location_id";
                }

                public static class PickupDoneEvent
                {
                    public const string Name = "pick_up_done";
                    public const string DefaultLabel = "done";
                }

                public static class PickupEndEvent
                {
                    public const string Name = "pickup_start";
                }

                public static class PickupOptionEvent
                {
                    public const string Name = "pick_up_options";
                    /// <summary>
                    /// The selected option, date and time keys; their values come from the caller.
                    /// </summary>
                    public const string SelectedOption = "selected_option";
                    public const string PickupDate = "pick_up_date";
                    public const string PickupTime = "pick_up_time";
                }
            }
            
            public static class PickupTypeParameter
            {
                /// <summary>
                /// Parameter key "pickup_type" with two fixed values.
                /// </summary>
                public const string Name = "pickup_type";
                public const string OptionPickUp = "pick_up";
                public const string OptionDelivery = "delivery";
            }

            public static class ProductSearchEvent
            {
                public const string Name = "product_search";
                public const string SearchTerm =  "search_term";
            }

            public static class PromoCodeEndEvent
            {
                public const string Name =  "promo_end";
                /// <summary>
                /// Key for the promo code text sent with promo_end.
                /// </summary>
                public const string PromoCodeKey = "promo_code";
            }

            public static class PromoCodeEvent
            {
                public const string Name =  "apply_promo_code";
                /// <summary>
                /// The member name and its value differ: Values is the key "error_status", and the
                /// two constants below are its values. RewardsEvent and UploadReceiptEvent use the
                /// same key.
                /// </summary>
                public const string Values = "error_status";
                public const string ValidPromoCode = "valid_promo_code";
                public const string InvalidPromoCode = "invalid_promo_code";
            }

            public static class PromoCodeStartEvent
            {
                public const string Name =  "promo_code_start";
            }
            
            public static class ReviewOrderConfirmationEvent
            {
                public const string Name = "review_order_confirmation";
                /// <summary>
                /// Contains a space, unlike the underscore style of most strings here.
                /// </summary>
                public const string ItemKey = "basket transfer";
            }
            
            public static class ReviewOrderEndedEvent
            {
                public const string Name = "review_order_ended";
            }
            
            public static class ReviewOrderEvent
            {
                public const string Name = "review_order";
                public const string ItemOptionOrderType = "order_type";
                public const string ItemOptionDeliverTo = "deliver_to";
                public const string ItemOptionDeliverFrom = "deliver_from";
                public const string ItemOptionPickingUpFrom = "picking_up_from";
                /// <summary>
                /// ReviewOrderEvent adds two time options to the set shared with LocationBarEvent.
                /// </summary>
                public const string ItemOptionDeliverTime = "deliver_time";
                public const string ItemOptionPickUpTime = "pickup_time";
                public const string CurrentValueKey = "current_value";
                public const string CurrentValueOptionDispatch = "delivery";
                public const string CurrentValueOptionPickUp = "pick_up";
            }

            public static class RewardsEvent
            {
                public const string Name = "apply_reward_code";
                /// <summary>
                /// Same "error_status" key as PromoCodeEvent, with reward-code values.
                /// </summary>
                public const string Values = "error_status";
                public const string ValidRewardCode = "valid_reward_code";
                public const string InvalidRewardCode = "invalid_reward_code";
            }

            public static class SettingsNavigationEvent
            {
                public const string Name = "profile_button";
                /// <summary>
                /// Name and ContentType are both "profile_button".
                /// </summary>
                public const string ContentType = "profile_button";
            }

            public static class SettingsOptionEvent
            {
                public const string Name = "account_setting_options";
                public const string ContentType = "account_setting_options";
            }

            public static class SignInEvent
            {
                public const string Name = "sign_in";
                public const string ContentType = "log_in_button";
                public const string DefaultLabel = "sign_in";
                /// <summary>
                /// Key for the sign-in method value.
                /// </summary>
                public const string MethodKey = "sign_up_method";
            }

            public static class SignUpEvent
            {
                public const string Name = "sign_up";
                public const string ContentType = "log_in_button";
                public const string MethodKey = "sign_up_method";
                /// <summary>
                /// Fixed value "transfer"; SignUpOptionsTransferEvent has a separate name,
                /// "rewards_transfer".
                /// </summary>
                public const string Transfer = "transfer";

                public static class CompleteEvent
                {
                    public const string Name = "sign_up_complete";
                    public const string ContentType = "sign_up_complete";
                    public const string StartDate = "start_date";
                    /// <summary>
                    /// Key for enabled communication channels; "sms" and "email" are the fixed
                    /// values.
                    /// </summary>
                    public const string CommsEnabledKey = "comms_enabled";
                    public const string CommsEnabledOptionSms = "sms";
                    public const string CommsEnabledOptionEmail = "email";
                }

                public static class FailureEvent
                {
                    public const string Name = "sign_up_failure";
                    /// <summary>
                    /// Same "errors" key as the checkout failure events.
                    /// </summary>
                    public const string Errors = "errors";
                }

                public static class SignUpOptionsLogInEvent
                {
                    public const string Name = "rewards_log_in";
                }
                
                public static class SignUpOptionsSignUpEvent
                {
                    public const string Name = "rewards_sign_up";
                }

                public static class SignUpOptionsTransferEvent
                {
                    public const string Name = "rewards_transfer";
                }
            }

            public static class StartOrderEvent
            {
                public const string Name = "start_order";
                /// <summary>
                /// "hero_button" is the content type, and DefaultLabel "start_an_order" is the
                /// preset label.
                /// </summary>
                public const string ContentType = "hero_button";
                public const string DefaultLabel = "start_an_order";
            }

            public static class SuccessParameter
            {
                public const string Name = "success";
                /// <summary>
                /// Outcomes are the strings "1" and "0", so a success sends success="1" and a
                /// failure sends success="0".
                /// </summary>
                public const string OptionSucceed = "1";
                public const string OptionFailed = "0";
            }

            public static class TabNavigationEvent
            {
                public const string Name = "navigation_buttons";
                /// <summary>
                /// "navigation" is the content type for navigation_buttons.
                /// </summary>
                public const string ContentType = "navigation";
            }

            public static class UploadReceiptEvent
            {
                public const string Name = "upload_receipt";
                /// <summary>
                /// Same "error_status" key as the promo and reward events, here with an upload
                /// value and a barcode value.
                /// </summary>
                public const string ErrorStatus = "error_status";
                public const string ValidUpload = "valid_upload";
                public const string InvalidBarcode = "invalid_barcode";
            }

            public static class UserTypeParameter
            {
                public const string Name = "user_type";
                /// <summary>
                /// Two fixed values for the "user_type" key.
                /// </summary>
                public const string OptionLoggedIn = "logged_in";
                public const string OptionGuest = "guest";
            }
        }

        public static class Event
        {
            /// <summary>
            /// Screen views use "screen_view" rather than a name under AnalyticsEvents.
            /// </summary>
            public const string ScreenView = "screen_view";
        }

        public static class Param
        {
            /// <summary>
            /// "screen_name" is separate from AnalyticsEvents.CurrentScreen ("screen_current").
            /// </summary>
            public const string ScreenName = "screen_name";
        }
        
        public static class SgslOption
        {
            /// <summary>
            /// Values with capital letters and a space, unlike most strings in this class.
            /// </summary>
            public const string Default = "Default";
            public const string SuggestedSell = "Suggested Sell";
        }
    }
}
