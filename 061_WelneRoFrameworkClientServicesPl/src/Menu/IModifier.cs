/*
 * Read-only menu modifier: ID, name, nullable cost and calories, images, extensions, product size
 * IDs, choice constraints, availability, and nested modifiers and groups, which together form a
 * recursive tree.
 */
using System.Collections.Generic;

namespace WelneRo.Framework.Client.Services.Platform.Menu
{
    public interface IModifier
    {
        double? Calories { get; }
        IDictionary<string, string> Extensions { get; }
        string Id { get; }
        IImages Images { get; }
        string Name { get; }
        double? Cost { get; }
        IList<string> ProductSizeIds { get; }
        IModifiersConstraints Constraints { get; }
        IAvailability Availability { get; }
        IList<IModifier> Modifiers { get; }
        IList<IModifiersGroup> ModifierGroups { get; }
    }
}
