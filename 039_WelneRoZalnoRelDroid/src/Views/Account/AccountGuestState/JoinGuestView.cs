/*
 * Custom layout for the guest join section. Its constructor inflates a layout into this view and
 * keeps the join button it finds, so callers can reach that button through JoinNowButton.
 */
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

using FFImageLoading.Views;
using WelneRo.ZalnoRel.Common.Resources;
using WelneRo.ZalnoRel.Droid.Views.Shared.Controls;

namespace WelneRo.ZalnoRel.Droid.Views.Account.AccountGuestState
{
    public class JoinGuestView : LinearLayout
    {
        public JoinGuestView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Init(context);
        }

        public Button JoinNowButton
        {
            get;
            private set;
        }

        private void Init(Context context)
        {
            var inflater = (LayoutInflater)context.GetSystemService(Context.LayoutInflaterService);
            inflater.Inflate(Resource.Layout.control_account_join_guest_view, this);
            // This is null if the inflated layout has no such id.
            JoinNowButton = FindViewById<Button>(Resource.Id.account_join_now_button);
        }
    }
}
