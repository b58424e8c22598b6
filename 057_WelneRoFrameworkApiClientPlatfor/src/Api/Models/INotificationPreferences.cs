namespace WelneRo.Framework.ApiClient.Platform.Api.Models
{
    /// <summary>
    /// A user's notification opt-ins as the platform returns them; nothing reads them through
    /// this interface, so it carries no members.
    /// </summary>
    public interface INotificationPreferences
    {
    }
}
