/*
 * Hosts the reward redemption flow in one container and swaps fragments into it. OnCreate applies
 * the theme, sets the layout, toolbar and title, and Bind routes the toolbar's Home item to
 * CloseCommand. Every touch hides the keyboard when it lands outside an edit field.
 */
using Android.App;
using Android.OS;
using Android.Widget;
using WelneRo.Framework.Theme;
using AndroidX.AppCompat.App;
using FlexiMvvm.Bindings;
using WelneRo.Framework.Utils;
using AndroidX.Fragment.App;
using System;
using Android.Content;
using Android.Views;
using FlexiMvvm;
using ActivityExtensions = WelneRo.Framework.Presentation.Views.ActivityExtensions;
using Strings = WelneRo.Framework.Resources.Strings;

namespace WelneRo.Framework.Presentation.Views.Rewards.RedeemReward
{
    [Theme(Desired = "Rewards")]
    [Activity]
    public class RedeemRewardActivity : BindableAppCompatActivityBase<RedeemRewardViewModel>
    {
        private const string RootContentBackStackEntryName = "RootContent";

        TextView? _titleTextView;
        TextView TitleTextView => _titleTextView ??= FindViewById<TextView>(Resource.Id.redeem_reward_title_textview).NotNull();

        protected override void OnCreate(Bundle? savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // The theme is set before SetContentView so the layout inflates with it. If no theme
            // is found, the activity keeps its default theme.
            if (ThemeManager.TryGetTheme(this, out var themeResId))
            {
                SetTheme(themeResId);
            }

            SetContentView(Resource.Layout.redeem_reward);
            this.AdjustToolbar(Resource.Id.redeem_reward_toolbar, allowBackNavigation: true);

            TitleTextView.Text = Strings.RedeemReward_Title;
        }

        public override void Bind(BindingSet<RedeemRewardViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(this).For(v => v.OnOptionsItemSelectedBinding(Android.Resource.Id.Home)).To(vm => vm.CloseCommand);
        }

        /// <summary>
        /// The touch is first dispatched normally, so views still receive it. The keyboard is
        /// hidden afterwards, and the base result is returned unchanged.
        /// </summary>
        public override bool DispatchTouchEvent(MotionEvent ev) {

            bool ret = base.DispatchTouchEvent(ev);
            KeyboardHelper.HideKeyboardIfTouchOutsideEditText(this, ev);
            return ret;
        }

        /// <summary>
        /// Does nothing when the container already holds a TFragment, so the factory runs only when
        /// the content type changes.
        /// </summary>
        public void SetRootContent<TFragment>(Func<TFragment> fragmentFactory)
            where TFragment : AndroidX.Fragment.App.Fragment
        {
            var content = GetContent();

            if (content is not TFragment)
            {
                // Pops back-stack entries down to and including the one named RootContent before
                // the new root replaces the current fragment.
                SupportFragmentManager.PopBackStack(RootContentBackStackEntryName, AndroidX.Fragment.App.FragmentManager.PopBackStackInclusive);

                var fragment = fragmentFactory();

                SupportFragmentManager
                    .BeginTransaction()
                    .Replace(Resource.Id.redeem_reward_container, fragment)
                    .Commit();
            }
        }

        public AndroidX.Fragment.App.Fragment? GetContent()
        {
            return SupportFragmentManager.FindFragmentById(Resource.Id.redeem_reward_container);
        }

        /// <summary>
        /// Replaces the container's fragment unconditionally, with no type check or back-stack pop.
        /// </summary>
        public void SetContent(AndroidX.Fragment.App.Fragment fragment)
        {
            SupportFragmentManager
                .BeginTransaction()
                .Replace(Resource.Id.redeem_reward_container, fragment)
                .Commit();
        }
    }
}
