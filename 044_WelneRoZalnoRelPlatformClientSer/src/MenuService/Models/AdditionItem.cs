using System.Collections.Generic;
using Newtonsoft.Json;

namespace WelneRo.ZalnoRel.Platform.Client.Services.MenuService.Models
{
    /// <summary>   An addition item. </summary>
    public class AdditionItem
    {
        /// <summary>   Initializes a new instance of the <see cref="AdditionItem" /> class. </summary>
        public AdditionItem()
        {
        }

        /// <summary>   Initializes a new instance of the <see cref="AdditionItem" /> class. </summary>
        /// <param name="id">                   Identifier for the addition item. </param>
        /// <param name="name">                 The name. </param>
        /// <param name="description">          The description. </param>
        /// <param name="calories">             The calories. </param>
        /// <param name="cost">                 The cost. </param>
        /// <param name="defaultProperty">      True if this
        ///  AdditionItem is default, false if not. </param>
        /// <param name="image">                The image. </param>
        /// <param name="dietaryTags">          The dietary tags. </param>
        /// <param name="availability">         The availability. </param>
        public AdditionItem(string id = default(string), string name = default(string), string description = default(string), double calories = default(double), double cost = default(double), bool defaultProperty = default(bool), string image = default(string), IList<string> dietaryTags = default(IList<string>), Availability availability = default(Availability))
        {
            // The id here is a string, while AdditionCategory.Id is a long, so the two must not be
            // compared directly.
            Id = id;
            Name = name;
            Description = description;
            // Calories and cost are doubles, so sums of many add-ons can carry binary rounding
            // error. For example, 0.1 + 0.2 yields 0.30000000000000004.
            Calories = calories;
            Cost = cost;
            // Maps to the JSON field "default", a C# keyword, hence the Property suffix on the
            // name.
            DefaultProperty = defaultProperty;
            // Image is a plain string, unlike products, which carry a ProductImages object.
            Image = image;
            // Null when the field is absent. Callers should not assume an empty list.
            DietaryTags = dietaryTags;
            Availability = availability;
        }

        /// <summary>   Gets or sets the identifier for the addition item. </summary>
        /// <value> The identifier object to which the API call/subscription applies. </value>
        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }

        /// <summary>   Gets or sets the name. </summary>
        /// <value> The name. </value>
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        /// <summary>   Gets or sets the description. </summary>
        /// <value> The description. </value>
        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }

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

        /// <summary>   Gets or sets the availability. </summary>
        /// <value> The availability. </value>
        [JsonProperty(PropertyName = "availability")]
        public Availability Availability { get; set; }
    }
}
