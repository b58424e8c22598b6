/*
 * Provides delivery address operations built on per-operation invokers. Create, delete, update,
 * get-by-id and list first reject guest users through EnsureAuthorizationAsync. They then run
 * their invoker through the base class's InvokeAsync with a logging callback that tags failures
 * with a fixed message and the method name. SearchByDeliveryAddressAsync skips the guest check and
 * instead pages through search results, collecting a bounded number of pages into one response.
 * Connectivity, error handling and the logger factory go to the base class, and the class itself
 * keeps only the invokers and the user service.
 */
using WelneRo.Framework.Core.ErrorResponseHandler;
using WelneRo.Framework.Core.Services.Base;
using WelneRo.Framework.Core.Services.Connectivity;
using WelneRo.Framework.Core.Services.Locations;
using WelneRo.Framework.Core.Services.User;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.Logging;
using FlexiMvvm;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Delivery
{
    public class DeliveryService : BaseService, IDeliveryService
    {
        /// <summary>
        /// Page size sent with every search request. A page returning exactly this many items is
        /// taken to mean more may follow.
        /// </summary>
        private const int MaxPageSize = 100;
        /// <summary>
        /// Upper bound on the paging loop's counter. The check runs after the counter has been
        /// incremented and compares with &lt;=, so up to MaxPages + 1 pages can be fetched: 11
        /// pages, at most 1100 locations.
        /// </summary>
        private const int MaxPages = 10;

        private readonly ICreateDeliveryAddressInvoker _createDeliveryAddressInvoker;
        private readonly IDeleteDeliveryAddressInvoker _deleteDeliveryAddressInvoker;
        private readonly IUpdateDeliveryAddressInvoker _updateDeliveryAddressInvoker;
        private readonly IGetDeliveryAddressByIdInvoker _getDeliveryAddressByIdInvoker;
        private readonly IGetDeliveryAddressesInvoker _getDeliveryAddressesInvoker;
        private readonly ISearchByDeliveryAddressInvoker _searchByDeliveryAddressInvoker;

        private readonly IUserService _userService;

        /// <summary>
        /// Each invoker and the user service passes through NotNull before being stored. The
        /// connectivity service, error handler and logger factory are handed to BaseService.
        /// </summary>
        public DeliveryService(
            ICreateDeliveryAddressInvoker createDeliveryAddressInvoker,
            IDeleteDeliveryAddressInvoker deleteDeliveryAddressInvoker,
            IUpdateDeliveryAddressInvoker updateDeliveryAddressInvoker,
            IGetDeliveryAddressByIdInvoker getDeliveryAddressByIdInvoker,
            IGetDeliveryAddressesInvoker getDeliveryAddressesInvoker,
            ISearchByDeliveryAddressInvoker searchByDeliveryAddressInvoker,
            IConnectivityService connectivityService,
            IErrorResponseHandler errorResponseHandler,
            IUserService userService,
            ILoggerFactory loggerFactory)
            : base(connectivityService, errorResponseHandler, loggerFactory)
        {
            _createDeliveryAddressInvoker = createDeliveryAddressInvoker.NotNull();
            _deleteDeliveryAddressInvoker = deleteDeliveryAddressInvoker.NotNull();
            _updateDeliveryAddressInvoker = updateDeliveryAddressInvoker.NotNull();
            _getDeliveryAddressByIdInvoker = getDeliveryAddressByIdInvoker.NotNull();
            _getDeliveryAddressesInvoker = getDeliveryAddressesInvoker.NotNull();
            _searchByDeliveryAddressInvoker = searchByDeliveryAddressInvoker.NotNull();

            _userService = userService.NotNull();
        }

        public async Task<DeliveryAddressInfo> CreateDeliveryAddressAsync(
            AddUpdateDeliveryAddressInfo addAddressRequest,
            CancellationToken cancellationToken = default)
        {
            // The request is checked first, then the guest check runs, and only then is the
            // invoker called. A guest user gets InvalidOperationException from
            // EnsureAuthorizationAsync before any invoker call.
            addAddressRequest.NotNull();

            await EnsureAuthorizationAsync();

            string logInfoMessage = "Failed to create delivery address.";
            // InvokeAsync receives the invoker call as a delegate, plus an error callback that
            // logs the exception with the fixed message and this method's name.
            return await InvokeAsync(
                        token => _createDeliveryAddressInvoker.CreateDeliveryAddressAsync(addAddressRequest, cancellationToken),
                        ex => Logger.LogError(ex, ex.FormatForLog(logInfoMessage, nameof(CreateDeliveryAddressAsync))),
                        cancellationToken)
                    .ConfigureAwait(false);
        }

        public async Task<IReadOnlyCollection<DeliveryAddressInfo>> DeleteDeliveryAddressAsync(
            DeleteAddressRequest deleteAddressRequest,
            CancellationToken cancellationToken = default)
        {
            deleteAddressRequest.NotNull();

            await EnsureAuthorizationAsync();

            string logInfoMessage = "Failed to delete delivery address.";
            // Only the address id reaches the invoker. The method returns whatever address
            // collection the invoker yields, not just the deleted address.
            var parameters = deleteAddressRequest.Id;
            return await InvokeAsync(
                        token => _deleteDeliveryAddressInvoker.DeleteDeliveryAddressAsync(parameters, cancellationToken),
                        ex => Logger.LogError(ex, ex.FormatForLog(logInfoMessage, nameof(DeleteDeliveryAddressAsync))),
                        cancellationToken)
                    .ConfigureAwait(false);
        }

        public async Task<DeliveryAddressInfo> UpdateDeliveryAddressAsync(
            UpdateDeliveryAddressRequest updateAddressRequest,
            CancellationToken cancellationToken = default)
        {
            updateAddressRequest.NotNull();

            await EnsureAuthorizationAsync();

            string logInfoMessage = "Failed to update delivery address.";
            // The update invoker takes the target id and the new address data as separate
            // arguments, both read from the request.
            return await InvokeAsync(
                        token => _updateDeliveryAddressInvoker.UpdateDeliveryAddressAsync(
                            updateAddressRequest.Id,
                            updateAddressRequest.AddressInfo,
                            cancellationToken),
                        ex => Logger.LogError(ex, ex.FormatForLog(logInfoMessage, nameof(UpdateDeliveryAddressAsync))),
                        cancellationToken)
                    .ConfigureAwait(false);
        }

        public async Task<DeliveryAddressInfo> GetDeliveryAddressAsync(
            GetAddressRequest request,
            CancellationToken cancellationToken = default)
        {
            request.NotNull();

            await EnsureAuthorizationAsync();

            string logInfoMessage = "Failed to get delivery address.";
            return await InvokeAsync(
                        token => _getDeliveryAddressByIdInvoker.GetDeliveryAddressByIdAsync(request.Id, cancellationToken),
                        ex => Logger.LogError(ex, ex.FormatForLog(logInfoMessage, nameof(GetDeliveryAddressAsync))),
                        cancellationToken)
                    .ConfigureAwait(false);
        }

        public async Task<IReadOnlyCollection<DeliveryAddressInfo>> GetDeliveryAddressesAsync(
            CancellationToken cancellationToken = default)
        {
            // There is no request object here, so the guest check is the only precondition.
            await EnsureAuthorizationAsync();

            string logInfoMessage = "Failed to get users delivery addresses.";
            return await InvokeAsync(
                        token => _getDeliveryAddressesInvoker.GetDeliveryAddressesAsync(cancellationToken),
                        ex => Logger.LogError(ex, ex.FormatForLog(logInfoMessage, nameof(GetDeliveryAddressesAsync))),
                        cancellationToken)
                    .ConfigureAwait(false);
        }

        public async Task<SearchDeliveryAddressResponse> SearchByDeliveryAddressAsync(
            SearchDeliveryAddressRequest request,
            CancellationToken cancellationToken = default)
        {
            // Unlike the other operations, search does not call EnsureAuthorizationAsync, so guest
            // users can use it.
            string logInfoMessage = "Failed to find locations to deliver from.";
            // Distances are always requested in imperial units. The unit code string comes from
            // DistanceConverter.
            string unitModeCode = DistanceConverter.GetUnitModeCode(DistanceUnitMode.Imperial);

            // One parameter object is reused for every page and only Page changes between
            // requests, so the invoker sees the same filters each time.
            var parameters = new LocationDeliveryAddressSearchParams()
            {
                AddressCoordinate = request.AddressCoordinate,
                City = request.City,
                StreetAddress = request.StreetAddress,
                TimeWantedUtc = request.TimeWantedUtc,
                ZipCode = request.ZipCode,
                Radius = request.Radius,
                UnitMode = unitModeCode,
                PageSize = MaxPageSize,
            };

            var result = new List<LocationShort>();
            // Starts at 0 and is incremented before the first request, so pages are numbered from
            // 1.
            var pageNumber = default(int);

            IEnumerable<LocationShort> pageData;
            // Keeps requesting while the last page was non-empty and full and the counter is at
            // most MaxPages. For example, pages of 100 then 37 items stop after page 2 with 137
            // results, while ten full pages lead to an eleventh request.
            do
            {
                // Cancellation is checked before each page, so a cancel between pages throws
                // OperationCanceledException instead of issuing another request.
                cancellationToken.ThrowIfCancellationRequested();
                pageNumber++;
                parameters.Page = pageNumber;

                var pageResponse = await InvokeAsync(
                    token => _searchByDeliveryAddressInvoker.SearchByDeliveryAddressAsync(parameters, cancellationToken),
                    ex => Logger.LogError(ex, ex.FormatForLog(logInfoMessage, nameof(SearchByDeliveryAddressAsync))),
                    cancellationToken).ConfigureAwait(false);

                // A null page response is treated as empty, which also ends the loop.
                pageData = pageResponse ?? new List<LocationShort>();
                result.AddRange(pageData);
            }
            while (pageData.Any() && pageData.Count() == MaxPageSize && pageNumber <= MaxPages);

            // Pages are concatenated in request order with no removal of duplicates across pages.
            return new SearchDeliveryAddressResponse(result);
        }

        /// <summary>
        /// Throws InvalidOperationException when the user service reports a guest, and otherwise
        /// completes without a value.
        /// </summary>
        private async Task EnsureAuthorizationAsync()
        {
            if (await _userService.IsGuestAsync().ConfigureAwait(false))
            {
                throw new InvalidOperationException("Operation is available only for logged in user.");
            }
        }
    }
}
