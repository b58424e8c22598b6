/*
 * Shows the Rewards refer-a-friend screen by inflating the refer_friend layout and binding its
 * views to ReferFriendViewModel. OnCreate applies a theme if ThemeManager returns one, sets up the
 * toolbar and title, and finds the referral code text, share button and activity indicator. Bind
 * then connects them to the referral code, the copy, share and back commands, and the indicator
 * state.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using AndroidX.AppCompat.App;
using FlexiMvvm;
using FlexiMvvm.Bindings;
using FlexiMvvm.Views;
using WelneRo.Framework.Presentation.Views;
using WelneRo.Framework.Resources;
using WelneRo.Framework.Theme;
using WelneRo.Framework.Views;

namespace WelneRo.Framework.Presentation.Views.Rewards.ReferFriend
{
    [Theme(Desired = "Rewards")]
    [Activity]
    public class ReferFriendActivity : BindableAppCompatActivityBase<ReferFriendViewModel>
    {
        /// <summary>
        /// Found on first access and cached, so it must not be read before SetContentView.
        /// </summary>
        private TextView TitleTextView => _titleTextView ?? (_titleTextView = FindViewById<TextView>(Resource.Id.refer_friend_title_textview).NotNull());
        private TextView? _titleTextView;

        /// <summary>
        /// Assigned in OnCreate and read by Bind, which needs them set first.
        /// </summary>
        private TextView ReferralCodeTextView { get; set; } = null!;
        private Button ShareReferralCodeButton { get; set; } = null!;
        private ActivityIndicatorViewHolder ActivityIndicatorViewHolder { get; set; } = null!;

        protected override void OnCreate(Bundle? savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Set before SetContentView so the inflated views use this theme.
            if (ThemeManager.TryGetTheme(this, out var themeResourceId))
                SetTheme(themeResourceId);

            SetContentView(Resource.Layout.refer_friend);

            this.AdjustToolbar(Resource.Id.refer_friend_toolbar);

            TitleTextView.Text = Strings.ReferFriend_Title;

            ReferralCodeTextView = FindViewById<TextView>(Resource.Id.refer_friend_referral_code_text_view);
            ShareReferralCodeButton = FindViewById<Button>(Resource.Id.refer_friend_share_referral_code_button);
            ActivityIndicatorViewHolder = new ActivityIndicatorViewHolder(FindViewById<ActivityIndicatorView>(Resource.Id.refer_friend_activity_indicator_view)!);
        }

        public override void Bind(BindingSet<ReferFriendViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(this).For(v => v.OnOptionsItemSelectedBinding(Android.Resource.Id.Home)).To(vm => vm.BackCommand);

            // The same TextView is bound twice: it displays ReferralCode, and tapping it runs
            // CopyToClipboardCommand.
            bindingSet.Bind(ReferralCodeTextView).For(v => v.TextBinding()).To(vm => vm.ReferralCode);
            bindingSet.Bind(ReferralCodeTextView).For(v => v.ClickBinding()).To(vm => vm.CopyToClipboardCommand);

            // Tapping the share button runs ShareReferralCodeCommand.
            bindingSet.Bind(ShareReferralCodeButton).For(v => v.ClickBinding()).To(vm => vm.ShareReferralCodeCommand);

            bindingSet.Bind(ActivityIndicatorViewHolder).For(v => v.SetViewModelBinding()).To(vm => vm.ActivityIndicatorViewModel);
        }
    }
}
