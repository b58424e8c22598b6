/*
 * Shows a profile form whose five input fields, activity indicator and three buttons are tied to a
 * ProfileInfoViewModel. The constructor looks up every widget in the given view and wraps each
 * input layout and the indicator in its own child view holder. Bind then hands each child holder
 * its matching item view model and connects the buttons' clicks to commands. IsEditMode drives
 * which buttons are shown, so Cancel and Save show together and Edit toggles against them. The
 * constructor must run before Bind, because Bind reads the fields it fills.
 */
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.ValueConverters;
using WelneRo.Framework.Presentation.Views;
using WelneRo.Framework.Views;

namespace WelneRo.Framework.Presentation.Views.Account.Profile
{
    public class ProfileInfoViewHolder : ViewHolderBase<View, ProfileInfoViewModel>
    {
        private Button _cancelButton;
        private Button _saveButton;
        private Button _editButton;

        /// <summary>
        /// Each holder is built once in the constructor and gets its item view model only in Bind,
        /// so between the two it has nothing to show.
        /// </summary>
        private FrameworkTextInputLayoutViewHolder _firstNameEdittextLayoutViewHolder;
        private FrameworkTextInputLayoutViewHolder _lastNameEdittextLayoutViewHolder;
        private FrameworkTextInputLayoutViewHolder _phoneNumberEdittextLayoutViewHolder;
        private FrameworkTextInputLayoutViewHolder _emailEdittextLayoutViewHolder;
        private FrameworkDatePickerTextInputLayoutViewHolder _birthdateTextInputLayoutViewHolder;

        /// <summary>
        /// Every id looked up here must exist in the layout behind view, since each result is
        /// passed straight on to a holder or stored for Bind.
        /// </summary>
        public ProfileInfoViewHolder(Context context, View view) : base(view)
        {
            FrameworkTextInputLayout firstNameEdittextLayout = view.FindViewById<FrameworkTextInputLayout>(Resource.Id.profile_first_name_customtextinputlayout);
            FrameworkTextInputLayout lastNameEdittextLayout = view.FindViewById<FrameworkTextInputLayout>(Resource.Id.profile_last_name_customtextinputlayout);
            FrameworkTextInputLayout phoneNumberEdittextLayout = view.FindViewById<FrameworkTextInputLayout>(Resource.Id.profile_phone_number_customtextinputlayout);
            FrameworkTextInputLayout emailEdittextLayout = view.FindViewById<FrameworkTextInputLayout>(Resource.Id.profile_email_customtextinputlayout);
            FrameworkTextInputLayout birthdateTextInputLayout = view.FindViewById<FrameworkTextInputLayout>(Resource.Id.profile_birthdate_customtextinputlayout);

            _firstNameEdittextLayoutViewHolder = new FrameworkTextInputLayoutViewHolder(firstNameEdittextLayout);
            _lastNameEdittextLayoutViewHolder = new FrameworkTextInputLayoutViewHolder(lastNameEdittextLayout);
            _phoneNumberEdittextLayoutViewHolder = new FrameworkTextInputLayoutViewHolder(phoneNumberEdittextLayout);
            _emailEdittextLayoutViewHolder = new FrameworkTextInputLayoutViewHolder(emailEdittextLayout);
            // The birthdate holder is the only one that is given the Context, taken from the
            // constructor parameter rather than from the view.
            _birthdateTextInputLayoutViewHolder = new FrameworkDatePickerTextInputLayoutViewHolder(context, birthdateTextInputLayout);

            _cancelButton = view.FindViewById<Button>(Resource.Id.profile_cancel_button);
            _saveButton = view.FindViewById<Button>(Resource.Id.profile_save_button);
            _editButton = view.FindViewById<Button>(Resource.Id.profile_edit_button);

            ActivityIndicatorView activityIndicatorView = view.FindViewById<ActivityIndicatorView>(Resource.Id.profile_activity_indicator_view);
            ActivityIndicatorViewHolder = new ActivityIndicatorViewHolder(activityIndicatorView);
        }

        /// <summary>
        /// Set once in the constructor; it is private, so only Bind uses it.
        /// </summary>
        private ActivityIndicatorViewHolder ActivityIndicatorViewHolder { get; set; }

        public override void Bind(BindingSet<ProfileInfoViewModel> bindingSet)
        {
            // The base bindings are added first, then this class adds its own to the same binding
            // set.
            base.Bind(bindingSet);

            // SetViewModelBinding passes the whole sub view model to the child holder, which binds
            // its own widgets; the five input holders below are wired the same way.
            bindingSet.Bind(ActivityIndicatorViewHolder).For(v => v.SetViewModelBinding())
                        .To(vm => vm.ActivityIndicatorViewModel);

            bindingSet.Bind(_firstNameEdittextLayoutViewHolder).For(v => v.SetViewModelBinding())
                        .To(vm => vm.FirstNameItemViewModel);

            bindingSet.Bind(_lastNameEdittextLayoutViewHolder).For(v => v.SetViewModelBinding())
                        .To(vm => vm.LastNameItemViewModel);

            bindingSet.Bind(_phoneNumberEdittextLayoutViewHolder).For(v => v.SetViewModelBinding())
                        .To(vm => vm.PhoneNumberItemViewModel);

            bindingSet.Bind(_emailEdittextLayoutViewHolder).For(v => v.SetViewModelBinding())
                        .To(vm => vm.EmailItemViewModel);

            bindingSet.Bind(_birthdateTextInputLayoutViewHolder).For(v => v.SetViewModelBinding())
                        .To(vm => vm.BirthdateItemViewModel);

            bindingSet.Bind(_cancelButton).For(v => v.ClickBinding())
                        .To(vm => vm.CancelCommand);

            // Cancel and Save both bind visibility to IsEditMode through
            // VisibleGoneValueConverter, so they always show or hide together.
            bindingSet.Bind(_cancelButton).For(v => v.VisibilityBinding())
                        .To(vm => vm.IsEditMode).WithConversion<VisibleGoneValueConverter>();

            bindingSet.Bind(_saveButton).For(v => v.ClickBinding())
                        .To(vm => vm.SaveCommand);

            bindingSet.Bind(_saveButton).For(v => v.VisibilityBinding())
                        .To(vm => vm.IsEditMode).WithConversion<VisibleGoneValueConverter>();

            bindingSet.Bind(_editButton).For(v => v.ClickBinding())
                        .To(vm => vm.EditCommand);

            // Edit uses the inverted converter on the same IsEditMode value, so its visibility
            // runs opposite to Cancel and Save.
            bindingSet.Bind(_editButton).For(v => v.VisibilityBinding())
                        .To(vm => vm.IsEditMode).WithConversion<InvertedVisibleGoneValueConverter>();
        }
    }
}
