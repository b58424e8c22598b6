/*
 * Passes the application's prompt requests straight to an injected IUserDialog and adds no logic
 * of its own. Every method returns the dialog's task, so callers await the user's answer: a bool
 * for confirmations and an int for the two-option flyout. Optional texts default to null here and
 * are forwarded unchanged.
 */
using System.Threading.Tasks;
using WelneRo.ZalnoRel.Infrastructure.Dialogs;

namespace WelneRo.ZalnoRel.Application.UserInteraction
{
    /// <summary>
    /// Shows the app's alerts, confirmations and option pickers through the platform dialogs.
    /// </summary>
    public class UserInteractionService : IUserInteractionService
    {
        private readonly IUserDialog _userDialog;

        public UserInteractionService(IUserDialog userDialog)
        {
            _userDialog = userDialog;
        }

        public Task ShowErrorAsync(string title, string message, string accept) =>
            _userDialog.AlertAsync(title, message, accept);

        public Task<bool> ShowConfirmAsync(string title, string message, string accept, string cancel) =>
            _userDialog.ConfirmAsync(title, message, accept, cancel);

        public Task<bool> ShowConfirmBottomSheetAsync(string accept, string cancel, string? title = null, string? message = null) =>
            _userDialog.ConfirmBottomSheetAsync(accept, cancel, title, message);

        /// <summary>
        /// The dialog takes the description texts before the buttons, so the arguments are
        /// reordered here. A null cancel is passed on as null.
        /// </summary>
        public Task<bool> ShowConfirmBottomOverlayAsync(
            string title,
            string message,
            string accept,
            string? cancel = null,
            string? descriptionTitle = null,
            string? description = null) =>
            _userDialog.ConfirmBottomOverlayAsync(title, message, descriptionTitle, description, accept, cancel);

        public Task<int> ShowTwoOptionsFlyoutAsync(string title, string message, string option1, string option2) =>
            _userDialog.ShowTwoOptionsFlyoutAsync(title, message, option1, option2);
    }
}
