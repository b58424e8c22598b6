using Android.Views;
using Android.Widget;
using WelneRo.Framework.Views;
using Google.Android.Material.BottomSheet;
using System;
using Android.Content;
using Android.Graphics;
using FlexiMvvm.Views;
using Java.Lang;

namespace WelneRo.Framework.Presentation.Views.Dialogs
{
    /// <summary>
    /// Bottom-sheet dialog that wraps any content view in a shared frame with a close button and
    /// activity indicator.
    /// </summary>
    public class FlyoutDialog : BottomSheetDialog
    {
        View _flyoutView;

        public FlyoutDialog(Context context) : base(context, Resource.Style.FrameworkFlyoutDialogTheme)
        {
        }

        ImageButton CloseButton { get; set; }

        public ActivityIndicatorView ActivityIndicatorView { get; private set; }

        public override void SetContentView(View view)
        {
            // inflate flyout2.xml
            var inflater = (LayoutInflater)Context.GetSystemService(Context.LayoutInflaterService);
            // Inflated with a null root, so the frame's layout params come from the bottom sheet
            // it is placed in.
            _flyoutView = inflater.Inflate(Resource.Layout.flyout2, null);

            // we need to add this event because with real Android devices like Google Pixel and emulator API > 22, 
            // it doesn't hide keyboard when touching outside the dialog, it's kinda hacky but it works.
            _flyoutView.TouchWeakSubscribe(View_Touch);

            CloseButton = _flyoutView.FindViewById<ImageButton>(Resource.Id.flyout_close_button);
            CloseButton.ClickWeakSubscribe(CloseButton_Click);

            ActivityIndicatorView = _flyoutView.FindViewById<ActivityIndicatorView>(Resource.Id.flyout_activity_indicator_view);

            // we need to add this event because with real Android devices like Google Pixel and emulator API > 22, 
            // it doesn't hide keyboard when touching outside the dialog, it's kinda hacky but it works.
            view.TouchWeakSubscribe(View_Touch);

            // Content background is cleared so the frame's background shows behind it.
            view.SetBackgroundColor(Color.Transparent);
            var viewGroup = _flyoutView.FindViewById<ViewGroup>(Resource.Id.flyout_content_container);
            viewGroup.AddView(view);

            // include more spacing when the dialog is first opened
            this.ShowEventWeakSubscribe(FlyoutDialog_ShowEvent);

            // The frame, not the passed view, becomes the dialog content, which is why callers
            // look up their views through the dialog.
            base.SetContentView(_flyoutView);
        }

        /// <summary>
        /// Close goes through Cancel, so cancel listeners run; subclasses can override to change
        /// what closing does.
        /// </summary>
        protected virtual void OnClose()
        {
            Cancel();
        }

        void FlyoutDialog_ShowEvent(object sender, EventArgs e)
        {
            // The frame's parent is the bottom-sheet container; on show its height is known, so
            // the peek height equals the full frame and the sheet opens fully expanded.
            var bottomSheetBehavior = BottomSheetBehavior.From(_flyoutView.Parent as View);

            bottomSheetBehavior.PeekHeight = _flyoutView.Height;
        }

        void View_Touch(object sender, View.TouchEventArgs e)
        {
            e.Handled = false;
            this.HideKeyboard();
        }

        void CloseButton_Click(object sender, EventArgs e)
        {
            OnClose();
        }
    }
}
