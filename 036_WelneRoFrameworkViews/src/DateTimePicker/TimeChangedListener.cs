namespace WelneRo.Framework.Views.DateTimePicker
{
    using System;
    using Android.OS;
    using Android.Widget;
    using Java.Lang;

    /// <summary>
    /// Time changed listener used for the <see cref="FrameworkTimePicker"/> view.
    /// </summary>
    internal sealed class TimeChangedListener : Java.Lang.Object, Android.Widget.TimePicker.IOnTimeChangedListener
    {
        /// <summary>
        /// Gets the action to be invoked when the time is changed.
        /// </summary>
        private readonly Action<TimeSpan> _timeChangedAction;

        /// <summary>
        /// Initializes a new instance of the <see cref="TimeChangedListener"/> class.
        /// </summary>
        /// <param name="timeChangedAction">The action to be invoked when the time is changed.</param>
        internal TimeChangedListener(Action<TimeSpan> timeChangedAction)
        {
            if (timeChangedAction == null)
            {
                throw new ArgumentNullException("timeChangedAction");
            }

            _timeChangedAction = timeChangedAction;
        }

        /// <inheritdoc/>
        public void OnTimeChanged(Android.Widget.TimePicker? view, int hourOfDay, int minute)
        {
            // Builds a time with zero seconds; for the framework picker the minute is an interval
            // index.
            var time = new TimeSpan(hourOfDay, minute, 0);

            _timeChangedAction.Invoke(time);
        }
    }
}
