/*
 * Extension methods on IAnalytics that turn app actions into named analytics events and hand them
 * to the tracker. Every method follows the same sequence. It asks service.EventFactory to build an
 * event by name and stops quietly if the service, the factory or the built event is null. It then
 * attaches parameters through the event's helper methods or its Params collection. Finally it
 * passes the event to service.Tracker.TrackEvent, a call that is skipped without error when the
 * tracker is null. Several methods share one event name and differ only in the item, content or
 * current_value they attach, so the event name alone does not always identify the action.
 */
using WelneRo.ZalnoRel.Infrastructure.Analytics.Interfaces;
using System;

namespace WelneRo.ZalnoRel.Infrastructure.Analytics.Extensions
{
    public static class AnalyticsExtensions
    {
        public static void Track<TViewModel>(this IAnalytics service, TViewModel screenViewModel)
        {
            // The screen name comes from the runtime type of the argument, not from TViewModel,
            // with every occurrence of "ViewModel" removed: an OrderReviewViewModel instance gives
            // "OrderReview". A null argument throws here, before any null check on the service
            // runs.
            var screenName = screenViewModel.GetType().Name.Replace("ViewModel", string.Empty);
            // Every screen shares the screen_view event name; which screen was shown is carried
            // only in the screen_name parameter.
            var analyticsEvent = service?.EventFactory?.BuildEvent("screen_view");
            // Returning here means nothing is sent when no event could be built; every method
            // below repeats this guard before touching the event.
            if (analyticsEvent == null) return;
            analyticsEvent.Params["screen_name"] = screenName;
            // The conditional access on Tracker means a missing tracker drops the event silently,
            // even though its parameters were already filled in.
            service?.Tracker?.TrackEvent(analyticsEvent);
        }

        public static void TrackGiftCardPurchase(this IAnalytics service, string label = null)
        {
            var analyticsEvent = service?.EventFactory?.BuildEvent("buy_gift_card");
            if (analyticsEvent == null) return;
            // Only a null or empty label gets the default; a whitespace-only label is sent
            // unchanged. With no label, "buy_gift_card" is passed as both arguments of
            // AddContentAndItemParameters.
            label = string.IsNullOrEmpty(label) ? "buy_gift_card" : label;
            analyticsEvent.AddContentAndItemParameters("buy_gift_card", label);
            service?.Tracker?.TrackEvent(analyticsEvent);
        }

        public static void TrackMigrationEnd(this IAnalytics service, string label = null)
        {
            var analyticsEvent = service?.EventFactory?.BuildEvent("pts_migration_end");
            if (analyticsEvent == null) return;
            // With no label the event reports "complete" under the migration_code content value.
            label = string.IsNullOrEmpty(label) ? "complete" : label;
            analyticsEvent.AddContentAndItemParameters("migration_code", label);
            service?.Tracker?.TrackEvent(analyticsEvent);
        }

        public static void TrackMigrationResend(this IAnalytics service, string label = null)
        {
            var analyticsEvent = service?.EventFactory?.BuildEvent("resend_code");
            if (analyticsEvent == null) return;
            // With no label the value sent is "resend".
            label = string.IsNullOrEmpty(label) ? "resend" : label;
            analyticsEvent.AddContentAndItemParameters("resend_code", label);
            service?.Tracker?.TrackEvent(analyticsEvent);
        }

        public static void TrackDietRestrictions(this IAnalytics service, string dietRestrictions, string label = null)
        {
            var analyticsEvent = service?.EventFactory?.BuildEvent("diet_start");
            if (analyticsEvent == null) return;
            // Unlike the labelled methods above, label has no default here and goes to
            // AddItemParameter even when it is null.
            analyticsEvent.AddItemParameter(label);
            // dietRestrictions is sent as one string under content_list, in whatever form the
            // caller joined it.
            analyticsEvent.Params.Add("content_list", dietRestrictions);
            service?.Tracker?.TrackEvent(analyticsEvent);
        }

        public static void TrackEmailNotifications(this IAnalytics service, bool enabled)
        {
            var analyticsEvent = service?.EventFactory?.BuildEvent("msg_start");
            if (analyticsEvent == null) return;
            // bool.ToString yields "True" or "False" with a capital first letter, and that text is
            // the value sent.
            analyticsEvent.AddContentAndItemParameters("messaging_options_email", enabled.ToString());
            service?.Tracker?.TrackEvent(analyticsEvent);
        }

        public static void TrackMessagingPreferencesEnd(this IAnalytics service, string label = null)
        {
            var analyticsEvent = service?.EventFactory?.BuildEvent("msg_end");
            if (analyticsEvent == null) return;
            // label is passed without a default, so a call with no argument hands null to
            // AddContentAndItemParameters.
            analyticsEvent.AddContentAndItemParameters("msg_navigation", label);
            service?.Tracker?.TrackEvent(analyticsEvent);
        }

        public static void TrackStoreInfoAction(this IAnalytics service, string storeName, string storeAddress, string storeId, string action)
        {
            var analyticsEvent = service?.EventFactory?.BuildEvent("location_information");
            if (analyticsEvent == null) return;
            // The action goes in as the item value, and the store's address, name and id follow
            // under separate item_location_* keys.
            analyticsEvent.AddItemParameter(action);
            analyticsEvent.Params.Add("item_location_address", storeAddress);
            analyticsEvent.Params.Add("item_location_name", storeName);
            analyticsEvent.Params.Add("item_location_id", storeId);
            service?.Tracker?.TrackEvent(analyticsEvent);
        }

        public static void TrackLocationSearch(this IAnalytics service, string searchTerm)
        {
            var analyticsEvent = service?.EventFactory?.BuildEvent("location_search");
            if (analyticsEvent == null) return;
            analyticsEvent.Params.Add("search_term", searchTerm);
            service?.Tracker?.TrackEvent(analyticsEvent);
        }

        public static void TrackLocationsListMode(this IAnalytics service)
        {
            // Builds the same event as TrackMapMode with different content, so list and map mode
            // can be told apart in the data.
            var analyticsEvent = service?.EventFactory?.BuildEvent("location_listview");
            if (analyticsEvent == null) return;
            analyticsEvent.AddContentParameters("list_view");
            service?.Tracker?.TrackEvent(analyticsEvent);
        }

        public static void TrackMapMode(this IAnalytics service)
        {
            var analyticsEvent = service?.EventFactory?.BuildEvent("location_listview");
            if (analyticsEvent == null) return;
            analyticsEvent.AddContentParameters("map_view");
            service?.Tracker?.TrackEvent(analyticsEvent);
        }

        public static void TrackPaymentMode(this IAnalytics service, string mode)
        {
            var analyticsEvent = service?.EventFactory?.BuildEvent("add_payment_info");
            if (analyticsEvent == null) return;
            // mode is stored exactly as given under payment_type.
            analyticsEvent.Params.Add("payment_type", mode);
            service?.Tracker?.TrackEvent(analyticsEvent);
        }

        public static void TrackCoupon(this IAnalytics service, string couponName)
        {
            var analyticsEvent = service?.EventFactory?.BuildEvent("coupon");
            if (analyticsEvent == null) return;
            // The coupon name is sent as given, with no check for null or empty.
            analyticsEvent.Params.Add("coupon", couponName);
            service?.Tracker?.TrackEvent(analyticsEvent);
        }

        public static void TrackPromoCode(this IAnalytics service)
        {
            // This overload takes no arguments, so a call without arguments resolves here, while a
            // call with a bool reaches the apply_promo_code overload further down.
            var analyticsEvent = service?.EventFactory?.BuildEvent("promo_code_start");
            if (analyticsEvent == null) return;
            service?.Tracker?.TrackEvent(analyticsEvent);
        }

        public static void TrackPromoCodeApply(this IAnalytics service, string promoText)
        {
            var analyticsEvent = service?.EventFactory?.BuildEvent("promo_end");
            if (analyticsEvent == null) return;
            // The promo text is recorded as the user entered it, before any check of whether it is
            // valid.
            analyticsEvent.Params.Add("promo_code", promoText);
            service?.Tracker?.TrackEvent(analyticsEvent);
        }

        public static void TrackDeleteProductStart(this IAnalytics service, string product, string storeId, string navigatedFrom = null)
        {
            var analyticsEvent = service?.EventFactory?.BuildEvent("delete_item_start");
            if (analyticsEvent == null) return;
            // The result of AddItemParameter is chained into AddCurrentScreenParameters, so the
            // screen the user came from, null when omitted, is attached to the same event.
            analyticsEvent.AddItemParameter(product)
                          .AddCurrentScreenParameters(navigatedFrom);
            // storeId uses the same item_location_id key as the store information events, so they
            // can be matched on it.
            analyticsEvent.Params.Add("item_location_id", storeId);
            service?.Tracker?.TrackEvent(analyticsEvent);
        }

        public static void TrackDeleteProductEnd(this IAnalytics service, string product)
        {
            var analyticsEvent = service?.EventFactory?.BuildEvent("delete_item_end");
            if (analyticsEvent == null) return;
            analyticsEvent.AddItemParameter(product);
            service?.Tracker?.TrackEvent(analyticsEvent);
        }

        public static void TrackAddProduct(this IAnalytics service, string product, string storeId, string navigatedFrom = null)
        {
            var analyticsEvent = service?.EventFactory?.BuildEvent("add_item");
            if (analyticsEvent == null) return;
            // The parameter layout is the same as in TrackDeleteProductStart; only the add_item
            // event name differs.
            analyticsEvent.AddItemParameter(product)
                          .AddCurrentScreenParameters(navigatedFrom);
            analyticsEvent.Params.Add("item_location_id", storeId);
            service?.Tracker?.TrackEvent(analyticsEvent);
        }

        public static void TrackCheckoutFavoriteProduct(this IAnalytics service, string product, string navigatedFrom = null)
        {
            var analyticsEvent = service?.EventFactory?.BuildEvent("favorite");
            if (analyticsEvent == null) return;
            analyticsEvent.AddItemParameter(product)
                          .AddCurrentScreenParameters(navigatedFrom);
            service?.Tracker?.TrackEvent(analyticsEvent);
        }

        public static void TrackSpecialInstructions(this IAnalytics service, string instructions)
        {
            var analyticsEvent = service?.EventFactory?.BuildEvent("checkout_instructions");
            if (analyticsEvent == null) return;
            // The typed instructions are sent as the full text under text_typed.
            analyticsEvent.Params.Add("text_typed", instructions);
            service?.Tracker?.TrackEvent(analyticsEvent);
        }

        public static void TrackConfirmationStoreInfoAction(this IAnalytics service, string storeId, string action)
        {
            var analyticsEvent = service?.EventFactory?.BuildEvent("confirmation_information");
            if (analyticsEvent == null) return;
            // The action and store id use the same keys as TrackStoreInfoAction, but they are
            // distinguished by the confirmation_information event name.
            analyticsEvent.AddItemParameter(action);
            analyticsEvent.Params.Add("item_location_id", storeId);
            service?.Tracker?.TrackEvent(analyticsEvent);
        }

        public static void TrackPickupTimeSelect(this IAnalytics service, string option, string date, string time)
        {
            var analyticsEvent = service?.EventFactory?.BuildEvent("pick_up_options");
            if (analyticsEvent == null) return;
            // option, date and time are stored as the strings passed in; this method does no date
            // or time formatting.
            analyticsEvent.Params.Add("selected_option", option);
            analyticsEvent.Params.Add("pick_up_date", date);
            analyticsEvent.Params.Add("pick_up_time", time);
            service?.Tracker?.TrackEvent(analyticsEvent);
        }

        public static void TrackPickupTimeDone(this IAnalytics service, string label = null)
        {
            var analyticsEvent = service?.EventFactory?.BuildEvent("pick_up_done");
            if (analyticsEvent == null) return;
            // With no label the item value is "done".
            label = string.IsNullOrEmpty(label) ? "done" : label;
            analyticsEvent.AddItemParameter(label);
            service?.Tracker?.TrackEvent(analyticsEvent);
        }

        public static void TrackLocation(this IAnalytics service, string label = null)
        {
            var analyticsEvent = service?.EventFactory?.BuildEvent("location_locate");
            if (analyticsEvent == null) return;
            // Here the default "locate" goes in as a content parameter, not as an item value.
            label = string.IsNullOrEmpty(label) ? "locate" : label;
            analyticsEvent.AddContentParameters(label);
            service?.Tracker?.TrackEvent(analyticsEvent);
        }

        public static void TrackAddPersonalInfo(this IAnalytics service)
        {
            var analyticsEvent = service?.EventFactory?.BuildEvent("add_personal_info");
            if (analyticsEvent == null) return;
            service?.Tracker?.TrackEvent(analyticsEvent);
        }

        public static void TrackExitScreen(this IAnalytics service, string currentScreen, string prevScreen = null)
        {
            var analyticsEvent = service?.EventFactory?.BuildEvent("exit_screen");
            if (analyticsEvent == null) return;
            analyticsEvent.AddCurrentScreenParameters(currentScreen);
            // screen_prev is added only when prevScreen has non-whitespace text, so the key is
            // missing rather than empty when the previous screen is unknown.
            if (!string.IsNullOrWhiteSpace(prevScreen))
                analyticsEvent.Params.Add("screen_prev", prevScreen);
            service?.Tracker?.TrackEvent(analyticsEvent);
        }

        public static void TrackChangePickup(this IAnalytics service, string store)
        {
            var analyticsEvent = service?.EventFactory?.BuildEvent("change_pickup");
            if (analyticsEvent == null) return;
            // The same rule applies here: a blank store leaves item_location_id out and sends a
            // change_pickup event that has no parameters.
            if (!string.IsNullOrWhiteSpace(store))
                analyticsEvent.Params.Add("item_location_id", store);
            service?.Tracker?.TrackEvent(analyticsEvent);
        }

        public static void TrackConfirmationDialog(this IAnalytics service, bool isDialogCanceled, string title)
        {
            var analyticsEvent = service?.EventFactory?.BuildEvent("change_confirmation");
            if (analyticsEvent == null) return;
            // true maps to "cancel" and false to "proceed"; the dialog title goes separately under
            // screen_popup.
            var dialogResult = isDialogCanceled ? "cancel" : "proceed";
            analyticsEvent.AddItemParameter(dialogResult);
            analyticsEvent.Params.Add("screen_popup", title);
            service?.Tracker?.TrackEvent(analyticsEvent);
        }

        public static void TrackReviewOrderOrderType(this IAnalytics service, bool isDispatch)
        {
            var analyticsEvent = service?.EventFactory?.BuildEvent("review_order");
            if (analyticsEvent == null) return;
            // Every review_order method shares this event name and tells the row apart by its item
            // value: order_type, deliver_to, picking_up_from, deliver_from, pickup_time or
            // deliver_time.
            analyticsEvent.AddItemParameter("order_type");
            // true gives "delivery" and false gives "pick_up".
            var orderType = isDispatch ? "delivery" : "pick_up";
            analyticsEvent.Params.Add("current_value", orderType);
            service?.Tracker?.TrackEvent(analyticsEvent);
        }

        public static void TrackReviewOrderDeliverTo(this IAnalytics service, string city, string zip)
        {
            var analyticsEvent = service?.EventFactory?.BuildEvent("review_order");
            if (analyticsEvent == null) return;
            analyticsEvent.AddItemParameter("deliver_to");
            // String concatenation turns null into empty text: city "Springfield" with zip "12345"
            // gives "City: Springfield, ZIP: 12345", and a null city gives "City: , ZIP: 12345".
            var orderType = "City: " + city + ", ZIP: " + zip;
            analyticsEvent.Params.Add("current_value", orderType);
            service?.Tracker?.TrackEvent(analyticsEvent);
        }

        public static void TrackReviewOrderPickupFrom(this IAnalytics service, string storeNameAndAddress)
        {
            var analyticsEvent = service?.EventFactory?.BuildEvent("review_order");
            if (analyticsEvent == null) return;
            analyticsEvent.AddItemParameter("picking_up_from");
            // This method and the next three store their argument under the deliver_from key,
            // whatever the item value is.
            analyticsEvent.Params.Add("deliver_from", storeNameAndAddress);
            service?.Tracker?.TrackEvent(analyticsEvent);
        }

        public static void TrackReviewOrderDeliverFrom(this IAnalytics service, string storeNameAndAddress)
        {
            var analyticsEvent = service?.EventFactory?.BuildEvent("review_order");
            if (analyticsEvent == null) return;
            analyticsEvent.AddItemParameter("deliver_from");
            analyticsEvent.Params.Add("deliver_from", storeNameAndAddress);
            service?.Tracker?.TrackEvent(analyticsEvent);
        }

        public static void TrackReviewOrderPickupTime(this IAnalytics service, string storeNameAndAddress)
        {
            var analyticsEvent = service?.EventFactory?.BuildEvent("review_order");
            if (analyticsEvent == null) return;
            analyticsEvent.AddItemParameter("pickup_time");
            analyticsEvent.Params.Add("deliver_from", storeNameAndAddress);
            service?.Tracker?.TrackEvent(analyticsEvent);
        }

        public static void TrackReviewOrderDeliveryTime(this IAnalytics service, string storeNameAndAddress)
        {
            var analyticsEvent = service?.EventFactory?.BuildEvent("review_order");
            if (analyticsEvent == null) return;
            analyticsEvent.AddItemParameter("deliver_time");
            analyticsEvent.Params.Add("deliver_from", storeNameAndAddress);
            service?.Tracker?.TrackEvent(analyticsEvent);
        }

        public static void TrackCheckoutFailure(this IAnalytics service, string errors)
        {
            var analyticsEvent = service?.EventFactory?.BuildEvent("checkout_failure");
            if (analyticsEvent == null) return;
            // All errors arrive as one string that the caller has already combined.
            analyticsEvent.Params.Add("errors", errors);
            service?.Tracker?.TrackEvent(analyticsEvent);
        }

        public static void TrackLocationBarOrderType(this IAnalytics service, bool isDispatch)
        {
            var analyticsEvent = service?.EventFactory?.BuildEvent("order_type_footer");
            if (analyticsEvent == null) return;
            // This uses the same item and current_value layout as TrackReviewOrderOrderType, but
            // under order_type_footer, so only the event name shows which screen the value came
            // from.
            analyticsEvent.AddItemParameter("order_type");
            var orderType = isDispatch ? "delivery" : "pick_up";
            analyticsEvent.Params.Add("current_value", orderType);
            service?.Tracker?.TrackEvent(analyticsEvent);
        }

        public static void TrackApplyRewardCode(this IAnalytics service, bool isValid)
        {
            var analyticsEvent = service?.EventFactory?.BuildEvent("apply_reward_code");
            if (analyticsEvent == null) return;
            // isValid maps to "valid_reward_code" or "invalid_reward_code" under error_status.
            analyticsEvent.Params.Add("error_status", isValid ? "valid_reward_code" : "invalid_reward_code");
            service?.Tracker?.TrackEvent(analyticsEvent);
        }

        public static void TrackPromoCode(this IAnalytics service, bool isValid)
        {
            var analyticsEvent = service?.EventFactory?.BuildEvent("apply_promo_code");
            if (analyticsEvent == null) return;
            // This is the bool overload of TrackPromoCode, with the same valid or invalid mapping
            // as the reward code method above.
            analyticsEvent.Params.Add("error_status", isValid ? "valid_promo_code" : "invalid_promo_code");
            service?.Tracker?.TrackEvent(analyticsEvent);
        }

        public static void TrackLocationBarDeliverTo(this IAnalytics service, string city, string zip)
        {
            var analyticsEvent = service?.EventFactory?.BuildEvent("order_type_footer");
            if (analyticsEvent == null) return;
            analyticsEvent.AddItemParameter("deliver_to");
            // This builds the same "City: …, ZIP: …" text as TrackReviewOrderDeliverTo, with null
            // parts becoming empty.
            var orderType = "City: " + city + ", ZIP: " + zip;
            analyticsEvent.Params.Add("current_value", orderType);
            service?.Tracker?.TrackEvent(analyticsEvent);
        }

        public static void TrackAddCardFailure(this IAnalytics service, string errors)
        {
            var analyticsEvent = service?.EventFactory?.BuildEvent("add_card_failed");
            if (analyticsEvent == null) return;
            analyticsEvent.Params.Add("errors", errors);
            service?.Tracker?.TrackEvent(analyticsEvent);
        }

        public static void TrackLocationBarDeliverFrom(this IAnalytics service, string storeNameAndAddress)
        {
            var analyticsEvent = service?.EventFactory?.BuildEvent("order_type_footer");
            if (analyticsEvent == null) return;
            analyticsEvent.AddItemParameter("deliver_from");
            // Unlike the review_order variant, the store text goes under current_value here, not
            // under deliver_from.
            analyticsEvent.Params.Add("current_value", storeNameAndAddress);
            service?.Tracker?.TrackEvent(analyticsEvent);
        }

        public static void TrackAddCardSuccess(this IAnalytics service)
        {
            var analyticsEvent = service?.EventFactory?.BuildEvent("add_card_success");
            if (analyticsEvent == null) return;
            service?.Tracker?.TrackEvent(analyticsEvent);
        }

        public static void TrackLocationBarPickupFrom(this IAnalytics service, string storeNameAndAddress)
        {
            var analyticsEvent = service?.EventFactory?.BuildEvent("order_type_footer");
            if (analyticsEvent == null) return;
            analyticsEvent.AddItemParameter("picking_up_from");
            analyticsEvent.Params.Add("current_value", storeNameAndAddress);
            service?.Tracker?.TrackEvent(analyticsEvent);
        }

        public static void TrackUploadReceipt(this IAnalytics service, bool success)
        {
            var analyticsEvent = service?.EventFactory?.BuildEvent("upload_receipt");
            if (analyticsEvent == null) return;
            // true gives "valid_upload"; any false result is reported as "invalid_barcode".
            var successfulVal = success ? "valid_upload" : "invalid_barcode";
            analyticsEvent.Params.Add("error_status", successfulVal);
            service?.Tracker?.TrackEvent(analyticsEvent);
        }
    }
}
