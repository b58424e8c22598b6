/*
 * Read-only platform bundle slot holding a name, candidate menu items, the chosen item and
 * extension values.
 */
using System.Collections.Generic;

namespace WelneRo.Framework.Client.Services.Platform.ComboBundles
{
    public interface IBundleItem
    {

        string Name { get; }

        IReadOnlyCollection<IBundleMenuItem> AvailableItems { get; }

        IBundleMenuItem SelectedItem { get; }

        IDictionary<string, string> Extensions { get; }

    }
}
