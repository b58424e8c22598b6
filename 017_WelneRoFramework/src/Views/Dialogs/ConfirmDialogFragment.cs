/*
 * Builds the confirmation from four strings stored in Arguments. Like the alert, the pending
 * result lives in a static TaskCompletionSource. A static field belongs to its declaring class, so
 * confirmations and alerts keep separate sources, but all ConfirmDialogFragment instances share
 * one. The positive and negative buttons both go through Close with their answer, and OnCancel
 * covers dismissal without a button.
 */
using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using AndroidX.AppCompat.App;
using AndroidX.Fragment.App;

namespace WelneRo.Framework.Views.Dialogs
{
    /// <summary>
    /// A plain confirmation with accept and cancel buttons; the task ShowAsync returns gives true
    /// for accept, false for cancel or for a dialog closed without choosing.
    /// </summary>
    public class ConfirmDialogFragment : AppCompatDialogFragment
    {
        private const string TitleArgumentKey = "Title";
        private const string MessageArgumentKey = "Message";
        private const string AcceptArgumentKey = "Accept";
        private const string CancelArgumentKey = "Cancel";

        /// <summary>
        /// Shared by every ConfirmDialogFragment. If a second confirmation is shown while one is
        /// pending, the first one's task resolves to false.
        /// </summary>
        private static TaskCompletionSource<bool> _taskCompletionSource;

        public static ConfirmDialogFragment NewInstance(string title, string message, string accept, string cancel)
        {
            var bundle = new Bundle();
            bundle.PutString(TitleArgumentKey, title);
            bundle.PutString(MessageArgumentKey, message);
            bundle.PutString(AcceptArgumentKey, accept);
            bundle.PutString(CancelArgumentKey, cancel);

            return new ConfirmDialogFragment { Arguments = bundle };
        }

        public override Android.App.Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            return new AlertDialog.Builder(Activity)
                .SetTitle(Arguments.GetString(TitleArgumentKey))
                .SetMessage(Arguments.GetString(MessageArgumentKey))
                .SetPositiveButton(Arguments.GetString(AcceptArgumentKey), (sender, args) => Close(true))
                .SetNegativeButton(Arguments.GetString(CancelArgumentKey), (sender, args) => Close(false))
                .Create();
        }

        public Task<bool> ShowAsync(FragmentManager manager, string tag)
        {
            // The earlier pending task is resolved as false before the source is replaced, so code
            // awaiting it does not wait forever.
            _taskCompletionSource?.TrySetResult(false);
            _taskCompletionSource = new TaskCompletionSource<bool>();
            // The fragment is added through a transaction rather than Show, with
            // CommitAllowingStateLoss so the add also works after the activity has saved its
            // state.
            manager.BeginTransaction().Add(this, tag).CommitAllowingStateLoss();

            return _taskCompletionSource.Task;
        }

        public override void OnCancel(IDialogInterface dialog)
        {
            base.OnCancel(dialog);
            // TrySetResult is used because a button click may already have completed the task. In
            // that case the later cancel result is ignored.
            _taskCompletionSource?.TrySetResult(false);
        }

        private void Close(bool accepted)
        {
            // The answer is set before Dismiss, and TrySetResult keeps the first answer if the
            // task is already complete.
            _taskCompletionSource?.TrySetResult(accepted);
            Dismiss();
        }
    }
}
