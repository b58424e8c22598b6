/*
 * Exposes a fixed set of external link URLs as static string properties, each read by key through
 * one shared resource manager. That manager is a delegating wrapper, built lazily around the
 * embedded resource set named after this class. WrapWithPreferredResources gives it a preferred
 * manager, which the bootstrapper supplies from remote configuration. No result is cached: every
 * property getter does a fresh lookup and passes Culture along with it.
 */
using System;
using System.Globalization;
using FlexiMvvm;
using WelneRo.Framework.Localization;
using WelneRo.BrilaRex.Common;

namespace WelneRo.BrilaRex.Common.ExternalLinks
{
    public class ExternalLinks
    {
        private static DelegatingResourceManager _delegatingResourceManager;

        private static DelegatingResourceManager DelegatingResourceManager
        {
            get
            {
                // The wrapper is created on first access and reused afterwards, and any preferred
                // manager is set on this same instance.
                if (_delegatingResourceManager == null)
                {
                    _delegatingResourceManager = new DelegatingResourceManager(new ResourceManagerWrapper(new global::System.Resources.ResourceManager("WelneRo.BrilaRex.Common.ExternalLinks.ExternalLinks", typeof(ExternalLinks).Assembly)));
                }

                return _delegatingResourceManager;
            }
        }

        public static IResourceManager ResourceManager
        {
            get
            {
                return DelegatingResourceManager;
            }
        }

        /// <summary>
        /// Culture stays null unless assigned. Its value is passed unchanged to every lookup, and
        /// the remote-config manager ignores it.
        /// </summary>
        public static CultureInfo Culture
        {
            get;
            set;
        }

        public static void WrapWithPreferredResources(IResourceManager preferredResourceManager)
        {
            // A null preferred manager is rejected before the delegating instance is touched, so
            // the current preferred manager stays as it was.
            if (preferredResourceManager == null)
            {
                throw new ArgumentNullException("preferredResourceManager");
            }

            // Reading the property here forces the lazy creation, so wrapping works even before
            // any URL has been read.
            DelegatingResourceManager.PreferredResourceManager = preferredResourceManager;
        }

        public static global::System.String FeedbackUrl
        {
            get
            {
                // Each URL getter uses its own property name as the lookup key. Callers can check
                // the result with IsExternalLinkValid before using it.
                return ResourceManager.GetString("FeedbackUrl", Culture).SelfOrEmpty();
            }
        }

        public static global::System.String CateringUrl
        {
            get
            {
                return ResourceManager.GetString("CateringUrl", Culture).SelfOrEmpty();
            }
        }

        public static global::System.String FaqUrl
        {
            get
            {
                return ResourceManager.GetString("FaqUrl", Culture).SelfOrEmpty();
            }
        }

        public static global::System.String TermsAndConditionsUrl
        {
            get
            {
                return ResourceManager.GetString("TermsAndConditionsUrl", Culture).SelfOrEmpty();
            }
        }

        public static global::System.String RewardsTermsAndConditionsUrl
        {
            get
            {
                return ResourceManager.GetString("RewardsTermsAndConditionsUrl", Culture).SelfOrEmpty();
            }
        }

        public static global::System.String RewardsUrl
        {
            get
            {
                return ResourceManager.GetString("RewardsUrl", Culture).SelfOrEmpty();
            }
        }

        public static global::System.String PrivacyPolicyUrl
        {
            get
            {
                return ResourceManager.GetString("PrivacyPolicyUrl", Culture).SelfOrEmpty();
            }
        }

        public static global::System.String CaliforniaPrivacyNoticeUrl
        {
            get
            {
                return ResourceManager.GetString("CaliforniaPrivacyNoticeUrl", Culture).SelfOrEmpty();
            }
        }

        public static global::System.String DoNotSellPersonalInformationUrl
        {
            get
            {
                return ResourceManager.GetString("DoNotSellPersonalInformationUrl", Culture).SelfOrEmpty();
            }
        }

        public static global::System.String DeleteAccountUrl
        {
            get
            {
                return ResourceManager.GetString("DeleteAccountUrl", Culture).SelfOrEmpty();
            }
        }
    }
}
