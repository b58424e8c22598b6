/*
 * Read-only top-level menu items with an accompanying tag string.
 */
namespace WelneRo.Framework.Client.Services.Platform.Menu
{
    public interface IMenuResult
    {
        System.Collections.Generic.IList<IMenuItem> Items { get; }
        string Tag { get; }
    }
}
