/*
 * Serializable size variant of a product, with its own id, name, volume, cost, calories, images,
 * nutrition facts, availability and the DefaultProperty flag.
 */
using System;
using System.Collections.Generic;

namespace WelneRo.Framework.Core.Services.Menu
{
    /// <summary>
    /// With [Serializable], field-based serializers store the private backing fields, so a list
    /// that was never read or set stays null in the stored form.
    /// </summary>
    [Serializable]
    public class ProductSize
    {
        private IList<NutritionalFact> _nutritionalFacts;
        private IList<NutritionalFact> _additionalNutritionalFacts;
        private Availability _availability;

        public string Id { get; set; }
        public string Name { get; set; } = null;
        public string Volume { get; set; } = null;
        public Double? Calories { get; set; } = null;
        public Double? Cost { get; set; } = null;
        public bool DefaultProperty { get; set; }
        public Images Images { get; set; } = null;

        public IList<NutritionalFact> NutritionalFacts
        {
            get => _nutritionalFacts ?? (_nutritionalFacts = new List<NutritionalFact>());
            set => _nutritionalFacts = value;
        }

        public IList<NutritionalFact> AdditionalNutritionalFacts
        {
            get => _additionalNutritionalFacts ?? (_additionalNutritionalFacts = new List<NutritionalFact>());
            set => _additionalNutritionalFacts = value;
        }

        public Availability Availability
        {
            // An unset availability becomes a new Availability built with false and null.
            get => _availability ?? (_availability = new Availability(false, null));
            set => _availability = value;
        }
    }
}
