/*
 * Binds the profile info form to a ProfileInfoViewModel. The constructor finds five input
 * containers, three buttons and an activity indicator inside the given view and wraps the inputs
 * and the indicator in their own view holders. Bind then gives each holder its child view model
 * and connects the buttons to commands. IsEditMode switches between two button states: in edit
 * mode Cancel and Save show and Edit is hidden, and out of edit mode only Edit shows.
 */
using Android.Content;
using Android.Text;
using Android.Views;
using Android.Widget;
using FlexiMvvm.Bindings;
using WelneRo.Framework.Presentation.Views;
using WelneRo.Framework.Views;
using WelneRo.BrilaRex.Droid.Views.Shared.TextWatchers;
using WelneRo.BrilaRex.Droid.Views.Shared.CustomTextField;
using WelneRo.BrilaRex.Presentation.ViewModels.Profile;
using ProfileInfoViewModel = WelneRo.Framework.Presentation.Views.Account.Profile.ProfileInfoViewModel;

namespace WelneRo.BrilaRex.Droid.Views.Profile.ProfileInfo;

public class ProfileInfoViewHolder : ViewHolderBase<View, ProfileInfoViewModel>
{
    private readonly Button _cancelButton;
    private readonly Button _saveButton;
    private readonly Button _editButton;

    private readonly FrameworkTextInputLayoutViewHolder? _firstNameEdittextLayoutViewHolder;
    private readonly FrameworkTextInputLayoutViewHolder? _lastNameEdittextLayoutViewHolder;
    private readonly FrameworkTextInputLayoutViewHolder? _phoneNumberEdittextLayoutViewHolder;
    private readonly FrameworkTextInputLayoutViewHolder? _emailEdittextLayoutViewHolder;
    private readonly FrameworkDatePickerTextInputLayoutViewHolder? _birthdateEdittextLayoutViewHolder;

    /// <summary>
    /// The view must contain every container, button and indicator id looked up below. The context
    /// is used only by the birthdate holder.
    /// </summary>
    public ProfileInfoViewHolder(Context context, View view) : base(view)
    {
        var firstNameLayout = view.FindViewById<FrameworkTextInputLayout>(WelneRo.BrilaRex.Droid.Resource.Id.first_name_container);
        var lastNameLayout = view.FindViewById<FrameworkTextInputLayout>(WelneRo.BrilaRex.Droid.Resource.Id.last_name_container);
        var phoneNumberLayout = view.FindViewById<FrameworkTextInputLayout>(WelneRo.BrilaRex.Droid.Resource.Id.phone_number_container);
        var emailLayout = view.FindViewById<FrameworkTextInputLayout>(WelneRo.BrilaRex.Droid.Resource.Id.email_container);
        var birthdateLayout = view.FindViewById<FrameworkTextInputLayout>(WelneRo.BrilaRex.Droid.Resource.Id.birthdate_container);

        _firstNameEdittextLayoutViewHolder = new FrameworkTextInputLayoutViewHolder(firstNameLayout);
        _lastNameEdittextLayoutViewHolder = new FrameworkTextInputLayoutViewHolder(lastNameLayout);
        _phoneNumberEdittextLayoutViewHolder = new FrameworkTextInputLayoutViewHolder(phoneNumberLayout);
        _emailEdittextLayoutViewHolder = new FrameworkTextInputLayoutViewHolder(emailLayout);
        // The birthdate field gets the date-picker variant of the holder, which also needs the
        // context. The other four fields use the plain text holder.
        _birthdateEdittextLayoutViewHolder = new FrameworkDatePickerTextInputLayoutViewHolder(context, birthdateLayout);

        _cancelButton = view.FindViewById<Button>(WelneRo.BrilaRex.Droid.Resource.Id.profile_info_cancel_button);
        _saveButton = view.FindViewById<Button>(WelneRo.BrilaRex.Droid.Resource.Id.profile_info_save_button);
        _editButton = view.FindViewById<Button>(WelneRo.BrilaRex.Droid.Resource.Id.profile_info_edit_button);

        // The indicator holder is assigned here, before Bind runs, because Bind hands it the
        // ActivityIndicatorViewModel.
        ActivityIndicatorViewHolder = new ActivityIndicatorViewHolder(
            view.FindViewById<ActivityIndicatorView>(WelneRo.BrilaRex.Droid.Resource.Id.activity_indicator)
        );
    }

    private ActivityIndicatorViewHolder ActivityIndicatorViewHolder { get; set; }

    public override void Bind(FlexiMvvm.Bindings.BindingSet<ProfileInfoViewModel> bindingSet)
    {
        // The base bindings are set up first, and then this class adds its own bindings to the
        // same set.
        base.Bind(bindingSet);

        bindingSet.Bind(ActivityIndicatorViewHolder).For(v => v.SetViewModelBinding())
            .To(vm => vm.ActivityIndicatorViewModel);
        // Each field holder receives its own item view model, so the value and state of one field
        // stay inside that field's view model.
        bindingSet.Bind(_firstNameEdittextLayoutViewHolder).For(v => v.SetViewModelBinding())
            .To(vm => vm.FirstNameItemViewModel);
        bindingSet.Bind(_lastNameEdittextLayoutViewHolder).For(v => v.SetViewModelBinding())
            .To(vm => vm.LastNameItemViewModel);
        bindingSet.Bind(_phoneNumberEdittextLayoutViewHolder).For(v => v.SetViewModelBinding())
            .To(vm => vm.PhoneNumberItemViewModel);
        bindingSet.Bind(_emailEdittextLayoutViewHolder).For(v => v.SetViewModelBinding())
            .To(vm => vm.EmailItemViewModel);
        bindingSet.Bind(_birthdateEdittextLayoutViewHolder).For(v => v.SetViewModelBinding())
            .To(vm => vm.BirthdateItemViewModel);
        // Each button has two separate bindings on the same view. The click runs a command, and
        // the visibility follows IsEditMode.
        bindingSet.Bind(_cancelButton).For(v => v.ClickBinding())
            .To(vm => vm.CancelCommand);
        // With the VisibleGone converter, the button shows when IsEditMode is true. When
        // IsEditMode is false, the button is set to Gone and takes up no layout space.
        bindingSet.Bind(_cancelButton).For(v => v.VisibilityBinding()).To(vm => vm.IsEditMode)
            .WithConversion(new FlexiMvvm.ValueConverters.VisibleGoneValueConverter());
        bindingSet.Bind(_saveButton).For(v => v.ClickBinding())
            .To(vm => vm.SaveCommand);
        bindingSet.Bind(_saveButton).For(v => v.VisibilityBinding()).To(vm => vm.IsEditMode)
            .WithConversion(new FlexiMvvm.ValueConverters.VisibleGoneValueConverter());
        bindingSet.Bind(_editButton).For(v => v.ClickBinding())
            .To(vm => vm.EditCommand);
        // The inverted converter makes Edit the opposite of Cancel and Save. For example, when
        // IsEditMode is false, Edit is visible and the other two are gone.
        bindingSet.Bind(_editButton).For(v => v.VisibilityBinding()).To(vm => vm.IsEditMode)
            .WithConversion(new FlexiMvvm.ValueConverters.InvertedVisibleGoneValueConverter());
    }
}
