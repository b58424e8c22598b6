/*
 * Holds one distance and one duration, each an Int64TextValue that pairs a number with its text,
 * read from and written to JSON under "distance" and "duration". The IElement interface sees both
 * as IInt64TextValue through explicit implementations. Their getters return the stored objects
 * themselves, and their setters hand the incoming value to Int64TextValueMapper.ToPlatform so that
 * the public properties keep the concrete type.
 */
using System.Linq;

namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    /// <summary>The element DTO</summary>
    public class Element : WelneRo.Framework.Client.Services.Platform.Locations.IElement
    {
        /// <summary>Initializes a new instance of the Element class.</summary>
        public Element() { }

        /// <summary>Initializes a new instance of the Element class.</summary>
        /// <param name="distance">Distance</param>
        /// <param name="duration">duration</param>
        public Element(Int64TextValue distance = default(Int64TextValue), Int64TextValue duration = default(Int64TextValue))
        {
            Distance = distance;
            Duration = duration;
        }

        /// <summary>Distance</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "distance")]
        public Int64TextValue Distance { get; set; }

        /// <summary>duration</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "duration")]
        public Int64TextValue Duration { get; set; }
        /// <summary>Distance</summary>
        WelneRo.Framework.Client.Services.Platform.Locations.IInt64TextValue WelneRo.Framework.Client.Services.Platform.Locations.IElement.Distance
        {
            get { return this.Distance; }
            // The assigned value may be any IInt64TextValue, so it goes through the mapper rather
            // than a cast before it is stored in Distance.
            set { this.Distance = WelneRo.Framework.Client.Services.Platform.Locations.Int64TextValueMapper.ToPlatform<Int64TextValue>(value); }
        }
        /// <summary>duration</summary>
        WelneRo.Framework.Client.Services.Platform.Locations.IInt64TextValue WelneRo.Framework.Client.Services.Platform.Locations.IElement.Duration
        {
            get { return this.Duration; }
            // Same conversion as the Distance setter, applied to Duration.
            set { this.Duration = WelneRo.Framework.Client.Services.Platform.Locations.Int64TextValueMapper.ToPlatform<Int64TextValue>(value); }
        }
    }
}
