/*
 * Turns the scrollable empty state into an error state. In the AfterInit hook it replaces the
 * image, title, details and button text with error resources and strings.
 */
using Android.App;
using Android.Content;
using Android.Util;
using WelneRo.ZalnoRel.Common.Resources;

namespace WelneRo.ZalnoRel.Droid.Views.Shared.Controls
{
    public class ErrorStateScrollableView : EmptyStateScrollableView
    {
        public ErrorStateScrollableView(Android.App.Activity activity) : base(activity)
        {
        }

        public ErrorStateScrollableView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        protected override void AfterInit(Context context)
        {
            // These values overwrite the ones from the inflated layout, because the hook runs
            // after inflation.
            base.AfterInit(context);
            EmptyStateView.EmptyStateImageView.SetImageResource(Resource.Drawable.error_state_screen_image);
            EmptyStateView.TitleTextView.Text = Strings.Error_State_Header_Text;
            EmptyStateView.DetailsTextView.Text = Strings.Error_State_Description_Text;
            EmptyStateButton.Text = Strings.Error_State_Button_Text;
        }
    }
}
