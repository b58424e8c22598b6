/*
 * Shows a bottom-sheet alert with a title, a message and a single accept button, and lets the
 * caller await its closing. NewInstance stores the three texts in the fragment's arguments.
 * OnCreateDialog reads them back to build the dialog, and ShowAsync adds the fragment and returns
 * a task. One static completion source, shared by all instances, carries the result: true when the
 * accept button is pressed, and false when the sheet is cancelled or another alert's ShowAsync
 * replaces it.
 */
using System;
using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using WelneRo.Framework.Theme;
using AndroidX.Fragment.App;
using Google.Android.Material.BottomSheet;
using FlexiMvvm.Views;
using AndroidView = Android.Views.View;
using TextView = Android.Widget.TextView;
using Button = Android.Widget.Button;

namespace WelneRo.Framework.Views.Dialogs
{
    [Theme(Desired = "Flyout")]
    public class
        AlertFlyoutFragment : BottomSheetDialogFragment
    {
        private const string TitleArgumentKey = "Title";
        private const string MessageArgumentKey = "Message";
        private const string AcceptArgumentKey = "Accept";
        
        /// <summary>
        /// Because this is static, there is one pending result for all alerts; ShowAsync replaces
        /// it, and the handlers below complete whichever source is current.
        /// </summary>
        private static TaskCompletionSource<bool> _taskCompletionSource; 

        /// <summary>
        /// The texts go into the Arguments bundle rather than fields, so OnCreateDialog can read
        /// them again when Android recreates the fragment.
        /// </summary>
        public static AlertFlyoutFragment NewInstance(string title,
                                                   string message,
                                                   string accept)
        {
            var bundle = new Bundle();
            bundle.PutString(TitleArgumentKey, title);
            bundle.PutString(MessageArgumentKey, message);
            bundle.PutString(AcceptArgumentKey, accept);

            var fragment = new AlertFlyoutFragment { Arguments = bundle };
            
            return fragment;
        }
        
        public override Android.App.Dialog OnCreateDialog (Bundle savedInstanceState)
        {
            var title = Arguments.GetString(TitleArgumentKey);
            var message = Arguments.GetString(MessageArgumentKey);
            var accept = Arguments.GetString(AcceptArgumentKey);

            AndroidView layout;
            // When ThemeManager yields a theme resource for this fragment, the layout is inflated
            // with that theme; otherwise the inflater's default is used.
            if (ThemeManager.TryGetTheme(this, out var themeResId))
            {
                layout = Activity.LayoutInflater.Inflate(Resource.Layout.alert_flyout, null, false, themeResId);
            }
            else
            {
                layout = Activity.LayoutInflater.Inflate(Resource.Layout.alert_flyout, null);
            }
            
            var dialog = new Flyout1Dialog(Activity);
            dialog.SetContentView(layout);

            var titleTextView = dialog.FindViewById<TextView>(Resource.Id.alert_flyout_title_text_view);
            var messageTextView = dialog.FindViewById<TextView>(Resource.Id.alert_flyout_description_text_view);
            var acceptButton = dialog.FindViewById<Button>(Resource.Id.alert_flyout_accept_button);

            titleTextView.Text = title;
            messageTextView.Text = message;
            acceptButton.Text = accept;

            // Accepting goes through Close, which completes the task with true and dismisses the
            // sheet.
            acceptButton.ClickWeakSubscribe(AcceptButton_Click);

            return dialog;
        }
        
          public Task ShowAsync(FragmentManager manager, string tag)
        {
            // An earlier alert that is still awaited is resolved as false before its source is
            // overwritten, so its caller does not wait forever.
            _taskCompletionSource?.TrySetResult(false);
            _taskCompletionSource = new TaskCompletionSource<bool>();

            // CommitAllowingStateLoss lets the fragment be added even after the activity has saved
            // its state.
            manager.BeginTransaction().Add(this, tag).CommitAllowingStateLoss();

            return _taskCompletionSource.Task;
        }

        /// <summary>
        /// A back press or a touch outside cancels the sheet, and the awaited task then finishes
        /// with false.
        /// </summary>
        public override void OnCancel(IDialogInterface dialog)
        {
            base.OnCancel(dialog);

            _taskCompletionSource?.TrySetResult(false);
        }

        private void AcceptButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The result is set before Dismiss, and TrySetResult ignores any later completion, so true
        /// cannot be turned into false.
        /// </summary>
        private void Close()
        {
            _taskCompletionSource?.TrySetResult(true);
            Dismiss();
        }
    }
}
