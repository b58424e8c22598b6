/*
 * Calls the remote favorite-products operations through BaseService.InvokeAsync, logging failures
 * with the operation name. Each successful add, remove or get returns the server's full list. That
 * list is then written to the shared container, so its observers see it.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm;
using WelneRo.Framework.Core.ErrorResponseHandler;
using WelneRo.Framework.Core.Services.Base;
using WelneRo.Framework.Core.Services.Connectivity;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.Logging;
using Microsoft.Extensions.Logging;

namespace WelneRo.Framework.Core.Services.Menu.FavoriteProducts
{
    public class FavoriteProductsService : BaseService, IFavoriteProductsService
    {
        private readonly IFavoriteProductsContainer _favoriteProductContainer;

        public FavoriteProductsService(IFavoriteProductsContainer favoriteProductContainer,
            IConnectivityService connectivityService,
            IErrorResponseHandler errorHandler,
            ILoggerFactory loggerFactory,
            IFavoriteProductPlatformInvoker favoriteProductPlatformInvoker) :
            base(connectivityService, errorHandler, loggerFactory)
        {
            _favoriteProductContainer = favoriteProductContainer;

            PlatformInvoker = favoriteProductPlatformInvoker.NotNull();
        }

        protected IFavoriteProductPlatformInvoker PlatformInvoker { get; }

        public async Task<IReadOnlyCollection<FavoriteProduct>> AddFavoriteProductAsync(
            AddFavoriteProductRequest addFavoriteProductRequest)
        {
            const string logInfoMessage = "Failed to add favorite order";

            // The token passed to the lambda is ignored in add and remove, and InvokeAsync
            // receives no token here.
            var result = await InvokeAsync(_ => PlatformInvoker.AddFavoriteProductAsync(addFavoriteProductRequest),
                ex => Logger.LogError(ex, ex.FormatForLog(logInfoMessage, nameof(AddFavoriteProductAsync))));

            // The container is updated only when the call returns a result, not after a failure.
            UpdateFavoriteProducts(result);

            return result;
        }

        public async Task<IReadOnlyCollection<FavoriteProduct>> RemoveFavoriteProductAsync(
            RemoveFavoriteProductRequest removeFavoriteProductRequest)
        {
            const string logInfoMessage = "Failed to remove favorite order";

            var result = await InvokeAsync(_ => PlatformInvoker.RemoveFavoriteProductAsync(removeFavoriteProductRequest),
                ex => Logger.LogError(ex, ex.FormatForLog(logInfoMessage, nameof(RemoveFavoriteProductAsync))));

            UpdateFavoriteProducts(result);

            return result;
        }

        public async Task<IReadOnlyCollection<FavoriteProduct>> GetFavoriteProductsAsync(GetFavoriteProductsRequest requestModel,
            CancellationToken cancellationToken = default)
        {
            const string logInfoMessage = "Failed to get favorite orders";

            // The invoker receives the method's own cancellationToken, not the lambda's token
            // argument.
            var result = await InvokeAsync(token => PlatformInvoker.GetFavoriteProductsAsync(requestModel, cancellationToken),
                ex => Logger.LogError(ex, ex.FormatForLog(logInfoMessage, nameof(GetFavoriteProductsAsync))),
                cancellationToken);

            UpdateFavoriteProducts(result);

            return result;
        }

        private void UpdateFavoriteProducts(IEnumerable<FavoriteProduct> favoriteProducts)
        {
            // The returned task is not awaited, so callers return before the store write completes
            // and its errors do not reach them.
            _favoriteProductContainer.SetFavoriteProductsAsync(favoriteProducts);
        }
    }
}
