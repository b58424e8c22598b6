/*
 * Persists the user's default gift card id as text in secure storage under one fixed key. It reads
 * the id back as a nullable long and removes it on clear.
 */
using System.Threading.Tasks;
using Xamarin.Essentials.Interfaces;

namespace WelneRo.ZalnoRel.Application.Services.User.GiftCard
{
    public class GiftCardContainer : IGiftCardContainer
    {
        private readonly ISecureStorage _secureStorage;

        public GiftCardContainer(ISecureStorage secureStorage)
        {
            _secureStorage = secureStorage;
        }

        public async Task<long?> GetDefaultGiftCardAsync()
        {
            return await Task.Run(async () =>
          {
              var giftCardId = await _secureStorage.GetAsync("DefaultGiftCard").ConfigureAwait(false);
              // Missing or non-numeric stored text yields null instead of throwing. For example,
              // "42" gives 42, and null gives null.
              return long.TryParse(giftCardId, out var giftCardIdLong) ? giftCardIdLong : (long?)null;
          }).ConfigureAwait(false);
        }

        public async Task UpdateDefaultGiftCardAsync(long giftCardId)
        {
            await Task.Run(async () =>
            {
                await _secureStorage.SetAsync("DefaultGiftCard", giftCardId.ToString()).ConfigureAwait(false);
            }).ConfigureAwait(false);
        }

        public Task ClearAsync()
        {
            // Remove is synchronous here, so the returned task is already complete when the caller
            // gets it.
            _secureStorage.Remove("DefaultGiftCard");
            return Task.CompletedTask;
        }
    }
}
