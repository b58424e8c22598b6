/*
 * Exposes localized ordering strings by key through one lazily created delegating resource
 * manager, built over this assembly's resources under this type's full name.
 * WrapWithPreferredResources sets a preferred manager on that shared instance. Each string
 * property looks up its key on every read, using Culture, and passes the result through
 * SelfOrEmpty.
 */
using System;
using System.Resources;
using FlexiMvvm;
using WelneRo.Framework.Localization;

namespace WelneRo.Framework.Ordering.Resources
{
    public class Strings
    {
        private static DelegatingResourceManager _delegatingResourceManager;

        private static System.Globalization.CultureInfo _culture;

        /// <summary>
        /// Created on first access rather than at type load. ResourceManager looks for the base
        /// name equal to this class's full name in this class's assembly, so the resource file must
        /// share that name.
        /// </summary>
        private static DelegatingResourceManager DelegatingResourceManager => _delegatingResourceManager ??= new DelegatingResourceManager(
            new ResourceManagerWrapper(new ResourceManager(typeof(Strings).FullName, typeof(Strings).Assembly)));

        public static IResourceManager ResourceManager => DelegatingResourceManager;

        public static System.Globalization.CultureInfo Culture => _culture;

        public static void WrapWithPreferredResources(IResourceManager preferredResourceManager)
        {
            if (preferredResourceManager is null)
            {
                throw new ArgumentNullException(nameof(preferredResourceManager));
            }

            // This changes the shared instance in place, and ResourceManager returns that same
            // instance, so callers holding it also go through the preferred manager.
            DelegatingResourceManager.PreferredResourceManager = preferredResourceManager;
        }

        /// <summary>
        /// Nothing is cached: each read does a fresh lookup, so a preferred manager set after
        /// startup still affects later reads.
        /// </summary>
        public static string UpsellPicker_Title => ResourceManager.GetString("UpsellPicker_Title", Culture).SelfOrEmpty();

        public static string UpsellPicker_CostAndCaloriesSeparator => ResourceManager.GetString("UpsellPicker_CostAndCaloriesSeparator", Culture).SelfOrEmpty();

        public static string UpsellPicker_Cancel => ResourceManager.GetString("UpsellPicker_Cancel", Culture).SelfOrEmpty();

        public static string UpsellPicker_Continue => ResourceManager.GetString("UpsellPicker_Continue", Culture).SelfOrEmpty();

        public static string UpsellPicker_CaloriesFormat => ResourceManager.GetString("UpsellPicker_CaloriesFormat", Culture).SelfOrEmpty();

        public static string FeeDetails_Title => ResourceManager.GetString("FeeDetails_Title", Culture).SelfOrEmpty();

        public static string FeeDetails_Description => ResourceManager.GetString("FeeDetails_Description", Culture).SelfOrEmpty();

        public static string FeeDetails_Continue => ResourceManager.GetString("FeeDetails_Continue", Culture).SelfOrEmpty();
    }
}
