/*
 * Shows a bottom sheet that offers two choices and an optional warning, and returns the user's
 * choice as an awaited index. NewInstance checks the required texts and stores all five in the
 * arguments. OnCreateDialog builds the dialog from them, and ShowAsync adds the fragment and hands
 * back a task. A single static completion source, shared by every instance, receives 0 for the
 * first button and 1 for the second. It receives -1 when the sheet is cancelled or when another
 * call to ShowAsync supersedes it.
 */
using System;
using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using WelneRo.Framework.Theme;
using AndroidX.Fragment.App;
using Google.Android.Material.BottomSheet;
using FlexiMvvm.Views;
using AndroidView = Android.Views.View;
using TextView = Android.Widget.TextView;

namespace WelneRo.Framework.Views.Dialogs
{
    [Theme(Desired = "Flyout")]
    public class
        TwoOptionsFlyoutFragment : BottomSheetDialogFragment
    {
        /// <summary>
        /// These are the values the awaited task yields: -1 means no choice was made, and otherwise
        /// the value is the zero-based position of the pressed button.
        /// </summary>
        private const int CancelIndex = -1;
        private const int Option1Index = 0;
        private const int Option2Index = 1;

        private const string TitleArgumentKey = "Title";
        private const string MessageArgumentKey = "Message";
        private const string Option1ArgumentKey = "Option1";
        private const string Option2ArgumentKey = "Option2";
        private const string WarningArgumentKey = "Warning";

        /// <summary>
        /// There is one static source for all instances; each ShowAsync replaces it, and clicks or
        /// cancels complete whichever source is current.
        /// </summary>
        private static TaskCompletionSource<int> _taskCompletionSource; 
        
        /// <summary>
        /// Title, message and both options must not be null; warning may be null or empty, which
        /// leaves the warning views at the visibility the layout gives them.
        /// </summary>
        public static TwoOptionsFlyoutFragment NewInstance(string title,
                                                   string message,
                                                   string option1,
                                                   string option2,
                                                   string warning)
        {
            if(title == null) {
                throw new ArgumentNullException(nameof(title));
            }
            if(message == null) {
                throw new ArgumentNullException(nameof(message));
            }
            if(option1 == null) {
                throw new ArgumentNullException(nameof(option1));
            }
            if(option2 == null) {
                throw new ArgumentNullException(nameof(option2));
            }
            var bundle = new Bundle();
            bundle.PutString(TitleArgumentKey, title);
            bundle.PutString(MessageArgumentKey, message);
            bundle.PutString(Option1ArgumentKey, option1);
            bundle.PutString(Option2ArgumentKey, option2);
            // A null warning is stored too; GetString later returns null for it, and the
            // IsNullOrEmpty check below handles that.
            bundle.PutString(WarningArgumentKey, warning);

            var fragment = new TwoOptionsFlyoutFragment { Arguments = bundle };

            return fragment;
        }

        public override Android.App.Dialog OnCreateDialog (Bundle savedInstanceState)
        {
            var warning = Arguments.GetString(WarningArgumentKey);
            var title = Arguments.GetString(TitleArgumentKey);
            var message = Arguments.GetString(MessageArgumentKey);
            var option1 = Arguments.GetString(Option1ArgumentKey);
            var option2 = Arguments.GetString(Option2ArgumentKey);

            AndroidView layout;
            if (ThemeManager.TryGetTheme(this, out var themeResId))
            {
                layout = Activity.LayoutInflater.Inflate(Resource.Layout.two_options_flyout, null, false, themeResId);
            }
            else
            {
                layout = Activity.LayoutInflater.Inflate(Resource.Layout.two_options_flyout, null);
            }
            
            var dialog = new Flyout1Dialog(Activity);
            dialog.SetContentView(layout);
            
            var warningImageView = dialog.FindViewById<ImageView>(Resource.Id.two_options_flyout_warning_image_view);
            var warningTextView = dialog.FindViewById<TextView>(Resource.Id.two_options_flyout_warning_text_view);
            var titleTextView = dialog.FindViewById<TextView>(Resource.Id.two_options_flyout_title_text_view);
            var messageTextView = dialog.FindViewById<TextView>(Resource.Id.two_options_flyout_message_text_view);
            var option1Button = dialog.FindViewById<Button>(Resource.Id.two_options_flyout_option1_button);
            var option2Button = dialog.FindViewById<Button>(Resource.Id.two_options_flyout_option2_button);

            // The warning icon and text are made visible only for a non-empty warning; otherwise
            // neither view is touched here.
            if (!string.IsNullOrEmpty(warning))
            {
                warningImageView.Visibility = ViewStates.Visible;
                warningTextView.Visibility = ViewStates.Visible;
                warningTextView.Text = warning;
            }

            titleTextView.Text = title;
            messageTextView.Text = message;
            option1Button.Text = option1;
            option2Button.Text = option2;

            // Each button completes the task with its own index and then closes the sheet.
            option1Button.ClickWeakSubscribe(Option1Button_Click);
            option2Button.ClickWeakSubscribe(Option2Button_Click);

            return dialog;
        }
        
        public Task<int> ShowAsync(FragmentManager manager, string tag)
        {
            // A previous sheet that is still awaited is resolved as -1 before its source is
            // replaced, so its caller sees a cancel instead of hanging.
            _taskCompletionSource?.TrySetResult(CancelIndex);
            _taskCompletionSource = new TaskCompletionSource<int>();

            // Allowing state loss means this commit does not throw once the activity has saved its
            // state.
            manager.BeginTransaction().Add(this, tag).CommitAllowingStateLoss();

            return _taskCompletionSource.Task;
        }

        /// <summary>
        /// A back press or a touch outside yields -1; if a button has already set the result,
        /// TrySetResult leaves it unchanged.
        /// </summary>
        public override void OnCancel(IDialogInterface dialog)
        {
            base.OnCancel(dialog);

            _taskCompletionSource?.TrySetResult(CancelIndex);
        }

        /// <summary>
        /// Index 0 is set before dismissing, and DismissAllowingStateLoss closes the sheet even
        /// after the activity has saved its state.
        /// </summary>
        private void Option1Button_Click(object sender, EventArgs e)
        {
            _taskCompletionSource?.TrySetResult(Option1Index);
            DismissAllowingStateLoss();
        }

        private void Option2Button_Click(object sender, EventArgs e)
        {
            _taskCompletionSource?.TrySetResult(Option2Index);
            DismissAllowingStateLoss();
        }
    }
}
