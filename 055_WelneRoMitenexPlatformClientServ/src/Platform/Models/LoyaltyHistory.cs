namespace WelneRo.Mitenex.Platform.Client.Services.Platform.Models
{
    using WelneRo.Framework.Client.Services.Platform.Rewards.Models;
    using Newtonsoft.Json;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Loyalty history.
    /// </summary>
    public partial class LoyaltyHistory : ILoyaltyHistory
    {
        /// <summary>
        /// A null LoyaltyEvents stays null through the interface rather than becoming an empty
        /// collection.
        /// </summary>
        IReadOnlyCollection<ILoyaltyEvent> ILoyaltyHistory.LoyaltyEvents
        {
            // Returns a copy of the list; the events in it are the same objects as in
            // LoyaltyEvents.
            get => LoyaltyEvents == null ? null : new List<ILoyaltyEvent>(LoyaltyEvents);
            // Null entries are kept as null and not sent to the mapper; every other entry becomes
            // a platform LoyaltyEvent. A null value clears the list.
            set => LoyaltyEvents = value?.Select(x => x is null ? null : LoyaltyEventMapper.ToPlatform<LoyaltyEvent>(x)).ToList();
        }

        /// <summary>
        /// Initializes a new instance of the LoyaltyHistory class.
        /// </summary>
        public LoyaltyHistory()
        {
        }

        /// <summary>
        /// Initializes a new instance of the LoyaltyHistory class.
        /// </summary>
        /// <param name="loyaltyEvents">Gets or sets the LoyaltyEvents property.
        /// </param>
        public LoyaltyHistory(IList<LoyaltyEvent> loyaltyEvents = default)
        {
            LoyaltyEvents = loyaltyEvents;
        }

        /// <summary>
        /// Gets or sets the LoyaltyEvents property.
        /// </summary>
        [JsonProperty(PropertyName = "loyaltyEvents")]
        public IList<LoyaltyEvent> LoyaltyEvents { get; set; }
    }
}
