/*
 * Looks up a product's category name asynchronously by product id.
 */
using System.Threading.Tasks;

namespace WelneRo.Framework.Analytics
{
    public interface IProductCategoryNameProvider
    {
        Task<string> GetCategoryNameAsync(string productId);
    }
}
