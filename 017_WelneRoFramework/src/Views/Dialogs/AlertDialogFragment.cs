/*
 * Shows an alert built from the title, message and button text stored in Arguments. ShowAsync adds
 * the fragment through a transaction and returns the task of a static TaskCompletionSource. The
 * accept button completes that task with true; cancelling completes it with false. Because the
 * source is static, every AlertDialogFragment instance shares it, and only the most recently shown
 * alert has a pending task.
 */
using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using AndroidX.AppCompat.App;
using AndroidX.Fragment.App;

namespace WelneRo.Framework.Views.Dialogs
{
    /// <summary>
    /// A plain alert with one accept button; the task ShowAsync returns completes when the alert
    /// is accepted or cancelled.
    /// </summary>
    public class AlertDialogFragment : AppCompatDialogFragment
    {
        private const string TitleArgumentKey = "Title";
        private const string MessageArgumentKey = "Message";
        private const string AcceptArgumentKey = "Accept";

        /// <summary>
        /// There is one field for the whole class, not one per dialog. ShowAsync replaces it each
        /// time, and Close and OnCancel complete whichever source is current.
        /// </summary>
        private static TaskCompletionSource<bool> _taskCompletionSource;

        public static AlertDialogFragment NewInstance(string title, string message, string accept)
        {
            var bundle = new Bundle();
            bundle.PutString(TitleArgumentKey, title);
            bundle.PutString(MessageArgumentKey, message);
            bundle.PutString(AcceptArgumentKey, accept);

            return new AlertDialogFragment { Arguments = bundle };
        }

        public override Android.App.Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            return new AlertDialog.Builder(Activity)
                .SetTitle(Arguments.GetString(TitleArgumentKey))
                .SetMessage(Arguments.GetString(MessageArgumentKey))
                .SetPositiveButton(Arguments.GetString(AcceptArgumentKey), (sender, args) => Close())
                .Create();
        }

        public Task ShowAsync(FragmentManager manager, string tag)
        {
            // A task still pending from an earlier ShowAsync is completed with false, so its
            // awaiters are released before the field is replaced.
            _taskCompletionSource?.TrySetResult(false);
            _taskCompletionSource = new TaskCompletionSource<bool>();
            // CommitAllowingStateLoss lets the fragment be added even after the activity has saved
            // its state, where Commit would throw.
            manager.BeginTransaction().Add(this, tag).CommitAllowingStateLoss();

            return _taskCompletionSource.Task;
        }

        public override void OnCancel(IDialogInterface dialog)
        {
            base.OnCancel(dialog);
            // TrySetResult does nothing if the task is already complete, so a cancel after accept
            // cannot change the result.
            _taskCompletionSource?.TrySetResult(false);
        }

        private void Close()
        {
            _taskCompletionSource?.TrySetResult(true);
            // The task is completed before Dismiss, so awaiters are released even if the dismissal
            // itself fails.
            Dismiss();
        }
    }
}
