/*
 * Asynchronous contract for user dialogs. It offers an alert with one button, three confirmation
 * styles that take accept and cancel labels and return a bool, and a two-option flyout that
 * returns an int. Title and message are optional only for the bottom sheet.
 */
using System.Threading.Tasks;

namespace WelneRo.ZalnoRel.Infrastructure.Dialogs
{
    public interface IUserDialog
    {
        Task AlertAsync(string title, string message, string accept);

        Task<bool> ConfirmAsync(
            string title, 
            string message, 
            string accept, 
            string cancel);

        Task<bool> ConfirmBottomSheetAsync(
            string accept,
            string cancel,
            string title = null,
            string message = null);

        Task<bool> ConfirmBottomOverlayAsync(
            string title,
            string message,
            string descriptionTitle,
            string description,
            string accept,
            string cancel);
        
        Task<int> ShowTwoOptionsFlyoutAsync(
            string title,
            string message,
            string option1,
            string option2);
    }
}
