/*
 * Maps each named external page to its address and hands that address to the platform's URL
 * opener. Every public method is a one-line call into OpenAsync, so the validity check lives in
 * one place. The class serves both the app's and the framework's link-out interface.
 */
using System;
using System.Threading.Tasks;
using WelneRo.Framework.Infrastructure.PlatformInteractrions;
using WelneRo.BrilaRex.Common.ExternalLinks;

namespace WelneRo.BrilaRex.Application.Services.LinksOut
{
    /// <summary>
    /// Opens the app's external pages (their addresses come from <see cref="ExternalLinks"/>) in the
    /// device's browser; a missing or invalid address opens nothing.
    /// </summary>
    public class LinkOutService : ILinkOutService, WelneRo.Framework.Core.Services.LinkOutService.ILinkOutService
    {
        private readonly IPlatformInteractions _platformInteractions;

        public LinkOutService(IPlatformInteractions platformInteractions)
        {
            _platformInteractions = platformInteractions;
        }

        public Task ShowTermsAndConditionsAsync() => OpenAsync(ExternalLinks.TermsAndConditionsUrl);

        public Task ShowRewardsTermsAndConditionsAsync() => OpenAsync(ExternalLinks.RewardsTermsAndConditionsUrl);

        public Task ShowRewardsAsync() => OpenAsync(ExternalLinks.RewardsUrl);

        public Task ShowPrivacyPolicyAsync() => OpenAsync(ExternalLinks.PrivacyPolicyUrl);

        public Task ShowCaliforniaPrivacyNoticeAsync() => OpenAsync(ExternalLinks.CaliforniaPrivacyNoticeUrl);

        public Task ShowCateringAsync() => OpenAsync(ExternalLinks.CateringUrl);

        public Task ShowDoNotSellPersonalInformationAsync() => OpenAsync(ExternalLinks.DoNotSellPersonalInformationUrl);

        public Task ShowFeedbackAsync() => OpenAsync(ExternalLinks.FeedbackUrl);

        public Task ShowFaqAsync() => OpenAsync(ExternalLinks.FaqUrl);

        public Task ShowDeleteAccountAsync() => OpenAsync(ExternalLinks.DeleteAccountUrl);

        /// <summary>
        /// When the check fails, the returned task completes without error, so a caller cannot tell
        /// a skipped link from an opened one.
        /// </summary>
        private async Task OpenAsync(string externalLink)
        {
            if (externalLink.IsExternalLinkValid())
            {
                // The Uri is built only after the check passes, so an address that fails the check
                // never reaches the Uri constructor.
                await _platformInteractions.OpenUrlAsync(new Uri(externalLink));
            }
        }
    }
}
