/*
 * Screen where the user enters a verification code for loyalty-point migration. OnCreate loads the
 * layout, marks the window secure and caches each view in a field. Bind then links those views to
 * the view model: button clicks to its commands, the code text to VerificationCode, and the view
 * model's IsLoading flag to which controls are shown and whether input is enabled. Bind reads the
 * fields that OnCreate assigns, so those fields must be set before binding runs. Up navigation
 * runs the same command as the "maybe later" button.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using WelneRo.ZalnoRel.Presentation.ViewModels.Migration;
using WelneRo.ZalnoRel.Droid.ValueConverters;
using FlexiMvvm.Bindings;
using FlexiMvvm.ValueConverters;
using WelneRo.ZalnoRel.Droid.Bindings;
using WelneRo.ZalnoRel.Droid.Views.Base;
using WelneRo.ZalnoRel.Common.Resources;
using WelneRo.ZalnoRel.Droid.Utils;
using Google.Android.Material.TextField;

namespace WelneRo.ZalnoRel.Droid.Views.Migration
{
    [Activity(Theme = "@style/AppTheme.NoActionBar.Dark", ScreenOrientation = ScreenOrientation.Portrait)]
    public class MigrationLoyaltyPointVerifyActivity : BindableAppCompatActivityBase<MigrationLoyaltyPointVerifyViewModel, MigrationLoyaltyPointParameters>
    {
        private Button _mayBeLaterButton;
        private TextInputLayout _verifycationCodeTextInputLayout;
        private EditText _verifycationCodeEditText;
        private Button _completeButton;
        private Button _resendCodeButton;
        private ProgressBar _buttonProgressBar;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // The secure flag keeps the screen from being captured in screenshots and recent-apps
            // previews while the code is on screen.
            Window.SetFlags(WindowManagerFlags.Secure, WindowManagerFlags.Secure);
            SetContentView(Resource.Layout.activity_migration_loyalty_member_verify);

            _mayBeLaterButton = FindViewById<Button>(Resource.Id.MigrationLoyaltyPointVerify_MayBeLaterButton);
            _verifycationCodeTextInputLayout = FindViewById<TextInputLayout>(Resource.Id.MigrationLoyaltyPointVerify_VerifycationCodeTextInputLayout);
            _verifycationCodeEditText = FindViewById<EditText>(Resource.Id.MigrationLoyaltyPointVerify_VerifycationCodeEditText);
            _completeButton = FindViewById<Button>(Resource.Id.MigrationLoyaltyPointVerify_CompleteButton);
            _resendCodeButton = FindViewById<Button>(Resource.Id.MigrationLoyaltyPointVerify_ReSendCodeButton);
            _buttonProgressBar = FindViewById<ProgressBar>(Resource.Id.MigrationLoyaltyPointVerify_ActivityProgressBar);
            SetTitle(Strings.BackToLoyalty_Verify_Title);
        }

        public override bool DispatchTouchEvent(MotionEvent ev)
        {
            // The base dispatch runs first so the touch still reaches its target. Its result is
            // returned unchanged, so hiding the keyboard never consumes or blocks the event.
            var rst = base.DispatchTouchEvent(ev);
            // Hide key board when the area not include EditText object is clicked.
            KeyboardHelper.HideKeyboardIfTouchOutsideEditText(this, ev);

            return rst;
        }

        public override void Bind(FlexiMvvm.Bindings.BindingSet<MigrationLoyaltyPointVerifyViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(_mayBeLaterButton)
                .For(v => v.ClickBinding())
                .To(vm => vm.MayBeLaterCommand);

            // Each text change is sent to VerificationCode, so the view model always holds the
            // latest typed code when CompleteCommand runs.
            bindingSet.Bind(_verifycationCodeEditText)
                .For(v => v.AfterTextChangedBinding())
                .To(vm => vm.VerificationCode);

            bindingSet.Bind(_completeButton)
                .For(v => v.ClickBinding())
                .To(vm => vm.CompleteCommand);

            bindingSet.Bind(_resendCodeButton)
                .For(v => v.ClickBinding())
                .To(vm => vm.ResendCommand);

            // The complete and resend buttons are bound to the same IsLoading flag as the progress
            // bar, but through an inverting converter. The buttons and the spinner therefore show
            // in turn.
            bindingSet.Bind(_completeButton)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.ActivityIndicatorViewModel.IsLoading)
                .WithConversion<InvertVisibleInvisibleValueConverter>();

            bindingSet.Bind(_resendCodeButton)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.ActivityIndicatorViewModel.IsLoading)
                .WithConversion<InvertVisibleInvisibleValueConverter>();

            // The progress bar uses a visible/gone converter while the buttons use
            // visible/invisible, so the two kinds of control can hide differently.
            bindingSet.Bind(_buttonProgressBar)
               .For(x => x.VisibilityBinding())
               .To(vm => vm.ActivityIndicatorViewModel.IsLoading)
               .WithConversion<VisibleGoneValueConverter>();

            // While IsLoading is true, the inverted value disables the input layout, so the code
            // cannot be edited during that time.
            bindingSet.Bind(_verifycationCodeTextInputLayout)
                .For(x => x.ViewEnabledBinding())
                .To(vm => vm.ActivityIndicatorViewModel.IsLoading)
                .WithConversion<InvertValueConverter>();
        }

        /// <summary>
        /// Up navigation runs MayBeLaterCommand instead of calling the base method. Returning true
        /// reports that the event was handled, so no default up navigation follows. The
        /// null-conditional call skips the command if it is not set.
        /// </summary>
        public override bool OnSupportNavigateUp()
        {
            ViewModel.MayBeLaterCommand?.Execute();
            return true;
        }
    }
}
