using System;
using System.Globalization;
using FlexiMvvm;
using WelneRo.Framework.Localization;

namespace WelneRo.Framework.Ordering.Legacy.Resources
{
    public class Strings
    {
        private static DelegatingResourceManager _delegatingResourceManager;

        private static DelegatingResourceManager DelegatingResourceManager =>
            _delegatingResourceManager ?? (_delegatingResourceManager = new DelegatingResourceManager(
                new ResourceManagerWrapper(
                    new global::System.Resources.ResourceManager(
                        "WelneRo.Framework.Ordering.Legacy.Resources.Strings",
                        typeof(Strings).Assembly))));

        public static IResourceManager ResourceManager => DelegatingResourceManager;

        public static CultureInfo Culture { get; set; }

        public static void WrapWithPreferredResources(IResourceManager preferredResourceManager)
        {
            if (preferredResourceManager == null) throw new ArgumentNullException(nameof(preferredResourceManager));
            DelegatingResourceManager.PreferredResourceManager = preferredResourceManager;
        }

        public static string UpsellPicker_Title {
            get {
                return ResourceManager.GetString("UpsellPicker_Title", Culture).SelfOrEmpty();
            }
        }
        
        public static string UpsellPicker_CostAndCaloriesSeparator {
            get {
                return ResourceManager.GetString("UpsellPicker_CostAndCaloriesSeparator", Culture).SelfOrEmpty();
            }
        }
        
        public static string UpsellPicker_Cancel {
            get {
                return ResourceManager.GetString("UpsellPicker_Cancel", Culture).SelfOrEmpty();
            }
        }
        
        public static string UpsellPicker_Continue {
            get {
                return ResourceManager.GetString("UpsellPicker_Continue", Culture).SelfOrEmpty();
            }
        }
        
        public static string UpsellPicker_CaloriesFormat {
            get {
                return ResourceManager.GetString("UpsellPicker_CaloriesFormat", Culture).SelfOrEmpty();
            }
        }

        public static string FeeDetails_Title
        {
            get
            {
                return ResourceManager.GetString("FeeDetails_Title", Culture).SelfOrEmpty();
            }
        }

        public static string FeeDetails_Description
        {
            get
            {
                return ResourceManager.GetString("FeeDetails_Description", Culture).SelfOrEmpty();
            }
        }

        public static string FeeDetails_Continue
        {
            get
            {
                return ResourceManager.GetString("FeeDetails_Continue", Culture).SelfOrEmpty();
            }
        }
    }
}
