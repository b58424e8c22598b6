/*
 * Declares nine parameterless async operations, each showing one page: legal notices, privacy
 * notices, catering, feedback, FAQ and account deletion.
 */
using System.Threading.Tasks;

namespace WelneRo.BrilaRex.Application.Services.LinksOut
{
    public interface ILinkOutService
    {
        Task ShowTermsAndConditionsAsync();

        Task ShowRewardsTermsAndConditionsAsync();

        Task ShowPrivacyPolicyAsync();

        Task ShowCaliforniaPrivacyNoticeAsync();

        Task ShowCateringAsync();

        Task ShowDoNotSellPersonalInformationAsync();

        Task ShowFeedbackAsync();

        Task ShowFaqAsync();

        Task ShowDeleteAccountAsync();
    }
}
