using System.Globalization;
using System;
using FlexiMvvm;
using WelneRo.Framework.Localization;

namespace WelneRo.Mitenex.Common.ExternalLinks
{
    /// <summary>
    /// Static entry point for external page links; every value comes from the delegating resource
    /// manager, so remote configuration can replace the embedded defaults at runtime.
    /// </summary>
    public class ExternalLinks
    {
        // We need a separate resource manager than Strings to prevent conflicting
        // with properties of Strings class.
        private static DelegatingResourceManager _delegatingResourceManager;

        /// <summary>
        /// Created lazily on first access; the lazy setup has no locking, so two threads reaching
        /// it first at the same moment could each create an instance.
        /// </summary>
        private static DelegatingResourceManager DelegatingResourceManager
        {
            get
            {
                // The base name must match the embedded resource name, or every lookup finds
                // nothing and each link property returns an empty string.
                _delegatingResourceManager ??=
                    new DelegatingResourceManager(new ResourceManagerWrapper(new System.Resources.ResourceManager(
                        "WelneRo.Mitenex.Common.ExternalLinks.ExternalLinks",
                        typeof(ExternalLinks).Assembly)));

                return _delegatingResourceManager;
            }
        }

        /// <summary>
        /// Exposed as the interface so callers can only read strings, and only the wrap method can
        /// change which manager is preferred.
        /// </summary>
        public static IResourceManager ResourceManager => DelegatingResourceManager;

        /// <summary>
        /// Gets or sets the culture to be used by the resource manager.
        /// </summary>
        public static CultureInfo Culture { get; set; }

        /// <summary>
        /// Replaces any earlier preferred manager rather than stacking another one on top; calling
        /// it again discards the previous override.
        /// </summary>
        public static void WrapWithPreferredResources(IResourceManager preferredResourceManager)
        {
            if (preferredResourceManager == null)
            {
                throw new ArgumentNullException(nameof(preferredResourceManager));
            }

            // Setting this also forces the lazy manager to be created, so the wrap call must come
            // before the first link is read for the override to apply to that read.
            DelegatingResourceManager.PreferredResourceManager = preferredResourceManager;
        }
        
        /// <summary>
        /// Looks up a localized string for the feedback URL.
        /// </summary>
        public static string Feedback_Url => ResourceManager.GetString("Feedback_Url", Culture).SelfOrEmpty();

        /// <summary>
        /// Looks up a localized string for the catering URL.
        /// </summary>
        public static string Catering_Url => ResourceManager.GetString("Catering_Url", Culture).SelfOrEmpty();
        
        /// <summary>
        /// Looks up a localized string for the FAQ URL.
        /// </summary>
        public static string Faq_Url => ResourceManager.GetString("Faq_Url", Culture).SelfOrEmpty();
        
        /// <summary>
        /// Looks up a localized string for the terms of use URL.
        /// </summary>
        public static string TermsAndConditions_Url => ResourceManager.GetString("TermsAndConditions_Url", Culture).SelfOrEmpty();

        /// <summary>
        /// Looks up a localized string for the rewards terms URL.
        /// </summary>
        public static string RewardsTermsAndConditions_Url => ResourceManager.GetString("RewardsTermsAndConditions_Url", Culture).SelfOrEmpty();

        /// <summary>
        /// Looks up a localized string for the privacy policy URL.
        /// </summary>
        public static string PrivacyPolicy_Url => ResourceManager.GetString("PrivacyPolicy_Url", Culture).SelfOrEmpty();

        /// <summary>
        /// Looks up a localized string for the California privacy notice URL.
        /// </summary>
        public static string CaliforniaPrivacyNotice_Url => ResourceManager.GetString("CaliforniaPrivacyNotice_Url", Culture).SelfOrEmpty();

        /// <summary>
        /// Looks up a localized string for the "do not sell personal information" URL.
        /// </summary>
        public static string DoNotSellPersonalInformation_Url => ResourceManager.GetString("DoNotSellPersonalInformation_Url", Culture).SelfOrEmpty();

        /// <summary>
        /// Looks up a localized string for the rewards URL.
        /// </summary>
        public static string Rewards_Url => ResourceManager.GetString("Rewards_Url", Culture).SelfOrEmpty();
    }
}
