/*
 * Form screen for a guest's first name, last name, phone and email, plus close and save buttons.
 * OnCreate inflates the layout, caches each TextInputLayout and its TextInputEditText, caps input
 * lengths and attaches a phone text watcher. Bind then ties each edit text to its view model
 * string, each layout's error display to a matching validation error, and the two buttons to the
 * close and save commands. DispatchTouchEvent runs on every touch so that tapping away from the
 * fields can dismiss the keyboard.
 */
using Android.App;
using Android.OS;
using Android.Text;
using Android.Widget;
using FlexiMvvm.Bindings;
using WelneRo.ZalnoRel.Droid.Bindings;
using WelneRo.ZalnoRel.Droid.Utils;
using WelneRo.ZalnoRel.Droid.Views.Base;
using WelneRo.ZalnoRel.Droid.Views.Shared.TextWatchers;
using WelneRo.ZalnoRel.Presentation.ViewModels.Order.OrderGuestPersonalInfo;
using Google.Android.Material.TextField;

namespace WelneRo.ZalnoRel.Droid.Views.Order.OrderGuestPersonalInfo
{
    [Activity(Theme = "@style/AppTheme.NoActionBar", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class OrderGuestPersonalInfoActivity : BindableAppCompatActivityBase<OrderGuestPersonalInfoViewModel, OrderGuestPersonalInfoViewModelParameters>
    {
        /// <summary>
        /// The layouts display validation errors, while the edit texts below hold the typed values.
        /// </summary>
        private TextInputLayout _firstNameTextInputLayout;
        private TextInputLayout _lastNameTextInputLayout;
        private TextInputLayout _phoneTextInputLayout;
        private TextInputLayout _emailTextInputLayout;

        private TextInputEditText _firstNameTextInputEditText;
        private TextInputEditText _lastNameTextInputEditText;
        private TextInputEditText _phoneTextInputEditText;
        private TextInputEditText _emailTextInputEditText;

        private ImageButton _orderGuestPersonalInfoCloseImagebutton;
        private Button _orderGuestPersonalInfoSaveButton;

        /// <summary>
        /// The event is dispatched to the view tree first, so the touched view still receives it,
        /// and only afterwards passed to KeyboardHelper; the returned value is always the base
        /// dispatch result.
        /// </summary>
        public override bool DispatchTouchEvent(Android.Views.MotionEvent ev)
        {
            bool result = base.DispatchTouchEvent(ev);
            KeyboardHelper.HideKeyboardIfTouchOutsideEditText(this, ev);

            return result;
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.activity_order_guest_personal_info);

            _firstNameTextInputLayout = FindViewById<TextInputLayout>(Resource.Id.orderGuestPersonalInfoGuestFirstNameTextInputLayout);
            _lastNameTextInputLayout = FindViewById<TextInputLayout>(Resource.Id.orderGuestPersonalInfoGuestLastNameTextInputLayout);
            _phoneTextInputLayout = FindViewById<TextInputLayout>(Resource.Id.orderGuestPersonalInfoGuestPhoneTextInputLayout);
            _emailTextInputLayout = FindViewById<TextInputLayout>(Resource.Id.orderGuestPersonalInfoGuestEmailTextInputLayout);

            _firstNameTextInputEditText = FindViewById<TextInputEditText>(Resource.Id.orderGuestPersonalInfoGuestFirstNameTextInputEditText);
            _lastNameTextInputEditText = FindViewById<TextInputEditText>(Resource.Id.orderGuestPersonalInfoGuestLastNameTextInputEditText);
            _phoneTextInputEditText = FindViewById<TextInputEditText>(Resource.Id.orderGuestPersonalInfoGuestPhoneTextInputEditText);
            _emailTextInputEditText = FindViewById<TextInputEditText>(Resource.Id.orderGuestPersonalInfoGuestEmailTextInputEditText);

            // SetFilters replaces the whole filter array, so these caps override any filter set
            // earlier on the field; with a cap of 30, typing a 31st character leaves the text
            // unchanged.
            _firstNameTextInputEditText.SetFilters(new IInputFilter[] { new InputFilterLengthFilter(30) });
            _lastNameTextInputEditText.SetFilters(new IInputFilter[] { new InputFilterLengthFilter(30) });

            // The 12-character cap applies to the whole text of the phone field, counting every
            // character in it.
            _phoneTextInputEditText.SetFilters(new IInputFilter[] { new InputFilterLengthFilter(12) });
            // Only the phone field gets a text watcher; the other fields keep their text as typed.
            _phoneTextInputEditText.AddTextChangedListener(new PhoneNumberTextWatcher());

            _orderGuestPersonalInfoCloseImagebutton = FindViewById<ImageButton>(Resource.Id.orderGuestPersonalInfoCloseImageButton);
            _orderGuestPersonalInfoSaveButton = FindViewById<Button>(Resource.Id.orderGuestPersonalInfoSaveButton);
        }

        public override void Bind(BindingSet<OrderGuestPersonalInfoViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            // Each edit text is tied to a view model string through TextAndTextChangedBinding, so
            // the view model sees what remains after the length filters and the phone watcher have
            // run.
            bindingSet.Bind(_firstNameTextInputEditText)
                 .For(v => v.TextAndTextChangedBinding())
                 .To(vm => vm.FirstName);

            bindingSet.Bind(_lastNameTextInputEditText)
                .For(v => v.TextAndTextChangedBinding())
                .To(vm => vm.LastName);

            bindingSet.Bind(_phoneTextInputEditText)
                .For(v => v.TextAndTextChangedBinding())
                .To(vm => vm.Phone);

            bindingSet.Bind(_emailTextInputEditText)
                .For(v => v.TextAndTextChangedBinding())
                .To(vm => vm.Email);

            // Errors are bound to the TextInputLayout rather than the edit text, so each message
            // shows on the field's outlined container.
            bindingSet.Bind(_firstNameTextInputLayout)
                .For(v => v.ErrorBinding())
                .To(vm => vm.FirstNameValidationError);

            bindingSet.Bind(_lastNameTextInputLayout)
               .For(v => v.ErrorBinding())
               .To(vm => vm.LastNameValidationError);

            bindingSet.Bind(_phoneTextInputLayout)
               .For(v => v.ErrorBinding())
               .To(vm => vm.PhoneValidationError);

            bindingSet.Bind(_emailTextInputLayout)
               .For(v => v.ErrorBinding())
               .To(vm => vm.EmailValidationError);

            // Closing and saving are handled entirely by view model commands.
            bindingSet.Bind(_orderGuestPersonalInfoCloseImagebutton)
                .For(v => v.ClickBinding())
                .To(vm => vm.CloseCommand);

            bindingSet.Bind(_orderGuestPersonalInfoSaveButton)
               .For(v => v.ClickBinding())
               .To(vm => vm.SaveCommand);
        }
    }
}
