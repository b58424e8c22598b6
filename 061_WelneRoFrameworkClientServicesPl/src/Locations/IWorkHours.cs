/*
 * Day, opening and closing values, all held as strings, unlike IDayWorkHours.
 */
namespace WelneRo.Framework.Client.Services.Platform.Locations
{
    public interface IWorkHours
    {
        string DayOfWeek { get; set; }
        string Open { get; set; }
        string Close { get; set; }

    }
}
