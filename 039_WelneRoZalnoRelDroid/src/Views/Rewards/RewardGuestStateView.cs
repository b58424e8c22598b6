/*
 * Guest-state panel that inflates reward_guest_state_layout into itself and exposes the nested
 * join view, so the rewards screen can bind that view's button without knowing the inner layout.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using JoinGuestView = WelneRo.ZalnoRel.Droid.Views.Rewards.RewardJoinGuestView;

namespace WelneRo.ZalnoRel.Droid.Views.Rewards
{
    public class RewardGuestStateView : LinearLayout
    {
        public JoinGuestView JoinGuestView { get; private set; }

        public RewardGuestStateView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Init(context);
        }

        #region Private Methods

        private void Init(Context context)
        {
            var inflater = (LayoutInflater)context.GetSystemService(Context.LayoutInflaterService);
            inflater.Inflate(Resource.Layout.reward_guest_state_layout, this);

            // Valid only after the inflate above; it stays null if the layout has no
            // rewardGuestView id.
            JoinGuestView = FindViewById<JoinGuestView>(Resource.Id.rewardGuestView);
        }

        #endregion
    }
}
