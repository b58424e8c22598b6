/*
 * Menu tree node: it holds product and category payloads plus a type string, and its child
 * IMenuItem entries nest recursively.
 */
namespace WelneRo.Framework.Client.Services.Platform.Menu
{
    public interface IMenuItem
    {
        string Id { get; set; }
        string Name { get; set; }
        string Description { get; set; }
        IProductMenuItem Product { get; set; }
        ICategoryMenuItem Category { get; set; }
        string Type { get; set; }
        System.Collections.Generic.IList<IMenuItem> Items { get; set; }
    }
}
