/*
 * Android screen where the user types an email address and submits it, with a close button and a
 * loading overlay. OnCreate inflates the layout and stores the views in fields. Bind then links
 * those fields to the view model's email, error, validity and loading state and to its back and
 * submit commands, so the fields must be set before binding runs. Touches outside a text field
 * close the soft keyboard.
 */
using System;
using Android.App;
using Android.Content.PM;
using Android.OS;
using WelneRo.ZalnoRel.Droid.Bindings;
using WelneRo.ZalnoRel.Droid.Utils;
using WelneRo.ZalnoRel.Droid.ValueConverters;
using WelneRo.ZalnoRel.Droid.Views.Base;
using WelneRo.ZalnoRel.Droid.Views.Shared.Activity;
using WelneRo.ZalnoRel.Presentation.ViewModels.ForgotPassword;
using FlexiMvvm.Bindings;
using Google.Android.Material.TextField;
using Android.Widget;
using Android.Views;

namespace WelneRo.ZalnoRel.Droid.Views.ForgotPassword
{
    [Activity (
        Theme = "@style/AppTheme.NoActionBar",
        ScreenOrientation = ScreenOrientation.Portrait)]
    public class ForgotPasswordActivity : BindableAppCompatActivityBase<ForgotPasswordViewModel>
    {
        private LoadingLayoutView _loadingView;
        private ImageButton _closeButton;
        private EditText _emailEditText;
        private Button _forgotPasswordButton;
        private TextInputLayout _emailTextInputLayout;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.ForgotPasswordActivity);

            // The frame layout is wrapped in LoadingLayoutView so that the loading state can be
            // bound to it.
            var loadingLayout = FindViewById<FrameLayout>(Resource.Id.forgotPasswordLoadingLayout);
            _loadingView = new LoadingLayoutView(loadingLayout);

            _closeButton = FindViewById<ImageButton>(Resource.Id.forgotPasswordCloseImageButton);
            _emailEditText = FindViewById<EditText>(Resource.Id.forgotPasswordEmailEditText);
            _forgotPasswordButton = FindViewById<Button>(Resource.Id.forgotPasswordSubmitButton);
            _emailTextInputLayout = FindViewById<TextInputLayout>(Resource.Id.forgotPasswordEmailTextInput);

            SetTitle(Resource.String.forget_password_title);
        }

        public override bool DispatchTouchEvent(MotionEvent ev)
        {
            // The base dispatch runs first, so the touch still reaches its target view before the
            // keyboard is hidden, and its result is returned unchanged.
            var result = base.DispatchTouchEvent(ev);
            KeyboardHelper.HideKeyboardIfTouchOutsideEditText(this, ev);
            return result;
        }

        public override void Bind(BindingSet<ForgotPasswordViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(_loadingView).For(v => v.IsLoadingBinding()).To(vm => vm.ActivityIndicatorViewModel.IsLoading);
            bindingSet.Bind(_closeButton).For(v => v.ClickBinding()).To(vm => vm.BackCommand);
            // Email is updated from the field after each text change, and EmailError is shown on
            // the surrounding TextInputLayout.
            bindingSet.Bind(_emailEditText).For(v => v.AfterTextChangedBinding()).To(vm => vm.Email);
            bindingSet.Bind(_emailTextInputLayout).For(v => v.ErrorBinding()).To(vm => vm.EmailError);
            // IsValidate drives both this check mark and the submit button's enabled state, so the
            // two always follow the same flag.
            bindingSet.Bind(_emailEditText).For(v => v.SetMarkValidateBinding()).To(vm => vm.IsValidate).WithConversion<ValidateToCheckMarkValueConverter>();

            bindingSet.Bind(_forgotPasswordButton).For(v => v.ClickBinding()).To(vm => vm.SubmitCommand);
            bindingSet.Bind(_forgotPasswordButton).For(v => v.EnabledBinding()).To(vm => vm.IsValidate);
        }
    }
}
