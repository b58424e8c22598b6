using System.Collections.Generic;
using System.Linq;
using WelneRo.Framework.Client.Services.Platform.ComboBundles;
using WelneRo.Framework.Client.Services.Platform.Ordering.Models;
using Newtonsoft.Json;

namespace WelneRo.Mitenex.Platform.Client.Services.Platform.Models
{
    using Microsoft.Rest;

    /// <summary>
    /// Request to build a combo bundle of the given type.
    /// </summary>
    public class CreateBundle : ICreateBundle
    {
        /// <summary>
        /// Reading through the interface gives null if Products is null. Setting null keeps
        /// Products null.
        /// </summary>
        IList<IAddUpdateProduct> ICreateBundle.Products { get => Products?.ToList<IAddUpdateProduct>(); set => Products = value?.Select(x => AddUpdateProductRequestMapper.ToPlatform<AddUpdateProduct>(x)).ToList(); }
        /// <summary>
        /// Initializes a new instance of the CreateBundle class.
        /// </summary>
        public CreateBundle() { }

        /// <summary>
        /// Initializes a new instance of the CreateBundle class.
        /// </summary>
        public CreateBundle(string bundleTypeId, IList<AddUpdateProduct> products = default(IList<AddUpdateProduct>))
        {
            BundleTypeId = bundleTypeId;
            Products = products;
        }

        /// <summary>
        /// Gets or sets the combo type id of the bundle being created.
        /// </summary>
        [JsonProperty(PropertyName = "bundleTypeId")]
        public string BundleTypeId { get; set; }

        /// <summary>
        /// Gets or sets the products to add to the bundle.
        /// These products will initially be added as childProducts not modifiers.
        /// </summary>
        [JsonProperty(PropertyName = "products")]
        public IList<AddUpdateProduct> Products { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="Microsoft.Rest.ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            if (BundleTypeId == null)
            {
                // A bundle type is required. The product list is optional.
                throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.CannotBeNull, "BundleTypeId");
            }
            if (Products != null)
            {
                foreach (var element in Products)
                {
                    // Null entries in the product list are skipped rather than rejected.
                    if (element != null)
                    {
                        element.Validate();
                    }
                }
            }
        }
    }
}
