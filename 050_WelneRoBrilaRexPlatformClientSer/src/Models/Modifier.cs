/*
 * Represents a menu modifier read from JSON, with cost, calories, images, availability and
 * constraints. It also holds nested modifiers and modifier groups, so modifiers can form a tree.
 * IModifier is served by explicit read-only members. The single-object members return the stored
 * concrete objects, and the list members cast each element into a new list on each read.
 */
using System.Collections.Generic;
using System.Linq;
using WelneRo.Framework.Client.Services.Platform;
using WelneRo.Framework.Client.Services.Platform.Menu;
using Newtonsoft.Json;

namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    public class Modifier : IModifier
    {
        /// <summary>
        /// Calories and Cost are nullable doubles, so a value absent from the JSON stays null
        /// instead of becoming 0.
        /// </summary>
        [JsonProperty(PropertyName = "calories")]
        public double? Calories { get; set; }

        [JsonProperty(PropertyName = "extensions")]
        public IDictionary<string, string> Extensions { get; set; }

        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }

        [JsonProperty(PropertyName = "images")]
        public Images Images { get; set; }

        IImages IModifier.Images => Images;

        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        [JsonProperty(PropertyName = "cost")]
        public double? Cost { get; set; }

        [JsonProperty(PropertyName = "productSizeIds")]
        public IList<string> ProductSizeIds { get; set; }

        [JsonProperty(PropertyName = "constraints")]
        public ModifiersConstraints Constraints { get; set; }

        IModifiersConstraints IModifier.Constraints => Constraints;

        [JsonProperty(PropertyName = "availability")]
        public Availability Availability { get; set; }

        IAvailability IModifier.Availability => Availability;

        [JsonProperty(PropertyName = "modifiers")]
        public IList<Modifier> Modifiers { get; set; }

        /// <summary>
        /// A null Modifiers gives null here, not an empty list. Otherwise the returned list is new,
        /// so changes to it leave Modifiers untouched while the elements stay shared.
        /// </summary>
        IList<IModifier> IModifier.Modifiers => Modifiers?.Cast<IModifier>().ToList();

        [JsonProperty(PropertyName = "modifiersGroups")]
        public IList<ModifiersGroup> ModifiersGroups { get; set; }

        /// <summary>
        /// The interface member is named ModifierGroups, while the JSON key and the public property
        /// use ModifiersGroups. Null again passes through as null.
        /// </summary>
        IList<IModifiersGroup> IModifier.ModifierGroups => ModifiersGroups?.Cast<IModifiersGroup>().ToList();

        public Modifier()
        {
        }

        /// <summary>
        /// Every parameter is optional. Omitted ones stay null, including Calories and Cost.
        /// </summary>
        public Modifier(double? calories = default, IDictionary<string, string> extensions = default, string id = default, Images images = default, string name = default, double? cost = default, IList<string> productSizeIds = default, ModifiersConstraints constraints = default, Availability availability = default, IList<Modifier> modifiers = default, IList<ModifiersGroup> modifiersGroups = default)
        {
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
            ModifiersGroups = modifiersGroups;
        }
    }
}
