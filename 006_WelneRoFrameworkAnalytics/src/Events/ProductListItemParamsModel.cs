/*
 * Describes one product in a list and converts it into Firebase item parameters or into a
 * snake-case JSON object for Application Insights. Both paths look up the category name for the
 * item id through the context and wrap it with the four-curly-brace formatter. That category
 * becomes the item category and, unless the item is a suggested sell, the list name. Both paths
 * add the brand name when the event context asks for it. They write the default or suggested-sell
 * marker to item variant, or to item category 5 for the Pridetec brand, which then gets the size
 * in item variant.
 */
using System.Threading.Tasks;
using WelneRo.Framework.Analytics.AppInsights;
using WelneRo.Framework.Analytics.Firebase;
using WelneRo.Framework.Analytics.Utils;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;

namespace WelneRo.Framework.Analytics.Events
{
    /// <summary>
    /// Values written to item variant, or to item category 5 for the Pridetec brand, marking how
    /// the item was offered.
    /// </summary>
    internal static class ItemVariant
    {
        public static string Default { get; } = "Default";

        public static string SuggestedSell { get; } = "Suggested sell";
    }

    public sealed class ProductListItemParamsModel : AnalyticsEventParamsModelBase
    {
        /// <summary>
        /// Only the name and id are required to be non-blank. Every other value is optional, and
        /// nulls are dropped when parameters are built.
        /// </summary>
        public ProductListItemParamsModel(string itemName, string itemId, int? index, int? quantity, double? price,
            string currency, bool isSuggestedSell, bool includeCategory = true)
        {
            if (itemName == null) throw new System.ArgumentNullException(nameof(itemName));
            if (string.IsNullOrWhiteSpace(itemName))
                throw new System.ArgumentException("Value cannot be null or whitespace.", nameof(itemName));

            if (itemId == null) throw new System.ArgumentNullException(nameof(itemId));
            if (string.IsNullOrWhiteSpace(itemId))
                throw new System.ArgumentException("Value cannot be null or whitespace.", nameof(itemId));

            ItemName = itemName;
            ItemId = itemId;
            Index = index;
            Quantity = quantity;
            Price = price;
            Currency = currency;
            IsSuggestedSell = isSuggestedSell;
            IncludeCategory = includeCategory;
        }

        /// <summary>
        /// Same as above with categories included, plus the item size sent as item variant for Pridetec.
        /// </summary>
        public ProductListItemParamsModel(string itemName, string itemId, int? index, int? quantity, double? price,
            string currency, bool isSuggestedSell, string itemSize)
            : this(itemName, itemId, index, quantity, price, currency, isSuggestedSell)
        {
            // Assigned after the chained constructor has validated the name and id.
            ItemSize = itemSize;
        }

        public string ItemName { get; }

        public string ItemId { get; }

        public int? Index { get; }

        public int? Quantity { get; }

        public double? Price { get; }

        public string Currency { get; }

        public bool IsSuggestedSell { get; }

        /// <summary>
        /// JsonIgnore keeps IncludeCategory and ItemSize out of JObject.FromObject. ItemSize is
        /// then added by hand on the Pridetec branch only.
        /// </summary>
        [JsonIgnore]
        public bool IncludeCategory { get; }

        /// <summary>
        /// Null unless given; the Pridetec size variant is then skipped.
        /// </summary>
        [JsonIgnore]
        public string ItemSize { get; }

        public override async Task<IFirebaseAnalyticsEventParams> ToFirebaseAnalyticsEventParamsAsync(
            IAnalyticsContext context,
            IFirebaseAnalyticsEventParamsFactory eventParamsFactory)
        {
            var eventParams = eventParamsFactory.Create();

            // The Firebase path looks up the category only when IncludeCategory is true, so
            // turning it off also skips the asynchronous lookup.
            if (IncludeCategory)
            {
                var itemCategory = await context.GetProductCategoryNameAsync(ItemId).ConfigureAwait(false);

                eventParams.TrySetIfValueIsNotNullOrWhiteSpace(FirebaseAnalyticsEventParamName.ItemCategory, itemCategory,
                    AnalyticsEventParamValueFormatter.WrapInFourCurlyBraces);

                // At most one of these two list-name writes applies. A suggested sell gets the
                // fixed marker. Otherwise the wrapped category is written, but only if it is not
                // blank.
                eventParams.TrySetIf(IsSuggestedSell, FirebaseAnalyticsEventParamName.ItemListName,
                    ItemVariant.SuggestedSell);
                eventParams.TrySetIfAndValueIsNotNullOrWhiteSpace(!IsSuggestedSell,
                    FirebaseAnalyticsEventParamName.ItemListName, itemCategory,
                    AnalyticsEventParamValueFormatter.WrapInFourCurlyBraces);
            }

            eventParams.Set(FirebaseAnalyticsEventParamName.ItemName, ItemName,
                AnalyticsEventParamValueFormatter.WrapInFourCurlyBraces);
            // A null index gives a null string and is skipped. An index of 0 becomes "0" and is
            // wrapped like the other text values.
            eventParams.TrySetIfValueIsNotNullOrWhiteSpace(FirebaseAnalyticsEventParamName.Index,
                Index?.ToString(), AnalyticsEventParamValueFormatter.WrapInFourCurlyBraces);
            eventParams.TrySetIfValueIsNotNull(FirebaseAnalyticsEventParamName.Quantity, Quantity);
            eventParams.TrySetIfValueIsNotNull(FirebaseAnalyticsEventParamName.Price, Price);
            eventParams.TrySetIfValueIsNotNullOrWhiteSpace(FirebaseAnalyticsEventParamName.Currency, Currency);
            // The brand name is written only when the event context's flag is set.
            eventParams.TrySetIf(context.EventContext.IncludeBrandName, FirebaseAnalyticsEventParamName.ItemBrand,
                context.BrandName);
            // Pridetec stores the default or suggested-sell marker in item category 5, which frees
            // item variant for the item size.
            eventParams.Set(context.Brand != Brand.Pridetec ? FirebaseAnalyticsEventParamName.ItemVariant : FirebaseAnalyticsEventParamName.ItemCategory5,
                IsSuggestedSell ? ItemVariant.SuggestedSell : ItemVariant.Default);
            // Only for Pridetec, a missing or blank size leaves item variant unset, because the
            // marker already went to category 5.
            if (context.Brand == Brand.Pridetec)
            {
                eventParams.TrySetIfValueIsNotNullOrWhiteSpace(FirebaseAnalyticsEventParamName.ItemVariant, ItemSize);
            }

            return eventParams;
        }

        public override async Task<string> ToAppInsightsNestedParametersAsync(IAnalyticsContext context)
        {
            // Unlike the Firebase path, this lookup runs even when IncludeCategory is false. Its
            // result is then ignored.
            var itemCategory = await context.GetProductCategoryNameAsync(ItemId).ConfigureAwait(false);

            // Null properties are dropped, and names become snake case, so ItemId serializes as
            // item_id and IsSuggestedSell as is_suggested_sell.
            var jsonSerializerSettings = new JsonSerializer
            {
                NullValueHandling = NullValueHandling.Ignore,
                ContractResolver = new DefaultContractResolver
                {
                    NamingStrategy = new SnakeCaseNamingStrategy()
                }
            };

            // This gives the base JSON object from the non-ignored properties. The keys added
            // below extend it.
            var jObject = JObject.FromObject(this, jsonSerializerSettings);

            if (IncludeCategory)
            {
                // Only null is checked here, whereas the Firebase setter also skips whitespace. An
                // empty category string would still be wrapped and added.
                if (itemCategory != null)
                {
                    var wrappedItemCategory = AnalyticsEventParamValueFormatter.WrapInFourCurlyBraces(itemCategory);
                    // JObject.Add throws when a key is already present, so these added keys must
                    // differ from every serialized property name.
                    jObject.Add(AppInsightsEventParamName.ItemCategory, wrappedItemCategory);
                    jObject.Add(AppInsightsEventParamName.ItemListName,
                        IsSuggestedSell ? ItemVariant.SuggestedSell : wrappedItemCategory);
                }
                else if (IsSuggestedSell)
                {
                    jObject.Add(AppInsightsEventParamName.ItemListName, ItemVariant.SuggestedSell);
                }
            }

            if (context.EventContext.IncludeBrandName)
            {
                jObject.Add(FirebaseAnalyticsEventParamName.ItemBrand, context.BrandName);
            }

            // Non-Pridetec brands always get the marker in item variant, for example "Suggested
            // sell" when IsSuggestedSell is true and "Default" otherwise.
            if (context.Brand != Brand.Pridetec)
            {
                jObject.Add(FirebaseAnalyticsEventParamName.ItemVariant,
                    IsSuggestedSell ? ItemVariant.SuggestedSell : ItemVariant.Default);
            }
            else
            {
                if (!string.IsNullOrWhiteSpace(ItemSize))
                {
                    jObject.Add(FirebaseAnalyticsEventParamName.ItemVariant, ItemSize);
                }

                // Mirrors the mobile path: Pridetec keeps the marker in category 5 and any size in
                // item variant.
                jObject.Add(FirebaseAnalyticsEventParamName.ItemCategory5,
                    IsSuggestedSell ? ItemVariant.SuggestedSell : ItemVariant.Default);
            }

            // JObject.ToString with no arguments produces indented JSON text.
            return jObject.ToString();
        }
    }
}
