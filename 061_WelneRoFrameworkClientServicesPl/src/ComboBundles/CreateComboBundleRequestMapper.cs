/*
 * Builds a platform create-bundle request of a caller-chosen type from the framework request,
 * copying the bundle type id and converting each product.
 */
using System.Linq;
using WelneRo.Framework.Client.Services.Platform.Ordering.Models;
using WelneRo.Framework.Core.Services.ComboBundle.CreateComboBundle;

namespace WelneRo.Framework.Client.Services.Platform.ComboBundles
{
    public static class CreateComboBundleRequestMapper
    {
        public static TRequest ToPlatform<TRequest, TAddUpdateProduct>(this CreateComboBundleRequest createBundle) where TRequest: ICreateBundle, new() where TAddUpdateProduct: IAddUpdateProduct, new()
        {
            var result = new TRequest();

            result.BundleTypeId = createBundle.BundleTypeId;
            // The cast to IAddUpdateProduct is needed so ToList yields List<IAddUpdateProduct>,
            // which fits IList<IAddUpdateProduct>. Null Products leaves the result's Products
            // null.
            result.Products = createBundle.Products?.Select(x => (IAddUpdateProduct)x.ToPlatform<TAddUpdateProduct>()).ToList();

            return result;
        }
    }
}
