/*
 * Read-only user profile: numeric id, Apple user id, first name, a birth date whose parts may be
 * missing, QR-code string, notification preferences and referral details.
 */
namespace WelneRo.Framework.ApiClient.Platform.Api.Models
{
    public interface IUserProfile
    {
        long Id { get; }

        string AppleUserId { get; }

        string FirstName { get; }

        ICustomDate DateOfBirth { get; }

        string UserAsQrCode { get; }

        INotificationPreferences NotificationPreferences { get; }

        IReferral Referral { get; }
    }
}
