/*
 * Shows a themed flyout confirming that a coupon was applied, with an icon, a title, an
 * explanation and a thank-you button. It is built like the coupon entry flyout. A static factory
 * stores the parameters in the fragment's arguments, OnCreateDialog resolves the theme, inflates
 * the layout inside a FlyoutDialog and fills it, and Bind wires the button. The button and
 * cancelling the dialog both run NavigateBackCommand.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using AndroidX.Fragment.App;
using FlexiMvvm.Bindings;
using FlexiMvvm.Views;
using WelneRo.Framework.Theme;
using WelneRo.Framework.Views;
using WelneRo.ZalnoRel.Common.Resources;
using WelneRo.ZalnoRel.Droid.Views.Shared.Controls;
using WelneRo.ZalnoRel.Presentation.ViewModels.Rewards.Coupons;
using EmptyStateView = WelneRo.ZalnoRel.Droid.Views.Shared.Controls.EmptyStateView;

namespace WelneRo.ZalnoRel.Droid.Views.Rewards.Coupons
{
    [Theme(Desired = CouponCodeTheme.Name)]
    public class CouponCodeSuccessFlyoutFragment : FlyoutFragmentBase<CouponCodeSuccessViewModel, CouponCodeSuccessParameters>
    {
        #region Properties

        public EmptyStateView SuccessView { get; private set; } = default!;
        public Button ThankYouButton { get; private set; } = default!;

        /// <summary>
        /// This field is updated only when ThemeManager finds a theme, and is zero on a fresh
        /// instance otherwise.
        /// </summary>
        private int _themeResourceId;

        #endregion

        #region Methods

        public static CouponCodeSuccessFlyoutFragment NewInstance(CouponCodeSuccessParameters parameters)
        {
            var bundle = new Bundle();

            bundle.PutParameters(parameters);

            var fragment = new CouponCodeSuccessFlyoutFragment()
            {
                Arguments = bundle
            };

            return fragment;
        }

        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            if (ThemeManager.TryGetTheme(this, out var themeResourceId))
            {
                _themeResourceId = themeResourceId;
            }
            
            // The view is inflated without a parent because SetContentView attaches it to the
            // dialog.
            var view = Activity!.LayoutInflater.Inflate(Resource.Layout.coupon_success_flyout, null, false, themeResourceId);

            var dialog = new FlyoutDialog(Activity, _themeResourceId);

            dialog.SetContentView(view);

            ThankYouButton = view.FindViewById<Button>(Resource.Id.thank_you_button);
            SuccessView = view.FindViewById<EmptyStateView>(Resource.Id.success_view);
            
            // EmptyStateView is reused as a success panel. Its image and texts are set once here
            // rather than bound.
            SuccessView.EmptyStateImageView.SetImageResource(Resource.Drawable.coupon_icon);
            SuccessView.TitleTextView.Text = Strings.Reward_CouponSuccess_Text;
            SuccessView.DetailsTextView.Text = Strings.Reward_CouponSuccessExplanation_Text;
            
            return dialog;
        }

        public override void Bind(BindingSet<CouponCodeSuccessViewModel> bindingSet)
        {
            base.Bind(bindingSet);
            bindingSet.Bind(ThankYouButton).For(v => v.ClickBinding()).To(vm => vm.NavigateBackCommand);
        }

        public override void OnCancel(IDialogInterface dialog)
        {
            base.OnCancel(dialog);

            // Cancelling uses the same NavigateBackCommand as the button, so both exits take one
            // path.
            ViewModel.NavigateBackCommand.Execute();
        }

        #endregion
    }
}
