using Android.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Bindings.Custom;
using System;

namespace WelneRo.Framework.Views
{
    /// <summary>
    /// One-way bindings: values flow from the view model to the DatePicker only, and user changes
    /// are not written back.
    /// </summary>
    public static class DatePickerBindingExtensions
    {
        public static TargetItemBinding<DatePicker, DateTime> DateTimeBinding(
            this IItemReference<DatePicker> datePickerReference)
        {
            if (datePickerReference == null)
            {
                throw new ArgumentNullException(nameof(datePickerReference));
            }

            return new TargetItemOneWayCustomBinding<DatePicker, DateTime>(
                datePickerReference,
                (view, dateTime) => view.DateTime = dateTime,
                () => nameof(DatePicker.DateTime));
        }

        /// <summary>
        /// MinDate and MaxDate are milliseconds since the Unix epoch, as Android's DatePicker
        /// expects.
        /// </summary>
        public static TargetItemBinding<DatePicker, long> MinDateBinding(
            this IItemReference<DatePicker> datePickerReference)
        {
            if (datePickerReference == null)
            {
                throw new ArgumentNullException(nameof(datePickerReference));
            }

            return new TargetItemOneWayCustomBinding<DatePicker, long>(
                datePickerReference,
                (datePicker, minDate) => datePicker.MinDate = minDate,
                () => nameof(DatePicker.MinDate));
        }

        public static TargetItemBinding<DatePicker, long> MaxDateBinding(
            this IItemReference<DatePicker> datePickerReference)
        {
            if (datePickerReference == null)
            {
                throw new ArgumentNullException(nameof(datePickerReference));
            }

            return new TargetItemOneWayCustomBinding<DatePicker, long>(
                datePickerReference,
                (datePicker, maxDate) => datePicker.MaxDate = maxDate,
                () => nameof(DatePicker.MaxDate));
        }
    }
}
