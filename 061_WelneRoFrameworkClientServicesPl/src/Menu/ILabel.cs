/*
 * A keyed product label with text and a hex color string.
 */
namespace WelneRo.Framework.Client.Services.Platform.Menu
{
    public interface ILabel
    {
        string Key { get; set; }
        string Text { get; set; }
        string ColorHex { get; set; }
    }
}
