/*
 * Opening and closing times for one weekday, typed as DayOfWeek and TimeSpan.
 */
namespace WelneRo.Framework.Client.Services.Platform.Locations
{
    public interface IDayWorkHours
    {
        System.DayOfWeek Day { get; set; }
        System.TimeSpan OpeningTime { get; set; }
        System.TimeSpan ClosingTime { get; set; }

    }
}
