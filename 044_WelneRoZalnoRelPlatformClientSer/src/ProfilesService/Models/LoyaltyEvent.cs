namespace WelneRo.ZalnoRel.Platform.Client.Services.ProfilesService.Models
{
    using Newtonsoft.Json;
    using WelneRo.ZalnoRel.Platform.Client;
    using System;
    using Microsoft.Rest;

    public partial class LoyaltyEvent
    {
        /// <summary>
        /// Initializes a new instance of the LoyaltyEvent class.
        /// </summary>
        public LoyaltyEvent()
        {
            // Date defaults to DateTime.MinValue and EventType to its first enum member, so an
            // empty object looks like a real check-in at the minimum date.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the LoyaltyEvent class.
        /// </summary>
        public LoyaltyEvent(DateTime date = default(DateTime), string description = default(string), string eventTitle = default(string), LoyaltyEventType eventType = LoyaltyEventType.Checkin, string eventValue = default(string))
        {
            // Date is a non-nullable DateTime, so a missing date becomes DateTime.MinValue rather
            // than null.
            Date = date;
            Description = description;
            EventTitle = eventTitle;
            // The default event type is Checkin, so an event built without an explicit type is
            // treated as one.
            EventType = eventType;
            // EventValue is kept as a string, so the sign rule (positive for check-in, negative
            // for reward) is carried in the text, for example "-50"; callers must parse it before
            // doing arithmetic.
            EventValue = eventValue;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Gets or sets date when event was occured.
        /// </summary>
        [JsonProperty(PropertyName = "date")]
        public DateTime Date { get; set; }

        /// <summary>
        /// Gets or sets description of event.
        /// </summary>
        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets title of event.
        /// </summary>
        [JsonProperty(PropertyName = "eventTitle")]
        public string EventTitle { get; set; }

        /// <summary>
        /// Gets or sets defines the event type. Possible values include:
        /// &apos;Checkin&apos;, &apos;Reward&apos;, &apos;RewardCredit&apos;,
        /// &apos;Redemption&apos;
        /// </summary>
        [JsonProperty(PropertyName = "eventType")]
        public LoyaltyEventType EventType { get; set; }

        /// <summary>
        /// Gets or sets the change in loyalty points user had made during this event.
        /// For example, Check-In event recives loyalty points, so eventValue positive.
        /// And Reward event Takes loyalty points, so EventValue negative
        /// </summary>
        [JsonProperty(PropertyName = "eventValue")]
        public string EventValue { get; set; }
    }
}
