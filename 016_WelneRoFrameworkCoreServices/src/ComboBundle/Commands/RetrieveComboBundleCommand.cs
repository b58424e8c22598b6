/*
 * Loads an existing combo bundle from the cart. It combines the command request's bundle type and
 * cart bundle id with the location and order id from the current ordering state into a service
 * request. It then retrieves the bundle and stores the result in the shared container.
 */
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm;
using WelneRo.Framework.Core.Services.ComboBundle.RetrieveComboBundle;
using WelneRo.Framework.Core.Services.Order.OrderingState;

namespace WelneRo.Framework.Core.Services.ComboBundle.Commands
{
    /// <summary>
    /// Retrieve combo bundle command.
    /// </summary>
    public class RetrieveComboBundleCommand : IRetrieveComboBundleCommand
    {
        private readonly IComboBundleService _comboBundleService;
        private readonly IOrderingStateService _orderingStateService;
        private readonly IComboBundleContainer _comboProductContainer;

        /// <summary>
        /// RetrieveComboBundleCommand.
        /// </summary>
        /// <param name="comboProductService">Combo bundle service.</param>
        /// <param name="orderingStateService">Order ordering state service.</param>
        /// <param name="comboProductContainer">Combo bundle container.</param>
        public RetrieveComboBundleCommand(IComboBundleService comboProductService,
            IOrderingStateService orderingStateService,
            IComboBundleContainer comboProductContainer)
        {
            _comboBundleService = comboProductService.NotNull();
            _orderingStateService = orderingStateService.NotNull();
            _comboProductContainer = comboProductContainer.NotNull();
        }

        /// <summary>
        /// Invokes combo bundle retrieve call.
        /// </summary>
        /// <param name="request">Retrieve combo bundle request.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>Combo bundle state value.</returns>
        public async Task<ComboBundleState> InvokeAsync(RetrieveComboBundleCommandRequest request,
            CancellationToken cancellationToken = default)
        {
            request.NotNull();

            var orderingState = await _orderingStateService.GetValueAsync().ConfigureAwait(false);

            // Both a location and a non-empty order id are required, because the order id is sent
            // as the cart id. Otherwise the command fails before any service call.
            if (orderingState?.LocationId == null || string.IsNullOrEmpty(orderingState.OrderId))
            {
                throw new ComboBundleCanNotBeRetrievedException(Core.Resources.Strings.Exception_RetrieveComboBundle_Failed);
            }

            // Arguments follow the constructor order: location, bundle type, cart bundle id, then
            // cart id, which here is the order id.
            var serviceRequest = new RetrieveComboBundleRequest(orderingState.LocationId.Value, request.BundleTypeId, request.CartBundleId, orderingState.OrderId);
            var comboBundle = await _comboBundleService.RetrieveComboBundleAsync(
                serviceRequest, cancellationToken).ConfigureAwait(false);

            // The container's state is replaced and published only after a retrieve that returns
            // normally.
            await _comboProductContainer.SetComboBundleStateAsync(comboBundle).ConfigureAwait(false);

            return comboBundle;
        }
    }
}
