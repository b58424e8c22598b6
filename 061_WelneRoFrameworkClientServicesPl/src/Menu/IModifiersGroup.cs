/*
 * Read-only modifier group: name, size IDs, select-count constraints plus a separate
 * selection-constraints string, extensions, availability, and nested modifiers and subgroups.
 */
using System.Collections.Generic;

namespace WelneRo.Framework.Client.Services.Platform.Menu
{
    public interface IModifiersGroup
    {
        IList<string> ProductSizeIds { get; }
        string Name { get; }
        IModifiersGroupConstraints Constraints { get; }
        string SelectionConstraints { get; }
        IDictionary<string, string> Extensions { get; }
        IAvailability Availability { get; }
        IList<IModifier> Modifiers { get; }
        IList<IModifiersGroup> ModifierGroups { get; }
    }
}
