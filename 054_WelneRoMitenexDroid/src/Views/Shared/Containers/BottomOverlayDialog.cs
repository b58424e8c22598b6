/*
 * Wraps any content view in a bottom sheet dialog. SetContentView inflates a shared overlay layout
 * with a close button, puts the caller's view inside its bottom container, and installs the
 * overlay as the dialog's real content. Touches on either view hide the keyboard without consuming
 * the event. The close button goes through the overridable OnClose, and when the dialog is shown
 * the sheet's peek height is set to the overlay's laid-out height.
 */
using System;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Widget;
using Android.Util;
using Android.Views;
using Google.Android.Material.BottomSheet;

using WelneRo.Mitenex.Droid.Views.Shared.Containers;
using FlexiMvvm.Views;

namespace WelneRo.Mitenex.Droid.Views.Shared.Containers
{
    public class BottomOverlayDialog : BottomSheetDialog
    {
        private View _bottomOverlayView;

        public BottomOverlayDialog(Context context) : base(context, Resource.Style.Theme_Overlay_App_DialogOverlay)
        {
        }

        ImageButton CloseButton { get; set; }

        /// <summary>
        /// Each call inflates a fresh overlay and subscribes to the show event again. The passed
        /// view must not already have a parent, or AddView will fail.
        /// </summary>
        public override void SetContentView(View view)
        {
            LayoutInflater layoutInflater = (LayoutInflater)Context.GetSystemService(Context.LayoutInflaterService);
            _bottomOverlayView = layoutInflater.Inflate(Resource.Layout.bottom_overlay_layout, null);
            _bottomOverlayView.TouchWeakSubscribe(View_Touch);

            CloseButton = _bottomOverlayView.FindViewById<ImageButton>(Resource.Id.closeButton);
            CloseButton.ClickWeakSubscribe(CloseButton_Click);

            view.TouchWeakSubscribe(View_Touch);

            ViewGroup bottomContainer = _bottomOverlayView.FindViewById<ViewGroup>(Resource.Id.bottomContainer);
            bottomContainer.AddView(view);

            this.ShowEventWeakSubscribe(BottomOverlayDialog_ShowEvent);

            base.SetContentView(_bottomOverlayView);
        }

        /// <summary>
        /// Override this to change what the close button does; by default it cancels the dialog.
        /// </summary>
        protected virtual void OnClose()
        {
            Cancel();
        }

        private void BottomOverlayDialog_ShowEvent(object sender, EventArgs e)
        {
            // The overlay's parent is the sheet container that owns the behavior. Height is read
            // at show time, after layout, so the whole overlay is visible when peeking.
            BottomSheetBehavior bottomSheetBehavior = BottomSheetBehavior.From((View)_bottomOverlayView.Parent);
            bottomSheetBehavior.PeekHeight = _bottomOverlayView.Height;
        }

        private void View_Touch(object sender, View.TouchEventArgs e)
        {
            // Leaving Handled false lets the touch continue to the view's own handlers.
            e.Handled = false;
            this.HideKeyboard();
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            OnClose();
        }
    }
}
