namespace WelneRo.Mitenex.Platform.Client.Services.Platform.Models
{
    using WelneRo.Framework.Client.Services.Platform.Rewards.Models;
    using Newtonsoft.Json;
    using System;

    /// <summary>
    /// Loyalty event.
    /// </summary>
    public partial class LoyaltyEvent : ILoyaltyEvent
    {
        /// <summary>
        /// These explicit implementations pass straight through to the public properties, so the
        /// interface and the model always hold the same values.
        /// </summary>
        DateTime ILoyaltyEvent.Date { get => Date; set => Date = value; }
        string ILoyaltyEvent.Description { get => Description; set => Description = value; }
        string ILoyaltyEvent.EventTitle { get => EventTitle; set => EventTitle = value; }
        string ILoyaltyEvent.EventType { get => EventType; set => EventType = value; }
        string ILoyaltyEvent.EventValue { get => EventValue; set => EventValue = value; }

        /// <summary>
        /// Initializes a new instance of the LoyaltyEvent class.
        /// </summary>
        public LoyaltyEvent()
        {
        }

        /// <summary>
        /// Initializes a new instance of the LoyaltyEvent class.
        /// </summary>
        /// <param name="date">Gets or sets the Date property.</param>
        /// <param name="description">Gets or sets the Description property.
        /// </param>
        /// <param name="eventTitle">Gets or sets the EventTitle property.
        /// </param>
        /// <param name="eventType">Gets or sets the EventType property.
        /// </param>
        /// <param name="eventValue">Gets or sets the EventValue property.
        /// </param>
        public LoyaltyEvent(
            DateTime date = default,
            string description = default,
            string eventTitle = default,
            string eventType = default,
            string eventValue = default)
        {
            // An omitted date becomes DateTime.MinValue, since DateTime is a value type. An
            // omitted string becomes null.
            Date = date;
            Description = description;
            EventTitle = eventTitle;
            EventType = eventType;
            EventValue = eventValue;
        }

        /// <summary>
        /// Gets or sets the Date property.
        /// </summary>
        [JsonProperty(PropertyName = "date")]
        public DateTime Date { get; set; }

        /// <summary>
        /// Gets or sets the Description property.
        /// </summary>
        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets the EventTitle property.
        /// </summary>
        [JsonProperty(PropertyName = "eventTitle")]
        public string EventTitle { get; set; }

        /// <summary>
        /// Gets or sets the EventType property.
        /// </summary>
        [JsonProperty(PropertyName = "eventType")]
        public string EventType { get; set; }

        /// <summary>
        /// Gets or sets the EventValue property.
        /// </summary>
        [JsonProperty(PropertyName = "eventValue")]
        public string EventValue { get; set; }
    }
}
