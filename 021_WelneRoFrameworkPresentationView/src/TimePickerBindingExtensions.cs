/*
 * Bindings between a TimeSpan in the view model and an Android TimePicker, one-way and two-way,
 * with the two-way form also listening to TimeChanged. Each reads and writes hours and minutes
 * through Hour and Minute on API 23 and above and through the older boxed CurrentHour and
 * CurrentMinute below it, so the version check decides which members are touched.
 */
using System;
using Android.OS;
using Android.Widget;
using FlexiMvvm;
using FlexiMvvm.Bindings;
using FlexiMvvm.Bindings.Custom;

namespace WelneRo.Framework.Presentation.Views
{
    public static class TimePickerBindingExtensions
    {
        public static TargetItemBinding<TimePicker, TimeSpan> TimeBinding(this IItemReference<TimePicker> timePickerReference)
        {
            return new TargetItemOneWayCustomBinding<TimePicker, TimeSpan>(
                timePickerReference,
                (TimePicker timePicker, TimeSpan value) =>
                {
                    if (Build.VERSION.SdkInt >= BuildVersionCodes.M)
                    {
                        // Only the Hours and Minutes parts are used: 1.02:30:45 sets 2 and 30,
                        // dropping the day and the seconds.
                        timePicker.Hour = value.Hours;
                        timePicker.Minute = value.Minutes;
                    }
                    else
                    {
                        // Below API 23 the picker takes Java Integer objects, so each value is
                        // boxed first.
                        timePicker.CurrentHour = new Java.Lang.Integer(value.Hours);
                        timePicker.CurrentMinute = new Java.Lang.Integer(value.Minutes);
                    }
                },
                () => $"{nameof(TimePicker.Hour)}{nameof(TimePicker.Minute)}");
        }
        
        /// <summary>
        /// Two-way time binding. Like TimeBinding, it uses CurrentHour and CurrentMinute below
        /// API 23 (M).
        /// </summary>
        public static TargetItemBinding<TimePicker, TimeSpan> TimeAndTimeChangedBinding(
            this IItemReference<TimePicker> timePickerReference,
            bool trackCanExecuteCommandChanged = false)
        {
            // The reported property name is HourMinuteTimeChanged, while the one-way form uses
            // HourMinute.
            return new TargetItemTwoWayCustomBinding<TimePicker, TimeSpan, TimePicker.TimeChangedEventArgs>(
                timePickerReference,
                subscribeChangedAction: (timePicker, eventHandler) => timePicker.NotNull().TimeChanged += eventHandler,
                unsubscribeChangedAction: (timePicker, eventHandler) => timePicker.NotNull().TimeChanged -= eventHandler,
                canExecuteAction: (timePicker, canExecuteCommand) =>
                {
                    if (trackCanExecuteCommandChanged)
                    {
                        // With tracking off, Enabled never changes with the command's state.
                        timePicker.NotNull().Enabled = canExecuteCommand;
                    }
                },
                getAction: (timePicker, args) =>
                {
                    if (Build.VERSION.SdkInt >= BuildVersionCodes.M)
                    {
                        // Seconds are always 0, so a round trip of 02:30:45 comes back as
                        // 02:30:00.
                        return new TimeSpan(timePicker.Hour, timePicker.Minute, 0);
                    }

                    // IntValue unboxes the Java Integer values held by the older members.
                    return new TimeSpan(timePicker.CurrentHour.IntValue(), timePicker.CurrentMinute.IntValue(), 0);
                },
                setAction: (timePicker, value) =>
                {
                    // NotNull is applied once and the checked reference is reused for both writes.
                    var nonNullTimePicker = timePicker.NotNull();
                    if (Build.VERSION.SdkInt >= BuildVersionCodes.M)
                    {
                        nonNullTimePicker.Hour = value.Hours;
                        nonNullTimePicker.Minute = value.Minutes;
                    }
                    else
                    {
                        nonNullTimePicker.CurrentHour = new Java.Lang.Integer(value.Hours);
                        nonNullTimePicker.CurrentMinute = new Java.Lang.Integer(value.Minutes);
                    }
                },
                propertyName: () => $"{nameof(TimePicker.Hour)}{nameof(TimePicker.Minute)}{nameof(TimePicker.TimeChanged)}");
        }
    }
}
