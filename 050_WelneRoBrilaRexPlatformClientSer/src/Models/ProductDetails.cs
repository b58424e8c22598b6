/*
 * Holds a product's full details as the platform's JSON sends them, mapped field by field through
 * JsonProperty names, and exposes them through IProductDetails. The interface sees the concrete
 * Images and Availability objects directly. Its list members are rebuilt from the concrete lists
 * on each read. Options, DefaultModifiers and Tags are filled only by deserialization or by
 * setting them, since the constructor takes no value for them.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;
using WelneRo.Framework.Client.Services.Platform.Menu;
using WelneRo.Framework.Client.Services.Platform;

namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    public class ProductDetails : IProductDetails
    {
        IImages IProductDetails.Images => Images;

        /// <summary>
        /// Each read builds a new list over the same ProductSize objects, so adding to or removing
        /// from the returned list leaves Sizes unchanged; a null Sizes gives null rather than an
        /// empty list.
        /// </summary>
        IList<IProductSize> IProductDetails.Sizes => Sizes?.Cast<IProductSize>().ToList();

        IAvailability IProductDetails.Availability => Availability;

        /// <summary>
        /// Same pattern as Sizes: a fresh list on every read, and null when ModifiersGroups is
        /// null.
        /// </summary>
        IList<IModifiersGroup> IProductDetails.ModifiersGroups => ModifiersGroups?.Cast<IModifiersGroup>().ToList();

        IList<ILabel> IProductDetails.Labels => Labels?.Cast<ILabel>().ToList();

        public ProductDetails() { }

        /// <summary>
        /// Every argument is stored as given, so list and dictionary arguments are shared with the
        /// caller rather than copied; Options, DefaultModifiers and Tags stay null.
        /// </summary>
        public ProductDetails(string description = default(string), IDictionary<string, string> extensions = default(IDictionary<string, string>), string id = default(string), Images images = default(Images), string name = default(string), string tip = default(string), IList<Label> labels = default(IList<Label>), bool supportsSpecialInstructions = default(bool), IList<string> selectedModifiersIds = default(IList<string>), IList<ProductSize> sizes = default(IList<ProductSize>), Availability availability = default(Availability), IList<ModifiersGroup> modifiersGroups = default(IList<ModifiersGroup>))
        {
            Description = description;
            Extensions = extensions;
            Id = id;
            Images = images;
            Name = name;
            Tip = tip;
            Labels = labels;
            SupportsSpecialInstructions = supportsSpecialInstructions;
            SelectedModifiersIds = selectedModifiersIds;
            Sizes = sizes;
            Availability = availability;
            ModifiersGroups = modifiersGroups;
        }
        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }
        /// <summary>
        /// Free-form string pairs; left null when the JSON has no extensions field.
        /// </summary>
        [JsonProperty(PropertyName = "extensions")]
        public IDictionary<string, string> Extensions { get; set; }
        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }
        [JsonProperty(PropertyName = "images")]
        public Images Images { get; set; }
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }
        [JsonProperty(PropertyName = "tip")]
        public string Tip { get; set; }
        [JsonProperty(PropertyName = "labels")]
        public IList<Label> Labels { get; set; }
        [JsonProperty(PropertyName = "supportsSpecialInstructions")]
        public bool SupportsSpecialInstructions { get; set; }
        [JsonProperty(PropertyName = "selectedModifiersIds")]
        public IList<string> SelectedModifiersIds { get; set; }
        [JsonProperty(PropertyName = "sizes")]
        public IList<ProductSize> Sizes { get; set; }
        [JsonProperty(PropertyName = "availability")]
        public Availability Availability { get; set; }
        [JsonProperty(PropertyName = "modifiersGroups")]
        public IList<ModifiersGroup> ModifiersGroups { get; set; }

        /// <summary>
        /// Choices offered with the product that are not part of its recipe.
        /// </summary>
        [JsonProperty(PropertyName = "options")]
        public IList<Modifier> Options { get; set; }

        /// <summary>
        /// The modifiers the product comes with.
        /// </summary>
        [JsonProperty(PropertyName = "defaultModifiers")]
        public IList<Modifier> DefaultModifiers { get; set; }

        /// <summary>
        /// Like Options and DefaultModifiers, null unless the JSON has a tags field or a caller
        /// sets it.
        /// </summary>
        [JsonProperty(PropertyName = "tags")]
        public IList<string> Tags { get; set; }
    }
}
