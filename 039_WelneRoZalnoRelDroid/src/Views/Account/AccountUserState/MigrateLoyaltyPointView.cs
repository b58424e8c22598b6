/*
 * Custom layout for the loyalty points migration section. The constructor inflates its layout into
 * this view and keeps the link text view it finds in MigratePointLinkTextView, which is null if
 * the layout lacks that id.
 */
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace WelneRo.ZalnoRel.Droid.Views.Account.AccountUserState
{
    public class MigrateLoyaltyPointView : LinearLayout
    {
        public MigrateLoyaltyPointView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Init(context);
        }
        public TextView MigratePointLinkTextView
        {
            get;
            private set;
        }

        private void Init(Context context)
        {
            var inflater = (LayoutInflater)context.GetSystemService(Context.LayoutInflaterService);
            inflater.Inflate(Resource.Layout.control_migrate_loyalty_point_acount_settings, this);
            MigratePointLinkTextView = FindViewById<TextView>(Resource.Id.migrate_rewards_link_textview);
        }
    }
}
