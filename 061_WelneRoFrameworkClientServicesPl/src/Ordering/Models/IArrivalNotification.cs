/*
 * Carries the message text for an arrival notification.
 */
namespace WelneRo.Framework.Client.Services.Platform.Ordering.Models
{
    public interface IArrivalNotification
    {
        string Message { get; set; }
    }
}
