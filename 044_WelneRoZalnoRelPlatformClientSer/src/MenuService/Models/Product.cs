using System.Collections.Generic;
using Newtonsoft.Json;

namespace WelneRo.ZalnoRel.Platform.Client.Services.MenuService.Models
{
    /// <summary>   A product. </summary>
    public class Product
    {
        /// <summary>   Initializes a new instance of the <see cref="Product" /> class. </summary>
        public Product()
        {
        }

        /// <summary>   Initializes a new instance of the <see cref="Product" /> class. </summary>
        /// <param name="id">                               Identifier for the product. </param>
        /// <param name="name">                             The name. </param>
        /// <param name="description">                      The description. </param>
        /// <param name="volume">                           The volume. </param>
        /// <param name="calories">                         The calories. </param>
        /// <param name="cost">                             The cost. </param>
        /// <param name="images">                           The images. </param>
        /// <param name="ingredientsList">                  List of ingredients. </param>
        /// <param name="dietaryTags">                      The dietary tags. </param>
        /// <param name="dietaryHighlights">                The dietary highlights. </param>
        /// <param name="hideNutritionalFacts">             True to hide, false to show the nutritional
        ///  facts. </param>
        /// <param name="nutritionalFacts">                 The nutritional facts. </param>
        /// <param name="additionalNutritionalFacts">       The additional nutritional facts. </param>
        /// <param name="sizes">                            The sizes. </param>
        /// <param name="additions">                        The additions. </param>
        /// <param name="ingredients">                      The ingredients. </param>
        /// <param name="availability">                     The availability. </param>
        public Product(long id = default(long), string name = default(string), string description = default(string), string volume = default(string), double calories = default(double), double cost = default(double), ProductImages images = default(ProductImages), IList<string> ingredientsList = default(IList<string>), IList<string> dietaryTags = default(IList<string>), IList<string> dietaryHighlights = default(IList<string>), bool hideNutritionalFacts = default(bool), IList<NutritionalFact> nutritionalFacts = default(IList<NutritionalFact>), IList<NutritionalFact> additionalNutritionalFacts = default(IList<NutritionalFact>), IList<Size> sizes = default(IList<Size>), IList<AdditionCategory> additions = default(IList<AdditionCategory>), IList<Ingredient> ingredients = default(IList<Ingredient>), Availability availability = default(Availability))
        {
            // Every argument is optional; an id left out becomes 0, which a valid product id may
            // not use.
            Id = id;
            Name = name;
            Description = description;
            // Volume is free text, not a number.
            Volume = volume;
            Calories = calories;
            // Cost is a double, so repeated additions with add-ons can accumulate floating-point
            // error.
            Cost = cost;
            Images = images;
            // IngredientsList holds plain names, while Ingredients below holds full Ingredient
            // objects; the two are set independently.
            IngredientsList = ingredientsList;
            DietaryTags = dietaryTags;
            DietaryHighlights = dietaryHighlights;
            // The flag is only stored; nothing here clears NutritionalFacts when it is true, so
            // display code must check it.
            HideNutritionalFacts = hideNutritionalFacts;
            NutritionalFacts = nutritionalFacts;
            AdditionalNutritionalFacts = additionalNutritionalFacts;
            // Sizes carry their own cost, calories and nutritional facts, and nothing here
            // reconciles them with the product-level values.
            Sizes = sizes;
            // Additions are top-level add-on groups, each able to nest further groups.
            Additions = additions;
            Ingredients = ingredients;
            // A null Availability means none was sent.
            Availability = availability;
        }

        /// <summary>   Gets or sets the identifier for the product. </summary>
        /// <value> The identifier object to which the API call/subscription applies. </value>
        [JsonProperty(PropertyName = "id")]
        public long Id { get; set; }

        /// <summary>   Gets or sets the name. </summary>
        /// <value> The name. </value>
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        /// <summary>   Gets or sets the description. </summary>
        /// <value> The description. </value>
        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }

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

        /// <summary>   Gets or sets the images. </summary>
        /// <value> The images. </value>
        [JsonProperty(PropertyName = "images")]
        public ProductImages Images { get; set; }

        /// <summary>   Gets or sets list of ingredients. </summary>
        /// <value> List of ingredients. </value>
        [JsonProperty(PropertyName = "ingredientsList")]
        public IList<string> IngredientsList { get; set; }

        /// <summary>   Gets or sets the dietary tags. </summary>
        /// <value> The dietary tags. </value>
        [JsonProperty(PropertyName = "dietaryTags")]
        public IList<string> DietaryTags { get; set; }

        /// <summary>   Gets or sets the dietary highlights. </summary>
        /// <value> The dietary highlights. </value>
        [JsonProperty(PropertyName = "dietaryHighlights")]
        public IList<string> DietaryHighlights { get; set; }

        /// <summary>   Gets or sets a value indicating whether this object hide nutritional facts. </summary>
        /// <value> True if hide nutritional facts, false if not. </value>
        [JsonProperty(PropertyName = "hideNutritionalFacts")]
        public bool HideNutritionalFacts { get; set; }

        /// <summary>   Gets or sets the nutritional facts. </summary>
        /// <value> The nutritional facts. </value>
        [JsonProperty(PropertyName = "nutritionalFacts")]
        public IList<NutritionalFact> NutritionalFacts { get; set; }

        /// <summary>   Gets or sets the additional nutritional facts. </summary>
        /// <value> The additional nutritional facts. </value>
        [JsonProperty(PropertyName = "additionalNutritionalFacts")]
        public IList<NutritionalFact> AdditionalNutritionalFacts { get; set; }

        /// <summary>   Gets or sets the sizes. </summary>
        /// <value> The sizes. </value>
        [JsonProperty(PropertyName = "sizes")]
        public IList<Size> Sizes { get; set; }

        /// <summary>   Gets or sets the additions. </summary>
        /// <value> The additions. </value>
        [JsonProperty(PropertyName = "additions")]
        public IList<AdditionCategory> Additions { get; set; }

        /// <summary>   Gets or sets the ingredients. </summary>
        /// <value> The ingredients. </value>
        [JsonProperty(PropertyName = "ingredients")]
        public IList<Ingredient> Ingredients { get; set; }

        /// <summary>   Gets or sets the availability. </summary>
        /// <value> The availability. </value>
        [JsonProperty(PropertyName = "availability")]
        public Availability Availability { get; set; }
    }
}
