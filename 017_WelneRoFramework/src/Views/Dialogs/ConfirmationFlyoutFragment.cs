/*
 * Bottom-sheet confirmation dialog whose outcome arrives as a Task<bool>. NewInstance stores the
 * texts in the fragment arguments, ShowAsync adds the fragment and returns the task, and
 * OnCreateDialog builds the views from those arguments inside a Flyout1Dialog. The accept button
 * completes the task with true; the cancel button, a system cancel, or a newer ShowAsync call
 * completes it with false.
 */
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using FlexiMvvm.Views;
using Google.Android.Material.BottomSheet;
using System.Threading.Tasks;
using WelneRo.Framework.Theme;

namespace WelneRo.Framework.Views.Dialogs
{
    [Theme(Desired = "Flyout")]
    public class ConfirmationFlyoutFragment : BottomSheetDialogFragment
    {
        const string TitleArgumentKey = "Title";
        const string MessageArgumentKey = "Message";
        const string AcceptArgumentKey = "Accept";
        const string CancelArgumentKey = "Cancel";
        const string WarningArgumentKey = "Warning";

        /// <summary>
        /// Static, so only the most recent ShowAsync call gets a button's result; an earlier
        /// caller's task completes with false when it is replaced.
        /// </summary>
        static TaskCompletionSource<bool> _taskCompletionSource;

        public static ConfirmationFlyoutFragment NewInstance(string title, string message, string accept, string cancel, string warning)
        {
            // Texts travel in the arguments bundle rather than fields, so they are available again
            // when the fragment is recreated from saved state.
            var bundle = new Bundle();
            bundle.PutString(TitleArgumentKey, title);
            bundle.PutString(MessageArgumentKey, message);
            bundle.PutString(AcceptArgumentKey, accept);
            bundle.PutString(CancelArgumentKey, cancel);
            bundle.PutString(WarningArgumentKey, warning);

            var confirmDialogFlyoutFragment = new ConfirmationFlyoutFragment
            {
                Arguments = bundle
            };

            return confirmDialogFlyoutFragment;
        }

        public override Android.App.Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            var title = Arguments.GetString(TitleArgumentKey);
            var message = Arguments.GetString(MessageArgumentKey);
            var accept = Arguments.GetString(AcceptArgumentKey);
            var cancel = Arguments.GetString(CancelArgumentKey);
            var warning = Arguments.GetString(WarningArgumentKey);

            View view;

            // Inflates with the theme ThemeManager finds for this fragment when there is one,
            // otherwise with the activity's inflater as is.
            if (ThemeManager.TryGetTheme(this, out var currentTheme))
                view = Activity.LayoutInflater.Inflate(Resource.Layout.confirmation_flyout, null, false, currentTheme);
            else
                view = Activity.LayoutInflater.Inflate(Resource.Layout.confirmation_flyout, null);

            // Flyout1Dialog nests this layout inside its own frame, so the lookups below go
            // through the dialog and must come after SetContentView.
            var dialog = new Flyout1Dialog(Activity);
            dialog.SetContentView(view);

            var titleTextView = dialog.FindViewById<TextView>(Resource.Id.confirmation_flyout_title_text_view);
            var descriptionTextView = dialog.FindViewById<TextView>(Resource.Id.confirmation_flyout_description_text_view);
            var cancelButton = dialog.FindViewById<Button>(Resource.Id.confirmation_flyout_cancel_button);
            var acceptButton = dialog.FindViewById<Button>(Resource.Id.confirmation_flyout_continue_button);
            var warningTextView = dialog.FindViewById<TextView>(Resource.Id.confirmation_flyout_warning_text_view);
            var warningImageView = dialog.FindViewById<ImageView>(Resource.Id.confirmation_flyout_warning_image_view);
            titleTextView.Text = title;
            descriptionTextView.Text = message;
            acceptButton.Text = accept;
            cancelButton.Text = cancel;
            acceptButton.ClickWeakSubscribe(AcceptButton_Click);
            cancelButton.ClickWeakSubscribe(CancelButton_Click);

            // The warning text and icon are made visible only for a non-empty warning; otherwise
            // they keep whatever visibility the layout gives them.
            if (!string.IsNullOrEmpty(warning))
            {
                warningTextView.Visibility = ViewStates.Visible;
                warningImageView.Visibility = ViewStates.Visible;
                warningTextView.Text = warning;
            }

            return dialog;
        }

        public Task<bool> ShowAsync(FragmentManager manager, string tag)
        {
            // Completing a pending earlier task with false before replacing it keeps that earlier
            // caller from waiting forever.
            _taskCompletionSource?.TrySetResult(false);
            _taskCompletionSource = new TaskCompletionSource<bool>();

            manager
                .BeginTransaction()
                .Add(this, tag)
                .CommitAllowingStateLoss();

            return _taskCompletionSource.Task;
        }

        public override void OnCancel(IDialogInterface dialog)
        {
            base.OnCancel(dialog);
            // A back press or a tap outside the sheet arrives here; TrySetResult does nothing if a
            // button already set the result.
            _taskCompletionSource?.TrySetResult(false);
        }

        void CancelButton_Click(object sender, System.EventArgs e)
        {
            Cancel();
        }

        void AcceptButton_Click(object sender, System.EventArgs e)
        {
            // TrySetResult, because a second tap before dismissal finds the task already
            // completed.
            _taskCompletionSource?.TrySetResult(true);
            DismissAllowingStateLoss();
        }

        void Cancel()
        {
            // The result is set before dismissing, so a later OnCancel finds the task already
            // complete.
            _taskCompletionSource?.TrySetResult(false);
            DismissAllowingStateLoss();
        }
    }
}
