/*
 * Lets the order information screen phone a location or open driving directions to it through
 * platform services. Each request runs as an operation created for the view model, and each
 * failure is logged at debug level and shown to the user as an error alert. Initialize must run
 * before either action, because it stores the view model that both actions look up.
 */
using System;
using System.Threading.Tasks;
using FlexiMvvm.Operations;
using WelneRo.Framework.Application.Services.UserInteraction;
using WelneRo.Framework.Infrastructure.PlatformInteractrions;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.Logging;
using WelneRo.Framework.Resources;
using JetBrains.Annotations;
using Microsoft.Extensions.Logging;

namespace WelneRo.Framework.Presentation.Views.Ordering.OrderConfirmation
{
    public class OrderInfoInteractor : IOrderInfoInteractor
    {
        private readonly IPlatformInteractions _platformInteractions;
        private readonly IUserInteractionService _userInteractionService;
        private readonly IOperationFactory _operationFactory;
        private readonly ILogger<OrderInfoInteractor> _logger;
        /// <summary>
        /// Held weakly so this interactor does not keep the view model alive. It stays null until
        /// Initialize runs, so Initialize has to come before either action.
        /// </summary>
        private WeakReference<OrderInfoViewModel> _orderInfoViewModelWeakReference;

        public OrderInfoInteractor([NotNull] IPlatformInteractions platformInteractions,
            [NotNull] IUserInteractionService userInteractionService,
            [NotNull] IOperationFactory operationFactory,
            ILoggerFactory loggerFactory)
        {
            _platformInteractions = platformInteractions;
            _userInteractionService = userInteractionService;
            _operationFactory = operationFactory;
            _logger = loggerFactory.CreateLogger<OrderInfoInteractor>();
        }

        public void Initialize(OrderInfoViewModel viewModel) => _orderInfoViewModelWeakReference = new WeakReference<OrderInfoViewModel>(viewModel);

        public virtual async Task CallToLocationAsync(string locationPhoneNumber)
        {
            // When the view model has already been collected, the method returns a completed task
            // and neither calls nor shows an alert.
            if (_orderInfoViewModelWeakReference.TryGetTarget(out var orderInfoViewModel))
            {
                // The handlers are registered with ArgumentNullException first, then
                // NotSupportedException, then the general Exception. Each one logs the wrapped
                // exception and shows the matching error alert with a single OK action.
                await _operationFactory.Create(orderInfoViewModel)
                    .WithExpressionAsync(async cancellationToken => await _platformInteractions.MakePhoneCallAsync(locationPhoneNumber))
                    .OnErrorAsync<ArgumentNullException>(async (ex, token) =>
                    {
                        _logger.LogDebug(ex.Exception, ex.Exception.FormatForLog("Failed to make a call. Phone number was null or white space.", nameof(CallToLocationAsync)));
                        await _userInteractionService.ShowAlertAsync(Strings.ErrorDialog_Title, Strings.PhoneCall_InvalidPhoneNumberException, Strings.ErrorDialog_Action_Ok);
                    })
                    .OnErrorAsync<NotSupportedException>(async (ex, token) =>
                    {
                        _logger.LogDebug(ex.Exception, ex.Exception.FormatForLog("Failed to make a call. Feature is not supported.", nameof(CallToLocationAsync)));
                        await _userInteractionService.ShowAlertAsync(Strings.ErrorDialog_Title, Strings.PhoneCall_NotSupportedException, Strings.ErrorDialog_Action_Ok);
                    })
                    .OnErrorAsync<Exception>(async (ex, token) =>
                    {
                        _logger.LogDebug(ex.Exception, ex.Exception.FormatForLog("Failed to make a call. Unknown exception.", nameof(CallToLocationAsync)));
                        await _userInteractionService.ShowAlertAsync(Strings.ErrorDialog_Title, Strings.PhoneCall_UnknownException, Strings.ErrorDialog_Action_Ok);
                    })
                    .ExecuteAsync();
            }
        }

        public virtual async Task NavigateToLocationAsync(LocationDirectionParameters locationDirectionParameters)
        {
            // This uses the same weak lookup as the call action, so nothing happens once the view
            // model is gone.
            if (_orderInfoViewModelWeakReference.TryGetTarget(out var orderInfoViewModel))
            {
                await _operationFactory.Create(orderInfoViewModel)
                    .WithExpressionAsync(async cancellationToken => await _platformInteractions.OpenMapNavigationAsync(locationDirectionParameters.LocationName, locationDirectionParameters.Latitude, locationDirectionParameters.Longitude, NavigationMode.Driving))
                    .OnErrorAsync<Exception>(async (ex, token) =>
                    {
                        _logger.LogDebug(ex.Exception, ex.Exception.FormatForLog("Filed to initialize the external navigation. Unknown exception.", nameof(NavigateToLocationAsync)));
                        await _userInteractionService.ShowAlertAsync(Strings.ErrorDialog_Title, Strings.ExternalNavigation_UnknownException, Strings.ErrorDialog_Action_Ok);
                    })
                    .ExecuteAsync();
            }
        }
    }
}
