/*
 * Wraps the menu service as a command. InvokeAsync takes the restaurant and category ids from the
 * request and passes them, with the cancellation token, to the service's category lookup. It
 * returns that lookup's menu item unchanged.
 */
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Menu
{
    /// <inheritdoc />
    public class GetCategoryCommand : IGetCategoryCommand
    {
        private readonly IMenuService _menuService;

        /// <summary>
        /// Класс, описывающий команду для получения категории меню
        /// </summary>
        /// <param name="menuService">Сервис меню.</param>
        public GetCategoryCommand(IMenuService menuService)
        {
            _menuService = menuService;
        }
        
        /// <inheritdoc />
        public async Task<MenuItem> InvokeAsync(GetCategoryRequest categoryRequest, CancellationToken cancellationToken = default)
        {
            // A null request throws here, before the service is reached.
            return await _menuService
                .GetCategoryAsync(categoryRequest.RestarauntId, categoryRequest.CategoryId, cancellationToken)
                .ConfigureAwait(false);
        }
    }
}
