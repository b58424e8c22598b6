/*
 * Duplicates a product by reusing AddProductRequest; unlike the add command, it takes no
 * cancellation token.
 */
using WelneRo.Framework.Core.Services.Order.OrderModification;
using WelneRo.Framework.Ordering;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Order.Commands
{
    public interface IDuplicateProductCommand
    {
        Task<Models.Order> InvokeAsync(AddProductRequest request);
    }
}
