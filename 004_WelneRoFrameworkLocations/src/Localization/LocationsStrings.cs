/*
 * Exposes localized location-list and empty-state texts as static string properties, all read from
 * a single lazily created resource manager built over this assembly's embedded LocationsStrings
 * resources. Each property looks up its own key with the Culture value, so a manager passed to
 * WrapWithPreferredResources affects every later lookup, including those made by the empty-state
 * factory extensions.
 */
using FlexiMvvm;
using WelneRo.Framework.Localization;
using System;
using System.Globalization;

namespace WelneRo.Framework.Locations.Localization
{
    public class LocationsStrings
    {
        /// <summary>
        /// Backing field for the shared manager; it stays null until the first property read and is
        /// then reused for the life of the process.
        /// </summary>
        private static DelegatingResourceManager? _delegatingResourceManager;

        private static DelegatingResourceManager DelegatingResourceManager
        {
            get
            {
                // Created on first access: the base name and the assembly together locate the
                // embedded resources, and the wrapper lets the standard ResourceManager be used
                // through IResourceManager.
                if (_delegatingResourceManager is null)
                {
                    _delegatingResourceManager = new DelegatingResourceManager(
                        new ResourceManagerWrapper(new System.Resources.ResourceManager("WelneRo.Framework.Locations.Localization.LocationsStrings", typeof(LocationsStrings).Assembly)));
                }

                return _delegatingResourceManager;
            }
        }

        /// <summary>
        /// Public view of the same shared instance, typed as the interface so callers cannot reach
        /// PreferredResourceManager directly.
        /// </summary>
        public static IResourceManager ResourceManager
        {
            get { return DelegatingResourceManager; }
        }

        private static CultureInfo? _culture; // expected to be null
        
        /// <summary>
        /// Nothing in this class assigns _culture, so every lookup below receives a null culture
        /// and the choice of culture is left to the resource manager.
        /// </summary>
        public static CultureInfo? Culture
        {
            get { return _culture; }
        }

        /// <summary>
        /// Sets the preferred manager on the shared instance, creating that instance first if no
        /// string has been read yet; a null argument throws before anything changes.
        /// </summary>
        public static void WrapWithPreferredResources(IResourceManager preferredResourceManager)
        {
            if (preferredResourceManager is null)
                throw new ArgumentNullException(nameof(preferredResourceManager));

            DelegatingResourceManager.PreferredResourceManager = preferredResourceManager;
        }
        
        /// <summary>
        /// Every getter follows the same pattern: a lookup by a key identical to the property name,
        /// then SelfOrEmpty on the result before returning it as a non-nullable string.
        /// </summary>
        public static string LocationList_NoSearchResults_Text
        {
            get { return ResourceManager.GetString("LocationList_NoSearchResults_Text", Culture).SelfOrEmpty(); }
        }
        
        /// <summary>
        /// Holds a composite format string; CreateLocationListNoSearchResultEmptyState fills its
        /// {0} slot with the user's search query.
        /// </summary>
        public static string LocationList_NoSearchResultsExplanation_FormatText
        {
            get { return ResourceManager.GetString("LocationList_NoSearchResultsExplanation_FormatText", Culture).SelfOrEmpty(); }
        }
        
        public static string LocationList_GeolocationAccessTitle_Text
        {
            get { return ResourceManager.GetString("LocationList_GeolocationAccessTitle_Text", Culture).SelfOrEmpty(); }
        }
        
        public static string LocationList_GeolocationAccessDescription_Text
        {
            get { return ResourceManager.GetString("LocationList_GeolocationAccessDescription_Text", Culture).SelfOrEmpty(); }
        }
        
        public static string LocationList_ProvideGeolocationAccess_Text
        {
            get { return ResourceManager.GetString("LocationList_ProvideGeolocationAccess_Text", Culture).SelfOrEmpty(); }
        }
        
        public static string LocationList_GeolocationLoadingDescription_Text
        {
            get { return ResourceManager.GetString("LocationList_GeolocationLoadingDescription_Text", Culture).SelfOrEmpty(); }
        }
        
        public static string LocationList_LoadingDescription_Text
        {
            get { return ResourceManager.GetString("LocationList_LoadingDescription_Text", Culture).SelfOrEmpty(); }
        }
        
        /// <summary>
        /// The Tableside description and the plain description below are both formatted with
        /// Strings.BrandName as argument {0}.
        /// </summary>
        public static string LocationList_SearchPromptTablesideTitle_Text
        {
            get { return ResourceManager.GetString("LocationList_SearchPromptTablesideTitle_Text", Culture).SelfOrEmpty(); }
        }
        
        public static string LocationList_SearchPromptTablesideDescription_Text
        {
            get { return ResourceManager.GetString("LocationList_SearchPromptTablesideDescription_Text", Culture).SelfOrEmpty(); }
        }
        
        public static string LocationList_SearchPromptTitle_Text
        {
            get { return ResourceManager.GetString("LocationList_SearchPromptTitle_Text", Culture).SelfOrEmpty(); }
        }
        
        public static string LocationList_SearchPromptDescription_Text
        {
            get { return ResourceManager.GetString("LocationList_SearchPromptDescription_Text", Culture).SelfOrEmpty(); }
        }
        
        /// <summary>
        /// These three keys supply the title, description and button label for the no-cars empty
        /// state.
        /// </summary>
        public static string EmptyState_NoCarsAdded_Title
        {
            get { return ResourceManager.GetString("EmptyState_NoCarsAdded_Title", Culture).SelfOrEmpty(); }
        }
        
        public static string EmptyState_NoCarsAdded_Description
        {
            get { return ResourceManager.GetString("EmptyState_NoCarsAdded_Description", Culture).SelfOrEmpty(); }
        }
        
        public static string EmptyState_NoCarsAdded_Action_Button
        {
            get { return ResourceManager.GetString("EmptyState_NoCarsAdded_Action_Button", Culture).SelfOrEmpty(); }
        }
    }
}
