/*
 * Serializable group of modifiers for a product, which can nest further groups and be tied to
 * particular product size ids. Each collection, the selection constraints and the availability are
 * created on first read when unset, so reading them never yields null. Constraints has no such
 * default.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace WelneRo.Framework.Core.Services.Menu
{
    [DataContract]
    public class ModifiersGroup
    {
        private IList<Modifier> _modifiers;
        private IList<ModifiersGroup> _modifierGroups;
        private IList<string> _productSizeIds;
        private Availability _availability;
        private SelectionConstraints _selectionConstraints;

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public IList<Modifier> Modifiers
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
        public ModifiersGroupConstraints Constraints { get; set; }

        [DataMember]
        public SelectionConstraints SelectionConstraints
        {
            // An unset value falls back to SelectionConstraints.NoConstraints and keeps that value
            // from then on.
            get => _selectionConstraints ?? (_selectionConstraints = WelneRo.Framework.Core.Services.Menu.SelectionConstraints.NoConstraints);
            set => _selectionConstraints = value;
        }

        [DataMember]
        public IList<string> ProductSizeIds
        {
            get => _productSizeIds ?? (_productSizeIds = new List<string>());
            set => _productSizeIds = value;
        }

        [DataMember]
        public Availability Availability
        {
            // An unset value becomes a new Availability built with false and null, created
            // separately for each group.
            get => _availability ?? (_availability = new Availability(false, null));
            set => _availability = value;
        }
    }
}
