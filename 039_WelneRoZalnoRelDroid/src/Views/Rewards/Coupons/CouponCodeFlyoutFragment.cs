/*
 * Shows a themed flyout dialog where the user types a coupon code and applies it. A static factory
 * stores the parameters in the fragment's arguments. OnCreateDialog resolves the theme, inflates
 * the layout, wraps it in a FlyoutDialog and captures the controls. Bind then wires those controls
 * to the view model, so it depends on OnCreateDialog having assigned them first. Cancelling the
 * dialog runs the view model's cancel command.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using Google.Android.Material.TextField;
using FlexiMvvm.Bindings;
using FlexiMvvm.Views;
using WelneRo.Framework.Theme;
using WelneRo.Framework.Views;
using WelneRo.ZalnoRel.Common.Resources;
using WelneRo.ZalnoRel.Droid.Bindings;
using WelneRo.ZalnoRel.Droid.Views.Shared.Controls;
using WelneRo.ZalnoRel.Presentation.ViewModels.Rewards.Coupons;

namespace WelneRo.ZalnoRel.Droid.Views.Rewards.Coupons
{
    [Theme(Desired = CouponCodeTheme.Name)]
    public class CouponCodeFlyoutFragment : FlyoutFragmentBase<CouponCodeViewModel, CouponCodeParameters>
    {
        #region Properties

        /// <summary>
        /// These controls are assigned only in OnCreateDialog; default! just silences nullable
        /// warnings until then.
        /// </summary>
        public Button ApplyButton { get; private set; } = default!;
        public EditText CouponCodeEditText { get; private set; } = default!;
        public TextInputLayout CouponCodeTextInputLayout { get; private set; } = default!;

        private ActivityIndicatorViewHolder ActivityIndicatorViewHolder { get; set; } = default!;

        /// <summary>
        /// Theme resource handed to the FlyoutDialog. It is overwritten only when ThemeManager
        /// finds a theme, so otherwise it keeps its earlier value, which is zero on a fresh
        /// instance.
        /// </summary>
        private int _themeResourceId;

        #endregion

        #region Methods

        public static CouponCodeFlyoutFragment NewInstance(CouponCodeParameters parameters)
        {
            var bundle = new Bundle();

            // Parameters go into Arguments rather than a field, so Android can hand them back when
            // it recreates the fragment.
            bundle.PutParameters(parameters);

            var fragment = new CouponCodeFlyoutFragment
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

            // The view is inflated without a parent (null, false) because it is attached to the
            // dialog by SetContentView below, not to a container.
            var view = Activity!.LayoutInflater.Inflate(Resource.Layout.coupon_flyout, null, false, themeResourceId);

            var dialog = new FlyoutDialog(Activity, _themeResourceId);

            dialog.SetContentView(view);

            CouponCodeEditText = view.FindViewById<EditText>(Resource.Id.coupon_edit_text);
            CouponCodeTextInputLayout = view.FindViewById<TextInputLayout>(Resource.Id.coupon_code_input_layout);
            ApplyButton = view.FindViewById<Button>(Resource.Id.apply_coupon_button);
            ApplyButton.Text = Strings.Reward_ApplyCouponButton_Text;
            var headerTextview = view.FindViewById<TextView>(Resource.Id.header_text);
            headerTextview.Text = Strings.Reward_EnterCouponCode_Text;
            var activityIndicatorView = view.FindViewById<ActivityIndicatorView>(Resource.Id.activity_indicator);
            // The indicator is wrapped in a holder so it can be bound to the child
            // ActivityIndicatorViewModel in Bind.
            ActivityIndicatorViewHolder = new ActivityIndicatorViewHolder(activityIndicatorView);

            return dialog;
        }

        public override void Bind(BindingSet<CouponCodeViewModel> bindingSet)
        {
            base.Bind(bindingSet);
            bindingSet.Bind(ActivityIndicatorViewHolder).For(v => v.SetViewModelBinding<ActivityIndicatorViewModel>()).To(vm => vm.ActivityIndicatorViewModel);

            // Edits flow into Coupon and Coupon flows back into the text. Validation errors show
            // on the input layout, and a tap on the button runs ApplyCommand.
            bindingSet.Bind(CouponCodeEditText).For(v => v.TextAndTextChangedBinding()).To(vm => vm.Coupon);
            bindingSet.Bind(CouponCodeTextInputLayout).For(v => v.ErrorBinding()).To(vm => vm.CouponValidationError);
            bindingSet.Bind(ApplyButton).For(v => v.ClickBinding()).To(vm => vm.ApplyCommand);
        }

        public override void OnCancel(IDialogInterface dialog)
        {
            // Cancel fires on back press or a touch outside the dialog. The base handler runs
            // first, then CancelCommand lets the view model react to the dismissal.
            base.OnCancel(dialog);

            ViewModel.CancelCommand.Execute();
        }

        #endregion
    }
}
