using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;
using WelneRo.Framework.Client.Services.Platform.Locations;

namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// One row of elements; Elements stays null unless it is set.
    /// </summary>
    public class Row : IRow
    {
        IList<IElement> IRow.Elements
        {
            get => Elements == null ? null : new List<IElement>(Elements);
            set => Elements = value?.Select(ElementMapper.ToPlatform<Element>).ToList();
        }

        /// <summary> Initializes a new instance of the Row class. </summary>
        public Row() {}

        /// <summary> Initializes a new instance of the Row class. </summary>
        public Row(IList<Element> elements = default(IList<Element>))
        {
            Elements = elements;
        }
    
        /// <summary>
        /// Gets or sets the elements.
        /// </summary>
        [JsonProperty(PropertyName = "elements")]
        public IList<Element> Elements { get; set; }
    }
}
