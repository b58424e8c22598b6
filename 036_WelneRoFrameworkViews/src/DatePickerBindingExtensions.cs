/*
 * Extension methods that turn DatePicker properties into one-way binding targets, so values flow
 * from the view model into the picker but never back. Each one builds a custom binding from the
 * picker reference, a setter lambda, and a lambda that supplies the target member's name.
 */
using Android.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Bindings.Custom;
using System;

namespace WelneRo.Framework.Views
{
    public static class DatePickerBindingExtensions
    {
        /// <summary>
        /// A null reference throws when the binding is set up, not later when a value is pushed.
        /// </summary>
        public static TargetItemBinding<Android.Widget.DatePicker, DateTime> DateTimeBinding(
            this IItemReference<Android.Widget.DatePicker> datePickerReference)
        {
            if (datePickerReference == null)
            {
                throw new ArgumentNullException(nameof(datePickerReference));
            }

            return new TargetItemOneWayCustomBinding<Android.Widget.DatePicker, DateTime>(
                datePickerReference,
                (view, dateTime) => view.DateTime = dateTime,
                () => nameof(Android.Widget.DatePicker.DateTime));
        }

        public static TargetItemBinding<Android.Widget.DatePicker, long> MinDateBinding(
            this IItemReference<Android.Widget.DatePicker> datePickerReference)
        {
            if (datePickerReference == null)
            {
                throw new ArgumentNullException(nameof(datePickerReference));
            }

            // MinDate and MaxDate are Android times in milliseconds since the Unix epoch, so the
            // view model supplies long values here rather than DateTime.
            return new TargetItemOneWayCustomBinding<Android.Widget.DatePicker, long>(
                datePickerReference,
                (datePicker, minDate) => datePicker.MinDate = minDate,
                () => nameof(Android.Widget.DatePicker.MinDate));
        }

        public static TargetItemBinding<Android.Widget.DatePicker, long> MaxDateBinding(
            this IItemReference<Android.Widget.DatePicker> datePickerReference)
        {
            if (datePickerReference == null)
            {
                throw new ArgumentNullException(nameof(datePickerReference));
            }

            return new TargetItemOneWayCustomBinding<Android.Widget.DatePicker, long>(
                datePickerReference,
                (datePicker, maxDate) => datePicker.MaxDate = maxDate,
                () => nameof(Android.Widget.DatePicker.MaxDate));
        }
    }
}
