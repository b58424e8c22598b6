/*
 * Presents two choices in a bottom overlay and returns the chosen one as a Task<int>: 0 for the
 * first option, 1 for the second, and -1 when the user closes or cancels. The constructor inflates
 * the layout and fills each text element. It routes both option clicks, the base overlay's close
 * event and the dialog cancel event into one TaskCompletionSource. ShowAsync shows the overlay and
 * returns its task.
 */
using Android.App;
using Android.Views;
using Android.Widget;
using FlexiMvvm.Views;
using WelneRo.ZalnoRel.Droid.Views.Shared.Containers;
using System;
using System.Threading.Tasks;

namespace WelneRo.ZalnoRel.Droid.Infrastructure.Dialogs
{
    public class TwoOptionsFlyout : BottomOverlayDialog
    {
        /// <summary>
        /// These are the result codes ShowAsync yields; for example, a tap on the second button
        /// gives 1.
        /// </summary>
        private const int CancelIndex = -1;
        private const int Option1Index = 0;
        private const int Option2Index = 1;

        private readonly TaskCompletionSource<int> _taskCompletionSource = new();

        internal TwoOptionsFlyout(Activity context, string title, string message, string option1, string option2) : base(context)
        {
            var dialogView = context.LayoutInflater!.Inflate(Resource.Layout.dialog_two_options_flyout, null);
            SetContentView(dialogView);

            var titleText = dialogView.FindViewById<TextView>(Resource.Id.titleText);
            var messageText = dialogView.FindViewById<TextView>(Resource.Id.messageText);
            var option1Button = dialogView.FindViewById<Button>(Resource.Id.option1Button);
            var option2Button = dialogView.FindViewById<Button>(Resource.Id.option2Button);

            SetupElementWithText(titleText, title);
            SetupElementWithText(messageText, message);
            SetupElementWithText(option1Button, option1);
            SetupElementWithText(option2Button, option2);

            option1Button.ClickWeakSubscribe(Option1_Click);
            option2Button.ClickWeakSubscribe(Option2_Click);

            CloseWeakSubscribe(Close_Click);

            this.CancelEventWeakSubscribe(Dialog_Cancel);
        }

        public Task<int> ShowAsync()
        {
            Show();
            return _taskCompletionSource.Task;
        }

        private void SetupElementWithText(TextView textView, string text)
        {
            if (!string.IsNullOrWhiteSpace(text))
            {
                textView.Text = text;
                textView.Visibility = ViewStates.Visible;
            }
            else
            {
                // Invisible keeps the view's space, unlike Gone in the confirm dialogs, so a blank
                // option leaves an empty slot and the other button stays where it is.
                textView.Visibility = ViewStates.Invisible;
            }
        }

        private void Option1_Click(object? sender, EventArgs e)
        {
            // TrySetResult keeps the first choice, so a close or cancel that reaches another
            // handler afterwards cannot overwrite it.
            _taskCompletionSource.TrySetResult(Option1Index);
            Dismiss();
        }

        private void Option2_Click(object? sender, EventArgs e)
        {
            _taskCompletionSource.TrySetResult(Option2Index);
            Dismiss();
        }

        private void Close_Click(object? sender, EventArgs e)
        {
            _taskCompletionSource.TrySetResult(CancelIndex);
            Dismiss();
        }

        /// <summary>
        /// A cancel from a back press or outside touch already dismisses the dialog, so only -1 is
        /// recorded.
        /// </summary>
        private void Dialog_Cancel(object? sender, EventArgs e)
        {
            _taskCompletionSource.TrySetResult(CancelIndex);
        }
    }
}
