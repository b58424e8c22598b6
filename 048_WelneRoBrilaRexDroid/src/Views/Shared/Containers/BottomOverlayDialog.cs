/*
 * Bottom sheet dialog that wraps any content view in the bottom_overlay_dialog layout, which
 * provides a scroll container, a close button and an activity indicator. SetContentView builds
 * this wrapper, puts the caller's view in its content container and passes the wrapper to the base
 * dialog. The view properties stay null until that call. Touching the wrapper or the content hides
 * the keyboard, the close button goes through the overridable OnClose, and on show the peek height
 * is set to the wrapper's height.
 */
using Android.App;
using Android.Content;
using Android.Views;
using AndroidX.Core.Widget;
using Google.Android.Material.BottomSheet;
using FlexiMvvm.Views;
using WelneRo.Framework.Views;
using WelneRo.BrilaRex.Droid.Views;
using System;
using Android.Widget;

namespace WelneRo.BrilaRex.Droid.Views.Shared.Containers
{
    public class BottomOverlayDialog : BottomSheetDialog
    {
        private View _bottomOverlayView;
        
        public BottomOverlayDialog(Context context) : base(context, Resource.Style.McAStyle_BottomSheetDialog)
        {
        }

        protected NestedScrollView NestedScrollView { get; private set; }

        protected ImageButton CloseButton { get; private set; }

        public ActivityIndicatorView ActivityIndicatorView { get; private set; }

        public bool NestedScrollViewEnabled
        {
            // Using this before SetContentView throws, because NestedScrollView is still null.
            get => NestedScrollView.NestedScrollingEnabled;
            set => NestedScrollView.NestedScrollingEnabled = value;
        }

        public override void SetContentView(View view)
        {
            var inflater = (LayoutInflater)Context.GetSystemService(Context.LayoutInflaterService);
            _bottomOverlayView = inflater.Inflate(Resource.Layout.bottom_overlay_dialog, null);

            _bottomOverlayView.TouchWeakSubscribe(View_Touch);

            NestedScrollView = _bottomOverlayView.FindViewById<NestedScrollView>(Resource.Id.bottom_overlay_container);
            
            CloseButton = _bottomOverlayView.FindViewById<ImageButton>(Resource.Id.bottom_overlay_close_btn);
            CloseButton.ClickWeakSubscribe(CloseButton_Click);

            ActivityIndicatorView =_bottomOverlayView.FindViewById<ActivityIndicatorView>(Resource.Id.bottom_overlay_activity_indicator);
            
            view.TouchWeakSubscribe(View_Touch);
            var container = _bottomOverlayView.FindViewById<ViewGroup>(Resource.Id.bottom_overlay_content_container);
            container.AddView(view);

            this.ShowEventWeakSubscribe(BottomOverlayDialog_ShowEvent);

            base.SetContentView(_bottomOverlayView);
        }
        
        protected virtual void OnClose()
        {
            Cancel();
        }

        private void BottomOverlayDialog_ShowEvent(object sender, EventArgs e)
        {
            // Runs on show because the wrapper has a height only once it has been laid out. Its
            // parent is the sheet container that base.SetContentView placed it in, and the
            // behavior is read from there.
            var behavior = BottomSheetBehavior.From((View)_bottomOverlayView.Parent);
            behavior.PeekHeight = _bottomOverlayView.Height;
        }

        private void View_Touch(object sender, View.TouchEventArgs e)
        {
            // Leaves the touch unhandled, so scrolling and taps still reach the views.
            e.Handled = false;
            this.HideKeyboard();
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            OnClose();
        }
    }
}
