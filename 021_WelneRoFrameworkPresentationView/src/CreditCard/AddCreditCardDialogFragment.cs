/*
 * Builds the add-credit-card flyout dialog and connects its inputs to AddCreditCardViewModel.
 * OnCreateDialog inflates the layout, using a theme when the theme manager supplies one, and
 * places it in a FlyoutDialog. It then stores each input holder, the save-card controls, the add
 * button and the activity indicator in private properties. Bind connects those properties to the
 * view model, so it relies on OnCreateDialog having run first. Each text field is bound as a whole
 * item view model through its holder rather than one property at a time.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.ValueConverters;
using WelneRo.Framework.Presentation.Views.Dialogs;
using WelneRo.Framework.Theme;
using WelneRo.Framework.Views;
using Object = Java.Lang.Object;
using Fragment = AndroidX.Fragment.App.Fragment;
using FlyoutDialog = WelneRo.Framework.Presentation.Views.Dialogs.FlyoutDialog;

namespace WelneRo.Framework.Presentation.Views.CreditCard
{
    [Theme(Desired = "Flyout")]
    public class AddCreditCardDialogFragment : BindableDialogFragmentBase<AddCreditCardViewModel>
    {
        private FrameworkTextInputLayoutViewHolder FullNameTextInputLayoutViewHolder { get; set; }
        private FrameworkTextInputLayoutViewHolder CardNumberTextInputLayoutViewHolder { get; set; }
        private FrameworkTextInputLayoutViewHolder SecurityCodeTextInputLayoutViewHolder { get; set; }
        private FrameworkTextInputLayoutViewHolder ExpirationDateTextInputLayoutViewHolder { get; set; }
        private FrameworkTextInputLayoutViewHolder ZipCodeTextInputLayoutViewHolder { get; set; }
        private View SaveForLaterContainer { get; set; }
        private CheckBox SaveForLaterCheckbox { get; set; }
        private Button AddCardButton { get; set; }
        private ActivityIndicatorViewHolder ActivityIndicatorViewHolder { get; set; }

        /// <summary>
        /// Takes no arguments and sets no arguments bundle, so the fragment carries no state of its
        /// own when it is created.
        /// </summary>
        public static AddCreditCardDialogFragment NewInstance()
        {
            return new AddCreditCardDialogFragment();
        }

        public override Android.App.Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            Android.Views.View view;
            // When the theme manager resolves a theme for this fragment, its resource id goes into
            // the inflation so the dialog's views pick up that theme; otherwise the layout is
            // inflated with the activity's inflater as is.
            if (ThemeManager.TryGetTheme(this, out int themeResourceId))
            {
                view = Activity.LayoutInflater.Inflate(Resource.Layout.dialog_add_credit_card, null, false,
                    themeResourceId);
            }
            else
            {
                // With a null root, the layout's root layout parameters are not applied during
                // inflation; the view gets its place only when SetContentView adds it to the
                // dialog.
                view = Activity.LayoutInflater.Inflate(Resource.Layout.dialog_add_credit_card, null);
            }
            var dialog = new FlyoutDialog(Activity);
            dialog.SetContentView(view);
            // The lookups go through the dialog after SetContentView, so they search the content
            // just set; each result is wrapped in a holder that Bind later attaches to a view
            // model.
            FullNameTextInputLayoutViewHolder = new FrameworkTextInputLayoutViewHolder(dialog.FindViewById<FrameworkTextInputLayout>(Resource.Id.add_credit_card_full_name_text_input_layout));
            CardNumberTextInputLayoutViewHolder = new FrameworkTextInputLayoutViewHolder(dialog.FindViewById<FrameworkTextInputLayout>(Resource.Id.add_credit_card_card_number_text_input_layout));
            SecurityCodeTextInputLayoutViewHolder = new FrameworkTextInputLayoutViewHolder(dialog.FindViewById<FrameworkTextInputLayout>(Resource.Id.add_credit_card_security_code_text_input_layout));
            ExpirationDateTextInputLayoutViewHolder = new FrameworkTextInputLayoutViewHolder(dialog.FindViewById<FrameworkTextInputLayout>(Resource.Id.add_credit_card_expiration_date_text_input_layout));
            ZipCodeTextInputLayoutViewHolder = new FrameworkTextInputLayoutViewHolder(dialog.FindViewById<FrameworkTextInputLayout>(Resource.Id.add_credit_card_zip_code_text_input_layout));
            SaveForLaterContainer = dialog.FindViewById<View>(Resource.Id.add_credit_card_save_card_group);
            SaveForLaterCheckbox = dialog.FindViewById<CheckBox>(Resource.Id.add_credit_card_save_card_checkbox);
            AddCardButton = dialog.FindViewById<Button>(Resource.Id.add_credit_card_add_card_button);
            ActivityIndicatorViewHolder = new ActivityIndicatorViewHolder(dialog.FindViewById<ActivityIndicatorView>(Resource.Id.flyout_activity_indicator_view));

            return dialog;
        }

        /// <summary>
        /// Base bindings run first, then every property filled in by OnCreateDialog is bound, so
        /// none of them may be null here.
        /// </summary>
        public override void Bind(BindingSet<AddCreditCardViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            // Each holder receives its item view model as a whole through SetViewModelBinding, and
            // the holder handles that field's own bindings.
            bindingSet.Bind(FullNameTextInputLayoutViewHolder).For(v => v.SetViewModelBinding()).To(vm => vm.FullNameItemViewModel);
            bindingSet.Bind(CardNumberTextInputLayoutViewHolder).For(v => v.SetViewModelBinding()).To(vm => vm.CardNumberItemViewModel);
            bindingSet.Bind(SecurityCodeTextInputLayoutViewHolder).For(v => v.SetViewModelBinding()).To(vm => vm.SecurityCodeItemViewModel);
            bindingSet.Bind(ExpirationDateTextInputLayoutViewHolder).For(v => v.SetViewModelBinding()).To(vm => vm.ExpirationDateItemViewModel);
            bindingSet.Bind(ZipCodeTextInputLayoutViewHolder).For(v => v.SetViewModelBinding()).To(vm => vm.ZipCodeItemViewModel);
            // Both the checked state and its change events are bound, so the checkbox shows
            // ShouldSaveCard and passes the user's toggle back to it.
            bindingSet.Bind(SaveForLaterCheckbox).For(v => v.CheckedAndCheckedChangeBinding()).To(vm => vm.ShouldSaveCard);
            // The group's visibility follows IsGuest through the inverted converter, so the
            // save-card option is shown or hidden opposite to the guest flag.
            bindingSet.Bind(SaveForLaterContainer).For(v => v.VisibilityBinding()).To(vm => vm.IsGuest)
                .WithConversion<InvertedVisibleGoneValueConverter>();
            bindingSet.Bind(AddCardButton).For(v => v.ClickBinding()).To(vm => vm.ApplyCardCommand);

            bindingSet.Bind(ActivityIndicatorViewHolder).For(v => v.SetViewModelBinding())
                .To(vm => vm.ActivityIndicatorViewModel);
        }
    }
}
