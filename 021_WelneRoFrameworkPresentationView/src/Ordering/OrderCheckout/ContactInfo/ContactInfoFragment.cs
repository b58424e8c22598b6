/*
 * Shows a flyout dialog with first name, last name, phone number and email inputs and a save
 * button, all bound to a ContactInfoViewModel. NewInstance puts the parameters into the fragment's
 * argument bundle. OnCreateDialog inflates the layout, builds the FlyoutDialog and stores the
 * input layouts and button in private properties. Bind then connects those properties to the view
 * model's item view models and SaveCommand. Those properties are assigned only in OnCreateDialog,
 * so Bind expects that method to have run first.
 */
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Views;
using WelneRo.Framework.Presentation.Views.Dialogs;
using WelneRo.Framework.Theme;
using WelneRo.Framework.Views;
using FlyoutDialog = WelneRo.Framework.Presentation.Views.Dialogs.FlyoutDialog;

namespace WelneRo.Framework.Presentation.Views.Ordering.OrderCheckout.ContactInfo
{
    [Theme(Desired = "Flyout")]
    public class ContactInfoFragment : BindableDialogFragmentBase<ContactInfoViewModel, ContactInfoParameters>
    {
        #region Properties

        private FrameworkTextInputLayoutViewHolder FirstNameTextInputLayoutViewHolder { get; set; }

        private FrameworkTextInputLayoutViewHolder LastNameTextInputLayoutViewHolder { get; set; }

        private FrameworkTextInputLayoutViewHolder PhoneNumberTextInputLayoutViewHolder { get; set; }

        private FrameworkTextInputLayoutViewHolder EmailTextInputLayoutViewHolder { get; set; }

        private Button SaveButton { get; set; }

        #endregion

        #region Creation

        public static ContactInfoFragment NewInstance(ContactInfoParameters parameters)
        {
            var fragment = new ContactInfoFragment();

            var bundle = new Bundle();
            // The parameters travel in the Arguments bundle rather than through a constructor, so
            // the fragment keeps a parameterless constructor.
            bundle.PutParameters(parameters);

            fragment.Arguments = bundle;

            return fragment;
        }

        #endregion

        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            View view;
            // When ThemeManager finds a theme for this fragment, the layout is inflated with that
            // theme id. Otherwise it is inflated plainly. Both branches assume the fragment is
            // attached to an Activity.
            if (ThemeManager.TryGetTheme(this, out var themeId))
            {
                view = Activity!.LayoutInflater
                    .Inflate(Resource.Layout.dialog_basket_contact_info, null, false, themeId);
            }
            else
            {
                view = Activity!.LayoutInflater
                    .Inflate(Resource.Layout.dialog_basket_contact_info, null);
            }

            var dialog = new FlyoutDialog(Activity);
            dialog.SetContentView(view);

            // The dialog's activity indicator starts hidden; nothing in this fragment shows it
            // again.
            dialog.ActivityIndicatorView.Visibility = ViewStates.Gone;

            // The lookups run after SetContentView, because the dialog has no content to search
            // before the view is set.
            var firstNameTextInputLayout = dialog.FindViewById<FrameworkTextInputLayout>(Resource.Id.contact_info_first_name_customtextinputlayout);
            var lastNameTextInputLayout = dialog.FindViewById<FrameworkTextInputLayout>(Resource.Id.contact_info_last_name_customtextinputlayout);
            var phoneNumberTextInputLayout = dialog.FindViewById<FrameworkTextInputLayout>(Resource.Id.contact_info_phone_number_customtextinputlayout);
            var emailTextInputLayout = dialog.FindViewById<FrameworkTextInputLayout>(Resource.Id.contact_info_email_customtextinputlayout);

            // Each input layout is wrapped in a view holder so that it can be bound to its own
            // item view model in Bind.
            FirstNameTextInputLayoutViewHolder = new FrameworkTextInputLayoutViewHolder(firstNameTextInputLayout);
            LastNameTextInputLayoutViewHolder = new FrameworkTextInputLayoutViewHolder(lastNameTextInputLayout);
            PhoneNumberTextInputLayoutViewHolder = new FrameworkTextInputLayoutViewHolder(phoneNumberTextInputLayout);
            EmailTextInputLayoutViewHolder = new FrameworkTextInputLayoutViewHolder(emailTextInputLayout);

            SaveButton = dialog.FindViewById<Button>(Resource.Id.contact_info_save_button);

            return dialog;
        }

        public override void Bind(BindingSet<ContactInfoViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            // Each field holder takes its whole item view model through SetViewModelBinding, so
            // that item view model supplies the field's content.
            bindingSet.Bind(FirstNameTextInputLayoutViewHolder).For(v => v.SetViewModelBinding()).To(vm => vm.FirstNameItemViewModel);
            bindingSet.Bind(LastNameTextInputLayoutViewHolder).For(v => v.SetViewModelBinding()).To(vm => vm.LastNameItemViewModel);
            bindingSet.Bind(PhoneNumberTextInputLayoutViewHolder).For(v => v.SetViewModelBinding()).To(vm => vm.PhoneNumberItemViewModel);
            bindingSet.Bind(EmailTextInputLayoutViewHolder).For(v => v.SetViewModelBinding()).To(vm => vm.EmailItemViewModel);

            // Tapping the button executes the view model's SaveCommand.
            bindingSet.Bind(SaveButton).For(v => v.ClickBinding()).To(vm => vm.SaveCommand);
        }
    }
}
