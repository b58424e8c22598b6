/*
 * Shows the add car form as a FlyoutDialog. OnCreateDialog inflates the layout, themed when
 * ThemeManager finds a theme, and keeps its views in properties; Bind then ties them to
 * AddNewCarViewModel. The title, the button text, the three text inputs and the save-to-profile
 * choice are all bound to the view model rather than fixed in the layout. A cancel is turned into
 * the view model's back navigation.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using FlexiMvvm;
using FlexiMvvm.Bindings;
using FlexiMvvm.Views;
using WelneRo.Framework.Theme;
using WelneRo.Framework.Views;
using FlyoutDialog = WelneRo.Framework.Presentation.Views.Dialogs.FlyoutDialog;

namespace WelneRo.Framework.Presentation.Views.Locations.Curbside.AddNewCar
{
    /// <summary>
    /// Flyout asking for a car's make, model and colour, with the choice to keep the car in the
    /// profile; the add button runs the view model's validation and save.
    /// </summary>
    [Theme(Desired = "Flyout")]
    public class AddNewCarDialogFragment : BindableDialogFragmentBase<AddNewCarViewModel>
    {
        private TextView TitleTextView { get; set; }

        private FrameworkTextInputLayoutViewHolder MakeViewHolder { get; set; }

        private FrameworkTextInputLayoutViewHolder ModelViewHolder { get; set; }

        private FrameworkTextInputLayoutViewHolder ColorViewHolder { get; set; }

        private CheckBox SaveToProfileCheckBox { get; set; }

        private FrameworkButton AddCarButton { get; set; }

        private ActivityIndicatorViewHolder ActivityIndicatorViewHolder { get; set; }

        /// <summary>
        /// No parameters are passed; the dialog's content depends entirely on its view model.
        /// </summary>
        public static AddNewCarDialogFragment NewInstance()
        {
            return new AddNewCarDialogFragment();
        }

        public override Android.App.Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            // The themed inflate overload is used only when a theme resource is found for this
            // fragment.
            View contentView = ThemeManager.TryGetTheme(this, out var themeResourceId)
                ? Activity.NotNull().LayoutInflater.Inflate(Resource.Layout.dialog_add_new_car, null, false, themeResourceId)
                : Activity.NotNull().LayoutInflater.Inflate(Resource.Layout.dialog_add_new_car, null);

            var dialog = new FlyoutDialog(Activity.NotNull());
            dialog.SetContentView(contentView);

            TitleTextView = contentView.FindViewById<TextView>(Resource.Id.add_new_car_title_text_view).NotNull();
            // Make, model and colour each wrap their text input layout in a view holder that Bind
            // later gives an item view model.
            MakeViewHolder = new FrameworkTextInputLayoutViewHolder(contentView.FindViewById<FrameworkTextInputLayout>(Resource.Id.add_new_car_make_text_input_layout).NotNull());
            ModelViewHolder = new FrameworkTextInputLayoutViewHolder(contentView.FindViewById<FrameworkTextInputLayout>(Resource.Id.add_new_car_model_text_input_layout).NotNull());
            ColorViewHolder = new FrameworkTextInputLayoutViewHolder(contentView.FindViewById<FrameworkTextInputLayout>(Resource.Id.add_new_car_color_text_input_layout).NotNull());
            SaveToProfileCheckBox = contentView.FindViewById<CheckBox>(Resource.Id.add_new_car_save_to_profile_check_box).NotNull();
            AddCarButton = contentView.FindViewById<FrameworkButton>(Resource.Id.add_new_car_add_button).NotNull();
            // The indicator is the FlyoutDialog's own ActivityIndicatorView, not one from the
            // inflated layout, which is why the dialog is created before this holder.
            ActivityIndicatorViewHolder = new ActivityIndicatorViewHolder(dialog.ActivityIndicatorView);

            return dialog;
        }

        public override void Bind(BindingSet<AddNewCarViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(TitleTextView).For(v => v.TextBinding()).To(vm => vm.Title);

            bindingSet.Bind(MakeViewHolder).For(v => v.SetViewModelBinding()).To(vm => vm.MakeItemViewModel);
            bindingSet.Bind(ModelViewHolder).For(v => v.SetViewModelBinding()).To(vm => vm.ModelItemViewModel);
            bindingSet.Bind(ColorViewHolder).For(v => v.SetViewModelBinding()).To(vm => vm.ColorItemViewModel);

            // TwoWay keeps ShouldBeSavedToProfile and the checkbox matching in both directions.
            bindingSet.Bind(SaveToProfileCheckBox).For(v => v.CheckedAndCheckedChangeBinding()).To(vm => vm.ShouldBeSavedToProfile).TwoWay();

            // The add button's label is bound as well as its click, so its text follows the view
            // model's AddCarActionText.
            bindingSet.Bind(AddCarButton).For(v => v.TextBinding()).To(vm => vm.AddCarActionText);
            bindingSet.Bind(AddCarButton).For(v => v.ClickBinding()).To(vm => vm.AddCarCommand);

            bindingSet.Bind(ActivityIndicatorViewHolder).For(v => v.SetViewModelBinding()).To(vm => vm.ActivityIndicatorViewModel);
        }

        /// <summary>Back press or an outside touch closes the flyout through the view model.</summary>
        public override void OnCancel(Android.Content.IDialogInterface dialog)
        {
            // The base call runs first and NavigateBackCommand second, so the view model's back
            // navigation follows the fragment's own cancel handling.
            base.OnCancel(dialog);
            ViewModel.NavigateBackCommand.Execute();
        }
    }
}
