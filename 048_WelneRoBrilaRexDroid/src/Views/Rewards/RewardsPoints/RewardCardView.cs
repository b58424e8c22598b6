/*
 * Builds a reward card as a FrameLayout that inflates its own layout and exposes the inner views
 * as properties. A caller uses them to fill in the image, points, name and description, to wire up
 * the redeem buttons and to show or hide the locked overlay. The card holds no data and no logic
 * of its own; everything it shows is set from outside through these properties.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using FFImageLoading.Cross;

namespace WelneRo.BrilaRex.Droid.Views.Rewards.RewardsPoints
{
    /// <summary>
    /// Reward card: image, points cost, name and description, the two redeem buttons, and an
    /// overlay with the unlock message for a locked reward.
    /// </summary>
    public class RewardCardView : FrameLayout
    {
        public RewardCardView(Context context) : base(context)
        {
            Initialize(context);
        }

        public RewardCardView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize(context);
        }

        /// <summary>
        /// This constructor is used when the runtime wraps an existing Java object. Initialize is
        /// not called here, so on this path the view properties stay unset.
        /// </summary>
        protected RewardCardView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public MvxCachedImageView RewardImageView { get; private set; }

        public TextView AmountPointsTextView { get; private set; }

        public TextView NameTextView { get; private set; }

        public TextView DescriptionTextView { get; private set; }

        public View DisablingView { get; private set; }

        public TextView LockMessageTextView { get; private set; }

        public Button RedeemInStoreButton { get; private set; }

        public Button RedeemInAppButton { get; private set; }

        private void Initialize(Context context)
        {
            // Passing this as the root inflates the layout straight into the card, so the
            // FindViewById calls below search the card's new children.
            LayoutInflater.From(context).Inflate(Resource.Layout.view_reward_card, this);

            RewardImageView = FindViewById<MvxCachedImageView>(Resource.Id.reward_card_image_view);
            AmountPointsTextView = FindViewById<TextView>(Resource.Id.reward_card_amount_points_text_view);
            NameTextView = FindViewById<TextView>(Resource.Id.reward_card_name_text_view);
            DescriptionTextView = FindViewById<TextView>(Resource.Id.reward_card_description_text_view);
            DisablingView = FindViewById(Resource.Id.reward_card_disabling_view);
            LockMessageTextView = FindViewById<TextView>(Resource.Id.reward_card_lock_message_text_view);
            RedeemInStoreButton = FindViewById<Button>(Resource.Id.reward_card_redeem_in_store_button);
            RedeemInAppButton = FindViewById<Button>(Resource.Id.reward_card_redeem_in_app_button);
        }
    }
}
