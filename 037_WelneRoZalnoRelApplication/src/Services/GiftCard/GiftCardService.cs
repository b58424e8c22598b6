/*
 * Opens a fixed gift-card web page through the platform interactions service, which the
 * constructor takes and stores.
 */
using WelneRo.ZalnoRel.Common.Utils;
using System;
using System.Threading.Tasks;
using WelneRo.ZalnoRel.Infrastructure.PlatformInteractions;
using WelneRo.Framework.Infrastructure.Utils;

namespace WelneRo.ZalnoRel.Application.Services.GiftCard
{
    public class GiftCardService : IGiftCardService
    {
        private readonly IPlatformInteractions _platformInteractions;

        public GiftCardService(IPlatformInteractions platformInteractions)
        {
            Guard.NotNull(platformInteractions, nameof(platformInteractions));

            _platformInteractions = platformInteractions;
        }

        public Task OpenGiftCardLinkAsync()
        {
            // The address is fixed, locale query included, so every call opens the same page.
            var giftCardBalanceUrl = new Uri("https://giftcards.example/store/buy/recipient?locale=en-us");
            return _platformInteractions.OpenUrlAsync(giftCardBalanceUrl);
        }
    }
}
