/*
 * Stacks a button and a progress bar from an inflated layout and swaps which one is shown when
 * IsLoading changes.
 */
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace WelneRo.ZalnoRel.Droid.Views.Shared.Controls
{
    public class LoadingAwareButton : RelativeLayout
    {
        private bool _isLoading;

        public LoadingAwareButton(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Init(context);
        }

        public bool IsLoading
        {
            get => _isLoading;

            set
            {
                // Assigning the current value does nothing. Until the first change from false to
                // true, the visibilities come from the layout.
                if (_isLoading != value)
                {
                    _isLoading = value;
                    UpdateViewState();
                }
            }
        }

        public Button Button { get; private set; }

        public ProgressBar LoadingBar { get; private set; }

        private void Init(Context context)
        {
            var inflater = (LayoutInflater)context.GetSystemService(Context.LayoutInflaterService);
            inflater.Inflate(Resource.Layout.view_loading_aware_button, this);

            Button = FindViewById<Button>(Resource.Id.loading_aware_button_button);
            LoadingBar = FindViewById<ProgressBar>(Resource.Id.loading_aware_button_progress_bar);
        }

        private void UpdateViewState()
        {
            // Invisible rather than Gone keeps the hidden view's space, so the control does not
            // change size while switching.
            Button.Visibility = IsLoading ? ViewStates.Invisible : ViewStates.Visible;
            LoadingBar.Visibility = IsLoading ? ViewStates.Visible : ViewStates.Invisible;
        }
    }
}
