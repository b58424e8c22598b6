using System.Collections.Generic;
using Newtonsoft.Json;

namespace WelneRo.ZalnoRel.Platform.Client.Services.MenuService.Models
{
    /// <summary>   A product batch. </summary>
    public class ProductBatch
    {
        /// <summary>   Initializes a new instance of the <see cref="ProductBatch" /> class. </summary>
        public ProductBatch()
        {
        }

        /// <summary>   Initializes a new instance of the <see cref="ProductBatch" /> class. </summary>
        /// <param name="products">         List of products. </param>
        /// <param name="productsNotFound"> The products not found. </param>
        public ProductBatch(IList<Product> products = default(IList<Product>), IList<long> productsNotFound = default(IList<long>))
        {
            // Found products and missing ids arrive in separate lists, so a partial result is not
            // an error.
            Products = products;
            // Holds the requested ids the service did not find. It may be null rather than empty
            // when all were found.
            ProductsNotFound = productsNotFound;
        }

        /// <summary>   Gets or sets list of products. </summary>
        /// <value> List of products. </value>
        [JsonProperty(PropertyName = "products")]
        public IList<Product> Products { get; set; }

        /// <summary>   Gets or sets the products not found. </summary>
        /// <value> The products not found. </value>
        [JsonProperty(PropertyName = "productsNotFound")]
        public IList<long> ProductsNotFound { get; set; }
    }
}
