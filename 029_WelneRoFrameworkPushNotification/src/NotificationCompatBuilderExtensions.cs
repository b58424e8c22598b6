/*
 * Adds conditional variants of four NotificationCompat.Builder setters, so a fluent chain can skip
 * a field without being broken up. Each applies its setter only when condition is true and returns
 * the same builder instance.
 */
using AndroidX.Core.App;

namespace WelneRo.Framework.PushNotifications;

internal static class NotificationCompatBuilderExtensions
{
    internal static NotificationCompat.Builder SetContentTitleIf(
        this NotificationCompat.Builder builder,
        bool condition,
        string? title)
    {
        // A false condition leaves any title set earlier untouched rather than clearing it.
        if (condition)
        {
            builder.SetContentTitle(title);
        }

        return builder;
    }

    internal static NotificationCompat.Builder SetSubTextIf(
        this NotificationCompat.Builder builder,
        bool condition,
        string? text)
    {
        if (condition)
        {
            builder.SetSubText(text);
        }

        return builder;
    }

    internal static NotificationCompat.Builder SetContentTextIf(
        this NotificationCompat.Builder builder,
        bool condition,
        string? text)
    {
        if (condition)
        {
            builder.SetContentText(text);
        }

        return builder;
    }

    internal static NotificationCompat.Builder SetStyleIf(
        this NotificationCompat.Builder builder,
        bool condition,
        NotificationCompat.Style style)
    {
        if (condition)
        {
            builder.SetStyle(style);
        }

        return builder;
    }
}
