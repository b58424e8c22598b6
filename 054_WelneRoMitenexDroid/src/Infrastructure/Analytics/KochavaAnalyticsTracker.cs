/*
 * Forwards a small allow-list of analytics events to the Kochava tracker. TrackEvent checks the
 * event name against _trackableEvents and clones the event. GenerateEvent then picks a Kochava
 * event type by name, lets a per-type mapper copy typed values out of the Params dictionary, and
 * adds the user id and guest flag to every event before Send. A parameter whose runtime type
 * differs from the one a mapper expects is skipped, not converted.
 */
using WelneRo.Framework.Application.Analytics;
using System;
using System.Collections.Generic;
using System.Linq;
using Kochava;

namespace WelneRo.Mitenex.Droid.Infrastructure.Analytics
{
    public class KochavaAnalyticsTracker : IAnalyticsTracker
    {
        /// <summary>
        /// Names are matched exactly and case-sensitively by List.Contains. An event with any other
        /// name is dropped before any Kochava object is created.
        /// </summary>
        static List<string> _trackableEvents = new List<string>()
        {
            "ecommerce_purchase",
            "screen_view",
            "begin_checkout",
            "add_to_cart"
        };

        /// <summary>
        /// Attached to every purchase and checkout event, whatever currency the incoming event
        /// carries.
        /// </summary>
        static string _defaultCurrency = "USD";
        /// <summary>
        /// Event name given to Kochava for a base event that is not an AnalyticsEvent.
        /// </summary>
        static string _trackerEventTypeCustom = "Custom";

        public void TrackEvent(AnalyticsEvent analyticsEvent)
        {
            if (ShouldTrackEvent(analyticsEvent) == false)
            {
                return;
            }

            // The mappers read from the clone, not from the caller's instance.
            var trackerEvent = analyticsEvent.Clone();
            var kochavaEvent = GenerateEvent(trackerEvent);
            kochavaEvent.Send();
            
        }

        private bool ShouldTrackEvent(AnalyticsEventBase analyticsBaseEvent)
        {

            // Only the AnalyticsEvent subtype has an EventName, so any other AnalyticsEventBase is
            // rejected here.
            if (analyticsBaseEvent is AnalyticsEvent analyticsEvent)
            {
                return _trackableEvents.Contains(analyticsEvent.EventName);
            }

            return false;
        }

        private KochavaTrackerEvent GenerateEvent(AnalyticsEventBase analyticsBaseEvent)
        {
            KochavaTrackerEvent kochavaEvent;

            if (analyticsBaseEvent is AnalyticsEvent analyticsEvent)
            {
                switch (analyticsEvent.EventName)
                {
                    case "ecommerce_purchase":
                        kochavaEvent = new KochavaTrackerEvent(KochavaTrackerEventType.Purchase);
                        MapPurchaseEvent(kochavaEvent, analyticsEvent);
                        break;
                    case "begin_checkout":
                        kochavaEvent = new KochavaTrackerEvent(KochavaTrackerEventType.CheckoutStart);
                        MapBeginCheckoutEvent(kochavaEvent, analyticsEvent);
                        break;
                    case "add_to_cart":
                        kochavaEvent = new KochavaTrackerEvent(KochavaTrackerEventType.AddToCart);
                        MapAddProductEvent(kochavaEvent, analyticsEvent);
                        break;
                    case "screen_view":
                        kochavaEvent = new KochavaTrackerEvent(KochavaTrackerEventType.View);
                        break;
                    // A name without a dedicated Kochava type is sent under its own name.
                    default:
                        kochavaEvent = new KochavaTrackerEvent(analyticsEvent.EventName);
                        break;
                }
            }
            else
            {
                kochavaEvent = new KochavaTrackerEvent(_trackerEventTypeCustom);
            }

            MapUserId(kochavaEvent, analyticsBaseEvent);
            MapIsGuest(kochavaEvent, analyticsBaseEvent);
            return kochavaEvent;
        }

        private void MapPurchaseEvent(KochavaTrackerEvent kochavaEvent, AnalyticsEvent analyticsEvent)
        {
            // Stamps the local time, formatted with the current culture's default DateTime format.
            kochavaEvent.SetDate(DateTime.Now.ToString());
            // The items value must be a sequence of AnalyticsPurchaseItemEvent. Their names are
            // joined with commas, so items named Tea and Cake give the event name "Tea,Cake".
            if (analyticsEvent.Params.TryGetValue("items", out var items)
                && items is IEnumerable<AnalyticsPurchaseItemEvent> products)
            {
                var eventName = string.Join(",", products.Select(item => item.Name));
                kochavaEvent.SetName(eventName);
            }

            // Only a boxed double is accepted. An int or decimal value is ignored and no price is
            // set.
            if (analyticsEvent.Params.TryGetValue("value", out var revenue) && revenue is double revenueDouble)
            {
                kochavaEvent.SetPrice(revenueDouble);
            }

            if (analyticsEvent.Params.TryGetValue("transaction_id", out var orderId) &&
                orderId is string orderIdString)
            {
                kochavaEvent.SetOrderId(orderIdString);
            }

            kochavaEvent.SetCurrency(_defaultCurrency);
        }

        private void MapBeginCheckoutEvent(KochavaTrackerEvent kochavaEvent, AnalyticsEvent analyticsEvent)
        {
            if (analyticsEvent.Params.TryGetValue("name", out var value)
                && value is string name)
            {
                kochavaEvent.SetName(name);
            }

            if (analyticsEvent.Params.TryGetValue("content_id", out var valueId)
                && valueId is string contentId)
            {
                kochavaEvent.SetContentId(contentId);
            }

            kochavaEvent.SetCurrency(_defaultCurrency);
        }

        private void MapAddProductEvent(KochavaTrackerEvent kochavaEvent, AnalyticsEvent analyticsEvent)
        {
            if (analyticsEvent.Params.TryGetValue("item_name", out var value)
                && value is string itemName)
            {
                kochavaEvent.SetName(itemName);
            }

            if (analyticsEvent.Params.TryGetValue("item_id", out var idValue)
                && idValue is string itemId)
            {
                kochavaEvent.SetContentId(itemId);
            }

            // Quantity is expected as a string and is parsed with the current culture, so "2"
            // becomes 2.0. A boxed number or unparsable text leaves the quantity unset.
            if (analyticsEvent.Params.TryGetValue("quantity", out var quantityValue)
                && quantityValue is string quantity
                && double.TryParse(quantity, out double doubleValue))
            {
                kochavaEvent.SetQuantity(doubleValue);
            }
        }

        /// <summary>
        /// Runs for every generated event. A missing or non-string user_id leaves the user id
        /// unset.
        /// </summary>
        private void MapUserId(KochavaTrackerEvent trackerEvent, AnalyticsEventBase baseEvent)
        {
            if (baseEvent.Params.TryGetValue("user_id", out var value)
                && value is string userId)
            {
                trackerEvent.SetUserId(userId);
            }
        }

        /// <summary>
        /// The guest flag is passed on as its raw string, so it must already be a string in Params.
        /// A bool value is skipped.
        /// </summary>
        private void MapIsGuest(KochavaTrackerEvent trackerEvent, AnalyticsEventBase baseEvent)
        {
            if (baseEvent.Params.TryGetValue("guest_user", out var value)
                && value is string isGuest)
            {
                trackerEvent.SetCheckoutAsGuest(isGuest);
            }
        }
    }
}
