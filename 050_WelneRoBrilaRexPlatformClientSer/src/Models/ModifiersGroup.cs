/*
 * Represents a named group of modifiers with its own selection constraints, availability and
 * extensions, read from JSON and exposed as IModifiersGroup. Constraints and availability are
 * returned as stored. The modifiers list is cast into a new list on each read, and a null list
 * stays null.
 */
using System.Collections.Generic;
using System.Linq;
using WelneRo.Framework.Client.Services.Platform.Menu;
using Newtonsoft.Json;

namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    public class ModifiersGroup : IModifiersGroup
    {
        [JsonProperty(PropertyName = "productSizeIds")]
        public IList<string> ProductSizeIds { get; set; }

        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        [JsonProperty(PropertyName = "constraints")]
        public ModifiersGroupConstraints Constraints { get; set; }

        IModifiersGroupConstraints IModifiersGroup.Constraints => Constraints;

        [JsonProperty(PropertyName = "extensions")]
        public IDictionary<string, string> Extensions { get; set; }

        [JsonProperty(PropertyName = "availability")]
        public Availability Availability { get; set; }

        IAvailability IModifiersGroup.Availability => Availability;

        [JsonProperty(PropertyName = "modifiers")]
        public IList<Modifier> Modifiers { get; set; }

        /// <summary>
        /// Each read builds a separate list over the same Modifier objects.
        /// </summary>
        IList<IModifier> IModifiersGroup.Modifiers => Modifiers?.Cast<IModifier>().ToList();

        /// <summary>
        /// Unlike the members above, ModifierGroups and SelectionConstraints have no JsonProperty
        /// attribute, and the constructor does not set them.
        /// </summary>
        public IList<IModifiersGroup> ModifierGroups { get; set; }

        public string SelectionConstraints { get; set; }

        public ModifiersGroup()
        {
        }

        /// <summary>
        /// Every parameter is optional, and omitted ones are left null.
        /// </summary>
        public ModifiersGroup(IList<string> productSizeIds = default, string name = default, ModifiersGroupConstraints constraints = default, IDictionary<string, string> extensions = default, Availability availability = default, IList<Modifier> modifiers = default)
        {
            ProductSizeIds = productSizeIds;
            Name = name;
            Constraints = constraints;
            Extensions = extensions;
            Availability = availability;
            Modifiers = modifiers;
        }
    }
}
