using System.Collections.Generic;
using WelneRo.Framework.Core.Services.Order.OrderModification;

namespace WelneRo.Framework.Core.Services.ComboBundle.CreateComboBundle
{
    /// <summary>
    /// Combo bundle create request.
    /// </summary>
    public class CreateComboBundleRequest
    {
        /// <summary>
        /// Combo bundle request.
        /// </summary>
        /// <param name="products">Combo bundle products to be added by default.</param>
        /// <param name="bundleTypeId">Extra combo bundle type id.</param>
        public CreateComboBundleRequest(
            string bundleTypeId, 
            IEnumerable<AddProductRequest> products = null)
        {
            // LocationId is left at 0 here and is overwritten by CreateComboBundleCommand before
            // the service call.
            BundleTypeId = bundleTypeId;
            // Null means no default products; the receiving invoker decides how to handle that.
            Products = products;
        }

        /// <summary>
        /// Store Id.
        /// </summary>
        public long LocationId { get; set; }

        /// <summary>
        /// Extra combo bundle type id.
        /// </summary>
        public string BundleTypeId { get; set; }

        /// <summary>
        /// Combo bundle products to be added by default.
        /// </summary>
        public IEnumerable<AddProductRequest> Products { get; set; }
    }
}
