/*
 * Holds a day-of-week name with open and close times, all kept as strings. Nothing here parses or
 * validates the times or the day.
 */
namespace WelneRo.Framework.Core.Services.Locations
{
    public class WorkHours
    {
        public WorkHours(string dayOfWeek, string open, string close)
        {
            DayOfWeek = dayOfWeek;
            Open = open;
            Close = close;
        }

        public string DayOfWeek { get; private set; }

        public string Open { get; private set; }

        public string Close { get; private set; }
    }
}
