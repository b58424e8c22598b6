using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace WelneRo.ZalnoRel.Platform.Client.Services.ProfilesService.Models
{
    /// <summary>
    /// Data model for a rich in-app message, serialized with Newtonsoft.Json under the camel-case
    /// names given on each property.
    /// </summary>
    public class RichMessageInfo
    {
        /// <summary>
        /// Parameterless constructor lets the JSON deserializer create the instance and then fill
        /// properties by name.
        /// </summary>
        public RichMessageInfo()
        {
        }

        /// <summary>
        /// Every parameter is optional, so callers can name only the fields they need; omitted ones
        /// keep the defaults shown here.
        /// </summary>
        public RichMessageInfo(long messageId = default(long),
                               RichMessageType messageType = WelneRo.ZalnoRel.Platform.Client.Services.ProfilesService.Models.RichMessageType.UserSpecific,
                               string title = default(string),
                               string subTitle = default(string),
                               string body = default(string),
                               ContentInfo backgroundContent = default(ContentInfo),
                               ContentInfo heroContent = default(ContentInfo),
                               IList<CallToActionInfo> callToActions = default(IList<CallToActionInfo>),
                               bool dismissable = default(bool),
                               DateTime? launchTime = default(System.DateTime?),
                               DateTime? takeDownTime = default(System.DateTime?),
                               int? rank = default(int?),
                               string styleUrl = default(string),
                               IList<string> tags = default(IList<string>))
        {
            MessageId = messageId;
            // When omitted, the message type defaults to UserSpecific rather than the enum's zero
            // value.
            MessageType = messageType;
            Title = title;
            SubTitle = subTitle;
            Body = body;
            BackgroundContent = backgroundContent;
            HeroContent = heroContent;
            // The list is stored as passed, not copied, so later changes to the caller's list show
            // through this property.
            CallToActions = callToActions;
            // Dismissable is a plain bool, so leaving it out always yields false.
            Dismissable = dismissable;
            // Launch and take-down times stay null when not supplied; null is kept distinct from a
            // real time.
            LaunchTime = launchTime;
            TakeDownTime = takeDownTime;
            // Rank is nullable, so an unset rank differs from a rank of zero.
            Rank = rank;
            StyleUrl = styleUrl;
            // Tags may be null when not supplied; readers should not assume an empty list.
            Tags = tags;
        }

        /// <summary>
        /// Gets or sets the message Id.
        /// </summary>
        [JsonProperty(PropertyName = "messageId")]
        public long MessageId { get; set; }

        /// <summary>
        /// Gets or sets the type of the message.
        /// </summary>
        [JsonProperty(PropertyName = "messageType")]
        public RichMessageType MessageType { get; set; }

        /// <summary>
        /// Gets or sets the title of the message.
        /// </summary>
        [JsonProperty(PropertyName = "title")]
        public string Title { get; set; }

        /// <summary>
        /// Gets or sets the sub title of the message.
        /// </summary>
        [JsonProperty(PropertyName = "subTitle")]
        public string SubTitle { get; set; }

        /// <summary>
        /// Gets or sets the body of the message.
        /// </summary>
        [JsonProperty(PropertyName = "body")]
        public string Body { get; set; }

        /// <summary>
        /// Gets or sets the background content.
        /// </summary>
        [JsonProperty(PropertyName = "backgroundContent")]
        public ContentInfo BackgroundContent { get; set; }

        /// <summary>
        /// Gets or sets the hero content.
        /// </summary>
        [JsonProperty(PropertyName = "heroContent")]
        public ContentInfo HeroContent { get; set; }

        /// <summary>
        /// Gets or sets the call to actions.
        /// </summary>
        [JsonProperty(PropertyName = "callToActions")]
        public IList<CallToActionInfo> CallToActions { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the message can be dismissed.
        /// </summary>
        [JsonProperty(PropertyName = "dismissable")]
        public bool Dismissable { get; set; }

        /// <summary>
        /// Gets or sets the launch time.
        /// </summary>
        [JsonProperty(PropertyName = "launchTime")]
        public DateTime? LaunchTime { get; set; }

        /// <summary>
        /// Gets or sets the take down time.
        /// </summary>
        [JsonProperty(PropertyName = "takeDownTime")]
        public DateTime? TakeDownTime { get; set; }

        /// <summary>
        /// Gets or sets the rank.
        /// </summary>
        [JsonProperty(PropertyName = "rank")]
        public int? Rank { get; set; }

        /// <summary>
        /// Gets or sets the style URL.
        /// </summary>
        [JsonProperty(PropertyName = "styleUrl")]
        public string StyleUrl { get; set; }

        /// <summary>
        /// Gets or sets the tags.
        /// </summary>
        [JsonProperty(PropertyName = "tags")]
        public IList<string> Tags { get; set; }
    }
}
