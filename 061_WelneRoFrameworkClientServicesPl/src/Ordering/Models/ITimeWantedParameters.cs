/*
 * Holds a wanted time as a string, not a DateTime.
 */
namespace WelneRo.Framework.Client.Services.Platform.Ordering.Models
{
    public interface ITimeWantedParameters
    {
        string TimeWanted { get; set; }
    }
}
