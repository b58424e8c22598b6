/*
 * Inflates a fixed footer layout holding three buttons and exposes them as properties. It binds
 * nothing itself, so the host must attach click handling. Each public constructor runs the same
 * Initialize step.
 */
using Android.Content;
using Android.Util;
using Android.Widget;
using App = Android.App;

namespace WelneRo.ZalnoRel.Droid.Views.Shared.Rewards
{
    public class RewardsFooterView : LinearLayout
    {
        private Android.Views.LayoutInflater _layoutInflater;
        public RewardsFooterView(Context context) : base(context)
        {
            Initialize(context);
        }

        public RewardsFooterView(Context context, IAttributeSet attrs) : base(context,
            attrs)
        {
            Initialize(context);
        }

        public RewardsFooterView(Context context, IAttributeSet attrs,
            int defStyleAttr) : base(
            context, attrs, defStyleAttr)
        {
            Initialize(context);
        }

        public RewardsFooterView(Context context, IAttributeSet attrs,
            int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
            Initialize(context);
        }

        /// <summary>
        /// Used when the runtime wraps an existing Java object. It skips Initialize, so on this
        /// path the three button properties stay null.
        /// </summary>
        protected RewardsFooterView(nint javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public Button HowItWorksButton { get; private set; }
        public Button TermsAndConditionsButton { get; private set; }
        public Button RewardsAndOffersHistoryButton { get; private set; }

        private void Initialize(Context context)
        {
            // The inflater comes from the context passed in. LayoutInflaterService is the constant
            // inherited from Context, reached here through Activity.
            _layoutInflater = (Android.Views.LayoutInflater) context.GetSystemService(
                App::Activity.LayoutInflaterService);
            // Inflating with this view as root attaches the footer's children to this LinearLayout
            // before the buttons are looked up.
            var view = _layoutInflater.Inflate(Resource.Layout.rewards_footer_view, this);

            HowItWorksButton = view.FindViewById<Button>(Resource.Id.rewards_container_how_it_works_button);
            TermsAndConditionsButton = view.FindViewById<Button>(Resource.Id.rewards_container_term_condition_button);
            RewardsAndOffersHistoryButton = view.FindViewById<Button>(Resource.Id.rewards_container_history_button);

        }
    }
}
