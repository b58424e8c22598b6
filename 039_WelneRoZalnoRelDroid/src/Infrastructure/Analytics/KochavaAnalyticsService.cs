/*
 * Forwards a chosen subset of analytics events to Kochava. TrackEvent first filters by event name
 * or by a checkout_step parameter. GenerateEvent then maps the name to a Kochava event type, fills
 * in purchase and add-to-cart details from the event's parameters, and attaches the user id when
 * tracking allows it. The event is then sent. Events outside the filter are dropped silently.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using WelneRo.Framework.Logging;
using WelneRo.Framework.User;
using WelneRo.ZalnoRel.Infrastructure.Analytics;
using WelneRo.ZalnoRel.Infrastructure.Analytics.Interfaces;
using Kochava;

#pragma warning disable 618

namespace WelneRo.ZalnoRel.Droid.Infrastructure.Analytics
{
    public class KochavaAnalyticsService : IAnalyticsService
    {
        private readonly IUserTrackingService _userTrackingService;

        public KochavaAnalyticsService(IUserTrackingService userTrackingService)
        {
            _userTrackingService = userTrackingService;
        }
        
        public void TrackEvent(AnalyticsEvent analyticsEvent)
        {
            if (!ShouldTrackEvent(analyticsEvent))
            {
                return;
            }
            
            KochavaTrackerEvent trackerEvent = GenerateEvent(analyticsEvent);
           
            trackerEvent.Send();
        }

        /// <summary>
        /// An event passes if its name is ecommerce_purchase, screen_view, add_to_cart or
        /// sign_up_complete, or if it carries a checkout_step parameter whatever its name. Anything
        /// else returns false, and TrackEvent sends nothing.
        /// </summary>
        private bool ShouldTrackEvent(AnalyticsEventBase analyticsBaseEvent)
        {
            var isAnalyticsEvent = analyticsBaseEvent is AnalyticsEvent;
            
            if (!isAnalyticsEvent)
            {
                return false;
            }
            
            var analyticsEvent = analyticsBaseEvent as AnalyticsEvent;
            
            bool eventMatches =
                analyticsEvent.EventName == "ecommerce_purchase" ||
                analyticsEvent.EventName == "screen_view" ||
                analyticsEvent.EventName == "add_to_cart" ||
                analyticsEvent.Params.ContainsKey("checkout_step") ||
                analyticsEvent.EventName == "sign_up_complete";
            
            return eventMatches;
        }
        
        /// <summary>
        /// Known names map to Kochava's built-in types. Any other event, such as sign_up_complete
        /// or a checkout step, becomes a custom event named after its EventName. Only purchase and
        /// add-to-cart events get extra fields.
        /// </summary>
        private KochavaTrackerEvent GenerateEvent(AnalyticsEventBase analyticsBaseEvent)
        {
            KochavaTrackerEvent kochavaEvent;

            if (analyticsBaseEvent is AnalyticsEvent analyticsEvent)
            {
                switch (analyticsEvent.EventName)
                {
                    case "ecommerce_purchase":
                        kochavaEvent = new KochavaTrackerEvent(KochavaTrackerEventType.Purchase);
                        PopulatePurchaseEvent(kochavaEvent, analyticsEvent);
                        break;
                    case "add_to_cart":
                        kochavaEvent = new KochavaTrackerEvent(KochavaTrackerEventType.AddToCart);
                        PopulateAddToCartEvent(kochavaEvent, analyticsEvent);
                        break;
                    case "screen_view":
                        kochavaEvent = new KochavaTrackerEvent(KochavaTrackerEventType.View);
                        break;
                    default:
                        kochavaEvent = new KochavaTrackerEvent(analyticsEvent.EventName);
                        break;       
                }
            }
            else
            {
                // Input that is not an AnalyticsEvent gets the generic custom type held in
                // _trackerEventTypeCustom.
                kochavaEvent = new KochavaTrackerEvent(_trackerEventTypeCustom);
            }

            SetUserId(kochavaEvent, FrameworkLogging.UserId);
            
            return kochavaEvent;
        }

        private void PopulatePurchaseEvent(KochavaTrackerEvent kochavaEvent, AnalyticsEvent analyticsEvent)
        {
            // The date is the device's local time, written in the current culture's default
            // DateTime format.
            kochavaEvent.SetDate(DateTime.Now.ToString());
            
            // Items only count when the value is a sequence of AnalyticsPurchaseItemEvent. Their
            // names are joined with semicolons; for example, Burger and Fries give Burger;Fries.
            if (analyticsEvent.Params.TryGetValue("items", out var items) && items is IEnumerable<AnalyticsPurchaseItemEvent> castedItems)
            {
                string itemNames = string.Join(";", castedItems.Select(item => item.Name));
                kochavaEvent.SetName(itemNames);
            }
        
            // The total must be stored as a double. An int or string value fails the pattern, and
            // no price is set.
            if (analyticsEvent.Params.TryGetValue("value", out var value) && value is double total)
            {
                kochavaEvent.SetPrice(total);
            }
        
            if (analyticsEvent.Params.TryGetValue("transaction_id", out var transactionId) && transactionId is string castedTransactionId)
            {
                kochavaEvent.SetOrderId(castedTransactionId);
            }
        }
        
        private void PopulateAddToCartEvent(KochavaTrackerEvent kochavaEvent, AnalyticsEvent analyticsEvent)
        {  
            kochavaEvent.SetDate(DateTime.Now.ToString());
        
            if (analyticsEvent.Params.TryGetValue("item_name", out var itemName) && itemName is string castedItemName)
            {
                kochavaEvent.SetName(castedItemName);
            }
        
            // Here the price arrives as text and is parsed with the invariant culture, so "4.99"
            // yields 4.99. Text that fails to parse leaves the price unset.
            if (analyticsEvent.Params.TryGetValue("price", out var price) 
                && price is string castedPrice 
                && double.TryParse(castedPrice, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out double parsedPrice)
            )
            {
                kochavaEvent.SetPrice(parsedPrice);
            }
        
            if (analyticsEvent.Params.TryGetValue("transaction_id", out var transactionId) && transactionId is string castedTransactionId)
            {
                kochavaEvent.SetOrderId(castedTransactionId);
            }
        }
        
        /// <summary>
        /// Unlike the Firebase service, nothing is cleared when tracking is off or the id is null.
        /// The event simply goes out without a user id.
        /// </summary>
        private void SetUserId(KochavaTrackerEvent trackerEvent, long? userId)
        {
            var isTrackingAllowed = _userTrackingService.GetUserTrackingStatus();
            
            if (isTrackingAllowed && userId != null)
            {
                trackerEvent.SetUserId(userId.ToString());
            }
        }

        private static string _trackerEventTypeCustom = "Custom";
    }
}
