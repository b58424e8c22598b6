/*
 * Creates a combo bundle for the current ordering location. It reads the ordering state, copies
 * its location id into the request, and asks the combo bundle service to create the bundle. It
 * then stores the returned state in the shared container, which also publishes it to subscribers.
 */
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm;
using WelneRo.Framework.Core.Services.ComboBundle.CreateComboBundle;
using WelneRo.Framework.Core.Services.Order.OrderingState;

namespace WelneRo.Framework.Core.Services.ComboBundle.Commands
{
    /// <summary>
    /// Create combo bundle command.
    /// </summary>
    public class CreateComboBundleCommand : ICreateComboBundleCommand
    {
        private readonly IComboBundleService _comboProductService;
        private readonly IOrderingStateService _orderingStateService;
        private readonly IComboBundleContainer _comboProductContainer;

        /// <summary>
        /// Create combo bundle command.
        /// </summary>
        /// <param name="comboProductService">Combo bundle service.</param>
        public CreateComboBundleCommand(IComboBundleService comboProductService,
            IOrderingStateService orderingStateService,
            IComboBundleContainer comboProductContainer)
        {
            _comboProductService = comboProductService.NotNull();
            _orderingStateService = orderingStateService;
            _comboProductContainer = comboProductContainer;
        }

        /// <summary>
        /// Invokes combo bundle create call.
        /// </summary>
        /// <param name="request">Create combo bundle request.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>Combo bundle state value.</returns>
        public async Task<ComboBundleState> InvokeAsync(CreateComboBundleRequest request,
            CancellationToken cancellationToken = default)
        {
            var orderingState = await _orderingStateService.GetValueAsync();

            // Without an ordering state or a location id the bundle cannot be created, so the
            // service is never called.
            if (orderingState?.LocationId == null)
            {
                throw new ComboBundleCanNotBeCreatedException(Core.Resources.Strings.Exception_CreateOrder_Failed);
            }

            // The request object is modified in place, so the caller's instance carries this
            // location id afterwards.
            request.LocationId = orderingState.LocationId.Value;

            var comboBundle = await _comboProductService.CreateComboBundleAsync(
                request, cancellationToken).ConfigureAwait(false);

            // The state is stored only after the service returns. If the service throws, the
            // container keeps its previous state.
            await _comboProductContainer.SetComboBundleStateAsync(comboBundle).ConfigureAwait(false);

            return comboBundle;
        }
    }
}
