/*
 * Serializable display label: a key, the text to show and a colour as a hex string, all set by the
 * constructor and settable afterward.
 */
using System.Runtime.Serialization;

namespace WelneRo.Framework.Core.Services.Menu
{
    [DataContract]
    public class Label
    {
        public Label(string key, string text, string colorHex)
        {
            Key = key;
            Text = text;
            ColorHex = colorHex;
        }

        [DataMember]
        public string Key { get; set; }
        [DataMember]
        public string Text { get; set; }
        [DataMember]
        public string ColorHex { get; set; }
    }
}
