/*
 * Opens the gift card link asynchronously.
 */
using System.Threading.Tasks;

namespace WelneRo.ZalnoRel.Application.Services.GiftCard
{
    public interface IGiftCardService
    {
        Task OpenGiftCardLinkAsync();
    }
}
