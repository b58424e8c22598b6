using Newtonsoft.Json;
using WelneRo.Framework.Client.Services.Platform.Menu.NutritioinInformation;

namespace WelneRo.Mitenex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// One modifier chosen for a nutrition lookup.
    /// </summary>
    public class CustomizedProductModifier : ICustomizedProductModifier
    {
        /// <summary>
        /// The interface passes straight through to ModifierId, with no mapping.
        /// </summary>
        string ICustomizedProductModifier.ModifierId { get => ModifierId; set => ModifierId = value; }
        /// <summary>
        /// Initializes a new instance of the CustomizedProductModifier class.
        /// </summary>
        public CustomizedProductModifier() { }

        /// <summary>
        /// Initializes a new instance of the CustomizedProductModifier class.
        /// </summary>
        public CustomizedProductModifier(string modifierId = default(string))
        {
            ModifierId = modifierId;
        }

        /// <summary>
        /// Gets or sets the id of the modidier to add
        /// can be included/excludded/extra
        /// </summary>
        [JsonProperty(PropertyName = "modifierId")]
        public string ModifierId { get; set; }
    }
}
