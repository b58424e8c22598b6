/*
 * Builds each prompt on whatever activity CrossCurrentActivity reports as current and turns the
 * user's button tap into a completed task. The two alert methods wire the button callbacks to a
 * TaskCompletionSource and return its task at once, before any tap. The bottom sheet, overlay and
 * flyout prompts are handed to their own dialog classes, whose ShowAsync supplies the task.
 */
using System.Threading.Tasks;
using AndroidX.AppCompat.App;
using Plugin.CurrentActivity;
using WelneRo.ZalnoRel.Infrastructure.Dialogs;

namespace WelneRo.ZalnoRel.Droid.Infrastructure.Dialogs
{
    /// <summary>
    /// Shows the app's prompts on the current activity; each task completes with the user's answer.
    /// </summary>
    public class UserDialog : IUserDialog
    {
        public Task AlertAsync(string title, string message, string accept)
        {
            // The single button completes this source. Callers receive it as a plain Task, so only
            // its completion matters.
            var taskCompletionSource = new TaskCompletionSource<bool>();

            new AlertDialog.Builder(CrossCurrentActivity.Current.Activity)
                .SetTitle(title)
                .SetMessage(message)
                .SetPositiveButton(accept, (sender, args) => taskCompletionSource.TrySetResult(true))
                .SetCancelable(false)
                .Show();

            return taskCompletionSource.Task;
        }

        public Task<bool> ConfirmAsync(string title, string message, string accept, string cancel)
        {
            var taskCompletionSource = new TaskCompletionSource<bool>();

            // The dialog is not cancelable, so a back press or an outside tap cannot dismiss it.
            // The task ends only through a button: true for accept and false for cancel.
            new AlertDialog.Builder(CrossCurrentActivity.Current.Activity)
                .SetTitle(title)
                .SetMessage(message)
                .SetPositiveButton(accept, (sender, args) => taskCompletionSource.TrySetResult(true))
                .SetNegativeButton(cancel, (sender, args) => taskCompletionSource.TrySetResult(false))
                .SetCancelable(false)
                .Show();

            return taskCompletionSource.Task;
        }

        public Task<bool> ConfirmBottomSheetAsync(string accept, string cancel, string title = null, string message = null)
        {
            return new ConfirmBottomSheetDialog(CrossCurrentActivity.Current.Activity, accept, cancel, title, message).ShowAsync();
        }

        public Task<bool> ConfirmBottomOverlayAsync(string title, string message, string descriptionTitle, string description, string accept, string cancel)
        {
            return new ConfirmBottomOverlayDialog(CrossCurrentActivity.Current.Activity, title, message, descriptionTitle, description, accept, cancel).ShowAsync();
        }

        public Task<int> ShowTwoOptionsFlyoutAsync(string title, string message, string option1, string option2)
        {
            return new TwoOptionsFlyout(CrossCurrentActivity.Current.Activity, title, message, option1, option2).ShowAsync();
        }
    }
}
