using System.Threading.Tasks;

namespace WelneRo.ZalnoRel.Application.Services.User.GiftCard
{
    /// <summary>
    /// Gift card container
    /// </summary>
    public interface IGiftCardContainer
    {
        /// <summary>
        /// Gets the default Gift Card id.
        /// </summary>
        Task<long?> GetDefaultGiftCardAsync();

        /// <summary>
        /// Updates the default Gift Card id.
        /// </summary>
        /// <param name="giftCardId">Gift card id</param>
        Task UpdateDefaultGiftCardAsync(long giftCardId);

        /// <summary>
        /// Clears gift card info
        /// </summary>
        Task ClearAsync();
    }
}
