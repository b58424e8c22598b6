/*
 * Holds the requested time as a string, with no parsing or checks.
 */
namespace WelneRo.Framework.Core.Services.Order.Models
{
    public class TimeWantedParameters
    {
        public string TimeWanted { get; set; }
    }
}
