/*
 * Date of birth that may lack its day, month or year; the DateTime constructor fills all three
 * parts, while the nullable constructor allows partial dates.
 */
using WelneRo.Framework.Resources;
using System;

namespace WelneRo.Framework.Core.Services.User.Models
{
    public class CustomDate
    {
		public CustomDate(DateTime dateTime)
        {
			Day = dateTime.Day;
			Month = dateTime.Month;
			Year = dateTime.Year;
        }

		public CustomDate(int? day, int? month, int? year)
        {
			Day = day;
			Month = month;
			Year = year;
        }

		public int? Day { get; }

		public int? Month { get; }

		public int? Year { get; }

		/// <summary>
		/// Arguments go in month, day, year order. For example, day 5, month null and year 1990
		/// pass the missing-month text, "5" and "1990".
		/// </summary>
		public override string ToString()
			=> string.Format(
				Strings.CustomDate_String_Format,
				Month?.ToString() ?? Strings.CustomDate_MissingDayOrMonth_Format,
				Day?.ToString() ?? Strings.CustomDate_MissingDayOrMonth_Format,
				Year?.ToString() ?? Strings.CustomDate_MissingYear_Format);
    }
}
