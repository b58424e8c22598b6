using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Menu
{
    /// <summary>
    /// Defines contract for command to retrieve category.
    /// </summary>
    public interface IGetCategoryCommand
    {
        /// <summary>
        /// Gets category's info.
        /// </summary>
        /// <param name="categoryRequest">Request model</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>Task to await.</returns>
        Task<MenuItem> InvokeAsync(GetCategoryRequest categoryRequest, CancellationToken cancellationToken = default);
    }
}
