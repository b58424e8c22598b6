/*
 * Wraps caller content in a themed flyout layout shown as a bottom sheet with a close button and
 * an activity indicator. SetContentView nests the content inside the lazily inflated flyout view,
 * hooks the touch and close handlers, and subscribes to the show event. The show event is where
 * the sheet's peek height and draggability are applied. Touches on the flyout or the content hide
 * the keyboard without consuming the event.
 */
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.Fragment.App;
using FlexiMvvm;
using FlexiMvvm.Views;
using WelneRo.Framework.Theme;
using Google.Android.Material.BottomSheet;
using Plugin.CurrentActivity;
using System;
using Xamarin.Essentials;

namespace WelneRo.Framework.Views
{
    public sealed class FlyoutDialog : BottomSheetDialog
    {
        private readonly int _themeResourceId;
        private View _flyoutView;
        private ActivityIndicatorView _activityIndicatorView;
        private int? _peekHeightInPoints;
        private readonly bool _draggable;

        /// <summary>
        /// The dialog's own style is fixed; themeResourceId only styles the inflated flyout layout.
        /// </summary>
        public FlyoutDialog(Context context, int themeResourceId, int? peekHeightInPoints = null, bool draggable = true)
            : base(context, Resource.Style.FrameworkFlyoutDialogTheme)
        {
            _themeResourceId = themeResourceId;
            _peekHeightInPoints = peekHeightInPoints;
            _draggable = draggable;
        }

        private View FlyoutView
        {
            get
            {
                if (_flyoutView is null)
                {
                    var inflater = (LayoutInflater)Context.GetSystemService(Context.LayoutInflaterService).NotNull();
                    // Inflated with no parent, so it is attached only when SetContentView passes
                    // it to the base.
                    _flyoutView = inflater.Inflate(Resource.Layout.flyout, null, false, _themeResourceId);
                }

                return _flyoutView;
            }
        }

        public ActivityIndicatorView ActivityIndicatorView
            => _activityIndicatorView ?? (_activityIndicatorView = FlyoutView.FindViewById<ActivityIndicatorView>(Resource.Id.flyout_activity_indicator_view).NotNull());

        public override void SetContentView(View view)
        {
            view.TouchWeakSubscribe(FlyoutView_Touch);
            view.SetBackgroundColor(Android.Graphics.Color.Transparent);

            FlyoutView.TouchWeakSubscribe(FlyoutView_Touch);
            FlyoutView.FindViewById<ImageButton>(Resource.Id.flyout_close_button)
                .ClickWeakSubscribe(CloseButton_Click);

            FlyoutView.FindViewById<ViewGroup>(Resource.Id.flyout_content_container)
                .NotNull()
                .AddView(view);

            base.SetContentView(FlyoutView);
            
            this.ShowEventWeakSubscribe(FlyoutDialog_ShowEvent);
        }

        private void FlyoutDialog_ShowEvent(object sender, EventArgs e)
        {
            // Converts points to pixels with the display density, e.g. 200 at density 2.5 gives
            // 500; with no value the whole flyout height is used, so the collapsed sheet shows all
            // of it.
            BottomSheetBehavior.From((View)FlyoutView.Parent.NotNull()).PeekHeight = _peekHeightInPoints is int peekHeightInPoints
                ? (int)(peekHeightInPoints * DeviceDisplay.MainDisplayInfo.Density)
                : FlyoutView.Height;
            BottomSheetBehavior.From((View)FlyoutView.Parent.NotNull()).Draggable = _draggable;
        }

        private void FlyoutView_Touch(object sender, View.TouchEventArgs e)
        {
            // Leaving Handled false lets the touch continue on to child views.
            e.Handled = false;
            this.HideKeyboard();
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            Cancel();
        }
    }
}
