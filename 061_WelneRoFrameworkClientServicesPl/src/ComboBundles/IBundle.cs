/*
 * Read-only platform combo bundle that ComboBundleMapper copies into a framework ComboBundle.
 */
using WelneRo.Framework.Client.Services.Platform.Ordering.Models;
using System.Collections.Generic;

namespace WelneRo.Framework.Client.Services.Platform.ComboBundles
{
    public interface IBundle
    {
        string BundleTypeId { get; }

        string Name { get; }

        /// <summary>
        /// Nullable, unlike TotalCost; it maps to price.
        /// </summary>
        double? Cost { get; }

        double TotalCost { get; }

        IReadOnlyCollection<IBundleItem> Items { get; }

        IDictionary<string, string> Extensions { get; }

        bool SupportsSpecialInstructions { get; }

    }
}
