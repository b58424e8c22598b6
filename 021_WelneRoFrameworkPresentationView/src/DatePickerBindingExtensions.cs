/*
 * Extension methods that build FlexiMvvm target bindings for an Android DatePicker: one-way
 * bindings push a DateTime or a long lower or upper bound from the view model into the picker, and
 * one two-way binding also listens to DateChanged and reads the picked date back. None of the
 * methods keep state; each call builds a new binding object.
 */
using System;
using Android.Widget;
using FlexiMvvm;
using FlexiMvvm.Bindings;
using FlexiMvvm.Bindings.Custom;

namespace WelneRo.Framework.Presentation.Views
{
    public static class DatePickerBindingExtensions
    {
        public static TargetItemBinding<Android.Widget.DatePicker, DateTime> DateBinding(this IItemReference<Android.Widget.DatePicker> datePickerReference)
        {
            return new TargetItemOneWayCustomBinding<Android.Widget.DatePicker, DateTime>(
                datePickerReference,
                (view, value) => view.DateTime = value,
                () => nameof(Android.Widget.DatePicker.DateTime));
        }
        
        public static TargetItemBinding<Android.Widget.DatePicker, DateTime> DateAndDateChangedBinding(
            this IItemReference<Android.Widget.DatePicker> datePickerReference,
            bool trackCanExecuteCommandChanged = false)
        {
            // Two-way: the binding subscribes to DateChanged, reads DateTime back on a change and
            // writes DateTime when the view model value changes; its property name is the joined
            // text DateTimeDateChanged.
            return new TargetItemTwoWayCustomBinding<Android.Widget.DatePicker, DateTime, Android.Widget.DatePicker.DateChangedEventArgs>(
                datePickerReference,
                subscribeChangedAction: (datePicker, eventHandler) => datePicker.NotNull().DateChanged += eventHandler,
                unsubscribeChangedAction: (datePicker, eventHandler) => datePicker.NotNull().DateChanged -= eventHandler,
                canExecuteAction: (datePicker, canExecuteCommand) =>
                {
                    // With the flag false the picker's Enabled state is left as it is, whatever
                    // the command allows.
                    if (trackCanExecuteCommandChanged)
                    {
                        datePicker.NotNull().Enabled = canExecuteCommand;
                    }
                },
                getAction: (datePicker, args) => datePicker.NotNull().DateTime,
                setAction: (datePicker, value) => datePicker.NotNull().DateTime = value,
                propertyName: () => $"{nameof(Android.Widget.DatePicker.DateTime)}{nameof(Android.Widget.DatePicker.DateChanged)}");
        }
        
        public static TargetItemBinding<Android.Widget.DatePicker, long> SetMinDateBinding(this IItemReference<Android.Widget.DatePicker> datePickerReference)
        {
            // The long goes to MinDate unchanged, so the view model must supply it in the picker's
            // own unit, milliseconds.
            return new TargetItemOneWayCustomBinding<Android.Widget.DatePicker, long>(
                datePickerReference,
                (datePicker, value) => datePicker.MinDate = value,
                () => nameof(Android.Widget.DatePicker.MinDate));
        }
        
        public static TargetItemBinding<Android.Widget.DatePicker, long> SetMaxDateBinding(this IItemReference<Android.Widget.DatePicker> datePickerReference)
        {
            return new TargetItemOneWayCustomBinding<Android.Widget.DatePicker, long>(
                datePickerReference,
                (datePicker, value) => datePicker.MaxDate = value,
                () => nameof(Android.Widget.DatePicker.MaxDate));
        }
    }
}
