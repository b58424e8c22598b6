namespace WelneRo.Framework.PushNotifications;

/// <summary>
/// One received push notification. Missing fields arrive as empty strings or zero.
/// </summary>
public sealed class PushNotificationMessage
{
    public PushNotificationMessage(
        string notificationId,
        string title,
        string subTitle,
        string body,
        int badge,
        long userId,
        string markAsReadUrl)
    {
        NotificationId = notificationId;
        Title = title;
        SubTitle = subTitle;
        Body = body;
        Badge = badge;
        UserId = userId;
        MarkAsReadUrl = markAsReadUrl;
    }

    public string NotificationId { get; }

    public string Title { get; }

    public string SubTitle { get; }

    public string Body { get; }

    public int Badge { get; }

    public long UserId { get; }

    public string MarkAsReadUrl { get; }

    /// <summary>
    /// A message without an id, a text to show or the user it was sent to was built from
    /// defaults.
    /// </summary>
    public bool IsMalformed()
    {
        return string.IsNullOrEmpty(NotificationId) || string.IsNullOrEmpty(Body) || UserId == 0;
    }
}
