/*
 * Visual variants in which an in-app notification can be shown.
 */
namespace WelneRo.ZalnoRel.Application.Services.InAppNotification
{
    public enum InAppNotificationType
    {
        Default,
        Warning,
        Inversed,
    }
}
