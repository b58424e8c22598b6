/*
 * Converts a platform bundle into a framework combo bundle, copying its scalar fields and mapping
 * each item through the bundle item mapper.
 */
using WelneRo.Framework.Core.Services.ComboBundle;
using WelneRo.Framework.Client.Services.Platform.ComboBundles;
using System.Linq;

namespace WelneRo.Framework.Client.Services.Platform.ComboBundles
{
    public static class ComboBundleMapper
    {
        public static ComboBundle ToFramework(this IBundle bundle)
        {
            if (bundle == null)
            {
                return null;
            }

            return new ComboBundle(name: bundle.Name,
                                bundleTypeId: bundle.BundleTypeId,
                                price: bundle.Cost,
                   totalPrice: bundle.TotalCost,
                               items: bundle.Items
                                .Select(x => x.ToFramework())
                                .ToList(),
                          extensions: bundle.Extensions,
               supportsSpecialInstructions: bundle.SupportsSpecialInstructions);
        }
    }
}
