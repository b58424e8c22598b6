/*
 * Shows a forgot-password form inside a dialog and connects it to a ForgotPasswordViewModel.
 * OnCreateDialog inflates the layout and puts it into a BottomOverlayDialog. It then looks up the
 * email field, the submit button and the dialog's own activity indicator, and keeps them in view
 * holders. Bind later connects those three holders to the view model. Bind reads the holders that
 * OnCreateDialog stored, so it depends on the dialog having been created first.
 */
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;

using AndroidX.Fragment.App;

using Google.Android.Material.BottomSheet;
using WelneRo.Framework.Presentation.Views;
using WelneRo.Framework.Views;
using WelneRo.BrilaRex.Droid.Views.Shared.Containers;
using WelneRo.BrilaRex.Droid.Views.Shared.CustomTextField;
using WelneRo.BrilaRex.Presentation.ViewModels.ForgotPassword;
using WelneRo.BrilaRex.Presentation.ViewModels.Shared.Fields;

using FlexiMvvm.Bindings;

using static WelneRo.Framework.Views.ViewHolderBindings;

using FlexiMvvm.Views;

namespace WelneRo.BrilaRex.Droid.Views.ForgotPassword
{
    [Android.App.Activity(Theme = "@style/AppTheme.NoActionBar")]
    public class ForgotPasswordDialogFragment : BindableDialogFragmentBase<ForgotPasswordViewModel>
    {
        /// <summary>
        /// The tag is just the class name, "ForgotPasswordDialogFragment".
        /// </summary>
        public const string DialogFragmentTag = nameof(ForgotPasswordDialogFragment);

        private CustomTextInputLayoutViewHolder EmailEditTextLayoutViewHolder { get; set; }
        private Button SendEmailButton { get; set; }
        private ActivityIndicatorViewHolder ActivityIndicatorViewHolder { get; set; }

        /// <summary>
        /// Arguments receives an empty Bundle, so this fragment takes no parameters.
        /// </summary>
        public static ForgotPasswordDialogFragment NewInstance()
        {
            var bundle = new Bundle();

            var fragment = new ForgotPasswordDialogFragment
            {
                Arguments = bundle
            };

            return fragment;
        }

        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            // The parent is null because the dialog does not exist yet, so the root's layout
            // params from XML are not applied.
            var view = Activity.LayoutInflater.Inflate(Resource.Layout.edit_password_dialog_fragment, null);

            var dialog = new BottomOverlayDialog(this.Activity);
            dialog.SetContentView(view);

            // Lookups go through the dialog after SetContentView, because the dialog holds no
            // content views before that call.
            var emailEditTextLayout = dialog.FindViewById<CustomTextInputLayout>(Resource.Id.forgotPasswordEmailEditText);
            EmailEditTextLayoutViewHolder = new CustomTextInputLayoutViewHolder(emailEditTextLayout);
            SendEmailButton = dialog.FindViewById<Button>(Resource.Id.forgotPasswordSubmit);

            // The indicator is taken from the dialog itself, not from the inflated layout.
            ActivityIndicatorViewHolder = new ActivityIndicatorViewHolder(dialog.ActivityIndicatorView);
            return dialog;
        }

        public override void Bind(BindingSet<ForgotPasswordViewModel> bindingSet)
        {
            base.Bind(bindingSet);
            // The email field is bound as a whole item view model, and the button's clicks are
            // bound to SubmitCommand.
            bindingSet.Bind(EmailEditTextLayoutViewHolder)
                .For(v => v.SetViewModelBinding())
                .To(vm => vm.EmailItemViewModel);

            bindingSet.Bind(SendEmailButton)
                .For(v => v.ClickBinding())
                .To(vm => vm.SubmitCommand);

            bindingSet.Bind(ActivityIndicatorViewHolder)
                .For(v => v.SetViewModelBinding())
                .To(vm => vm.ActivityIndicatorViewModel);
        }
    }
}
