/*
 * Captures one add-to-cart action as a set of item, price, customization and mode values plus a
 * creation timestamp, and turns it into three analytics formats: a Firebase event, a Kochava
 * tracker event and an App Insights event. The Firebase and App Insights conversions follow the
 * same sequence: common item fields, the shared timestamp split into date and time, the item list
 * converted asynchronously, user identity read from the context, then brand-specific blocks chosen
 * by comparing context.Brand. The Kochava conversion is synchronous and carries only id, name and
 * quantity. The conversion methods read the model's state but do not change it, so they can be
 * called in any order and more than once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using FlexiMvvm;
using WelneRo.Framework.Analytics.AppInsights;
using WelneRo.Framework.Analytics.Firebase;
using WelneRo.Framework.Analytics.Kochava;
using WelneRo.Framework.Analytics.Utils;

namespace WelneRo.Framework.Analytics.Events
{
    /// <summary>
    /// Overrides the async Firebase and App Insights methods and the synchronous Kochava method of
    /// AnalyticsEventModelBase, so the base's async Kochava wrapper picks up this Kochava override,
    /// while the synchronous Firebase and App Insights methods keep the base behaviour.
    /// </summary>
    public sealed class AddToCartEventModel : AnalyticsEventModelBase
    {
        /// <summary>
        /// Taken once in the constructor with DateTime.Now, so it is local time at creation, not at
        /// conversion; both the Firebase and App Insights events format this same value, so their
        /// date and time fields agree even when converted at different moments.
        /// </summary>
        private readonly DateTime _startDateTime;

        public AddToCartEventModel(
            string itemId,
            string itemName,
            int? quantity,
            string screenName,
            string itemCategory,
            string price,
            string sides,
            string size,
            IEnumerable<string> extra,
            IEnumerable<string> added,
            IEnumerable<string> replaced,
            IEnumerable<string> removed,
            IEnumerable<string> options,
            bool isComboMode,
            bool isChoose2Mode,
            string value,
            string currency,
            IEnumerable<ProductListItemParamsModel> items)
        {
            // Items is the only argument checked, because both async conversions call an extension
            // method on it; the check moves that failure to construction time, while every other
            // argument may be null and empty strings or collections are accepted as they are.
            if (items == null)
            {
                throw new ArgumentNullException(nameof(items));
            }

            _startDateTime = DateTime.Now;
            ItemId = itemId;
            ItemName = itemName;
            Quantity = quantity;
            ScreenName = screenName;
            ItemCategory = itemCategory;
            Price = price;
            Sides = sides;
            Size = size;
            Extra = extra;
            Added = added;
            Replaced = replaced;
            Removed = removed;
            Options = options;
            IsComboMode = isComboMode;
            IsChoose2ComboMode = isChoose2Mode;
            Value = value;
            Currency = currency;
            Items = items;
        }

        public string ItemId { get; }

        public string ItemName { get; }

        public int? Quantity { get; }

        public string ScreenName { get; }

        public string ItemCategory { get; }

        public string Price { get; }

        public string Sides { get; }

        public string Size { get; }

        public IEnumerable<string> Extra { get; }

        public IEnumerable<string> Added { get; }

        public IEnumerable<string> Replaced { get; }

        public IEnumerable<string> Removed { get; }

        /// <summary>
        /// Options is the only property with a public setter, so it can be replaced after
        /// construction; the Pickle flag reads it when a conversion runs, not when the model is
        /// built.
        /// </summary>
        public IEnumerable<string> Options { get; set; }

        /// <summary>
        /// Never assigned in this class, so it stays null and the Mitenex branches only send it if a
        /// null-tolerant overload passes it through.
        /// </summary>
        public Dictionary<string, List<string>> Customizations { get; }

        public string CustomizationsString { get; }

        public Dictionary<string, string> ExtraItems { get; }

        public bool IsComboMode { get; }

        public bool IsChoose2ComboMode { get; }

        public string Value { get; }

        public string Currency { get; }

        public string ItemLocationId { get; }

        public string TransactionId { get; }

        public string Boosts { get; }

        public string Icon { get; }

        public IEnumerable<ProductListItemParamsModel> Items { get; }

        /// <summary>
        /// Fills a fresh params object from the factory; start date, time, Items and the guest flag
        /// are written with Set unconditionally, and the other common fields use TrySet calls. The
        /// fields from ItemLocationId to Icon are offered here for every brand, whereas the App
        /// Insights path offers them only for Pridetec.
        /// </summary>
        public override async Task<IFirebaseAnalyticsEvent> ToFirebaseAnalyticsEventAsync(IAnalyticsContext context, IFirebaseAnalyticsEventParamsFactory eventParamsFactory)
        {
            var firebaseEvent = new FirebaseAnalyticsEvent(FirebaseAnalyticsEventName.AddToCart, eventParamsFactory.Create());

            firebaseEvent.Params.TrySetIfValueIsNotNullOrWhiteSpace(FirebaseAnalyticsEventParamName.ItemId, ItemId);
            firebaseEvent.Params.TrySetIfValueIsNotNullOrWhiteSpace(FirebaseAnalyticsEventParamName.ItemName, ItemName);
            firebaseEvent.Params.TrySetIfValueIsNotNull(FirebaseAnalyticsEventParamName.Quantity, Quantity);
            firebaseEvent.Params.TrySetIfValueIsNotNullOrWhiteSpace(FirebaseAnalyticsEventParamName.ScreenName, ScreenName);
            firebaseEvent.Params.TrySetIfValueIsNotNullOrWhiteSpace(FirebaseAnalyticsEventParamName.ItemCategory, ItemCategory);
            firebaseEvent.Params.TrySetIfValueIsNotNullOrWhiteSpace(FirebaseAnalyticsEventParamName.Price, Price);
            firebaseEvent.Params.TrySetIfValueIsNotNullOrWhiteSpace(FirebaseAnalyticsEventParamName.Size, Size);
            firebaseEvent.Params.TrySetIfValueIsNotNullOrWhiteSpace(FirebaseAnalyticsEventParamName.ItemLocationId, ItemLocationId);
            firebaseEvent.Params.TrySetIfValueIsNotNullOrWhiteSpace(FirebaseAnalyticsEventParamName.TransactionId, TransactionId);
            firebaseEvent.Params.TrySetIfValueIsNotNullOrWhiteSpace(FirebaseAnalyticsEventParamName.Boosts, Boosts);
            firebaseEvent.Params.TrySetIfValueIsNotNullOrWhiteSpace(FirebaseAnalyticsEventParamName.Customization, CustomizationsString);
            firebaseEvent.Params.TrySetIfValueIsNotNullOrWhiteSpace(FirebaseAnalyticsEventParamName.Icon, Icon);
            // StartDate and Time are both cut from the single _startDateTime value with different
            // formatters instead of two clock reads, so the pair cannot straddle midnight.
            firebaseEvent.Params.Set(FirebaseAnalyticsEventParamName.StartDate, _startDateTime, AnalyticsEventParamValueFormatter.FormatToShortDate);
            firebaseEvent.Params.Set(FirebaseAnalyticsEventParamName.Time, _startDateTime, AnalyticsEventParamValueFormatter.FormatToTime);
            // Value passes through WrapInFourCurlyBraces before being stored, while Currency on
            // the next line is sent without a formatter.
            firebaseEvent.Params.TrySetIfValueIsNotNullOrWhiteSpace(FirebaseAnalyticsEventParamName.Value, Value, AnalyticsEventParamValueFormatter.WrapInFourCurlyBraces);
            firebaseEvent.Params.TrySetIfValueIsNotNullOrWhiteSpace(FirebaseAnalyticsEventParamName.Currency, Currency);

            // Each item becomes nested Firebase params built with the same context and factory,
            // stored under one Items param; after ConfigureAwait(false) the remaining calls may
            // run on a thread-pool thread instead of the caller's context.
            firebaseEvent.Params.Set(FirebaseAnalyticsEventParamName.Items, await Items.ToRequiredFirebaseAnalyticsEventParamsAsync(context, eventParamsFactory).ConfigureAwait(false));

            firebaseEvent.Params.Set(FirebaseAnalyticsEventParamName.IsGuestUser, context.IsGuestUser());
            firebaseEvent.Params.TrySetIfValueIsNotNull(FirebaseAnalyticsEventParamName.UserId, (double?)context.GetUserId());

            // The brand checks are independent ifs with no else, so a brand matching neither
            // BrilaRex nor Mitenex gets only the common fields, and BrilaRex alone gets sides, the
            // four modifier lists, Pickle and Mode.
            if (context.Brand == Brand.BrilaRex)
            {
                firebaseEvent.Params.TrySetIfValueIsNotNullOrWhiteSpace(FirebaseAnalyticsEventParamName.Sides, Sides);
                firebaseEvent.Params.TrySetIfValueIsNotNullOrEmpty(FirebaseAnalyticsEventParamName.Extra, Extra);
                firebaseEvent.Params.TrySetIfValueIsNotNullOrEmpty(FirebaseAnalyticsEventParamName.Added, Added);
                firebaseEvent.Params.TrySetIfValueIsNotNullOrEmpty(FirebaseAnalyticsEventParamName.Replaced, Replaced);
                firebaseEvent.Params.TrySetIfValueIsNotNullOrEmpty(FirebaseAnalyticsEventParamName.Removed, Removed);
                // Pickle is True only when Options holds exactly one element: null Options gives
                // null == 1, which is false, and two options also give False; Count() enumerates
                // Options again in the App Insights path.
                firebaseEvent.Params.Set(FirebaseAnalyticsEventParamName.Pickle, Options?.Count() == 1 ? FirebaseAnalyticsEventParamValue.True : FirebaseAnalyticsEventParamValue.False);
                firebaseEvent.Params.Set(FirebaseAnalyticsEventParamName.Mode, GetFirebaseMode());
            }

            // The Mitenex dictionaries go through TrySet overloads that take no param name, unlike
            // every other call in this method.
            if (context.Brand == Brand.Mitenex)
            {
                firebaseEvent.Params.TrySetIfValueIsNotNullOrEmpty(ExtraItems);
                firebaseEvent.Params.TrySetIfValueIsNotNullOrEmpty(Customizations);
            }

            return firebaseEvent;
        }

        /// <summary>
        /// Only content id, name and quantity are mapped; screen, price, items, timestamp and
        /// brand-specific values are not sent, and the context is not read.
        /// </summary>
        public override IKochavaTrackerEvent ToKochavaTrackerEvent(IAnalyticsContext context, IKochavaTrackerEventFactory eventFactory)
        {
            IKochavaTrackerEvent kochavaTrackerEvent = eventFactory.Create(KochavaTrackerEventType.AddToCart);
            kochavaTrackerEvent.TrySetContentIdIfValueIsNotNullOrWhiteSpace(ItemId);
            kochavaTrackerEvent.TrySetNameIfValueIsNotNullOrWhiteSpace(ItemName);
            var quantity = Quantity;

            kochavaTrackerEvent.TrySetQuantityIfValueIsNotNullOrWhiteSpace(quantity.HasValue ? Convert.ToDouble(quantity) : (double?)null);

            return kochavaTrackerEvent;
        }

        /// <summary>
        /// Mirrors the Firebase conversion, but Items is built as a JSON string and awaited before
        /// any other parameter is written, and BrilaRex's Pickle and Mode are written with
        /// SetProperty instead of Set.
        /// </summary>
        public override async Task<IAppInsightsAnalyticsEvent> ToAppInsightsEventAsync(IAnalyticsContext context, IAppInsightsEventParamsFactory eventParamsFactory)
        {
            var appInsightsEvent = new AppInsightsAnalyticsEvent(AppInsightsEventName.AddToCart, eventParamsFactory.Create());

            string itemsJson = await Items.ToRequiredAppInsightsEventParamsAsync(context).ConfigureAwait(false);
            appInsightsEvent.Parameters.TrySetIfJsonValueIsNotNullOrWhiteSpace(AppInsightsEventParamName.Items, itemsJson);
            appInsightsEvent.Parameters.TrySetIfValueIsNotNullOrWhiteSpace(AppInsightsEventParamName.ItemId, ItemId);
            appInsightsEvent.Parameters.TrySetIfValueIsNotNullOrWhiteSpace(AppInsightsEventParamName.ItemName, ItemName);
            appInsightsEvent.Parameters.TrySetIfValueIsNotNull(AppInsightsEventParamName.Quantity, Quantity);
            appInsightsEvent.Parameters.TrySetIfValueIsNotNullOrWhiteSpace(AppInsightsEventParamName.ScreenName, ScreenName);
            appInsightsEvent.Parameters.TrySetIfValueIsNotNullOrWhiteSpace(AppInsightsEventParamName.ItemCategory, ItemCategory);
            appInsightsEvent.Parameters.TrySetIfValueIsNotNullOrWhiteSpace(AppInsightsEventParamName.Price, Price);
            appInsightsEvent.Parameters.TrySetIfValueIsNotNullOrWhiteSpace(AppInsightsEventParamName.Size, Size);
            appInsightsEvent.Parameters.Set(AppInsightsEventParamName.StartDate, _startDateTime, AnalyticsEventParamValueFormatter.FormatToShortDate);
            appInsightsEvent.Parameters.Set(AppInsightsEventParamName.Time, _startDateTime, AnalyticsEventParamValueFormatter.FormatToTime);
            appInsightsEvent.Parameters.TrySetIfValueIsNotNullOrWhiteSpace(AppInsightsEventParamName.Value, Value, AnalyticsEventParamValueFormatter.WrapInFourCurlyBraces);
            appInsightsEvent.Parameters.TrySetIfValueIsNotNullOrWhiteSpace(AppInsightsEventParamName.Currency, Currency);
            appInsightsEvent.Parameters.Set(AppInsightsEventParamName.IsGuestUser, context.IsGuestUser());
            appInsightsEvent.Parameters.TrySetIfValueIsNotNull(AppInsightsEventParamName.UserId, (double?)context.GetUserId());

            if (context.Brand == Brand.BrilaRex)
            {
                appInsightsEvent.Parameters.TrySetIfValueIsNotNullOrWhiteSpace(AppInsightsEventParamName.Sides, Sides);
                appInsightsEvent.Parameters.TrySetIfValueIsNotNullOrEmpty(AppInsightsEventParamName.Extra, Extra);
                appInsightsEvent.Parameters.TrySetIfValueIsNotNullOrEmpty(AppInsightsEventParamName.Added, Added);
                appInsightsEvent.Parameters.TrySetIfValueIsNotNullOrEmpty(AppInsightsEventParamName.Replaced, Replaced);
                appInsightsEvent.Parameters.TrySetIfValueIsNotNullOrEmpty(AppInsightsEventParamName.Removed, Removed);
                appInsightsEvent.Parameters.SetProperty(AppInsightsEventParamName.Pickle, Options?.Count() == 1 ? AppInsightsEventParamValue.True : AppInsightsEventParamValue.False);
                appInsightsEvent.Parameters.SetProperty(AppInsightsEventParamName.Mode, GetAppInsightsMode());
            }

            if (context.Brand == Brand.Mitenex)
            {
                appInsightsEvent.Parameters.TrySetIfValueIsNotNullOrEmpty(ExtraItems);
                appInsightsEvent.Parameters.TrySetIfValueIsNotNullOrEmpty(Customizations);
            }

            // Pridetec adds the five fields that the Firebase event offers for every brand.
            if (context.Brand == Brand.Pridetec)
            {
                appInsightsEvent.Parameters.TrySetIfValueIsNotNullOrWhiteSpace(FirebaseAnalyticsEventParamName.ItemLocationId, ItemLocationId);
                appInsightsEvent.Parameters.TrySetIfValueIsNotNullOrWhiteSpace(FirebaseAnalyticsEventParamName.TransactionId, TransactionId);
                appInsightsEvent.Parameters.TrySetIfValueIsNotNullOrWhiteSpace(FirebaseAnalyticsEventParamName.Boosts, Boosts);
                appInsightsEvent.Parameters.TrySetIfValueIsNotNullOrWhiteSpace(FirebaseAnalyticsEventParamName.Customization, CustomizationsString);
                appInsightsEvent.Parameters.TrySetIfValueIsNotNullOrWhiteSpace(FirebaseAnalyticsEventParamName.Icon, Icon);
            }

            return appInsightsEvent;
        }

        /// <summary>
        /// Combo takes precedence: with both flags true the result is Combo, Choose2 requires
        /// IsComboMode to be false, and Regular means both flags are false.
        /// </summary>
        private string GetFirebaseMode()
        {
            if (IsComboMode)
            {
                return FirebaseAnalyticsEventParamValue.Combo;
            }

            return IsChoose2ComboMode ? FirebaseAnalyticsEventParamValue.Choose2 : FirebaseAnalyticsEventParamValue.Regular;
        }

        /// <summary>
        /// Same precedence as GetFirebaseMode, but the values come from AppInsightsEventParamValue
        /// so each platform keeps its own constants.
        /// </summary>
        private string GetAppInsightsMode()
        {
            if (IsComboMode)
            {
                return AppInsightsEventParamValue.Combo;
            }

            return IsChoose2ComboMode ? AppInsightsEventParamValue.Choose2 : AppInsightsEventParamValue.Regular;
        }
    }
}
