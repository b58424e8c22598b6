using System.Linq;

namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    /// <summary>The first-class map label.</summary>
    public class Label : WelneRo.Framework.Client.Services.Platform.Menu.ILabel
    {
        /// <summary>
        /// Initializes a new instance of the Label class.
        /// </summary>
        public Label() { }

        /// <summary>
        /// Initializes a new instance of the Label class.
        /// </summary>
        public Label(string key = default(string), string text = default(string), string colorHex = default(string))
        {
            Key = key;
            Text = text;
            ColorHex = colorHex;
        }

        /// <summary>
        /// Gets or sets the key in this `key`-`value` pair (used for serialization).
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "key")]
        public string Key { get; set; }

        /// <summary>
        /// Gets or sets label text.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "text")]
        public string Text { get; set; }

        /// <summary>
        /// Gets or sets the hexadecimal representation of this label's color.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "colorHex")]
        public string ColorHex { get; set; }
    }
}
