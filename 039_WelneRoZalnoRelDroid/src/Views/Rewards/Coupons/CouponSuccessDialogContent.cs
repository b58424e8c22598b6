/*
 * Builds the body of a coupon-success dialog by inflating a layout with the activity's inflater
 * and exposing its thank-you button and success view. The success view is filled during
 * construction with a fixed image and localized title and explanation texts, so callers only have
 * to handle the button.
 */
using Android.App;
using Android.Widget;
using WelneRo.ZalnoRel.Common.Resources;
using WelneRo.ZalnoRel.Droid.Views.Shared.Controls;

namespace WelneRo.ZalnoRel.Droid.Views.Rewards.Coupons
{
    public class CouponSuccessDialogContent : LinearLayout
    {
        public CouponSuccessDialogContent(Activity activity) : base(activity)
        {
            activity.LayoutInflater.Inflate(2131493037, this);
            InitializeControls();
        }

        public EmptyStateView SuccessView { get; private set; }
        public Button ThankYouButton { get; private set; }

        private void InitializeControls()
        {
            // No click handler is attached here. Whoever shows the dialog must wire
            // ThankYouButton.
            ThankYouButton = (Button) FindViewById(2131296670);

            SuccessView = (EmptyStateView)FindViewById(2131296671);
            SuccessView.EmptyStateImageView.SetImageResource(2131165404);
            SuccessView.TitleTextView.Text = Strings.Reward_CouponSuccess_Text;
            SuccessView.DetailsTextView.Text = Strings.Reward_CouponSuccessExplanation_Text;
        }
    }
}
