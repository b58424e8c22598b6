/*
 * Exposes two commands that call navigation callbacks given at construction, one for payment
 * details and one for messaging preferences. The callbacks are held through WeakAction, so the
 * view model does not keep their targets alive. Once a target is gone, the matching command does
 * nothing. Create forwards its arguments to the constructor.
 */
using System;
using FlexiMvvm.ViewModels;
using FlexiMvvm.Weak.Delegates;
using WelneRo.Framework.Infrastructure.Utils;
using Microsoft.Extensions.Logging;

namespace WelneRo.Framework.Presentation.Views.Account.Profile
{
    public class ProfileSettingsNavigationViewModel : ViewModel
    {
        private readonly ILogger _logger;
        private readonly WeakAction _navigateToPaymentAction;
        private readonly WeakAction _navigateToMessagingPreferencesAction;

        public ProfileSettingsNavigationViewModel(
            ILoggerFactory loggerFactory,
            Action navigateToPaymentDetails,
            Action navigateToMessagingPreferences)
        {
            _logger = loggerFactory.CreateLogger<ProfileSettingsNavigationViewModel>();
            _navigateToPaymentAction = new WeakAction(navigateToPaymentDetails);
            _navigateToMessagingPreferencesAction = new WeakAction(navigateToMessagingPreferences);
        }

        public FlexiMvvm.Commands.Command NavigateToPaymentDetailsCommand => this.CommandProvider.Get(PaymentDetailsNavigate);

        public FlexiMvvm.Commands.Command NavigateToMessagingPreferencesCommand => this.CommandProvider.Get(MessagingPreferencesNavigate);

        /// <summary>
        /// TryGetTarget returns the callback's target only while it is still alive, and Invoke then
        /// runs the callback on that target. The same steps back the messaging preferences command.
        /// </summary>
        private void PaymentDetailsNavigate()
        {
            if (_navigateToPaymentAction.TryGetTarget(out var action))
            {
                _navigateToPaymentAction.Invoke(action);
            }
        }

        private void MessagingPreferencesNavigate()
        {
            if (_navigateToMessagingPreferencesAction.TryGetTarget(out var action))
            {
                _navigateToMessagingPreferencesAction.Invoke(action);
            }
        }

        public static ProfileSettingsNavigationViewModel Create(ILoggerFactory loggerFactory, Action navigateToPaymentDetails, Action navigateToMessagingPreferences)
        {
            return new ProfileSettingsNavigationViewModel(
                loggerFactory,
                navigateToPaymentDetails,
                navigateToMessagingPreferences);
        }
    }
}
