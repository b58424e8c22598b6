/*
 * Shows the gift card entry as a FlyoutDialog. OnCreateDialog inflates the layout, themed when
 * ThemeManager finds a theme, and stores its views in properties; Bind then connects them to
 * AddGiftCardViewModel. Field errors arrive separately: the fragment listens to the view model's
 * Errors collection and, on each change, copies the card number and PIN messages into their
 * labels. The general ErrorMessage is bound directly.
 */
using System.Collections.Specialized;
using Android.OS;
using Android.Views;
using Android.Widget;
using FlexiMvvm;
using FlexiMvvm.Bindings;
using FlexiMvvm.ValueConverters;
using WelneRo.Framework.Presentation.Views.Dialogs;
using WelneRo.Framework.Theme;
using WelneRo.Framework.Views;
using FlyoutDialog = WelneRo.Framework.Presentation.Views.Dialogs.FlyoutDialog;

namespace WelneRo.Framework.Presentation.Views.GiftCard
{
    /// <summary>
    /// Gift card entry shown as a flyout over the current screen; its AddGiftCardResult goes to the
    /// caller's result handler.
    /// </summary>
    [Theme(Desired = "Flyout")]
    public class AddGiftCardDialogFragment : BindableDialogFragmentBase<AddGiftCardViewModel>
    {
        private EditText CardNumberEditText { get; set; }
        private EditText PinCodeEditText { get; set; }
        private TextView CardNumberErrorTextView { get; set; }
        private TextView PinCodeErrorTextView { get; set; }
        private TextView ErrorTextView { get; set; }
        private View SaveCardContainer { get; set; }
        private CheckBox SaveCardCheckbox { get; set; }
        private Button ApplyButton { get; set; }
        private ImageButton CloseButton { get; set; }
        private ActivityIndicatorViewHolder ActivityIndicatorViewHolder { get; set; }

        /// <summary>
        /// Takes no parameters; everything the dialog shows comes from its view model.
        /// </summary>
        public static AddGiftCardDialogFragment NewInstance()
        {
            return new AddGiftCardDialogFragment();
        }

        public override Android.App.Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            View view;
            // When a theme is found, the layout inflates with that theme resource; otherwise the
            // activity's own theme applies.
            if (ThemeManager.TryGetTheme(this, out int themeResourceId))
            {
                view = Activity.LayoutInflater.Inflate(Resource.Layout.dialog_add_gift_card, null, false, themeResourceId);
            }
            else
            {
                view = Activity.LayoutInflater.Inflate(Resource.Layout.dialog_add_gift_card, null);
            }

            var dialog = new FlyoutDialog(Activity);
            dialog.SetContentView(view);
            // Views are looked up on the dialog after SetContentView, and Bind reads these
            // properties, so this method must run before binding.
            CardNumberEditText = dialog.FindViewById<EditText>(Resource.Id.add_gift_card_card_number_edit_text);
            PinCodeEditText = dialog.FindViewById<EditText>(Resource.Id.add_gift_card_pin_code_edit_text);
            CardNumberErrorTextView = dialog.FindViewById<TextView>(Resource.Id.add_gift_card_card_number_error_text_view);
            PinCodeErrorTextView = dialog.FindViewById<TextView>(Resource.Id.add_gift_card_pin_code_error_text_view);
            ErrorTextView = dialog.FindViewById<TextView>(Resource.Id.add_gift_card_error_text_view);
            SaveCardContainer = dialog.FindViewById<View>(Resource.Id.add_gift_card_save_card_group);
            SaveCardCheckbox = dialog.FindViewById<CheckBox>(Resource.Id.add_gift_card_save_card_checkbox);
            ApplyButton = dialog.FindViewById<Button>(Resource.Id.add_gift_card_apply_button);
            CloseButton = dialog.FindViewById<ImageButton>(Resource.Id.flyout_close_button);
            // The close button and the indicator come from the flyout's shared ids rather than
            // gift card specific ones.
            ActivityIndicatorViewHolder = new ActivityIndicatorViewHolder(dialog.FindViewById<ActivityIndicatorView>(Resource.Id.flyout_activity_indicator_view));

            return dialog;
        }

        public override void Bind(BindingSet<AddGiftCardViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(CardNumberEditText).For(v => v.TextAndTextChangedBinding()).To(vm => vm.CardNumber);
            bindingSet.Bind(PinCodeEditText).For(v => v.TextAndTextChangedBinding()).To(vm => vm.PinCode);
            // ErrorMessage holds the message that belongs to no single field; field messages go to
            // their own labels through Errors_CollectionChanged.
            bindingSet.Bind(ErrorTextView).For(v => v.TextBinding()).To(vm => vm.ErrorMessage);
            bindingSet.Bind(SaveCardCheckbox).For(v => v.CheckedAndCheckedChangeBinding()).To(vm => vm.ShouldSaveCard);
            // Guests cannot keep a card, so the save option is hidden for them.
            bindingSet.Bind(SaveCardContainer).For(v => v.VisibilityBinding()).To(vm => vm.IsGuest)
                .WithConversion<InvertedVisibleGoneValueConverter>();
            // Apply and close only forward clicks; applying the card and closing happen in the
            // view model's commands.
            bindingSet.Bind(ApplyButton).For(v => v.ClickBinding()).To(vm => vm.ApplyGiftCardCommand);
            bindingSet.Bind(CloseButton).For(v => v.ClickBinding()).To(vm => vm.NavigateBackCommand);
            bindingSet.Bind(ActivityIndicatorViewHolder).For(v => v.SetViewModelBinding()).To(vm => vm.ActivityIndicatorViewModel);

            // The validator's messages stay in Errors, keyed by the field's property name; each shows by its field.
            ViewModel.Errors.CollectionChangedWeakSubscribe(Errors_CollectionChanged);
        }

        private void Errors_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Both labels are refreshed on every change, whichever entry changed, so a removed or
            // replaced error clears or updates its label. A missing key gives the default value,
            // which empties the text. For example, if Errors holds only a PinCode entry, the card
            // number label gets the default and the PIN label shows that message.
            CardNumberErrorTextView.Text = ViewModel.Errors.GetValueOrDefault(nameof(AddGiftCardViewModel.CardNumber));
            PinCodeErrorTextView.Text = ViewModel.Errors.GetValueOrDefault(nameof(AddGiftCardViewModel.PinCode));
        }
    }
}
