/*
 * Keeps a date field's text in step with a bound date: view model values arrive through the
 * bindings in Bind, pass through the Value, IsSecure and related setters, and UpdateDate writes
 * them into the edit text. A tap opens a picker fragment tagged with the field's Key. The host
 * raises PickerDateSet for every picker, so each holder acts only on events whose tag matches its
 * own Key, stores the date and then raises ValueChanged. Every stored date has its time dropped
 * and its kind set to Local.
 */
using System;
using Android.Content;
using AndroidX.AppCompat.App;
using FlexiMvvm.Bindings;
using FlexiMvvm.Views;
using WelneRo.Framework.Globalization.Formatters;
using WelneRo.Framework.Presentation;
using WelneRo.Framework.Views;
using WelneRo.Framework.Views.DatePicker;
using WelneRo.Framework.Views.TextInput;
using WelneRo.Framework.Presentation.Views;
using WelneRo.BrilaRex.Droid.Bindings;
using WelneRo.BrilaRex.Presentation.ViewModels.Shared.Fields;

namespace WelneRo.BrilaRex.Droid.Views.Shared.CustomTextField
{
    /// <summary>
    /// Binds a CustomTextInputLayout to a DateFieldItemViewModel. The field cannot be
    /// typed into; a tap opens a calendar dialog, and the chosen date comes back through the host's
    /// PickerDateSet event.
    /// </summary>
    public class DatePickerCustomTextInputLayoutViewHolder : ViewHolderBase<CustomTextInputLayout, DateFieldItemViewModel>
    {
        private readonly Context _context;
        private DateTime _initialValue;
        private DateTime _maxValue;
        private bool _isSecure;
        /// <summary>
        /// Defaults to today at midnight, so Value is not MinValue until something sets it; the
        /// text stays empty until a setter calls UpdateDate.
        /// </summary>
        private DateTime _value = DateTime.SpecifyKind(DateTime.Now.Date, DateTimeKind.Local);

        public DatePickerCustomTextInputLayoutViewHolder(Context context, CustomTextInputLayout textInputLayout) : base(textInputLayout)
        {
            _context = context;

            // With the edit text unfocusable the keyboard never opens, so a date can only come
            // from the picker.
            View.EditText.Focusable = false;
            View.EditText.FocusableInTouchMode = false;

            // Clicks still arrive while the view is unfocusable; the explicit host cast below
            // throws InvalidCastException if the context does not implement
            // IFrameworkDatePickerHost.
            View.EditText.ClickWeakSubscribe(EditText_Click);

            ((IFrameworkDatePickerHost)_context).PickerDateSetWeakSubscribe(DatePickerHost_PickerDateSet);
        }

        public event EventHandler ValueChanged;

        public string Key => View.Key;

        public DateTime Value
        {
            get => _value;
            set
            {
                // Every assignment, including one from the view model, drops the time part and
                // redraws the text; for example, 14:30 on a day is stored as that day at 00:00.
                _value = DateTime.SpecifyKind(value.Date, DateTimeKind.Local);
                UpdateDate(_value, _isSecure);
            }
        }

        public DateTime InitialValue
        {
            get => _initialValue;
            // InitialValue and MaxValue only feed the picker dialog and never change the shown
            // text.
            set => _initialValue = DateTime.SpecifyKind(value.Date, DateTimeKind.Local);
        }

        public DateTime MaxValue
        {
            get => _maxValue;
            set => _maxValue = DateTime.SpecifyKind(value.Date, DateTimeKind.Local);
        }

        public bool IsSecure
        {
            get => _isSecure;
            set
            {
                _isSecure = value;
                // Redraws at once, so turning masking on or off takes effect without a new Value.
                UpdateDate(Value, _isSecure);
            }
        }

        public DatePickerMode PickerMode { get; set; }

        public override void Bind(BindingSet<DateFieldItemViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet
                .Bind(this)
                .For(v => v.InitialValueBinding())
                .To(vm => vm.InitialValue);

            // The converter hands this holder a non-nullable DateTime in place of the view model's
            // nullable date.
            bindingSet
                .Bind(this)
                .For(v => v.ValueAndValueChangedBinding())
                .To(vm => vm.Value)
                .WithConversion<NullableDateTimeToDateTimeValueConverter>();

            bindingSet
                .Bind(this)
                .For(v => v.MaxValueBinding())
                .To(vm => vm.MaxValue)
                .WithConversion<NullableDateTimeToDateTimeValueConverter>();

            bindingSet
                .Bind(this)
                .For(v => v.IsSecureBinding())
                .To(vm => vm.IsSecure);

            bindingSet
                .Bind(this)
                .For(v => v.PickerModeBinding())
                .To(vm => vm.PickerMode);

            bindingSet
                .Bind(View)
                .For(v => v.KeyBinding())
                .To(vm => vm.Key);

            bindingSet
                .Bind(View)
                .For(v => v.HintTextBinding())
                .To(vm => vm.Placeholder);

            bindingSet
                .Bind(View)
                .For(v => v.HelperTextBinding())
                .To(vm => vm.Hint);

            bindingSet
                .Bind(View)
                .For(v => v.ErrorBinding())
                .To(vm => vm.Error);

            // IsReadMode switches focusability on the edit text, which the constructor has already
            // made unfocusable.
            bindingSet
                .Bind(View)
                .For(v => v.GenericOneWayBinding<CustomTextInputLayout, bool>((customLayout, value) => customLayout.IsReadMode = value))
                .To(vm => vm.IsReadMode);
        }

        private void UpdateDate(DateTime date, bool isSecure)
        {
            // MinValue stands for no date and is shown as empty text.
            if (date > DateTime.MinValue)
            {
                // DayMonth mode leaves out the year and ignores IsSecure; any other mode picks the
                // secure or the plain day-month-year format.
                var format = PickerMode switch
                {
                    DatePickerMode.DayMonth => DateFormat.DayMonth,
                    _ => isSecure ? DateFormat.SecureDayMonthYear : DateFormat.DayMonthYear
                };

                View.EditText.Text = DateFormatter.Format(date, format);
            }
            else
            {
                View.EditText.Text = string.Empty;
            }
        }

        private void RaiseValueChanged()
        {
            ValueChanged?.Invoke(this, EventArgs.Empty);
        }

        private void EditText_Click(object sender, EventArgs e)
        {
            var activity = (AppCompatActivity)_context;

            // A Value of MinValue opens the picker at InitialValue instead; the fragment is shown
            // under the field's Key as its tag, and that tag comes back in PickerDateSet.
            FrameworkDatePickerFragment.NewInstance(Value.Equals(DateTime.MinValue) ? InitialValue : Value, MaxValue, PickerMode)
                .Show(activity.SupportFragmentManager, Key);
        }

        private void DatePickerHost_PickerDateSet(object sender, FrameworkPickerDateSetEventArgs e)
        {
            // Events for other fields on the same screen are ignored; the Value setter normalizes
            // the date and updates the text before ValueChanged listeners run.
            if (e.DatePickerTag == Key)
            {
                Value = e.Date;
                RaiseValueChanged();
            }
        }
    }
}
