using System.Collections.Generic;
using Newtonsoft.Json;

namespace WelneRo.ZalnoRel.Platform.Client.Services.MenuService.Models
{
    /// <summary>   An addition category. </summary>
    public class AdditionCategory
    {
        /// <summary>   Initializes a new instance of the <see cref="AdditionCategory" /> class. </summary>
        public AdditionCategory()
        {
        }

        /// <summary>   Initializes a new instance of the <see cref="AdditionCategory" /> class. </summary>
        /// <param name="id">                Identifier for the addition category. </param>
        /// <param name="name">              The name. </param>
        /// <param name="choiceSettings">    The choice settings. </param>
        /// <param name="categories">        The categories. </param>
        /// <param name="items">             The items. </param>
        /// <param name="availability">      The availability. </param>
        public AdditionCategory(long id = default(long), string name = default(string), ChoiceSettings choiceSettings = default(ChoiceSettings), IList<AdditionCategory> categories = default(IList<AdditionCategory>), IList<AdditionItem> items = default(IList<AdditionItem>), Availability availability = default(Availability))
        {
            // Every constructor argument defaults, so omitted ids become 0 and omitted references
            // stay null; nothing is validated.
            Id = id;
            Name = name;
            ChoiceSettings = choiceSettings;
            // Categories nest AdditionCategory recursively, so add-on groups can contain
            // sub-groups to any depth the service sends.
            Categories = categories;
            // Items are kept as the same list instance passed in; later changes to the caller's
            // list are visible here.
            Items = items;
            // A null Availability means the service sent none, which is distinct from Available
            // being false.
            Availability = availability;
        }

        /// <summary>   Gets or sets the identifier for the addition category. </summary>
        /// <value> The identifier object to which the API call/subscription applies. </value>
        [JsonProperty(PropertyName = "id")]
        public long Id { get; set; }

        /// <summary>   Gets or sets the name. </summary>
        /// <value> The name. </value>
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        /// <summary>   Gets or sets the choice settings. </summary>
        /// <value> The choice settings. </value>
        [JsonProperty(PropertyName = "choiceSettings")]
        public ChoiceSettings ChoiceSettings { get; set; }

        /// <summary>   Gets or sets the categories. </summary>
        /// <value> The categories. </value>
        [JsonProperty(PropertyName = "categories")]
        public IList<AdditionCategory> Categories { get; set; }

        /// <summary>   Gets or sets the items. </summary>
        /// <value> The items. </value>
        [JsonProperty(PropertyName = "items")]
        public IList<AdditionItem> Items { get; set; }

        /// <summary>   Gets or sets the availability. </summary>
        /// <value> The availability. </value>
        [JsonProperty(PropertyName = "availability")]
        public Availability Availability { get; set; }
    }
}
