using System.Collections.Generic;
using Newtonsoft.Json;

namespace WelneRo.ZalnoRel.Platform.Client.Services.MenuService.Models
{
    /// <summary>   A size. </summary>
    public class Size
    {
        /// <summary>   Initializes a new instance of the <see cref="Size" /> class. </summary>
        public Size()
        {
        }

        /// <summary>   Initializes a new instance of the <see cref="Size" /> class. </summary>
        /// <param name="id">                           Identifier for the size. </param>
        /// <param name="name">                         The name. </param>
        /// <param name="volume">                       The volume. </param>
        /// <param name="calories">                     The calories. </param>
        /// <param name="cost">                         The cost. </param>
        /// <param name="defaultProperty">              True if this object is default. </param>
        /// <param name="nutritionalFacts">             The nutritional facts. </param>
        /// <param name="additionalNutritionalFacts">   The additional nutritional facts. </param>
        /// <param name="availability">                 The availability. </param>
        public Size(string id = default(string), string name = default(string), string volume = default(string), double calories = default(double), double cost = default(double), bool defaultProperty = default(bool), IList<NutritionalFact> nutritionalFacts = default(IList<NutritionalFact>), IList<NutritionalFact> additionalNutritionalFacts = default(IList<NutritionalFact>), Availability availability = default(Availability))
        {
            // The size id is a string, unlike the long Product.Id.
            Id = id;
            Name = name;
            // Volume is free text, as on Product.
            Volume = volume;
            Calories = calories;
            // Cost here is a separate value from Product.Cost, and nothing in this model says
            // whether it replaces or adds to it.
            Cost = cost;
            // Maps to the JSON field "default". Nothing enforces that only one size in a list is
            // default.
            DefaultProperty = defaultProperty;
            // The size's own nutritional facts, independent of the product-level lists.
            NutritionalFacts = nutritionalFacts;
            AdditionalNutritionalFacts = additionalNutritionalFacts;
            // A null Availability means none was sent; a false Available means explicitly
            // unavailable.
            Availability = availability;
        }

        /// <summary>   Gets or sets the identifier for the size. </summary>
        /// <value> The identifier object to which the API call/subscription applies. </value>
        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }

        /// <summary>   Gets or sets the name. </summary>
        /// <value> The name. </value>
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        /// <summary>   Gets or sets the volume. </summary>
        /// <value> The volume. </value>
        [JsonProperty(PropertyName = "volume")]
        public string Volume { get; set; }

        /// <summary>   Gets or sets the calories. </summary>
        /// <value> The calories. </value>
        [JsonProperty(PropertyName = "calories")]
        public double Calories { get; set; }

        /// <summary>   Gets or sets the cost. </summary>
        /// <value> The cost. </value>
        [JsonProperty(PropertyName = "cost")]
        public double Cost { get; set; }

        /// <summary>   Gets or sets a value indicating whether this object is default. </summary>
        /// <value> True if default property, false if not. </value>
        [JsonProperty(PropertyName = "default")]
        public bool DefaultProperty { get; set; }

        /// <summary>   Gets or sets the nutritional facts. </summary>
        /// <value> The nutritional facts. </value>
        [JsonProperty(PropertyName = "nutritionalFacts")]
        public IList<NutritionalFact> NutritionalFacts { get; set; }

        /// <summary>   Gets or sets the additional nutritional facts. </summary>
        /// <value> The additional nutritional facts. </value>
        [JsonProperty(PropertyName = "additionalNutritionalFacts")]
        public IList<NutritionalFact> AdditionalNutritionalFacts { get; set; }

        /// <summary>   Gets or sets the availability. </summary>
        /// <value> The availability. </value>
        [JsonProperty(PropertyName = "availability")]
        public Availability Availability { get; set; }
    }
}
