/*
 * Guest join prompt that inflates reward_join_guest_view into this LinearLayout. It keeps the
 * layout's anchors, star image, texts and join button in properties that only this class can set,
 * so owners can bind or style them.
 */
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.ValueConverters;
using LinearLayout = Android.Widget.LinearLayout;

namespace WelneRo.ZalnoRel.Droid.Views.Rewards
{
    public class RewardJoinGuestView : LinearLayout
    {

        public ViewGroup BackgroundContainer { get; private set; }

        public ImageView TopAnchor { get; private set; }

        public ImageView PridetecStarImage { get; private set; }

        public ImageView BottomAnchor { get; private set; }

        public TextView TitleTextView { get; private set; }

        public TextView DescriptionTextView { get; private set; }

        public Button JoinNowButton { get; private set; }

        public RewardJoinGuestView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Init(context);
        }


        #region Private Methods

        private void Init(Context context)
        {
            var inflater = (LayoutInflater)context.GetSystemService(Context.LayoutInflaterService);
            // Passing this as root attaches the inflated children directly, so the lookups below
            // search this view's own tree.
            inflater.Inflate(Resource.Layout.reward_join_guest_view, this);


            // Each lookup depends on an id in reward_join_guest_view, and a missing id leaves its
            // property null. RewardsFragment's JoinNowButton binding reaches this view through
            // RewardGuestStateView and relies on that id being found.
            TopAnchor = FindViewById<ImageView>(Resource.Id.topAnchor);
            PridetecStarImage = FindViewById<ImageView>(Resource.Id.pridetecStarImage);
            TitleTextView = FindViewById<TextView>(Resource.Id.titleTextView);
            DescriptionTextView = FindViewById<TextView>(Resource.Id.descriptionTextView);
            JoinNowButton = FindViewById<Button>(Resource.Id.joinNowButton);
            BottomAnchor = FindViewById<ImageView>(Resource.Id.bottomAnchor);
        }


        #endregion

    }
}
