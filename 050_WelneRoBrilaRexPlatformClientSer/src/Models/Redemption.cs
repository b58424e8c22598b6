/*
 * Records one reward redemption as the platform returns it, maps each JSON field to the property
 * of the same name, and exposes the values through IRedemption. Apart from the strings, the
 * redemption's own fields are value types. The redeemable's id and the redeemed value are
 * nullable.
 */
using Newtonsoft.Json;
using System;
using WelneRo.Framework.Client.Services.Platform.Rewards.Models;

namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    	public class Redemption : IRedemption
    	{
        public Redemption() { }

        /// <summary>
        /// Stores every argument unchanged; omitted dates stay at DateTime.MinValue and omitted
        /// numbers at 0 or null.
        /// </summary>
        public Redemption(long redemptionId = default(long), string redemptionStatus = default(string), string redemptionTrackingCode = default(string), string redemptionMessage = default(string), DateTime redemptionCreatedAt = default(DateTime), DateTime redemptionUpdatedAt = default(DateTime), DateTime redemptionExpiringAt = default(DateTime), long? redeemableId = default(long?), string redeemableName = default(string), string redeemableDescription = default(string), string redeemableImageUrl = default(string), double? redeemedValue = default(double?))
        {
            RedemptionId = redemptionId;
            RedemptionStatus = redemptionStatus;
            RedemptionTrackingCode = redemptionTrackingCode;
            RedemptionMessage = redemptionMessage;
            RedemptionCreatedAt = redemptionCreatedAt;
            RedemptionUpdatedAt = redemptionUpdatedAt;
            RedemptionExpiringAt = redemptionExpiringAt;
            RedeemableId = redeemableId;
            RedeemableName = redeemableName;
            RedeemableDescription = redeemableDescription;
            RedeemableImageUrl = redeemableImageUrl;
            RedeemedValue = redeemedValue;
        }
        /// <summary>
        /// A JSON null here fails deserialization, since long is not nullable.
        /// </summary>
        [JsonProperty(PropertyName = "redemptionId")]
        public long RedemptionId { get; set; }
        [JsonProperty(PropertyName = "redemptionStatus")]
        public string RedemptionStatus { get; set; }
        [JsonProperty(PropertyName = "redemptionTrackingCode")]
        public string RedemptionTrackingCode { get; set; }
        [JsonProperty(PropertyName = "redemptionMessage")]
        public string RedemptionMessage { get; set; }
        /// <summary>
        /// The three DateTime properties are not nullable: a missing field leaves
        /// DateTime.MinValue, and a JSON null for one makes Newtonsoft.Json fail the
        /// deserialization with an exception.
        /// </summary>
        [JsonProperty(PropertyName = "redemptionCreatedAt")]
        public DateTime RedemptionCreatedAt { get; set; }
        [JsonProperty(PropertyName = "redemptionUpdatedAt")]
        public DateTime RedemptionUpdatedAt { get; set; }
        [JsonProperty(PropertyName = "redemptionExpiringAt")]
        public DateTime RedemptionExpiringAt { get; set; }
        /// <summary>
        /// Nullable, so an absent or null redeemableId reads as null instead of 0.
        /// </summary>
        [JsonProperty(PropertyName = "redeemableId")]
        public long? RedeemableId { get; set; }
        [JsonProperty(PropertyName = "redeemableName")]
        public string RedeemableName { get; set; }
        [JsonProperty(PropertyName = "redeemableDescription")]
        public string RedeemableDescription { get; set; }
        [JsonProperty(PropertyName = "redeemableImageUrl")]
        public string RedeemableImageUrl { get; set; }
        /// <summary>
        /// Nullable like RedeemableId; null means no value was sent, not a value of 0.
        /// </summary>
        [JsonProperty(PropertyName = "redeemedValue")]
        public double? RedeemedValue { get; set; }
    }
}
