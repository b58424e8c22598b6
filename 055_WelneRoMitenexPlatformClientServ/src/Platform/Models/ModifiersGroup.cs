using System.Collections.Generic;
using System.Linq;
using WelneRo.Framework.Client.Services.Platform.Menu;
using Newtonsoft.Json;

namespace  WelneRo.Mitenex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// Named group of modifiers with selection limits. Groups can nest both modifiers and further
    /// groups to any depth the JSON supplies.
    /// </summary>
    public class ModifiersGroup : IModifiersGroup
    {
        /// <summary>
        /// Gets or sets productSizeIds.
        /// </summary>
        [JsonProperty(PropertyName = "productSizeIds")]
        public IList<string> ProductSizeIds { get; set; }
        /// <summary>
        /// Gets or sets name.
        /// </summary>
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }
        /// <summary>
        /// Gets or sets constraints.
        /// </summary>
        [JsonProperty(PropertyName = "constraints")]
        public ModifiersGroupConstraints Constraints { get; set; }
        /// <summary>
        /// Gets or sets selectionConstraints.
        /// </summary>
        [JsonProperty(PropertyName = "selectionConstraints")]
        public string SelectionConstraints { get; set; }
        /// <summary>
        /// Gets or sets extensions.
        /// </summary>
        [JsonProperty(PropertyName = "extensions")]
        public IDictionary<string, string> Extensions { get; set; }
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
        /// Constraints and Availability are returned as the same instances, typed as their
        /// framework interfaces.
        /// </summary>
        IModifiersGroupConstraints IModifiersGroup.Constraints => Constraints;
        IAvailability IModifiersGroup.Availability => Availability;
        /// <summary>
        /// Each read returns a new list built from Modifiers, so changing the result leaves this
        /// group unchanged. Null stays null.
        /// </summary>
        IList<IModifier> IModifiersGroup.Modifiers => Modifiers?.Cast<IModifier>().ToList();
        /// <summary>
        /// Same copy-on-read rule for nested groups. Recursion goes only one level per access,
        /// because child groups are returned as they are.
        /// </summary>
        IList<IModifiersGroup> IModifiersGroup.ModifierGroups => ModifierGroups?.Cast<IModifiersGroup>().ToList();

        /// <summary>
        /// Initializes a new instance of the ModifiersGroup class.
        /// </summary>
        public ModifiersGroup() { }

        /// <summary>
        /// Initializes a new instance of the ModifiersGroup class.
        /// </summary>
        /// <param name="productSizeIds">.</param>
        /// <param name="name">.</param>
        /// <param name="constraints">.</param>
        /// <param name="selectionConstraints">.</param>
        /// <param name="extensions">.</param>
        /// <param name="availability">.</param>
        /// <param name="modifiers">.</param>
        /// <param name="modifierGroups">.</param>
        public ModifiersGroup(IList<string> productSizeIds = default(IList<string>), string name = default(string), ModifiersGroupConstraints constraints = default(ModifiersGroupConstraints), string selectionConstraints = default(string), IDictionary<string, string> extensions = default(IDictionary<string, string>), Availability availability = default(Availability), IList<Modifier> modifiers = default(IList<Modifier>), IList<ModifiersGroup> modifierGroups = default(IList<ModifiersGroup>))
        {
            // Arguments are stored as given. SelectionConstraints is kept as raw text next to the
            // structured Constraints, and neither is derived from the other.
            ProductSizeIds = productSizeIds;
            Name = name;
            Constraints = constraints;
            SelectionConstraints = selectionConstraints;
            Extensions = extensions;
            Availability = availability;
            Modifiers = modifiers;
            ModifierGroups = modifierGroups;
        }
    }
}
