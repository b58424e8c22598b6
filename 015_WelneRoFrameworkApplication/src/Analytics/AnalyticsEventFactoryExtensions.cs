/*
 * Fluent extension methods that write named string values into an AnalyticsEvent's Params
 * dictionary and return the same event, so calls can be chained. Each method writes nothing when
 * the event is null, and several also skip null, empty or whitespace values; writing a key that
 * already exists replaces its value. Booleans are stored as "1" or "0", list values are joined
 * with commas after TruncateToFitLimit shortens items to share a 100-character budget, and
 * CleanParameterName strips and shortens free-form keys. The user id is added only when user
 * tracking is enabled.
 */
namespace WelneRo.Framework.Application.Analytics
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using WelneRo.Framework.Logging;
    using WelneRo.Framework.User;

    public static class AnalyticsEventFactoryExtensions
    {
        /// <summary>
        /// Applied only to keys passed through CleanParameterName, which only AddListParameters
        /// uses; the other methods write fixed keys or, in AddBoolParameters, the key as given.
        /// </summary>
        private const int MaxParameterNameLength = 25;
        /// <summary>
        /// Budget for a joined list value; TruncateToFitLimit sets aside room for the separators
        /// before sharing the rest between items.
        /// </summary>
        private const int MaxParameterValueLength = 100;
        private const string ItemsSeparator = ",";
        private const string TrueValue = "1";
        private const string FalseValue = "0";

        public static AnalyticsEvent AddListParameters(this AnalyticsEvent analyticsEvent, string key,
            IEnumerable<string> items)
        {
            // Items are truncated first, so a null entry in the list throws here from its Length
            // read, before the event and key are checked.
            var itemsTruncated = TruncateToFitLimit(items);

            // A null or empty items list adds nothing, so an earlier value under the same key is
            // kept.
            if (analyticsEvent != null && !string.IsNullOrWhiteSpace(key) && (itemsTruncated?.Count ?? 0) > 0)
            {
                string value = string.Join(ItemsSeparator, itemsTruncated);
                // Only this method cleans its key; for example "my key!" becomes "my_key".
                var parameterName = CleanParameterName(key);
                analyticsEvent.Params[parameterName] = value;
            }

            return analyticsEvent;
        }

        public static AnalyticsEvent AddBoolParameters(this AnalyticsEvent analyticsEvent, string key, bool value)
        {
            if (analyticsEvent != null && !string.IsNullOrWhiteSpace(key))
            {
                // The key is stored as given, without CleanParameterName, so it is neither
                // filtered nor shortened to 25 characters.
                analyticsEvent.Params[key] = value ? TrueValue : FalseValue;
            }

            return analyticsEvent;
        }

        public static AnalyticsEvent AddContentAndItemParameters(this AnalyticsEvent analyticsEvent,
            string contentType, string itemName)
        {
            // The null-conditional call skips the whole chain when the event is null.
            analyticsEvent?.AddContentParameters(contentType)
                .AddItemNameParameters(itemName);
            return analyticsEvent;
        }

        public static AnalyticsEvent AddEventNameParameters(this AnalyticsEvent analyticsEvent, string itemName)
        {
            if (analyticsEvent != null)
            {
                analyticsEvent.Params["event_name"] = itemName;
            }

            return analyticsEvent;
        }

        public static AnalyticsEvent AddGuestStateParameters(this AnalyticsEvent analyticsEvent)
        {
            if (analyticsEvent != null)
            {
                // Written through ToString() rather than the "1"/"0" constants used for the other
                // flags.
                analyticsEvent.Params["guest_user"] = FrameworkLogging.IsGuest.ToString();
            }

            return analyticsEvent;
        }

        public static AnalyticsEvent AddUserIdParameters(this AnalyticsEvent analyticsEvent)
        {
            // The user id is added only when tracking is on and an id is present; otherwise an
            // earlier user_id value is left as it is.
            if (analyticsEvent != null && UserTrackingService.Instance.GetUserTrackingStatus())
            {
                if (FrameworkLogging.UserId.HasValue)
                    analyticsEvent.Params["user_id"] = FrameworkLogging.UserId.Value.ToString();
            }

            return analyticsEvent;
        }

        public static AnalyticsEvent AddScreenNameParameters(this AnalyticsEvent analyticsEvent, string screenName)
        {
            // Null or empty names are skipped, but a whitespace-only name is written, unlike in
            // AddErrorParameters and AddLocationNameParameters.
            if (analyticsEvent != null && !string.IsNullOrEmpty(screenName))
            {
                analyticsEvent.Params["screen_name"] = screenName;
            }

            return analyticsEvent;
        }

        public static AnalyticsEvent AddPopupNameParameters(this AnalyticsEvent analyticsEvent, string popupName)
        {
            if (analyticsEvent != null && !string.IsNullOrEmpty(popupName))
            {
                analyticsEvent.Params["popup_name"] = popupName;
            }

            return analyticsEvent;
        }

        public static AnalyticsEvent AddContentParameters(this AnalyticsEvent analyticsEvent, string contentType)
        {
            // Content type, category, item type, item name and item id are all written even when
            // null, unlike screen and popup names.
            if (analyticsEvent != null)
            {
                analyticsEvent.Params["content_type"] = contentType;
            }

            return analyticsEvent;
        }

        public static AnalyticsEvent AddCategoryParameters(this AnalyticsEvent analyticsEvent, string category)
        {
            if (analyticsEvent != null)
            {
                analyticsEvent.Params["category"] = category;
            }

            return analyticsEvent;
        }

        public static AnalyticsEvent AddItemTypeParameters(this AnalyticsEvent analyticsEvent, string itemType)
        {
            if (analyticsEvent != null)
            {
                analyticsEvent.Params["item_type"] = itemType;
            }

            return analyticsEvent;
        }

        public static AnalyticsEvent AddItemNameParameters(this AnalyticsEvent analyticsEvent, string itemName)
        {
            if (analyticsEvent != null)
            {
                analyticsEvent.Params["item_name"] = itemName;
            }

            return analyticsEvent;
        }

        public static AnalyticsEvent AddItemIdParameters(this AnalyticsEvent analyticsEvent, string itemId)
        {
            if (analyticsEvent != null)
            {
                analyticsEvent.Params["item_id"] = itemId;
            }

            return analyticsEvent;
        }

        public static AnalyticsEvent AddSuccessParameters(this AnalyticsEvent analyticsEvent, bool isSuccess)
        {
            if (analyticsEvent != null)
            {
                analyticsEvent.Params["success"] = (isSuccess ? TrueValue : FalseValue);
            }

            return analyticsEvent;
        }

        public static AnalyticsEvent AddErrorsParameters(this AnalyticsEvent analyticsEvent, IList<string> errors)
        {
            // Goes through AddListParameters, so the errors are joined with commas and shortened
            // to fit the value budget.
            return analyticsEvent.AddListParameters("errors", errors);
        }

        public static AnalyticsEvent AddErrorParameters(this AnalyticsEvent analyticsEvent, string error)
        {
            if (analyticsEvent != null && !string.IsNullOrWhiteSpace(error))
            {
                analyticsEvent.Params["error"] = error;
            }

            return analyticsEvent;
        }

        public static AnalyticsEvent AddLocationNameParameters(this AnalyticsEvent analyticsEvent, string locationName)
        {
            if (analyticsEvent != null && !string.IsNullOrWhiteSpace(locationName))
            {
                analyticsEvent.Params["location_name"] = locationName;
            }

            return analyticsEvent;
        }

        /// <summary>
        /// Returns the items unchanged when their lengths sum to at most 100; otherwise every item
        /// longer than an equal share is cut to that share. The share is floor((100 - count - 1) /
        /// count), leaving room for the commas: 4 items of 40 characters give floor(95 / 4) = 23,
        /// so the joined value is 4 * 23 + 3 = 95 characters. Shorter items keep their length, and
        /// their unused share is not passed on to the others.
        /// </summary>
        private static List<string> TruncateToFitLimit(IEnumerable<string> items)
        {
            var returnList = items?.ToList() ?? new List<string>();

            // Null input yields an empty list, which AddListParameters then ignores.
            if (items == null || items.Select(i => i.Length).Sum() <= MaxParameterValueLength)
            {
                return returnList;
            }

            var charsPerItem = (int) Math.Floor((double) (MaxParameterValueLength - items.Count() - 1) /
                                                (double) items.Count());

            // With 50 or more items the share falls below 1 (50 items give floor(49 / 50) = 0), so
            // the items come back uncut and the joined value can be longer than 100.
            if (charsPerItem < 1)
            {
                return returnList;
            }

            returnList = items.Select(item => { return item.Length > charsPerItem ? item.Substring(0, charsPerItem) : item; }).ToList();

            return returnList;
        }

        /// <summary>
        /// Keeps only letters, digits, whitespace and underscores, turns spaces into underscores
        /// and cuts the result to 25 characters; tabs and other whitespace stay. A key made only of
        /// punctuation, such as "!!", becomes an empty name.
        /// </summary>
        private static string CleanParameterName(string parameterName)
        {
            var truncated = new string(
                Array.FindAll(parameterName.ToCharArray(),
                            c => char.IsLetterOrDigit(c) || char.IsWhiteSpace(c) || c == '_'))
            .Replace(" ", "_");

            truncated = truncated.Length <= MaxParameterNameLength ? truncated : truncated.Substring(0, MaxParameterNameLength);
            return truncated;
        }

        public static AnalyticsEvent AddIsAsapParameters(this AnalyticsEvent analyticsEvent, bool isAsap)
        {
            if (analyticsEvent != null)
            {
                // Writes the words "asap" or "later" instead of the "1"/"0" flag values.
                analyticsEvent.Params["asap_later"] = isAsap ? "asap" : "later";
            }
            return analyticsEvent;
        }
    }
}
