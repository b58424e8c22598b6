/*
 * Shows a date in a read-only text field and lets the user choose it from a date picker dialog.
 * Tapping the field opens a picker fragment tagged with this holder's Key. The hosting activity
 * raises a shared date-set event, and this holder keeps only events carrying its own tag, stores
 * the date and raises ValueChanged. Dates are cut to midnight and marked as UTC without converting
 * the time. Changes to the value, the secure flag or the picker mode redraw the text.
 */
using System;
using Android.Content;
using Android.Views;
using AndroidX.AppCompat.App;
using AndroidX.Fragment.App;
using FlexiMvvm.Bindings;
using FlexiMvvm.Views;
using WelneRo.Framework.Globalization.Formatters;
using WelneRo.Framework.Presentation;
using WelneRo.Framework.Views.DatePicker;
using WelneRo.Mitenex.Droid.Bindings;
using WelneRo.Mitenex.Presentation.ViewModels.Shared.Fields;

namespace WelneRo.Mitenex.Droid.Views.Shared.Fields
{
    public class CustomDatePickerFieldViewHolder : CustomEditTextViewHolder<DatePickerFieldItemViewModel>
    {
        /// <summary>
        /// Must be both an AppCompatActivity and an IFrameworkDatePickerHost, otherwise the casts
        /// in this class throw.
        /// </summary>
        private readonly Context _context;
        private DateTime _initialValue;
        private DateTime _maxValue;
        private bool _isSecure;
        private DatePickerMode _pickerMode;
        /// <summary>
        /// Until a value is bound, the field holds today's date.
        /// </summary>
        private DateTime _value = DateTime.SpecifyKind(DateTime.Now.Date, DateTimeKind.Utc);

        public CustomDatePickerFieldViewHolder(Context context, View view) : base(view)
        {
            _context = context;

            // With focus turned off, taps open the picker instead of the keyboard, and the text
            // cannot be typed.
            EditText.Focusable = false;
            EditText.FocusableInTouchMode = false;
            EditText.ClickWeakSubscribe(EditText_Click);

            ((IFrameworkDatePickerHost)_context).PickerDateSetWeakSubscribe(DatePickerHost_PickerDateSet);
        }

        public event EventHandler ValueChanged;

        public DateTime Value
        {
            get => _value;
            set
            {
                // The kind is relabelled, not converted. For example, 14:30 local time on 5 March
                // becomes 5 March 00:00 marked as UTC.
                _value = DateTime.SpecifyKind(value.Date, DateTimeKind.Utc);
                UpdateDate(_value, _isSecure);
            }
        }

        public DateTime InitialValue
        {
            get => _initialValue;
            set => _initialValue = DateTime.SpecifyKind(value.Date, DateTimeKind.Utc);
        }

        public DateTime MaxValue
        {
            get => _maxValue;
            set => _maxValue = DateTime.SpecifyKind(value.Date, DateTimeKind.Utc);
        }

        public bool IsSecure
        {
            get => _isSecure;
            set
            {
                _isSecure = value;
                // The date is redrawn so that the secure or plain format takes effect.
                UpdateDate(Value, _isSecure);
            }
        }

        public DatePickerMode PickerMode
        {
            get => _pickerMode;
            set
            {
                _pickerMode = value;
                UpdateDate(Value, IsSecure);
            }
        }

        public override void Bind(BindingSet<DatePickerFieldItemViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(this).For(v => v.PickerModeBinding()).To(vm => vm.PickerMode);
            bindingSet.Bind(this).For(v => v.InitialPresentValueBinding()).To(vm => vm.InitialValue);
            bindingSet.Bind(this).For(v => v.ValueAndValueChangedBinding()).To(vm => vm.Value).WithConversion(new NullableDateTimeToDateTimeValueConverter());
            bindingSet.Bind(this).For(v => v.MaxValueBinding()).To(vm => vm.MaxValue);
            bindingSet.Bind(this).For(v => v.IsSecureBinding()).To(vm => vm.IsSecure);
        }

        private void UpdateDate(DateTime date, bool isSecure)
        {
            // DateTime.MinValue stands for "no date" and shows as empty text.
            if (date > DateTime.MinValue)
            {
                // In DayMonth mode the secure flag is ignored.
                var format = PickerMode == DatePickerMode.DayMonth
                    ? DateFormat.DayMonth
                    : isSecure
                        ? DateFormat.SecureDayMonthYear
                        : DateFormat.DayMonthYear;

                EditText.Text = DateFormatter.Format(date, format);
            }
            else
            {
                EditText.Text = string.Empty;
            }
        }

        private void RaiseValueChanged()
        {
            ValueChanged?.Invoke(this, EventArgs.Empty);
        }

        #region EditText event subscriptions

        private void EditText_Click(object sender, EventArgs e)
        {
            var activity = (AppCompatActivity) _context;

            // While no date is set, the picker opens on InitialValue instead of MinValue.
            var date = Value.Equals(DateTime.MinValue)
                ? InitialValue
                : Value;

            var fragment = FrameworkDatePickerFragment.NewInstance(date, MaxValue, PickerMode);
            // The fragment tag is later returned as DatePickerTag so the result can be routed
            // back.
            fragment.Show(activity.SupportFragmentManager, Key);
        }

        private void DatePickerHost_PickerDateSet(object sender, FrameworkPickerDateSetEventArgs e)
        {
            // Every holder on the same host receives each event, so results meant for other fields
            // are dropped here.
            if (e.DatePickerTag != Key) return;
            
            // The value is set before the event is raised, so listeners see the new date and text.
            Value = e.Date;
            RaiseValueChanged();
        }

        #endregion
    }
}
