/*
 * Extension methods that create one-way FlexiMvvm bindings from a source value to a
 * FrameworkTimePicker, one calling SetTime and one calling SetMinuteInterval. Each rejects a null
 * reference when the binding is created, and names its binding after the method it calls.
 */
namespace WelneRo.Framework.Views.DateTimePicker
{
    using System;
    using FlexiMvvm.Bindings;
    using FlexiMvvm.Bindings.Custom;

    /// <summary>
    /// Provides the time picker specific bindings.
    /// </summary>
    public static class FrameworkTimePickerBindingExtensions
    {
        /// <summary>
        /// The bound TimeSpan goes through SetTime, which turns off listener forwarding while it
        /// runs. A DateTime source can be turned into a TimeSpan with DateTimeTimeSpanConverter.
        /// </summary>
        public static TargetItemBinding<FrameworkTimePicker, TimeSpan> SetTimeBinding(
            this IItemReference<FrameworkTimePicker> timePickerReference)
        {
            if (timePickerReference == null)
            {
                throw new ArgumentNullException("timePickerReference");
            }

            return new TargetItemOneWayCustomBinding<FrameworkTimePicker, TimeSpan>(
                timePickerReference,
                (timePicker, time) => timePicker.SetTime(time),
                () => "SetTime");
        }

        /// <summary>
        /// SetMinuteInterval ignores bound values below 1, so the current interval stays in place.
        /// </summary>
        public static TargetItemBinding<FrameworkTimePicker, int> SetMinuteIntervalBinding(
            this IItemReference<FrameworkTimePicker> timePickerReference)
        {
            if (timePickerReference == null)
            {
                throw new ArgumentNullException("timePickerReference");
            }

            return new TargetItemOneWayCustomBinding<FrameworkTimePicker, int>(
                timePickerReference,
                (timePicker, minuteInterval) => timePicker.SetMinuteInterval(minuteInterval),
                () => "SetMinuteInterval");
        }
    }
}
