/*
 * Serializable full description of a product: text, optional calories and cost, images, labels,
 * dietary data, nutrition facts, sizes, modifiers, options, tags and availability. Each collection
 * and the availability are created empty on first read when unset, so callers can add to them
 * without a null check. Setting one to null only makes the next read create a fresh empty value.
 * Only members marked DataMember take part in data-contract serialization.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace WelneRo.Framework.Core.Services.Menu
{
    [DataContract]
    public class Product
    {
        private IList<string> _dietaryTags;
        private IList<string> _dietaryHighlights;
        private IList<Label> _labels;
        private IList<NutritionalFact> _nutritionalFacts;
        private IList<NutritionalFact> _additionalNutritionalFacts;
        private IList<ProductSize> _sizes;
        /// <summary>
        /// Backs the IncludedModifiers property.
        /// </summary>
        private IList<Modifier> _modifiers;
        private IList<ModifiersGroup> _modifierGroups;
        private IList<Modifier> _options;
        private IList<string> _selectedModifiersIds;
        private Availability _availability;
        private IDictionary<string, string> _additionalInfo;
        private IList<string> _tags;

        [DataMember]
        public string Id { get; set; }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string Description { get; set; }
        [DataMember]
        public string Volume { get; set; } = null;
        /// <summary>
        /// Null means no value was given, which is distinct from zero.
        /// </summary>
        [DataMember]
        public Double? Calories { get; set; } = null;
        [DataMember]
        public Double? Cost { get; set; } = null;
        [DataMember]
        public Images Images { get; set; }
        [DataMember]
        public string Tip { get; set; }

        [DataMember]
        public IList<Label> Labels
        {
            // The same pattern holds for every list here: a null field gets a new empty list
            // stored back into it, so repeated reads return the same instance.
            get => _labels ?? (_labels = new List<Label>());
            set => _labels = value;
        }

        [DataMember]
        public IList<string> DietaryTags
        {
            get => _dietaryTags ?? (_dietaryTags = new List<string>());
            set => _dietaryTags = value;
        }

        [DataMember]
        public IList<string> DietaryHighlights
        {
            get => _dietaryHighlights ?? (_dietaryHighlights = new List<string>());
            set => _dietaryHighlights = value;
        }

        [DataMember]
        public IList<NutritionalFact> NutritionalFacts
        {
            get => _nutritionalFacts ?? (_nutritionalFacts = new List<NutritionalFact>());
            set => _nutritionalFacts = value;
        }

        [DataMember]
        public IList<NutritionalFact> AdditionalNutritionalFacts
        {
            get => _additionalNutritionalFacts ?? (_additionalNutritionalFacts = new List<NutritionalFact>());
            set => _additionalNutritionalFacts = value;
        }

        [DataMember]
        public IList<ProductSize> Sizes
        {
            get => _sizes ?? (_sizes = new List<ProductSize>());
            set => _sizes = value;
        }

        [DataMember]
        public IList<Modifier> IncludedModifiers
        {
            get => _modifiers ?? (_modifiers = new List<Modifier>());
            set => _modifiers = value;
        }

        [DataMember]
        public IList<ModifiersGroup> ModifierGroups
        {
            get => _modifierGroups ?? (_modifierGroups = new List<ModifiersGroup>());
            set => _modifierGroups = value;
        }

        [DataMember]
        public IList<Modifier> Options
        {
            get => _options ?? (_options = new List<Modifier>());
            set => _options = value;
        }

        [DataMember]
        public Availability Availability
        {
            // Each product gets its own Availability, built with false and null, when none was
            // set.
            get => _availability ?? (_availability = new Availability(false, null));
            set => _availability = value;
        }

        [DataMember]
        public IList<string> SelectedModifiersIds
        {
            get => _selectedModifiersIds ?? (_selectedModifiersIds = new List<string>());
            set => _selectedModifiersIds = value;
        }

        [DataMember]
        public IDictionary<string, string> AdditionalInfo
        {
            // An unset map becomes an empty case-insensitive one.
            get => _additionalInfo ?? (_additionalInfo = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase));
            // The setter copies the given map into a new case-insensitive dictionary, so later
            // edits to the original do not show here. Keys that differ only by case, such as
            // "Spicy" and "spicy", make the copy throw, and null is stored as null.
            set => _additionalInfo = value != null
                ? new Dictionary<string, string>(value, StringComparer.OrdinalIgnoreCase)
                : null;
        }

        [DataMember]
        public IList<string> Tags
        {
            get => _tags ?? (_tags = new List<string>());
            set => _tags = value;
        }

        /// <summary>
        /// Not marked DataMember, so data-contract serialization skips it and a round trip leaves
        /// it false.
        /// </summary>
        public bool SupportsSpecialInstructions { get; set; }
    }
}
