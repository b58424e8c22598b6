using FlexiMvvm.ViewModels;
using System.Threading.Tasks;

namespace WelneRo.Framework.Infrastructure.Dialogs
{
    /// <summary>
    /// User dialogs.
    /// </summary>
    public interface IUserDialog
    {
        /// <summary>
        /// Shows alert dialog with custom accept button and custom title.
        /// </summary>
        /// <param name="title">Title.</param>
        /// <param name="message">Message.</param>
        /// <param name="accept">Accept button title.</param>
        /// <returns>Task.</returns>
        Task ShowAlertAsync(string title, string message, string accept);

        /// <summary>
        /// Shows alert flyout with custom accept button and custom title.
        /// </summary>
        /// <param name="title">Title.</param>
        /// <param name="message">Message.</param>
        /// <param name="accept">Accept button title.</param>
        /// <returns>Task.</returns>
        Task ShowAlertFlyoutAsync(string title, string message, string accept);

        /// <summary>
        /// Shows confirmation dialog with custom accept and reject buttons and custom title.
        /// </summary>
        /// <param name="title">Title</param>
        /// <param name="message">Message</param>
        /// <param name="accept">Accept button title.</param>
        /// <param name="cancel">Cancel button title.</param>
        /// <returns>true - if confirmation, otherwise false.</returns>
        Task<bool> ShowConfirmationAsync(string title, string message, string accept, string cancel);

        /// <summary>
        /// Shows confirmation dialog with custom accept and reject buttons and custom title.
        /// </summary>
        /// <param name="title">Title</param>
        /// <param name="message">Message</param>
        /// <param name="accept">Accept button title.</param>
        /// <param name="cancel">Cancel button title.</param>
        /// <param name="warning">Warning message.</param>
        /// <returns>true - if confirmation, otherwise false.</returns>
        Task<bool> ShowConfirmationFlyoutAsync(string title, string message, string accept, string cancel, string warning = null);

        /// <summary>
        /// Shows confirmation dialog with custom buttons and custom title.
        /// </summary>
        /// <param name="title">Title</param>
        /// <param name="message">Message</param>
        /// <param name="option1">First option title.</param>
        /// <param name="option2">Second option title.</param>
        /// <param name="warning">Warning message.</param>
        /// <returns>0 - if First option was picked, 1 if Second and -1 otherwise.</returns>
        Task<int> ShowTwoOptionsFlyoutAsync(string title, string message, string option1, string option2, string warning = null);

        /// <summary>
        /// Shows confirmation dialog with custom buttons and custom title.
        /// </summary>
        /// <param name="fromViewModel">View Model to connect with a flyout</param>
        /// <param name="title">Title</param>
        /// <param name="message">Message</param>
        /// <param name="option1">First option title.</param>
        /// <param name="option2">Second option title.</param>
        /// <param name="warning">Warning message.</param>
        /// <returns>0 - if First option was picked, 1 if Second and -1 otherwise.</returns>
        Task<int> ShowTwoOptionsFlyoutAsync(ILifecycleViewModel fromViewModel, string title, string message, string option1, string option2, string warning = null);
    }
}
