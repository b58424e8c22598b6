/*
 * A composite view that inflates item_rewards_list_image into itself and exposes its cached image
 * and its progress ring so callers can set them. Each constructor that takes a Context runs
 * Initialize, while the JNI handle constructor skips it and leaves both properties unset.
 */
using System;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using FFImageLoading.Cross;

namespace WelneRo.ZalnoRel.Droid.Views.Shared.Rewards
{
    public class RewardsItemImageView : LinearLayout
    {
        private LayoutInflater _layoutInflater = null!;
        public MvxCachedImageView ImageView { get; private set; } = null!;
        public RewardItemCircleProgressView ProgressView { get; private set; } = null!;

        public RewardsItemImageView(Context context) : base(context)
        {
            Initialize(context);
        }

        public RewardsItemImageView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize(context);
        }

        public RewardsItemImageView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            Initialize(context);
        }

        public RewardsItemImageView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
            Initialize(context);
        }

        protected RewardsItemImageView(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        private void Initialize(Context context)
        {
            // The inflater is taken from the context passed in, not from a later lookup.
            _layoutInflater = (LayoutInflater)context.GetSystemService(Context.LayoutInflaterService)!;

            // Passing this as root attaches the inflated views to this layout and returns the
            // root, so both lookups run within this control.
            var view = _layoutInflater.Inflate(Resource.Layout.item_rewards_list_image, this);
            ImageView = view.FindViewById<MvxCachedImageView>(Resource.Id.RewardImageView)!;
            ProgressView = view.FindViewById<RewardItemCircleProgressView>(Resource.Id.RingView)!;
        }
    }
}
