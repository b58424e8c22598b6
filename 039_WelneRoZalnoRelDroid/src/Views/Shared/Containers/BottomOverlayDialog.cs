/*
 * Bottom sheet dialog that wraps any content view in a shared overlay layout with a close button.
 * SetContentView inflates the overlay, nests the caller's view inside it, attaches touch handlers
 * that hide the soft keyboard, and registers a show handler. When the dialog is shown, the sheet's
 * peek height is set to the overlay's height, so the collapsed sheet shows the whole overlay.
 * CloseButton is assigned only in SetContentView, so CloseWeakSubscribe must be called after it.
 */
using System;
using Android.Views.InputMethods;
using Android.Content;
using Android.Views;
using Android.Widget;
using FlexiMvvm.Views;
using Google.Android.Material.BottomSheet;
using Android.Content.Res;

namespace WelneRo.ZalnoRel.Droid.Views.Shared.Containers
{
    public class BottomOverlayDialog : BottomSheetDialog
    {
        private BottomSheetBehavior _bottomSheetBehavior;

        private View _bottomOverlayView;

        private IDisposable _showSubscription;

        public ImageButton CloseButton { get; private set; }

        public BottomOverlayDialog(Context context) : base(context, Resource.Style.TransparentBottomSheetDialog)
        {
        }

        public override void SetContentView(View view)
        {
            var layoutInflater = (LayoutInflater)Context.GetSystemService(Context.LayoutInflaterService);
            _bottomOverlayView = layoutInflater.Inflate(Resource.Layout.bottom_overlay_dialog_layout, null);
            _bottomOverlayView.TouchWeakSubscribe(OnBottomOverlayViewTouched);

            CloseButton = _bottomOverlayView.FindViewById<ImageButton>(Resource.Id.bottom_sheet_close_button_layout);

            // Both the overlay and the caller's view get the handler, so a touch on either one
            // hides the keyboard.
            view.TouchWeakSubscribe(OnBottomOverlayViewTouched);

            var containerFrameLayout = _bottomOverlayView.FindViewById<ViewGroup>(Resource.Id.container_frame_layout);
            // The caller's view sits inside the overlay's container, and the base dialog receives
            // the overlay, not the caller's view.
            containerFrameLayout.AddView(view);

            _showSubscription = this.ShowEventWeakSubscribe(OnDialogShow);

            base.SetContentView(_bottomOverlayView);
        }

        private void OnBottomOverlayViewTouched(object sender, View.TouchEventArgs e)
        {
            // Leaving the touch unhandled lets buttons and fields inside the sheet still react to
            // it.
            e.Handled = false;

            // With no focused view there is no keyboard target to hide or focus to clear.
            if (CurrentFocus == null)
            {
                return;
            }

            var inputMethodManager = (InputMethodManager)Context.GetSystemService(Context.InputMethodService);
            inputMethodManager.HideSoftInputFromWindow(CurrentFocus.WindowToken, 0);
            CurrentFocus.ClearFocus();
        }

        public void CloseWeakSubscribe(EventHandler handler)
        {
            CloseButton.ClickWeakSubscribe(handler);
        }

        private void OnDialogShow(object sender, EventArgs e)
        {
            // Runs on show, when the overlay is attached. Its parent is the sheet container that
            // carries the BottomSheetBehavior.
            _bottomSheetBehavior = BottomSheetBehavior.From((View)_bottomOverlayView.Parent);
            _bottomSheetBehavior.PeekHeight = _bottomOverlayView.Height;
        }
    }
}
