using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using WelneRo.Framework.Client.Services.Platform.ComboBundles;
using WelneRo.Framework.Client.Services.Platform.Ordering.Models;
using Newtonsoft.Json;

namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// Details for creating a ComboBundleType
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class CreateBundle : ICreateBundle
    {
        /// <summary>
        /// Products are cast to the interface on read and read as null if Products is null. A null input
        /// on write leaves Products null through the ?. operator.
        /// </summary>
        IList<IAddUpdateProduct> ICreateBundle.Products {
            get => Products == null ? null : new List<IAddUpdateProduct>(Products.Cast<IAddUpdateProduct>());
            set => Products = value?.Select(x => AddUpdateProductRequestMapper.ToPlatform<AddUpdateProduct>(x)).ToList();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CreateBundle" /> class.
        /// </summary>
        public CreateBundle()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CreateBundle" /> class.
        /// </summary>
        /// <param name="bundleTypeId">The bundle type identifier.</param>
        /// <param name="products">The products in the bundle.</param>
        public CreateBundle(string bundleTypeId, IList<AddUpdateProduct> products = null)
        {
            // bundleTypeId is required, while products may be null.
            BundleTypeId = bundleTypeId;
            Products = products;
        }

        /// <summary>
        /// The bundle type identifier.
        /// </summary>
        [JsonProperty(PropertyName = "bundleTypeId")]
        public string BundleTypeId { get; set; }

        /// <summary>
        /// The products in the bundle.
        /// </summary>
        [JsonProperty(PropertyName = "products")]
        public IList<AddUpdateProduct> Products { get; set; }
    }
}
