/*
 * Read-only product detail view: text, tip, images, labels, extensions, selected modifier IDs,
 * sizes, availability, modifier groups and a special-instructions flag. Modifier choices hang off
 * ModifiersGroups, and each group nests IModifier trees.
 */
using System.Collections.Generic;

namespace WelneRo.Framework.Client.Services.Platform.Menu
{
    public interface IProductDetails
    {
        string Description { get; }
        IDictionary<string, string> Extensions { get; }
        string Id { get; }
        IImages Images { get; }
        string Name { get; }
        string Tip { get; }
        IList<ILabel> Labels { get; }
        IList<string> SelectedModifiersIds { get; }
        IList<IProductSize> Sizes { get; }
        IAvailability Availability { get; }
        IList<IModifiersGroup> ModifiersGroups { get; }
        bool SupportsSpecialInstructions { get; }
    }
}
