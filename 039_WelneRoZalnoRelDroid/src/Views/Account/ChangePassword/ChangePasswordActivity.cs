/*
 * Shows the change-password screen for a ChangePasswordViewModel. OnCreate inflates the layout,
 * wraps a container in a LoadingLayoutView, finds the email text and submit button, and sets the
 * screen title. Bind then ties the loading view to IsLoading, the email text to Email and the
 * button click to SubmitCommand, so the button only triggers the command and does no work in the
 * activity itself.
 */
using System;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Widget;
using FlexiMvvm;
using FlexiMvvm.Bindings;
using WelneRo.ZalnoRel.Droid.Bindings;
using WelneRo.ZalnoRel.Droid.Utils;
using WelneRo.ZalnoRel.Droid.Views.Base;
using WelneRo.ZalnoRel.Droid.Views.Shared.Activity;
using WelneRo.ZalnoRel.Presentation.ViewModels.Account.ChangePassword;

namespace WelneRo.ZalnoRel.Droid.Views.Account.ChangePassword
{
    [Activity(
        Theme = "@style/AppTheme.NoActionBar",
        ScreenOrientation = ScreenOrientation.Portrait)]
    public class ChangePasswordActivity : BindableAppCompatActivityBase<ChangePasswordViewModel>
    {
        private LoadingLayoutView? _loadingView;
        private TextView? _emailTextView;
        private Button? _changePasswordButton;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.activity_change_password);

            this.AdjustToolbar(Resource.Id.toolbar);

            FrameLayout loadingViewContainer = FindViewById<FrameLayout>(Resource.Id.loading_layout_view_container);
            // The loading view wraps the found container rather than being inflated, so the layout
            // must contain loading_layout_view_container.
            _loadingView = new LoadingLayoutView(loadingViewContainer);

            _emailTextView = FindViewById<TextView>(Resource.Id.email_text_view);
            _changePasswordButton = FindViewById<Button>(Resource.Id.change_password_button);

            SetTitle(Resource.String.accountinfo_changepassword_title);
        }

        public override void Bind(BindingSet<ChangePasswordViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet
               .Bind(_loadingView)
               .For(v => v.IsLoadingBinding())
               .To(vm => vm.ActivityIndicatorViewModel.IsLoading);

            bindingSet
                .Bind(_emailTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.Email);

            bindingSet
                .Bind(_changePasswordButton)
                .For(v => v.ClickBinding())
                .To(vm => vm.SubmitCommand);
        }

        /// <summary>
        /// Up navigation runs BackCommand if one is set, and true is returned either way so the
        /// system does not also handle it.
        /// </summary>
        public override bool OnSupportNavigateUp()
        {
            ViewModel.BackCommand?.Execute();
            return true;
        }
    }
}
