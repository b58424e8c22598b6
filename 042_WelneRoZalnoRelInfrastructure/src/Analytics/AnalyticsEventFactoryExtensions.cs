/*
 * Fluent helpers that add fixed-name parameters to an AnalyticsEvent and return the same event, so
 * calls can be chained after BuildEvent. A null event passes through untouched. Each helper uses
 * Params.Add, which throws ArgumentException on the underlying Dictionary when the key already
 * exists, so no parameter name may be added twice to one event.
 */
using WelneRo.Framework.Logging;

namespace WelneRo.ZalnoRel.Infrastructure.Analytics
{
    public static class AnalyticsEventFactoryExtensions
    {
        /// <summary>
        /// Works the same as chaining AddContentParameters and then AddItemParameter. A null event
        /// comes back as null without either call being made.
        /// </summary>
        public static AnalyticsEvent AddContentAndItemParameters(
            this AnalyticsEvent analyticsEvent, string contentType, string itemName)
        {
            if (analyticsEvent != null)
            {
                AddItemParameter(analyticsEvent.AddContentParameters(contentType), itemName);
            }
            return analyticsEvent;
        }

        public static AnalyticsEvent AddContentParameters(this AnalyticsEvent analyticsEvent, string contentType)
        {
            analyticsEvent?.Params.Add("content_type", contentType);
            return analyticsEvent;
        }

        public static AnalyticsEvent AddItemParameter(this AnalyticsEvent analyticsEvent, string itemName)
        {
            analyticsEvent?.Params.Add("item_name", itemName);
            return analyticsEvent;
        }

        /// <summary>
        /// Skips the key entirely when screenName is null or empty. The content, item and delivery
        /// helpers store null values as given.
        /// </summary>
        public static AnalyticsEvent AddCurrentScreenParameters(this AnalyticsEvent analyticsEvent, string screenName)
        {
            if (analyticsEvent!=null && !string.IsNullOrEmpty(screenName))
            {
                analyticsEvent.Params.Add("screen_current", screenName);
            }
            
            return analyticsEvent;
        }

        /// <summary>
        /// The caller decides the user type: true stores "guest" and false stores "logged_in".
        /// </summary>
        public static AnalyticsEvent AddUserTypeParameter(this AnalyticsEvent analyticsEvent, bool isGuest)
        {
            if (analyticsEvent != null)
            {
                var userTypeValue = isGuest ? "guest" : "logged_in";
                analyticsEvent.Params.Add("user_type", userTypeValue);
            }
            return analyticsEvent;
        }

        /// <summary>
        /// Takes the user type from FrameworkLogging.UserId: null gives "guest" and any other value
        /// gives "logged_in". Calling both overloads on one event throws, because both add
        /// user_type.
        /// </summary>
        public static AnalyticsEvent AddUserTypeParameter(this AnalyticsEvent analyticsEvent)
        {
            if (analyticsEvent != null)
            {
                var userTypeValue = FrameworkLogging.UserId==null ? "guest" : "logged_in";
                analyticsEvent.Params.Add("user_type", userTypeValue);
            }
            return analyticsEvent;
        }
        
        /// <summary>
        /// Stores city and zip exactly as given, null values included.
        /// </summary>
        public static AnalyticsEvent AddDeliveryInfoParameters(this AnalyticsEvent analyticsEvent, string city, string zipCode)
        {
            if (analyticsEvent != null)
            {
                analyticsEvent.Params.Add("city", city);
                analyticsEvent.Params.Add("zip", zipCode);
            }

            return analyticsEvent;
        }
        
        /// <summary>
        /// Inverts the flag: isResultEmpty true stores success = "0" and false stores "1". It
        /// shares the success key with AddSuccessParameter, so only one of the two can be used per
        /// event.
        /// </summary>
        public static AnalyticsEvent AddAddressSearchResultParameters(
            this AnalyticsEvent analyticsEvent, bool isResultEmpty)
        {
            analyticsEvent?.Params.Add("success", isResultEmpty ? "0" : "1");
            return analyticsEvent;
        }

        public static AnalyticsEvent AddPickUpTypeParameters(this AnalyticsEvent analyticsEvent, bool isPickUp)
        {
            if (analyticsEvent != null)
            {
                var value = isPickUp ? "pick_up" : "delivery";
                analyticsEvent.Params.Add("pickup_type", value);
            }
            return analyticsEvent;
        }
        
        /// <summary>
        /// A null succeed adds nothing, so success is left absent rather than given a default. true
        /// stores "1" and false stores "0".
        /// </summary>
        public static AnalyticsEvent AddSuccessParameter(this AnalyticsEvent analyticsEvent, bool? succeed)
        {
            if (analyticsEvent != null && succeed.HasValue)
            {
                var successValue = succeed.Value ? "1" : "0";
                analyticsEvent.Params.Add("success", successValue);
            }
           
            return analyticsEvent;
        }
    }
}
