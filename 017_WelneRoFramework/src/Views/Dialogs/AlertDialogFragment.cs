using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using AndroidX.Fragment.App;
using AlertDialog = AndroidX.AppCompat.App.AlertDialog;

namespace WelneRo.Framework.Views.Dialogs
{
    /// <summary>
    /// A plain alert with one button. The task from ShowAsync completes when the alert closes, by
    /// the button or by cancelling.
    /// </summary>
    public class AlertDialogFragment : DialogFragment
    {
        private const string TitleArgumentKey = "Title";
        private const string MessageArgumentKey = "Message";
        private const string AcceptArgumentKey = "Accept";

        private TaskCompletionSource<bool> _taskCompletionSource;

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
                .SetPositiveButton(Arguments.GetString(AcceptArgumentKey), (sender, e) => _taskCompletionSource?.TrySetResult(true))
                .Create();
        }

        public Task ShowAsync(FragmentManager manager, string tag)
        {
            _taskCompletionSource = new TaskCompletionSource<bool>();

            manager.BeginTransaction().Add(this, tag).CommitAllowingStateLoss();

            return _taskCompletionSource.Task;
        }

        public override void OnDismiss(IDialogInterface dialog)
        {
            base.OnDismiss(dialog);
            _taskCompletionSource?.TrySetResult(true);
        }
    }
}
