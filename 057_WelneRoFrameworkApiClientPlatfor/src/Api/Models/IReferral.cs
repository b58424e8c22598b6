/*
 * A read-only referral code together with its URL.
 */
namespace WelneRo.Framework.ApiClient.Platform.Api.Models
{
    public interface IReferral
    {
        string Code { get; }

        string Url { get; }
    }
}
