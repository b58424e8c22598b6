/*
 * Builds the forgot-password bottom dialog and binds it to ForgotPasswordViewModel. OnCreateDialog
 * inflates the layout, hosts it in a BottomOverlayDialog, and stores the views and view holders in
 * properties. Bind then connects those properties to view model members. The EmailSent flag
 * switches between the send form and the confirmation container, and the two buttons pass clicks
 * to the view model's commands.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using FlexiMvvm;
using FlexiMvvm.Bindings;
using FlexiMvvm.ValueConverters;
using FlexiMvvm.Views;
using WelneRo.Framework.Views;
using WelneRo.Mitenex.Droid.Views.Base;
using WelneRo.Mitenex.Droid.Views.Shared.Containers;
using WelneRo.Mitenex.Droid.Views.Shared.Fields;
using WelneRo.Mitenex.Presentation.ViewModels.ForgotPassword;

namespace WelneRo.Mitenex.Droid.Views.ForgotPassword
{
    public class ForgotPasswordDialogFragment : BindableDialogFragmentBase<ForgotPasswordViewModel>
    {
        /// <summary>
        /// These stay null until OnCreateDialog assigns them, and Bind reads them, so binding
        /// before the dialog exists would bind null views.
        /// </summary>
        ViewGroup SendEmailContainer { get; set; }
        ViewGroup EmailSentContainer { get; set; }
        CustomEditTextViewHolder EmailEditTextViewHolder { get; set; }
        Button SendEmailButton { get; set; }
        Button CreateAccountButton { get; set; }
        ActivityIndicatorViewHolder ActivityIndicatorViewHolder { get; set; }

        public static ForgotPasswordDialogFragment NewInstance()
        {
            return new ForgotPasswordDialogFragment();
        }

        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            // Inflating with a null root gives the view no layout parameters from a parent; the
            // dialog on the next line becomes its host.
            View view = Activity.LayoutInflater.Inflate(Resource.Layout.forgot_password, null);
            var dialog = new BottomOverlayDialog(Activity);
            dialog.SetContentView(view);
            SendEmailContainer = dialog.FindViewById<ViewGroup>(Resource.Id.forgot_password_send_email_container);
            EmailSentContainer = dialog.FindViewById<ViewGroup>(Resource.Id.forgot_password_email_sent_container);
            EmailEditTextViewHolder = new CustomEditTextViewHolder(dialog.FindViewById(Resource.Id.email_edit_text));
            SendEmailButton = dialog.FindViewById<Button>(Resource.Id.forgot_password_send_email_button);
            CreateAccountButton = dialog.FindViewById<Button>(Resource.Id.forgot_password_create_account_button);
            ActivityIndicatorViewHolder = new ActivityIndicatorViewHolder(dialog.FindViewById<ActivityIndicatorView>(Resource.Id.forgot_password_activity_indicator).NotNull());
            // The bitwise OR adds the underline flag and keeps the button's existing paint flags.
            CreateAccountButton.PaintFlags = CreateAccountButton.PaintFlags | PaintFlags.UnderlineText;
            return dialog;
        }

        public override void Bind(BindingSet<ForgotPasswordViewModel> bindingSet)
        {
            base.Bind(bindingSet);
            // Both containers follow EmailSent through opposite converters, so setting it true
            // hides the send form and shows the confirmation.
            bindingSet.Bind(SendEmailContainer).For(v => v.VisibilityBinding()).To(vm => vm.EmailSent).WithConversion<InvertedVisibleInvisibleValueConverter>();
            bindingSet.Bind(EmailSentContainer).For(v => v.VisibilityBinding()).To(vm => vm.EmailSent).WithConversion<VisibleInvisibleValueConverter>();
            // The holder is bound to the Email member as a whole rather than to a plain text
            // value, the same pattern used for the activity indicator below.
            bindingSet.Bind(EmailEditTextViewHolder).For(v => v.SetViewModelBinding()).To(vm => vm.Email);
            bindingSet.Bind(SendEmailButton).For(v => v.ClickBinding()).To(vm => vm.SendEmailCommand);
            bindingSet.Bind(CreateAccountButton).For(v => v.ClickBinding()).To(vm => vm.CreateAccountCommand);
            bindingSet.Bind(ActivityIndicatorViewHolder).For(v => v.SetViewModelBinding()).To(vm => vm.ActivityIndicatorViewModel);
        }
    }
}
