/*
 * Shows messages to the user: in-app message and error notifications, plain and flyout alerts,
 * confirmations returning a bool, and two-option flyouts returning an int.
 */
using FlexiMvvm.ViewModels;
using System.Threading.Tasks;

namespace WelneRo.Framework.Application.Services.UserInteraction
{
    public interface IUserInteractionService
    {
        /// <summary>
        /// showDuration and animationDuration default to 5000 and 200 and can be overridden per
        /// call.
        /// </summary>
        void ShowInAppMessageNotification(string message, int showDuration = 5000, int animationDuration = 200);

        void ShowInAppErrorNotification(string message, int showDuration = 5000, int animationDuration = 200);

        Task ShowAlertAsync(string title, string message, string accept);

        Task ShowAlertFlyoutAsync(string title, string message, string accept);

        Task<bool> ShowConfirmationAsync(string title, string message, string accept, string cancel);
        Task<bool> ShowConfirmationFlyoutAsync(string title, string message, string accept, string cancel, string warning = null);
        Task<int> ShowTwoOptionsFlyoutAsync(string title, string message, string option1, string option2, string warning = null);
        /// <summary>
        /// Same as the overload above, but takes the view model the flyout is shown from.
        /// </summary>
        Task<int> ShowTwoOptionsFlyoutAsync(ILifecycleViewModel fromViewModel, string title, string message, string option1, string option2, string warning = null);
    }
}
