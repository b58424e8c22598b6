/*
 * Contract for reading two hero image URLs, their default counterparts and a visibility flag for
 * the unlock reward icon.
 */
using JetBrains.Annotations;

namespace WelneRo.Framework.DynamicImages
{
    [PublicAPI]
    public interface IDynamicImagesService
    {
        string GetHomeHeroImageUrl();
        string GetWelcomeHeroImageUrl();
        string GetDefaultHomeHeroImageUrl();
        string GetDefaultWelcomeHeroImageUrl();
        bool ShouldUnlockRewardIconBeVisible();
    }
}
