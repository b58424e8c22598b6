/*
 * Confirms an action and gives back the answer as a Task<bool>, using Material's
 * BottomSheetDialog. The constructor inflates the bottom-sheet layout, shows or hides the optional
 * title and message, labels both buttons, and hooks their clicks and the dialog's CancelEvent to a
 * single TaskCompletionSource. ShowAsync shows the sheet and returns the pending task, which
 * resolves true on accept and false on the cancel button or when the sheet is canceled.
 */
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using Google.Android.Material.BottomSheet;
using System;
using System.Threading.Tasks;

namespace WelneRo.ZalnoRel.Droid.Infrastructure.Dialogs
{
    public class ConfirmBottomSheetDialog : BottomSheetDialog, IAsyncDialog
    {
        private readonly TaskCompletionSource<bool> _taskCompletionSource = new();

        /// <summary>
        /// accept and cancel are required labels assigned as given; title and message default to
        /// null, and a null or blank value hides that line.
        /// </summary>
        internal ConfirmBottomSheetDialog(Activity context, string accept, string cancel, string? title = null, string? message = null) : base(context)
        {
            var contentView = context.LayoutInflater!.Inflate(Resource.Layout.dialog_confirm_bottom_sheet, null);
            var titleText = contentView.FindViewById<TextView>(Resource.Id.titleText);
            var messageText = contentView.FindViewById<TextView>(Resource.Id.messageText);
            var cancelButton = contentView.FindViewById<Button>(Resource.Id.cancelButton);
            var acceptButton = contentView.FindViewById<Button>(Resource.Id.acceptButton);

            SetupTextView(titleText, title);
            SetupTextView(messageText, message);
            // The buttons are always shown, unlike the text lines, so an empty label yields an
            // empty button rather than hiding it.
            acceptButton!.Text = accept;
            cancelButton!.Text = cancel;
            acceptButton.Click += OnAcceptButtonClicked;
            cancelButton.Click += OnCancelButtonClicked;
            // Fires when the sheet is canceled, for example by a back press or an outside tap; the
            // sheet closes on its own then, so only the result is set.
            CancelEvent += OnDialogCanceled;

            this.SetContentView(contentView);
        }

        /// <summary>
        /// Shows the dialog; the task completes with the user's answer (accept true, cancel or dismiss false).
        /// </summary>
        public Task<bool> ShowAsync()
        {
            Show();

            return _taskCompletionSource.Task;
        }

        private void SetupTextView(TextView textView, string? text)
        {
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
            // The first resolution wins through TrySetResult; any later handler call is a no-op.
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
