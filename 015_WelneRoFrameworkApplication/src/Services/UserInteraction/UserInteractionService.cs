/*
 * Puts the injected in-app notification and dialog services behind one service for view models.
 * Notifications are calls that are not awaited, with default timings of 5000 ms shown and 200 ms
 * animation, while dialogs are awaited and return the user's choice as a bool or an option index.
 * Only the two-option flyouts check their required arguments, throwing ArgumentNullException
 * before any dialog is shown; the warning stays optional. Every member is virtual and can be
 * overridden one at a time.
 */
namespace WelneRo.Framework.Application.Services.UserInteraction
{
    using System;
    using System.Threading.Tasks;
    using FlexiMvvm.ViewModels;
    using WelneRo.Framework.Infrastructure.Dialogs;
    using WelneRo.Framework.Infrastructure.Notifications;

    public class UserInteractionService : IUserInteractionService
    {
        private readonly IInAppNotification _inAppNotification;
        private readonly IUserDialog _userDialog;

        public UserInteractionService(IInAppNotification inAppNotification, IUserDialog userDialog)
        {
            _inAppNotification = inAppNotification;
            _userDialog = userDialog;
        }

        /// <summary>
        /// Durations are passed on as given; this class does not check them for zero or negative
        /// values.
        /// </summary>
        public virtual void ShowInAppMessageNotification(string message, int showDuration = 5000,
            int animationDuration = 200)
        {
            _inAppNotification.ShowMessage(message, showDuration, animationDuration);
        }

        public virtual void ShowInAppErrorNotification(string message, int showDuration = 5000, int animationDuration = 200)
        {
            _inAppNotification.ShowError(message, showDuration, animationDuration);
        }

        public virtual async Task ShowAlertAsync(string title, string message, string accept)
        {
            await _userDialog.ShowAlertAsync(title, message, accept);
        }

        public virtual async Task ShowAlertFlyoutAsync(string title, string message, string accept)
        {
            await _userDialog.ShowAlertFlyoutAsync(title, message, accept);
        }

        public virtual async Task<bool> ShowConfirmationAsync(string title, string message, string accept,
            string cancel)
        {
            // Returns the bool the dialog reports; this class adds no mapping of accept or cancel.
            return await _userDialog.ShowConfirmationAsync(title, message, accept, cancel);
        }

        /// <summary>
        /// The warning may be null and is passed on as is.
        /// </summary>
        public virtual async Task<bool> ShowConfirmationFlyoutAsync(string title, string message, string accept,
            string cancel, string warning = null)
        {
            return await _userDialog.ShowConfirmationFlyoutAsync(title, message, accept, cancel, warning);
        }

        /// <summary>
        /// The returned int comes from the dialog unchanged; which index means which option is set
        /// by IUserDialog.
        /// </summary>
        public virtual async Task<int> ShowTwoOptionsFlyoutAsync(string title, string message, string option1,
            string option2, string warning = null)
        {
            // Discard assignments exist only to throw on null; an empty string still passes.
            _ = title ?? throw new ArgumentNullException(nameof(title));
            _ = message ?? throw new ArgumentNullException(nameof(message));
            _ = option1 ?? throw new ArgumentNullException(nameof(option1));
            _ = option2 ?? throw new ArgumentNullException(nameof(option2));

            return await _userDialog.ShowTwoOptionsFlyoutAsync(title, message, option1, option2, warning);
        }

        /// <summary>
        /// Works like the overload above but also requires the view model the flyout is shown from,
        /// which is passed on to the dialog.
        /// </summary>
        public virtual async Task<int> ShowTwoOptionsFlyoutAsync(ILifecycleViewModel fromViewModel, string title,
            string message, string option1, string option2, string warning = null)
        {
            _ = fromViewModel ?? throw new ArgumentNullException(nameof(fromViewModel));
            _ = title ?? throw new ArgumentNullException(nameof(title));
            _ = message ?? throw new ArgumentNullException(nameof(message));
            _ = option1 ?? throw new ArgumentNullException(nameof(option1));
            _ = option2 ?? throw new ArgumentNullException(nameof(option2));

            return await _userDialog.ShowTwoOptionsFlyoutAsync(fromViewModel, title, message, option1, option2, warning);
        }
    }
}
