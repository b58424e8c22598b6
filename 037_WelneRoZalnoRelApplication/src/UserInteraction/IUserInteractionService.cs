using System.Threading.Tasks;

namespace WelneRo.ZalnoRel.Application.UserInteraction
{
    /// <summary>
    /// User interaction service
    /// </summary>
    public interface IUserInteractionService
    {
        /// <summary>
        /// Shows Xamarin.Forms.Page with information about error.
        /// </summary>
        /// <param name="title">Page's title</param>
        /// <param name="message">Information about occurred error</param>
        /// <param name="accept">Text of button for going back.</param>
        Task ShowErrorAsync(string title, string message, string accept);

        /// <summary>
        /// Shows confirm Xamarin.Forms.Page
        /// </summary>
        /// <param name="title">Page's title</param>
        /// <param name="message">Confirmation question</param>
        /// <param name="accept">Text of confirmation accept button</param>
        /// <param name="cancel">Text of cancel accept button</param>
        /// <returns>Returns the result of confirmation</returns>
        Task<bool> ShowConfirmAsync(string title, string message, string accept, string cancel);

        /// <summary>
        /// Shows confirm bottom sheet page
        /// </summary>
        /// <param name="accept">Text of confirmation accept button</param>
        /// <param name="cancel">Text of cancel accept button</param>
        /// <param name="title">Confirmation question title</param>
        /// <param name="message">Confirmation question message</param>
        /// <returns>Returns the result of confirmation</returns>
        Task<bool> ShowConfirmBottomSheetAsync(string accept, string cancel, string? title = null, string? message = null);

        /// <summary>
        /// Shows confirm bottom overlay page
        /// </summary>
        /// <param name="title">Confirm question title</param>
        /// <param name="message">Confirm question message</param>
        /// <param name="accept">Accept button text</param>
        /// <param name="cancel">Cancel button text</param>
        /// <param name="descriptionTitle">Description title, e.g. how it value used, for what?</param>
        /// <param name="description">Description, e.g. how it value used, for what?</param>
        /// <returns>Returns the result of confirmation</returns>
        Task<bool> ShowConfirmBottomOverlayAsync(
            string title, 
            string message, 
            string accept, 
            string? cancel = null, 
            string? descriptionTitle = null, 
            string? description = null);

        /// <summary>
        /// Shows two option flyout page
        /// </summary>
        /// <param name="title">Flyout question title</param>
        /// <param name="message">Flyout question message.</param>
        /// <param name="option1">First option to confirm</param>
        /// <param name="option2">Second option to confirm</param>
        /// <returns>1 - first option, 2 - second option, 0 - if cancel</returns>
        Task<int> ShowTwoOptionsFlyoutAsync(string title, string message, string option1, string option2);
    }
}
