/*
 * Builds and sends analytics events for menu, basket, product customization, contact,
 * order-option, delivery and map interactions through an IAnalytics service. Most methods ask the
 * service's EventFactory for an event under a fixed name and return quietly if that yields null.
 * They then fill the event's Params, directly or through chained helper extensions, and hand it to
 * the service's Tracker. A null Tracker drops the event without error. No state is kept between
 * calls, so each event is built and sent on its own. TrackEcommercePurchase is the exception: it
 * forwards an event the caller built, without using the factory.
 */
using WelneRo.Framework.Logging;
using WelneRo.ZalnoRel.Infrastructure.Analytics;
using WelneRo.ZalnoRel.Infrastructure.Analytics.Interfaces;

namespace WelneRo.ZalnoRel.Infrastructure.Analytics.Extensions
{
    public static class AnalyticsMenuExtensions
    {
        public static void TrackMenu(this IAnalytics service, string menuItem)
        {
            // The null-conditional chain gives null when the service, its EventFactory or the
            // built event is null, so the guard below covers all three cases with one check.
            var analyticsEvent = service?.EventFactory?.BuildEvent("menu_button");

            if (analyticsEvent is null)
            {
                return;
            }

            // "menu_button" is used both as the event name and as the content argument, while
            // menuItem is the item argument; menuItem is passed on without any empty check.
            analyticsEvent.AddContentAndItemParameters("menu_button", menuItem);

            service?.Tracker?.TrackEvent(analyticsEvent);
        }

        /// <summary>
        /// The event comes from the caller rather than the EventFactory, so no event name is chosen
        /// here and the event is forwarded to the Tracker as given.
        /// </summary>
        public static void TrackEcommercePurchase(this IAnalytics service, AnalyticsPurchaseEvent ecommercePurchaseEvent)
        {
            service?.Tracker?.TrackEvent(ecommercePurchaseEvent);
        }

        public static void TrackMenuSearch(this IAnalytics service, string searchTerm)
        {
            var analyticsEvent = service?.EventFactory?.BuildEvent("product_search");

            if (analyticsEvent is null)
            {
                return;
            }

            // The search term is added as is, with no whitespace check, so an empty term still
            // produces a "search_term" entry.
            analyticsEvent.Params.Add("search_term", searchTerm);

            service?.Tracker?.TrackEvent(analyticsEvent);
        }

        /// <summary>
        /// price, storeId and transactionName are always added, while size, boosts, customizations
        /// and label are added only when they hold non-whitespace text; viewFrom goes to
        /// AddCurrentScreenParameters even when null.
        /// </summary>
        public static void TrackAddToBasket(this IAnalytics service, string productName, string price, string storeId,
            string transactionName, string size = null, string boosts = null, string customizations = null, string label = null, string viewFrom = null)
        {
            var analyticsEvent = service?.EventFactory?.BuildEvent("add_to_cart");

            if (analyticsEvent is null)
            {
                return;
            }

            // The helpers chain, so each returns the event that the next one and the Params.Add
            // calls below keep filling.
            analyticsEvent
                .AddItemParameter(productName)
                .AddCurrentScreenParameters(viewFrom);

            analyticsEvent.Params.Add("price", price);
            analyticsEvent.Params.Add("item_location_id", storeId);
            analyticsEvent.Params.Add("transaction_id", transactionName);

            // Example: size "Large" adds item_size "Large", while size null, "" or "  " adds no
            // item_size entry at all.
            if (!string.IsNullOrWhiteSpace(size))
                analyticsEvent.Params.Add("item_size", size);

            if (!string.IsNullOrWhiteSpace(boosts))
                analyticsEvent.Params.Add("boosts", boosts);

            if (!string.IsNullOrWhiteSpace(customizations))
                analyticsEvent.Params.Add("customization", customizations);

            // The label value is stored under the "icon" key.
            if (!string.IsNullOrWhiteSpace(label))
                analyticsEvent.Params.Add("icon", label);

            service?.Tracker?.TrackEvent(analyticsEvent);
        }

        /// <summary>
        /// Uses the same "add_to_cart" event name as TrackAddToBasket; the fixed order_type
        /// "order_again" added below is what separates the two in the data.
        /// </summary>
        public static void TrackAddToBasketOrderAgain(this IAnalytics service, string productNames,
            string total, string storeId, string transactionName, bool isPickUp, string date, bool isGuest)
        {
            var analyticsEvent = service?.EventFactory?.BuildEvent("add_to_cart");


            if (analyticsEvent is null)
            {
                return;
            }

            // productNames is passed as the item, isGuest selects the user type and isPickUp the
            // pick-up type, each through its helper.
            analyticsEvent.AddItemParameter(productNames)
                .AddUserTypeParameter(isGuest)
                .AddPickUpTypeParameters(isPickUp);

            analyticsEvent.Params.Add("price", total);
            analyticsEvent.Params.Add("item_location_id", storeId);
            analyticsEvent.Params.Add("transaction_id", transactionName);
            analyticsEvent.Params.Add("date_ordered", date);
            analyticsEvent.Params.Add("order_type", "order_again");
            // service cannot be null here, since a null service would have made analyticsEvent
            // null and returned above.
            service.Tracker?.TrackEvent(analyticsEvent);
        }

        public static void TrackProductCustomizationStart(this IAnalytics service, string productName)
        {
            var analyticsEvent = service?.EventFactory?.BuildEvent("customization_start");

            if (analyticsEvent is null)
            {
                return;
            }

            analyticsEvent.AddItemParameter(productName);

            service?.Tracker?.TrackEvent(analyticsEvent);
        }

        public static void TrackProductCustomization(this IAnalytics service, string item, string substitution)
        {
            var analyticsEvent = service?.EventFactory?.BuildEvent("customization_ingredients");

            if (analyticsEvent is null)
            {
                return;
            }

            // The item goes to AddContentParameters rather than AddItemParameter, and the
            // substitution is added under "ingredient_sub" without an empty check.
            analyticsEvent.AddContentParameters(item);
            analyticsEvent.Params.Add("ingredient_sub", substitution);

            service?.Tracker?.TrackEvent(analyticsEvent);
        }

        public static void TrackProductCustomizationReset(this IAnalytics service, string productName)
        {
            var analyticsEvent = service?.EventFactory?.BuildEvent("customization_reset");

            if (analyticsEvent is null)
            {
                return;
            }

            analyticsEvent.AddItemParameter(productName);

            service?.Tracker?.TrackEvent(analyticsEvent);
        }

        /// <summary>
        /// Has the same shape as the start and reset methods; only the event name differs.
        /// </summary>
        public static void TrackProductCustomizationEnd(this IAnalytics service, string productName)
        {
            var analyticsEvent = service?.EventFactory?.BuildEvent("customization_end");

            if (analyticsEvent is null)
            {
                return;
            }

            analyticsEvent.AddItemParameter(productName);

            service?.Tracker?.TrackEvent(analyticsEvent);
        }

        public static void TrackFavoriteProduct(this IAnalytics service, string productName, string navigatedFrom = null)
        {
            var analyticsEvent = service?.EventFactory?.BuildEvent("favorite");

            if (analyticsEvent is null)
            {
                return;
            }

            analyticsEvent
                .AddContentAndItemParameters("favorite", productName)
                .AddCurrentScreenParameters(navigatedFrom);

            service?.Tracker?.TrackEvent(analyticsEvent);
        }

        /// <summary>
        /// succeed stays nullable and is handed to AddSuccessParameter unchanged; errors is added
        /// only when it has non-whitespace text.
        /// </summary>
        public static void TrackContactInformation(this IAnalytics service, string itemName, bool? succeed = null, string errors = null)
        {
            var analyticsEvent = service?.EventFactory?.BuildEvent("contact_info");

            if (analyticsEvent is null)
            {
                return;
            }

            analyticsEvent
               .AddItemParameter(itemName)
               .AddSuccessParameter(succeed);

            if (!string.IsNullOrWhiteSpace(errors))
            {
                analyticsEvent.Params.Add("errors", errors);
            }

            service?.Tracker?.TrackEvent(analyticsEvent);
        }

        public static void TrackOrderOptions(this IAnalytics service, string itemName, string navigateFrom = null)
        {
            var analyticsEvent = service?.EventFactory?.BuildEvent("order_options");

            if (analyticsEvent is null)
            {
                return;
            }

            // The user type flag is true when FrameworkLogging.UserId has no value and false when
            // it has one.
            analyticsEvent
                .AddItemParameter(itemName)
                .AddCurrentScreenParameters(navigateFrom)
                .AddUserTypeParameter(!FrameworkLogging.UserId.HasValue);

            service?.Tracker?.TrackEvent(analyticsEvent);
        }

        public static void TrackDeliveryInformation(this IAnalytics service, string city, string zipCode, bool success)
        {
            var analyticsEvent = service?.EventFactory?.BuildEvent("delivery_search");

            if (analyticsEvent is null)
            {
                return;
            }

            analyticsEvent
                .AddDeliveryInfoParameters(city, zipCode);

            // The boolean is sent as the string "1" or "0" rather than as true or false.
            analyticsEvent.Params.Add("success", success ? "1" : "0");

            service?.Tracker?.TrackEvent(analyticsEvent);
        }

        public static void TrackAddressSearchResult(this IAnalytics service, bool isResultEmpty)
        {
            // Shares the "delivery_search" event name with TrackDeliveryInformation, so the two
            // are told apart only by the parameters each attaches.
            var analyticsEvent = service?.EventFactory?.BuildEvent("delivery_search");

            if (analyticsEvent is null)
            {
                return;
            }

            analyticsEvent
                .AddAddressSearchResultParameters(isResultEmpty);

            service?.Tracker?.TrackEvent(analyticsEvent);
        }

        public static void TrackDeliveryToButtonClickResult(this IAnalytics service, string buttonKey)
        {
            var analyticsEvent = service?.EventFactory?.BuildEvent("delivery_to");

            if (analyticsEvent is null)
            {
                return;
            }

            analyticsEvent
                .AddItemParameter(buttonKey);

            service?.Tracker?.TrackEvent(analyticsEvent);
        }

        public static void TrackAddressOutsideDeliveryAreaResult(this IAnalytics service, string itemKey)
        {
            var analyticsEvent = service?.EventFactory?.BuildEvent("delivery_address_error");

            if (analyticsEvent is null)
            {
                return;
            }

            // The screen value is fixed to the same string as the event name, whatever screen the
            // caller is on.
            analyticsEvent
                .AddItemParameter(itemKey)
                .AddCurrentScreenParameters("delivery_address_error");

            service?.Tracker?.TrackEvent(analyticsEvent);
        }

        public static void TrackPickUpLocationOnMapClick(this IAnalytics service, string locationId, string storeName)
        {
            var analyticsEvent = service?.EventFactory?.BuildEvent("location_map_icon");

            if (analyticsEvent is null)
            {
                return;
            }

            // Both values are added directly, with no helper and no empty check.
            analyticsEvent.Params.Add("location_id", locationId);
            analyticsEvent.Params.Add("store_name", storeName);

            service?.Tracker?.TrackEvent(analyticsEvent);
        }
    }
}
