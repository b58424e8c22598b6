/*
 * Reuses the framework's messaging preferences screen unchanged, supplying this app's own toggle
 * configuration.
 */
using FlexiMvvm.Operations;
using Microsoft.Extensions.Logging;
using WelneRo.Framework.Application.Services.UserInteraction;
using WelneRo.Framework.Core.Services.User.Commands;
using WelneRo.BrilaRex.Presentation.Navigation;

namespace WelneRo.BrilaRex.Presentation.ViewModels.Profile.MessagingPreferences
{
    /// <summary>
    /// The framework's messaging preferences screen with this app's fixed feature switches.
    /// </summary>
    public class MessagingPreferencesViewModel : WelneRo.Framework.Presentation.Views.Account.MessagingPreferences.MessagingPreferencesViewModel
    {
        /// <summary>
        /// All dependencies pass straight to the base class. Only the feature configuration is
        /// created here: every instance gets a new parameterless ToggleFeatureConfig, so callers
        /// cannot supply a different one.
        /// </summary>
        public MessagingPreferencesViewModel(
            IOperationFactory operationFactory,
            ILoggerFactory loggerFactory,
            IGetNotificationPreferencesCommand getNotificationPreferencesCommand,
            IUpdateNotificationPreferencesCommand updateNotificationPreferencesCommand,
            INavigationService navigationService,
            IUserInteractionService userInteractionService)
            : base(operationFactory, loggerFactory, getNotificationPreferencesCommand, updateNotificationPreferencesCommand,
                navigationService, new ToggleFeatureConfig(), userInteractionService)
        {
        }
    }
}
