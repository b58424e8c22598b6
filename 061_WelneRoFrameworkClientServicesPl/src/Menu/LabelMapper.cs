/*
 * Maps a platform label to the core Label, keeping its key, text and color hex, and returns null
 * for a null label.
 */
namespace WelneRo.Framework.Client.Services.Platform.Menu
{
    using WelneRo.Framework.Client.Services.Platform.Menu;

    public static class LabelMapper
    {
        public static Core.Services.Menu.Label ToFramework(this ILabel label)
        {
            return label == null ? null : new Core.Services.Menu.Label(label.Key, label.Text, label.ColorHex);
        }
    }
}
