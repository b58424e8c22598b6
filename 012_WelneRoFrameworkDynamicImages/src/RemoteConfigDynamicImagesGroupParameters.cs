/*
 * Builds a remote config parameter group holding the two image URLs and the icon visibility flag,
 * under the same key constants that DynamicImagesService reads.
 */
using WelneRo.Framework.RemoteConfig;
using FlexiMvvm;
using JetBrains.Annotations;

namespace WelneRo.Framework.DynamicImages
{
    [PublicAPI]
    public sealed class RemoteConfigDynamicImagesGroupParameters : RemoteConfigGroupParametersBase
    {
        public const string HomeHeroImageUrlParameterName = "dynamic_image_home_hero_image_url";
        public const string WelcomeHeroImageUrlParameterName = "dynamic_image_welcome_hero_image_url";
        public const string ShowUnlockRewardIconParameterName = "dynamic_image_unlock_reward_icon_visible";

        /// <summary>
        /// Both URL arguments go through SelfOrEmpty before AddParameter, while the bool needs no
        /// such step because it cannot be null.
        /// </summary>
        public RemoteConfigDynamicImagesGroupParameters(string homeHeroImageUrl, string welcomeHeroImageUrl, bool shouldUnlockRewardIconBeVisible)
        {
            AddParameter(HomeHeroImageUrlParameterName, homeHeroImageUrl.SelfOrEmpty());
            AddParameter(WelcomeHeroImageUrlParameterName, welcomeHeroImageUrl.SelfOrEmpty());
            AddParameter(ShowUnlockRewardIconParameterName, shouldUnlockRewardIconBeVisible);
        }
    }
}
