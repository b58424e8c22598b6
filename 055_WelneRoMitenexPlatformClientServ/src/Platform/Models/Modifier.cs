using System.Collections.Generic;
using System.Linq;
using WelneRo.Framework.Client.Services.Platform;
using WelneRo.Framework.Client.Services.Platform.Menu;
using Newtonsoft.Json;

namespace  WelneRo.Mitenex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// Menu modifier as read from the service JSON, exposed to the shared framework through
    /// IModifier. It can hold its own nested modifiers and modifier groups, so a choice can carry
    /// further choices beneath it.
    /// </summary>
    public class Modifier : IModifier
    {
        /// <summary>
        /// Gets or sets calories.
        /// </summary>
        [JsonProperty(PropertyName = "calories")]
        public double? Calories { get; set; }
        /// <summary>
        /// Gets or sets extensions.
        /// </summary>
        [JsonProperty(PropertyName = "extensions")]
        public IDictionary<string, string> Extensions { get; set; }
        /// <summary>
        /// Gets or sets id.
        /// </summary>
        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }
        /// <summary>
        /// Gets or sets images.
        /// </summary>
        [JsonProperty(PropertyName = "images")]
        public Images Images { get; set; }
        /// <summary>
        /// Gets or sets name.
        /// </summary>
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }
        
        /// <summary>
        /// Gets or sets cost.
        /// </summary>
        [JsonProperty(PropertyName = "cost")]
        public double? Cost { get; set; }
        /// <summary>
        /// Gets or sets productSizeIds.
        /// </summary>
        [JsonProperty(PropertyName = "productSizeIds")]
        public IList<string> ProductSizeIds { get; set; }
        /// <summary>
        /// Gets or sets constraints.
        /// </summary>
        [JsonProperty(PropertyName = "constraints")]
        public ModifiersConstraints Constraints { get; set; }
        /// <summary>
        /// Gets or sets availability.
        /// </summary>
        [JsonProperty(PropertyName = "availability")]
        public Availability Availability { get; set; }
        /// <summary>
        /// Gets or sets modifiers.
        /// </summary>
        [JsonProperty(PropertyName = "modifiers")]
        public IList<Modifier> Modifiers { get; set; }
        /// <summary>
        /// Gets or sets modifier groups.
        /// </summary>
        [JsonProperty(PropertyName = "modifierGroups")]
        public IList<ModifiersGroup> ModifierGroups { get; set; }
        /// <summary>
        /// The interface members below return the concrete objects typed as framework interfaces,
        /// so framework code reads the same instances the JSON populated.
        /// </summary>
        IImages IModifier.Images => Images;
        IModifiersConstraints IModifier.Constraints => Constraints;
        IAvailability IModifier.Availability => Availability;
        /// <summary>
        /// Each read builds a new list, so items added to or removed from the result never reach
        /// Modifiers. A null Modifiers stays null rather than becoming an empty list.
        /// </summary>
        IList<IModifier> IModifier.Modifiers => Modifiers?.Cast<IModifier>().ToList();
        /// <summary>
        /// Same rule as Modifiers: a fresh list on every read, and null when the source list is
        /// null.
        /// </summary>
        IList<IModifiersGroup> IModifier.ModifierGroups => ModifierGroups?.Cast<IModifiersGroup>().ToList();

         /// <summary>
        /// Initializes a new instance of the Modifier class.
        /// </summary>
        public Modifier() { }

        /// <summary>
        /// Initializes a new instance of the Modifier class.
        /// </summary>
        /// <param name="calories">.</param>
        /// <param name="extensions">.</param>
        /// <param name="id">.</param>
        /// <param name="images">.</param>
        /// <param name="name">.</param>
        /// <param name="cost">.</param>
        /// <param name="productSizeIds">.</param>
        /// <param name="constraints">.</param>
        /// <param name="availability">.</param>
        /// <param name="modifiers">.</param>
        /// <param name="modifierGroups">.</param>
        public Modifier(double? calories = default(double?), IDictionary<string, string> extensions = default(IDictionary<string, string>), string id = default(string), Images images = default(Images), string name = default(string), double? cost = default(double?), IList<string> productSizeIds = default(IList<string>), ModifiersConstraints constraints = default(ModifiersConstraints), Availability availability = default(Availability), IList<Modifier> modifiers = default(IList<Modifier>), IList<ModifiersGroup> modifierGroups = default(IList<ModifiersGroup>))
        {
            // Every argument is stored as given, with no copying or null checks. Lists and
            // dictionaries passed in stay shared with the caller.
            Calories = calories;
            Extensions = extensions;
            Id = id;
            Images = images;
            Name = name;
            Cost = cost;
            ProductSizeIds = productSizeIds;
            Constraints = constraints;
            Availability = availability;
            Modifiers = modifiers;
            ModifierGroups = modifierGroups;
        }
    }
}
