namespace WelneRo.Framework.Views.DateTimePicker
{
    using System;
    using Android.OS;
    using Android.Widget;
    using Java.Lang;
    using Math = System.Math;

    /// <summary>
    /// Date changed listener used for the <see cref="DatePicker"/> view.
    /// </summary>
    internal sealed class DateChangedListener : Java.Lang.Object, DatePicker.IOnDateChangedListener
    {
        /// <summary>
        /// Gets the action to be invoked when the date is changed.
        /// </summary>
        private readonly Action<DateTime> _dateChangedAction;

        /// <summary>
        /// Initializes a new instance of the <see cref="DateChangedListener"/> class.
        /// </summary>
        /// <param name="dateChangedAction">The action to be invoked when the date is changed.</param>
        internal DateChangedListener(Action<DateTime> dateChangedAction)
        {
            if (dateChangedAction == null)
            {
                throw new ArgumentNullException("dateChangedAction");
            }

            _dateChangedAction = dateChangedAction;
        }

        /// <inheritdoc/>
        public void OnDateChanged(DatePicker? view, int year, int monthOfYear, int dayOfMonth)
        {
            // The picker counts months from 0, so they are moved to the 1 to 12 range DateTime
            // expects; an invalid day throws here.
            var date = new DateTime(year, monthOfYear + 1, dayOfMonth);

            _dateChangedAction.Invoke(date);
        }
    }
}
