/*
 * Supplies event-type strings for marking notifications as read; only AppOpenViaPush is publicly
 * reachable.
 */
namespace WelneRo.Framework.ApiClient.Platform.Api.Models
{
    public static class MarkNotificationsAsReadEventType
    {
        static readonly string ReadThroughApp = "readThroughApp";

        public static string AppOpenViaPush { get; } = "appOpenViaPush";
    }
}
