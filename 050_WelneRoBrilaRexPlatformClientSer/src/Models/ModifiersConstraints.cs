/*
 * Holds the lower and upper bounds on how many choices a modifier allows, read from the minChoices
 * and maxChoices JSON keys.
 */
using WelneRo.Framework.Client.Services.Platform.Menu;
using Newtonsoft.Json;

namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    public class ModifiersConstraints : IModifiersConstraints
    {
        [JsonProperty(PropertyName = "minChoices")]
        public int MinChoices { get; set; }

        [JsonProperty(PropertyName = "maxChoices")]
        public int MaxChoices { get; set; }

        public ModifiersConstraints()
        {
        }

        /// <summary>
        /// Both bounds default to 0 when omitted, and the values are stored as given without being
        /// compared.
        /// </summary>
        public ModifiersConstraints(int minChoices = default, int maxChoices = default)
        {
            MinChoices = minChoices;
            MaxChoices = maxChoices;
        }
    }
}
