/*
 * Shows a date picker dialog. Its initial date, latest allowed date and mode travel in the
 * fragment's Arguments bundle, so OnCreateDialog can rebuild the dialog whenever the fragment is
 * recreated. NewInstance writes the bundle and OnCreateDialog reads it back. OnDateSet turns the
 * picker's zero-based month back into a DateTime and passes it to the hosting activity.
 */
using System;
using Android.App;
using Android.OS;
using Android.Views;
using AndroidX.Fragment.App;

namespace WelneRo.Framework.Views.DatePicker
{
    /// <summary>
    /// Calendar dialog; the chosen date goes to the hosting activity as
    /// <see cref="IFrameworkDatePickerListener"/>, together with the tag the fragment was shown under.
    /// </summary>
    public class FrameworkDatePickerFragment : DialogFragment, DatePickerDialog.IOnDateSetListener
    {
        private const string DateArgumentKey = "Date";
        private const string MaxDateArgumentKey = "MaxDate";
        private const string PickerModeArgumentKey = "PickerMode";

        public static FrameworkDatePickerFragment NewInstance(DateTime date, DateTime maxDate, DatePickerMode pickerMode)
        {
            var bundle = new Bundle();
            // Only Ticks are stored, so the DateTime's Kind is not kept. The value read back in
            // OnCreateDialog has Unspecified kind.
            bundle.PutLong(DateArgumentKey, date.Ticks);
            bundle.PutLong(MaxDateArgumentKey, maxDate.Ticks);
            bundle.PutInt(PickerModeArgumentKey, (int)pickerMode);

            return new FrameworkDatePickerFragment { Arguments = bundle };
        }

        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            // A missing argument reads back as 0 ticks, which is DateTime.MinValue. For the max
            // date, that falls into the no-limit case below.
            var date = new DateTime(Arguments.GetLong(DateArgumentKey));
            var maxDate = new DateTime(Arguments.GetLong(MaxDateArgumentKey));

            // The picker's month is zero-based.
            var dialog = new DatePickerDialog(RequireContext(), this, date.Year, date.Month - 1, date.Day);

            // MinValue means no upper limit.
            if (maxDate > DateTime.MinValue)
            {
                // The date part of maxDate is read as local midnight and converted to Unix
                // milliseconds, which is the form DatePicker.MaxDate takes. Any time of day in
                // maxDate is dropped.
                dialog.DatePicker.MaxDate = new DateTimeOffset(DateTime.SpecifyKind(maxDate.Date, DateTimeKind.Local)).ToUnixTimeMilliseconds();
            }

            // In DayMonth mode the year view is looked up by the platform id name "year". If the
            // current platform layout has no such view, the lookup returns null and the year stays
            // visible.
            if ((DatePickerMode)Arguments.GetInt(PickerModeArgumentKey) == DatePickerMode.DayMonth)
            {
                var yearView = dialog.DatePicker.FindViewById(Resources.GetIdentifier("year", "id", "android"));
                if (yearView != null)
                {
                    yearView.Visibility = ViewStates.Gone;
                }
            }

            return dialog;
        }

        /// <summary>
        /// The month is shifted back from 0–11 to 1–12. If the activity does not implement the
        /// listener, the chosen date is dropped.
        /// </summary>
        public void OnDateSet(Android.Widget.DatePicker view, int year, int month, int dayOfMonth)
        {
            (Activity as IFrameworkDatePickerListener)?.OnPickerDateSet(Tag, new DateTime(year, month + 1, dayOfMonth));
        }
    }
}
