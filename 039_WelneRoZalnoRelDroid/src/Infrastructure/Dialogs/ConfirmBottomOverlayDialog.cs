/*
 * Shows a confirmation overlay with a title, message, description heading, description and two
 * buttons, and gives back the user's choice as a Task<bool>. The constructor inflates the layout
 * and fills or hides each text element. It then wires accept, cancel, the base overlay's close
 * event and the dialog's cancel event to one shared TaskCompletionSource. ShowAsync displays the
 * dialog and returns that source's task, so the caller waits until a handler sets a result, and
 * only the first handler to fire decides it.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Widget;
using FlexiMvvm.Views;
using WelneRo.ZalnoRel.Droid.Views.Shared.Containers;
using System;
using System.Threading.Tasks;

namespace WelneRo.ZalnoRel.Droid.Infrastructure.Dialogs
{
    public class ConfirmBottomOverlayDialog : BottomOverlayDialog, IAsyncDialog
    {
        /// <summary>
        /// Completes once; later ShowAsync calls on the same instance return this same task,
        /// already finished if an answer was given.
        /// </summary>
        private readonly TaskCompletionSource<bool> _taskCompletionSource = new();

        internal ConfirmBottomOverlayDialog(Activity context, string title, string message, string descriptionTitle, string description, string accept, string cancel) : base(context)
        {
            var dialogView = context.LayoutInflater!.Inflate(Resource.Layout.dialog_confirm_bottom_overlay, null);
            SetContentView(dialogView);

            var titleText = dialogView.FindViewById<TextView>(Resource.Id.titleText);
            var messageText = dialogView.FindViewById<TextView>(Resource.Id.messageText);
            var descriptionTitleText = dialogView.FindViewById<TextView>(Resource.Id.descriptionTitleText);
            var descriptionText = dialogView.FindViewById<TextView>(Resource.Id.descriptionText);
            var cancelButton = dialogView.FindViewById<Button>(Resource.Id.cancelButton);
            var acceptButton = dialogView.FindViewById<Button>(Resource.Id.acceptButton);

            // Button derives from TextView, so the buttons go through the same helper, and a blank
            // label hides the button entirely.
            SetupElementWithText(titleText, title);
            SetupElementWithText(messageText, message);
            SetupElementWithText(descriptionTitleText, descriptionTitle);
            SetupElementWithText(descriptionText, description);
            SetupElementWithText(acceptButton, accept);
            SetupElementWithText(cancelButton, cancel);

            acceptButton.ClickWeakSubscribe(OnAcceptButtonClicked);
            cancelButton.ClickWeakSubscribe(OnCancelButtonClicked);

            // The base overlay's close event counts as a refusal and resolves false, just like the
            // cancel button.
            CloseWeakSubscribe(OnCancelButtonClicked);

            // A back press or outside touch cancels the dialog, and Android already dismisses a
            // canceled dialog, so this handler only records false.
            this.CancelEventWeakSubscribe(OnDialogCanceled);
        }

        /// <summary>
        /// Shows the dialog; the task completes with the user's answer (accept true, cancel or dismiss false).
        /// </summary>
        public Task<bool> ShowAsync()
        {
            Show();

            return _taskCompletionSource.Task;
        }

        private void SetupElementWithText(TextView textView, string text)
        {
            // Null, empty or whitespace-only text collapses the view with Gone, so it takes no
            // layout space; for example, a description of "  " removes that line.
            if (!string.IsNullOrWhiteSpace(text))
            {
                textView.Text = text;
                textView.Visibility = ViewStates.Visible;
            }
            else
            {
                textView.Visibility = ViewStates.Gone;
            }
        }

        private void OnAcceptButtonClicked(object? sender, EventArgs e)
        {
            // TrySetResult rather than SetResult, because the dismissal or a second tap may reach
            // another handler after the answer is set, and the later call then just returns false.
            _taskCompletionSource.TrySetResult(true);
            Dismiss();
        }

        private void OnCancelButtonClicked(object? sender, EventArgs e)
        {
            _taskCompletionSource.TrySetResult(false);
            Dismiss();
        }

        private void OnDialogCanceled(object? sender, EventArgs e)
        {
            _taskCompletionSource.TrySetResult(false);
        }
    }
}
