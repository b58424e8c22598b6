/*
 * Treats a given root view as a loading overlay. The constructor casts the view to a ViewGroup,
 * the progress bar is looked up once and cached, and IsLoading shows or hides the container and
 * announces the change for accessibility.
 */
using Android.Views;
using Android.Widget;
using WelneRo.ZalnoRel.Common.Resources;
using WelneRo.ZalnoRel.Common.Utils;

namespace WelneRo.ZalnoRel.Droid.Views.Shared.Activity
{
    public class LoadingLayoutView
    {
        private ProgressBar _indicatorProgressBar;

        public LoadingLayoutView(View rootView)
        {
            WelneRo.Framework.Infrastructure.Utils.Guard.NotNull(rootView, nameof(rootView));

            // The cast throws if rootView is not a ViewGroup, so the constructor fails early for
            // the wrong kind of view.
            LoadingFrameLayout = (ViewGroup)rootView;
        }

        public ViewGroup LoadingFrameLayout { get; private set; }

        /// <summary>
        /// The first access searches the container and stores the result. If the search finds
        /// nothing, the field stays null and the next access searches again.
        /// </summary>
        public ProgressBar IndicatorProgressBar => _indicatorProgressBar
            ?? (_indicatorProgressBar = LoadingFrameLayout.FindViewById<ProgressBar>(Resource.Id.indicator_progress_bar));

        public bool IsLoading
        {
            // The getter and the setter both use the container's visibility.
            get => LoadingFrameLayout.Visibility == ViewStates.Visible;
            set
            {
                // Gone rather than Invisible, so the hidden overlay takes no space in the layout.
                LoadingFrameLayout.Visibility = value ? ViewStates.Visible : ViewStates.Gone;
                if (value)
                {
                    LoadingFrameLayout.AnnounceForAccessibility(Strings.Accessibility_Loading_View_Start_Text);
                }
                else
                {
                    LoadingFrameLayout.AnnounceForAccessibility(Strings.Accessibility_Loading_View_Finish_Text);
                }
            }
        }
    }
}
