/*
 * Opens two fixed external links through the platform's URL handler. Each method reads a
 * configured link string, checks it with IsExternalLinkValid, builds a Uri and awaits
 * OpenUrlAsync.
 */
using System;
using System.Threading.Tasks;
using WelneRo.Framework.Core.Services.LinkOutService;
using WelneRo.Framework.Infrastructure.PlatformInteractrions;
using WelneRo.Mitenex.Common.ExternalLinks;

namespace WelneRo.Mitenex.Application.Services.LinkOut
{
    public class LinkOutService : ILinkOutService
    {
        private readonly IPlatformInteractions _platformInteractions;

        public LinkOutService(IPlatformInteractions platformInteractions)
        {
            _platformInteractions = platformInteractions;
        }

        public async Task ShowRewardsTermsAndConditionsAsync()
        {
            var externalLinkString = ExternalLinks.RewardsTermsAndConditions_Url;
            // When the check fails, the method returns a completed task and opens nothing, so
            // callers get no error for a bad link.
            if (externalLinkString.IsExternalLinkValid())
            {
                var externalLinkUri = new Uri(externalLinkString);
            
                await _platformInteractions.OpenUrlAsync(externalLinkUri);
            }
        }

        public async Task ShowRewardsAsync()
        {
            var externalLinkString = ExternalLinks.Rewards_Url;
            // Same guard as above; the Uri is built only after the check passes.
            if (externalLinkString.IsExternalLinkValid())
            {
                var externalLinkUri = new Uri(externalLinkString);
                await _platformInteractions.OpenUrlAsync(externalLinkUri);
            }
        }
    }
}
