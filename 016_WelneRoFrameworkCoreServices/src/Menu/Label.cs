using System.Runtime.Serialization;

namespace WelneRo.Framework.Core.Services.Menu
{
    /// <summary>
    /// Display tag on a product: a key, its text and a colour given as a hex string.
    /// </summary>
    [DataContract]
    public class Label
    {
        /// <summary>
        /// Values are stored as given, with no checks.
        /// </summary>
        public Label(string key, string text, string colorHex)
        {
            Key = key;
            Text = text;
            ColorHex = colorHex;
        }

        public string Key { get; set; }
        public string Text { get; set; }
        public string ColorHex { get; set; }
    }
}
