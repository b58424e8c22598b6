using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;
using WelneRo.Framework.Client.Services.Platform.Locations;

namespace WelneRo.Mitenex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// Distances and durations from one origin, one element per destination.
    /// </summary>
    public class Row : IRow
    {
        /// <summary>
        /// Reading through the interface gives a new list sharing the elements; setting converts
        /// each element to Element, and null stays null.
        /// </summary>
        IList<IElement> IRow.Elements
        {
            get => Elements == null ? null : new List<IElement>(Elements);
            set => Elements = value?.Select(ElementMapper.ToPlatform<Element>).ToList();
        }

        /// <summary>
        /// Initializes a new instance of the Row class.
        /// </summary>
        public Row()
        {
        }

        [JsonProperty(PropertyName = "elements")]
        public IList<Element> Elements { get; set; }
    }
}
