using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using AndroidX.Fragment.App;
using AlertDialog = AndroidX.AppCompat.App.AlertDialog;

namespace WelneRo.Framework.Views.Dialogs
{
    /// <summary>
    /// A plain alert asking to confirm. ShowAsync gives true for the accept button, false for the
    /// cancel button or when the alert is closed otherwise.
    /// </summary>
    public class ConfirmDialogFragment : DialogFragment
    {
        private const string TitleArgumentKey = "Title";
        private const string MessageArgumentKey = "Message";
        private const string AcceptArgumentKey = "Accept";
        private const string CancelArgumentKey = "Cancel";

        private TaskCompletionSource<bool> _taskCompletionSource;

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
                .SetPositiveButton(Arguments.GetString(AcceptArgumentKey), (sender, e) => _taskCompletionSource?.TrySetResult(true))
                .SetNegativeButton(Arguments.GetString(CancelArgumentKey), (sender, e) => _taskCompletionSource?.TrySetResult(false))
                .Create();
        }

        public Task<bool> ShowAsync(FragmentManager manager, string tag)
        {
            _taskCompletionSource = new TaskCompletionSource<bool>();

            manager.BeginTransaction().Add(this, tag).CommitAllowingStateLoss();

            return _taskCompletionSource.Task;
        }

        public override void OnDismiss(IDialogInterface dialog)
        {
            base.OnDismiss(dialog);
            _taskCompletionSource?.TrySetResult(false);
        }
    }
}
