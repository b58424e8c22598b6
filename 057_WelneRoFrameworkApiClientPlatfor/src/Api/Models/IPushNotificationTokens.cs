/*
 * Mutable pair of device push tokens, one for APNs and one for GCM.
 */
namespace WelneRo.Framework.ApiClient.Platform.Api.Models
{
    public interface IPushNotificationTokens
    {
        string ApnToken { get; set; }

        string GcmToken { get; set; }
    }
}
