/*
 * Reads dynamic image settings from a read-only remote config storage and exposes them through
 * IDynamicImagesService. Each getter passes one parameter-name constant from
 * RemoteConfigDynamicImagesGroupParameters to the storage, so the keys read here must match the
 * ones that class adds. Each of the two URL kinds has a plain getter using GetStringValueOrDefault
 * and a Default getter using GetDefaultStringValue on the same key.
 */
using System;
using WelneRo.Framework.RemoteConfig;
using JetBrains.Annotations;

namespace WelneRo.Framework.DynamicImages
{
    [PublicAPI]
    public sealed class DynamicImagesService : IDynamicImagesService
    {
        private readonly IRemoteConfigReadOnlyStorage _remoteConfigReadOnlyStorage;

        /// <summary>
        /// The null check makes a missing storage fail here at construction rather than later, on
        /// the first getter call.
        /// </summary>
        public DynamicImagesService(IRemoteConfigReadOnlyStorage remoteConfigReadOnlyStorage)
        {
            if (remoteConfigReadOnlyStorage is null)
            {
                throw new ArgumentNullException(nameof(remoteConfigReadOnlyStorage));
            }

            _remoteConfigReadOnlyStorage = remoteConfigReadOnlyStorage;
        }
    
        public string GetHomeHeroImageUrl()
        {
            return _remoteConfigReadOnlyStorage.GetStringValueOrDefault(RemoteConfigDynamicImagesGroupParameters.HomeHeroImageUrlParameterName);
        }
    
        public string GetWelcomeHeroImageUrl()
        {
            return _remoteConfigReadOnlyStorage.GetStringValueOrDefault(RemoteConfigDynamicImagesGroupParameters.WelcomeHeroImageUrlParameterName);
        }

        public string GetDefaultHomeHeroImageUrl()
        {
            return _remoteConfigReadOnlyStorage.GetDefaultStringValue(RemoteConfigDynamicImagesGroupParameters.HomeHeroImageUrlParameterName);
        }
        
        public string GetDefaultWelcomeHeroImageUrl()
        {
            return _remoteConfigReadOnlyStorage.GetDefaultStringValue(RemoteConfigDynamicImagesGroupParameters.WelcomeHeroImageUrlParameterName);
        }

        public bool ShouldUnlockRewardIconBeVisible()
        {
            return _remoteConfigReadOnlyStorage.GetBoolValue(RemoteConfigDynamicImagesGroupParameters.ShowUnlockRewardIconParameterName);
        }
    }
}
