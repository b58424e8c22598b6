/*
 * Confirms an action from a fragment-based bottom sheet whose texts travel in the fragment's
 * Arguments bundle. NewInstance packs the four strings, and OnCreateDialog reads them back and
 * builds a BottomSheetDialog from the confirm layout. ShowAsync posts the fragment transaction to
 * the main thread and returns a Task<bool>. Accept resolves true, while the cancel button and a
 * cancel of the dialog resolve false, each through TrySetResult so only the first answer counts.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using Google.Android.Material.BottomSheet;
using System.Threading.Tasks;
using Xamarin.Essentials;

namespace WelneRo.ZalnoRel.Droid.Infrastructure.Dialogs
{
    internal class ConfirmBottomSheetDialogFragment : BottomSheetDialogFragment, IAsyncDialogFragment
    {
        #region Private fields

        /// <summary>
        /// Held in memory on this fragment instance, and only this instance's handlers complete it.
        /// </summary>
        private readonly TaskCompletionSource<bool> _taskCompletionSource = new();

        #endregion

        #region Constants

        /// <summary>
        /// These are bundle keys that NewInstance writes and OnCreateDialog reads with the same
        /// constants; changing one side alone makes GetString return null.
        /// </summary>
        private const string TitleArgumentKey = "Title";
        private const string MessageArgumentKey = "Message";
        private const string AcceptArgumentKey = "Accept";
        private const string CancelArgumentKey = "Cancel";

        #endregion

        #region Internal methods

        /// <summary>
        /// The strings go into Arguments rather than constructor parameters because the fragment
        /// framework keeps Arguments with the fragment.
        /// </summary>
        internal static ConfirmBottomSheetDialogFragment NewInstance(string title, string message, string accept, string cancel)
        {
            var instance = new ConfirmBottomSheetDialogFragment();

            var args = new Bundle();
            args.PutString(TitleArgumentKey, title);
            args.PutString(MessageArgumentKey, message);
            args.PutString(AcceptArgumentKey, accept);
            args.PutString(CancelArgumentKey, cancel);
            instance.Arguments = args;

            return instance;
        }

        #endregion

        #region Dialog lifecycle event handlers

        public override Dialog OnCreateDialog(Bundle? savedInstanceState)
        {
            // Arguments is set only in NewInstance; a fragment created any other way has none, and
            // the null-forgiving access throws here.
            var title = Arguments!.GetString(TitleArgumentKey);
            var message = Arguments.GetString(MessageArgumentKey);
            var accept = Arguments.GetString(AcceptArgumentKey);
            var cancel = Arguments.GetString(CancelArgumentKey);

            var dialog = new BottomSheetDialog(Activity!);

            var contentView = Activity!.LayoutInflater!.Inflate(Resource.Layout.dialog_confirm_bottom_sheet, null);
            var titleText = contentView.FindViewById<TextView>(Resource.Id.titleText);
            var messageText = contentView.FindViewById<TextView>(Resource.Id.messageText);
            var cancelButton = contentView.FindViewById<Button>(Resource.Id.cancelButton);
            var acceptButton = contentView.FindViewById<Button>(Resource.Id.acceptButton);

            // Unlike the dialog classes, an empty title or message is not hidden; the text view
            // just shows empty text.
            titleText.Text = title;
            messageText.Text = message;
            acceptButton.Text = accept;
            cancelButton.Text = cancel;
            acceptButton.Click += OnAcceptButtonClicked;
            cancelButton.Click += OnCancelButtonClicked;

            dialog.SetContentView(contentView);

            // BottomSheetDialog wraps the content in its own sheet container, so the behaviour is
            // taken from the content's parent after SetContentView.
            var bottomSheetBehavior = BottomSheetBehavior.From((View)contentView.Parent);
            // Posted so it runs after layout, since Height is still 0 at this point. Setting the
            // peek to the measured height shows the whole content when the sheet opens; for
            // example, content 480 px tall opens at 480 px.
            contentView.Post(() => bottomSheetBehavior.PeekHeight = contentView.Height);

            return dialog;
        }

        #endregion

        #region IAsyncDialogFragment implementation

        public Task<bool> ShowAsync(AndroidX.Fragment.App.FragmentManager manager, string tag)
        {
            // Show is queued on the UI thread, so ShowAsync can be called from a background thread
            // and returns before the sheet appears.
            MainThread.BeginInvokeOnMainThread(() => this.Show(manager, tag));

            return _taskCompletionSource.Task;
        }

        #endregion

        #region Private methods

        private void OnAcceptButtonClicked(object? sender, System.EventArgs e)
        {
            _taskCompletionSource.TrySetResult(true);
            this.Dismiss();
        }

        private void OnCancelButtonClicked(object? sender, System.EventArgs e)
        {
            _taskCompletionSource.TrySetResult(false);
            this.Dismiss();
        }

        private void OnBottomSheetDismissed(object? sender, System.EventArgs e)
        {
            _taskCompletionSource.SetResult(false);
        }

        /// <summary>
        /// Base handling runs first, then the awaiting caller receives false.
        /// </summary>
        public override void OnCancel(IDialogInterface? dialog)
        {
            base.OnCancel(dialog);
            _taskCompletionSource.TrySetResult(false);
        }

        #endregion
    }
}
