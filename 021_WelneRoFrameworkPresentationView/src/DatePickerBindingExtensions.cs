using System;
using Android.Widget;
using FlexiMvvm;
using FlexiMvvm.Bindings;
using FlexiMvvm.Bindings.Custom;

namespace WelneRo.Framework.Presentation.Views
{
    /// <summary>
    /// One-way and two-way bindings that connect a DatePicker's DateTime, MinDate and MaxDate to
    /// view-model values.
    /// </summary>
    public static class DatePickerBindingExtensions
    {
        public static TargetItemBinding<DatePicker, DateTime> DateBinding(this IItemReference<DatePicker> datePickerReference)
        {
            return new TargetItemOneWayCustomBinding<DatePicker, DateTime>(
                datePickerReference,
                (view, value) => view.DateTime = value,
                () => nameof(DatePicker.DateTime));
        }
        
        /// <summary>
        /// Two-way binding that reads DateTime back on every DateChanged event. The picker is
        /// enabled or disabled by the command's can-execute state only when
        /// trackCanExecuteCommandChanged is true.
        /// </summary>
        public static TargetItemBinding<DatePicker, DateTime> DateAndDateChangedBinding(
            this IItemReference<DatePicker> datePickerReference,
            bool trackCanExecuteCommandChanged = false)
        {
            return new TargetItemTwoWayCustomBinding<DatePicker, DateTime, DatePicker.DateChangedEventArgs>(
                datePickerReference,
                subscribeChangedAction: (datePicker, eventHandler) => datePicker.NotNull().DateChanged += eventHandler,
                unsubscribeChangedAction: (datePicker, eventHandler) => datePicker.NotNull().DateChanged -= eventHandler,
                canExecuteAction: (datePicker, canExecuteCommand) =>
                {
                    if (trackCanExecuteCommandChanged)
                    {
                        datePicker.NotNull().Enabled = canExecuteCommand;
                    }
                },
                getAction: (datePicker, args) => datePicker.NotNull().DateTime,
                setAction: (datePicker, value) => datePicker.NotNull().DateTime = value,
                propertyName: () => $"{nameof(DatePicker.DateTime)}{nameof(DatePicker.DateChanged)}");
        }
        
        /// <summary>
        /// MinDate and MaxDate take Android millisecond values, not DateTime, so the bound value
        /// must already be in that unit.
        /// </summary>
        public static TargetItemBinding<DatePicker, long> SetMinDateBinding(this IItemReference<DatePicker> datePickerReference)
        {
            return new TargetItemOneWayCustomBinding<DatePicker, long>(
                datePickerReference,
                (datePicker, value) => datePicker.MinDate = value,
                () => nameof(DatePicker.MinDate));
        }
        
        public static TargetItemBinding<DatePicker, long> SetMaxDateBinding(this IItemReference<DatePicker> datePickerReference)
        {
            return new TargetItemOneWayCustomBinding<DatePicker, long>(
                datePickerReference,
                (datePicker, value) => datePicker.MaxDate = value,
                () => nameof(DatePicker.MaxDate));
        }
    }
}
