using System.Collections.Generic;
using Newtonsoft.Json;

namespace WelneRo.ZalnoRel.Platform.Client.Services.MenuService.Models
{
    /// <summary>   An ingredient. </summary>
    public class Ingredient
    {
        /// <summary>   Initializes a new instance of the <see cref="Ingredient" /> class. </summary>
        public Ingredient()
        {
        }

        /// <summary>   Initializes a new instance of the <see cref="Ingredient" /> class. </summary>
        /// <param name="id">                   Identifier for the ingredient. </param>
        /// <param name="name">                 The name. </param>
        /// <param name="calories">             The calories. </param>
        /// <param name="cost">                 The cost. </param>
        /// <param name="defaultProperty">      True if this
        ///  Ingredient is default, false if not. </param>
        /// <param name="image">                The image. </param>
        /// <param name="dietaryTags">          The dietary tags. </param>
        /// <param name="replacements">         The replacements. </param>
        /// <param name="availability">         The availability. </param>
        public Ingredient(string id = default(string), string name = default(string), double calories = default(double), double cost = default(double), bool defaultProperty = default(bool), string image = default(string), IList<string> dietaryTags = default(IList<string>), IList<Ingredient> replacements = default(IList<Ingredient>), Availability availability = default(Availability))
        {
            // The id is a string, matching AdditionItem and Size rather than Product.
            Id = id;
            Name = name;
            Calories = calories;
            // Cost is a double, with the same rounding caveat as the add-on costs.
            Cost = cost;
            // Maps to the JSON field "default".
            DefaultProperty = defaultProperty;
            Image = image;
            DietaryTags = dietaryTags;
            // Replacements are Ingredients themselves, so substitution options nest recursively.
            Replacements = replacements;
            // A null Availability means no data was sent, not that the ingredient is unavailable.
            Availability = availability;
        }

        /// <summary>   Gets or sets the identifier for the ingredient. </summary>
        /// <value> The identifier object to which the API call/subscription applies. </value>
        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }

        /// <summary>   Gets or sets the name. </summary>
        /// <value> The name. </value>
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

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

        /// <summary>   Gets or sets the image. </summary>
        /// <value> The image. </value>
        [JsonProperty(PropertyName = "image")]
        public string Image { get; set; }

        /// <summary>   Gets or sets the dietary tags. </summary>
        /// <value> The dietary tags. </value>
        [JsonProperty(PropertyName = "dietaryTags")]
        public IList<string> DietaryTags { get; set; }

        /// <summary>   Gets or sets the replacements. </summary>
        /// <value> The replacements. </value>
        [JsonProperty(PropertyName = "replacements")]
        public IList<Ingredient> Replacements { get; set; }

        /// <summary>   Gets or sets the availability. </summary>
        /// <value> The availability. </value>
        [JsonProperty(PropertyName = "availability")]
        public Availability Availability { get; set; }
    }
}
