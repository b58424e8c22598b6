/*
 * Enumerates the two date picker modes, with or without the year.
 */
namespace WelneRo.Framework.Views.DatePicker
{
    public enum DatePickerMode
    {
        DayMonthYear,
        DayMonth
    }
}
