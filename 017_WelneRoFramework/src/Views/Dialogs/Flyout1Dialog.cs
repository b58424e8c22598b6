/*
 * Bottom-sheet dialog that places caller content inside a shared flyout frame with a close button,
 * a scroll view and an activity-indicator view. SetContentView inflates the frame, inserts the
 * caller's view into the frame's content container and installs the frame as the real content. On
 * show, the sheet's peek height is set to the frame's height.
 */
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Widget;
using FlexiMvvm.Views;
using Google.Android.Material.BottomSheet;
using WelneRo.Framework.Theme;

namespace WelneRo.Framework.Views.Dialogs
{
    [Theme(Desired = "Flyout")]
    public class Flyout1Dialog : BottomSheetDialog
    {
        View _flyoutView;

        public Flyout1Dialog(Context context) : base(context, Resource.Style.FrameworkFlyoutDialogTheme)
        {
        }

        protected NestedScrollView NestedScrollView { get; private set; }
        ImageButton CloseButton { get; set; }
        public View ActivityIndicatorView { get; private set; }

        /// <summary>
        /// Reads NestedScrollView, which is only assigned in SetContentView, so content must be set
        /// before this property is used.
        /// </summary>
        public bool NestedScrollViewEnabled
        {
            get { return NestedScrollView.NestedScrollingEnabled; }
            set { NestedScrollView.NestedScrollingEnabled = value; }
        }

        public override void SetContentView(View view)
        {
            var layoutInflater = (LayoutInflater)Context.GetSystemService(Context.LayoutInflaterService);
            if (ThemeManager.TryGetTheme(this, out var currentTheme))
                _flyoutView = layoutInflater.Inflate(Resource.Layout.flyout1, null, false, currentTheme);
            else
                _flyoutView = layoutInflater.Inflate(Resource.Layout.flyout1, null);
            _flyoutView.TouchWeakSubscribe(View_Touch);
            CloseButton = _flyoutView.FindViewById<ImageButton>(Resource.Id.flyout_close_button1);
            CloseButton.ClickWeakSubscribe(CloseButton_Click);
            ActivityIndicatorView = _flyoutView.FindViewById<View>(Resource.Id.flyout_disabling_view);


            view.TouchWeakSubscribe(View_Touch);
            // A transparent background lets the frame's own background show behind the caller's
            // content.
            view.SetBackgroundColor(Color.Transparent);

            var contentContainer = _flyoutView.FindViewById<ViewGroup>(Resource.Id.flyout_content_container1);
            contentContainer.AddView(view);

            NestedScrollView = _flyoutView.FindViewById<NestedScrollView>(Resource.Id.flyout_content_scrollview1);
            this.ShowEventWeakSubscribe(FlyoutDialog_ShowEvent);

            base.SetContentView(_flyoutView);
        }

        /// <summary>
        /// Virtual so subclasses can change what the close button does; the default cancels the
        /// dialog.
        /// </summary>
        protected virtual void OnClose()
        {
            Cancel();
        }

        void FlyoutDialog_ShowEvent(object sender, System.EventArgs e)
        {
            BottomSheetBehavior bottomSheetBehavior = BottomSheetBehavior.From((View)_flyoutView.Parent);
            // Peek height equal to the frame's full height shows the whole frame when collapsed
            // rather than only part of it.
            bottomSheetBehavior.PeekHeight = _flyoutView.Height;
        }

        void View_Touch(object sender, View.TouchEventArgs e)
        {
            // Handled stays false, so the touch still reaches the view's normal handling, such as
            // scrolling or button clicks.
            e.Handled = false;
            this.HideKeyboard();
        }

        void CloseButton_Click(object sender, System.EventArgs e)
        {
            OnClose();
        }
    }
}
