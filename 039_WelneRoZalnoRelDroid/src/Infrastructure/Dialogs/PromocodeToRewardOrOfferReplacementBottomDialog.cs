/*
 * Shows a bottom overlay dialog with a title, a message and two option buttons, and reports the
 * user's choice as a task. The constructor inflates the layout and wires the buttons, the close
 * action and the cancel event to handlers. Each handler completes one shared TaskCompletionSource,
 * which ShowAsync returns after showing the dialog.
 */
using System.Threading.Tasks;
using Android.App;
using Android.Widget;
using FlexiMvvm.Views;
using WelneRo.ZalnoRel.Droid.Views.Shared.Containers;
using WelneRo.ZalnoRel.Presentation.ViewModels.Order.OrderCheckout.CheckoutReplacementDialogInteraction;

namespace WelneRo.ZalnoRel.Droid.Infrastructure.Dialogs
{
    public class PromocodeToRewardOrOfferReplacementBottomDialog : BottomOverlayDialog
    {
        /// <summary>
        /// There is one completion source per dialog instance, so the dialog serves a single
        /// interaction. Once the source is completed, a later ShowAsync hands back the already
        /// finished task.
        /// </summary>
        private readonly TaskCompletionSource<CheckoutReplacementDialogInteractionResultType> _taskCompletionSource =
            new TaskCompletionSource<CheckoutReplacementDialogInteractionResultType>();

        internal PromocodeToRewardOrOfferReplacementBottomDialog(Activity context, 
            string title,
            string message,
            string option1,
            string option2) : base(context)
        {
            // The layout is inflated with no parent view and set as the dialog's content before
            // its children are looked up.
            var dialogView = context.LayoutInflater.Inflate(Resource.Layout.promocode_to_reward_or_offer_replacement_layout, null);
            SetContentView(dialogView);

            var titleTextView = dialogView.FindViewById<TextView>(Resource.Id.txt_promocode_to_reward_or_offer_replacement_title);
            var messageTextView = dialogView.FindViewById<TextView>(Resource.Id.txt_promocode_to_reward_or_offer_replacement_message);
            var option1Button = dialogView.FindViewById<Button>(Resource.Id.btn_promocode_to_reward_or_offer_option1);
            var option2Button = dialogView.FindViewById<Button>(Resource.Id.btn_promocode_to_reward_or_offer_option2);
            
            SetupElementWithText(titleTextView, title); 
            SetupElementWithText(messageTextView, message); 
            SetupElementWithText(option1Button, option1);   
            SetupElementWithText(option2Button, option2);

            // Option handlers use TrySetResult, so a second tap on either button before dismissal
            // keeps the first choice.
            option1Button.ClickWeakSubscribe(Option1_Click);
            option2Button.ClickWeakSubscribe(Option2_Click);
            
            CloseWeakSubscribe(Close_Click);
            this.CancelEventWeakSubscribe(Dialog_Cancel);
        }

        /// <summary>
        /// Shows the dialog; the task completes with the option picked, or Close when closed or cancelled.
        /// </summary>
        public Task<CheckoutReplacementDialogInteractionResultType> ShowAsync()
        {
            Show();

            return _taskCompletionSource.Task;
        }

        /// <summary>
        /// Blank or whitespace text hides the view with Invisible, which keeps its layout space, so
        /// the other elements stay in place when a title or message is missing. Button derives from
        /// TextView, so the same helper serves both.
        /// </summary>
        private void SetupElementWithText(TextView textView, string text)
        {
            if (!string.IsNullOrWhiteSpace(text))
            {
                textView.Text = text;
                textView.Visibility = Android.Views.ViewStates.Visible;
            }
            else
            {
                textView.Visibility = Android.Views.ViewStates.Invisible;
            }
        }

        private void Option1_Click(object sender, System.EventArgs e)
        {
            _taskCompletionSource.TrySetResult(
                CheckoutReplacementDialogInteractionResultType.FirstOption);
            
            Dismiss();
        }

        private void Option2_Click(object sender, System.EventArgs e)
        {
            _taskCompletionSource.TrySetResult(
                CheckoutReplacementDialogInteractionResultType.SecondOption);
            
            Dismiss();
        }

        private void Close_Click(object sender, System.EventArgs e)
        {
            // Close and cancel both report Close, so a caller cannot tell them apart.
            _taskCompletionSource.TrySetResult(
                CheckoutReplacementDialogInteractionResultType.Close);
            
            Dismiss();
        }

        private void Dialog_Cancel(object sender, System.EventArgs e)
        {
            // Cancelling, for example with the back button, already closes the dialog. This
            // handler therefore only completes the task with Close and does not call Dismiss.
            _taskCompletionSource.TrySetResult(
                CheckoutReplacementDialogInteractionResultType.Close);
        }
    }
}
