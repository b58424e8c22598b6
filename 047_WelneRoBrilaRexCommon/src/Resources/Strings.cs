/*
 * Exposes each localized UI string as a static property that looks itself up by its own
 * identifier. A single DelegatingResourceManager is built lazily on first use around a .NET
 * ResourceManager for the embedded "WelneRo.BrilaRex.Common.Resources.Strings" resources. Each
 * string property reads through the public ResourceManager accessor, passes the shared Culture,
 * and hands the result to SelfOrEmpty. WrapWithPreferredResources assigns another IResourceManager
 * as PreferredResourceManager on that same shared instance, so the assignment and the Culture
 * setting both reach later reads. Nothing is cached per string: each property access is a fresh
 * lookup.
 */
using System;
using System.Globalization;
using System.Resources;
using FlexiMvvm;
using WelneRo.Framework.Localization;

namespace WelneRo.BrilaRex.Common.Resources
{
    /// <summary>
    /// All members are static and the class has no instance fields. The lazily built manager,
    /// Culture and any preferred-manager assignment are therefore shared process-wide by every
    /// caller, and an instance of Strings gives access to nothing extra.
    /// </summary>
    public class Strings
    {
        /// <summary>
        /// Backing field for the shared manager. It stays null until the DelegatingResourceManager
        /// property is first read. After that the same instance is kept, because nothing in this
        /// class clears or reassigns the field.
        /// </summary>
        private static DelegatingResourceManager _delegatingResourceManager;

        /// <summary>
        /// Builds the manager on demand, so the resource set is not touched until a string
        /// property, ResourceManager or WrapWithPreferredResources is first used. Trace: the first
        /// read of App_Name goes through ResourceManager to this getter, finds the field null and
        /// builds the chain. A second read finds the field set and gets the same object back, so a
        /// preferred manager assigned in between stays attached.
        /// </summary>
        private static DelegatingResourceManager DelegatingResourceManager
        {
            get
            {
                // One-time creation guard. On any call after the first, the existing instance is
                // returned untouched and no new ResourceManager is constructed.
                if (_delegatingResourceManager == null)
                {
                    // The chain built here is System.Resources.ResourceManager inside
                    // ResourceManagerWrapper inside DelegatingResourceManager. The base name
                    // literal must equal the full manifest name of the embedded Strings resources,
                    // and it is searched in the assembly that defines Strings. With a given
                    // culture, a standard ResourceManager also probes that assembly's
                    // culture-specific satellite assemblies. If the namespace or resource file
                    // moves without this literal changing, the ResourceManager can no longer find
                    // its resources. The ResourceManager is created with default settings, so its
                    // name matching stays case-sensitive.
                    _delegatingResourceManager = new DelegatingResourceManager(
                        new ResourceManagerWrapper(new ResourceManager("WelneRo.BrilaRex.Common.Resources.Strings", typeof(Strings).Assembly)));
                }

                // Returns the cached instance, so the accessor below, the setter call in
                // WrapWithPreferredResources and each string property all see one object.
                return _delegatingResourceManager;
            }
        }

        /// <summary>
        /// Public view of the shared instance, typed as IResourceManager so callers see only the
        /// interface. Each string property reads through this accessor rather than through the
        /// field. Other code can use it to look up a key that has no property here, but it must
        /// then pass Culture itself to get the same lookup a property would make.
        /// </summary>
        public static IResourceManager ResourceManager => DelegatingResourceManager;
        /// <summary>
        /// Handed unchanged to each lookup. As a static auto-property it starts as null, and one
        /// assignment applies process-wide. After Strings.Culture = new CultureInfo("fr-FR"), the
        /// next read of any property passes that culture; setting it back to null makes later reads
        /// pass null again. Because properties do not cache, text a caller has already read keeps
        /// its earlier culture, and only new reads reflect the change.
        /// </summary>
        public static CultureInfo Culture { get; set; }

        /// <summary>
        /// Puts another IResourceManager onto the shared DelegatingResourceManager by assigning it
        /// to PreferredResourceManager. Calling this also forces that manager to be created if no
        /// string has been read yet. Strings read before the call were produced without this
        /// assignment, and a caller holding such a string does not see it change. Each later call
        /// assigns again on the same instance.
        /// </summary>
        public static void WrapWithPreferredResources(IResourceManager preferredResourceManager)
        {
            // Null is rejected before the shared manager is touched, so a null argument leaves any
            // earlier assignment in place. The ArgumentNullException names the parameter.
            if (preferredResourceManager == null)
            {
                throw new ArgumentNullException(nameof(preferredResourceManager));
            }

            // Goes through the lazy getter rather than the field, so the manager exists even when
            // this runs before any string property has been read.
            DelegatingResourceManager.PreferredResourceManager = preferredResourceManager;
        }

        /// <summary>
        /// Pattern shared by each property below. Trace for App_Name: nameof(App_Name) becomes the
        /// literal "App_Name" at compile time, GetString("App_Name", Culture) runs on the shared
        /// manager, and its result passes through SelfOrEmpty before being returned. The resource
        /// key is therefore exactly the property identifier. Renaming a property, even by one
        /// underscore or letter case, changes the key it reads, and a new property needs a resource
        /// entry with the identical name.
        /// </summary>
        public static string App_Name => ResourceManager.GetString(nameof(App_Name), Culture).SelfOrEmpty();
        /// <summary>
        /// The Accessibility_ properties here, and those scattered further down, form no separate
        /// group in code. Each is the same one-key lookup. Their position in the class has no
        /// effect, since keys are matched only by name.
        /// </summary>
        public static string Accessibility_Back_Text => ResourceManager.GetString(nameof(Accessibility_Back_Text), Culture).SelfOrEmpty();
        public static string Accessibility_SideBarMenu_Text => ResourceManager.GetString(nameof(Accessibility_SideBarMenu_Text), Culture).SelfOrEmpty();
        public static string Accessibility_Clear_Text => ResourceManager.GetString(nameof(Accessibility_Clear_Text), Culture).SelfOrEmpty();
        public static string Accessibility_Search_Text => ResourceManager.GetString(nameof(Accessibility_Search_Text), Culture).SelfOrEmpty();
        /// <summary>
        /// Loading-view start and finish texts are two separate keys. This class has no notion of
        /// loading state, so the caller decides which one to read and when.
        /// </summary>
        public static string Accessibility_Loading_View_Start_Text => ResourceManager.GetString(nameof(Accessibility_Loading_View_Start_Text), Culture).SelfOrEmpty();
        public static string Accessibility_Loading_View_Finish_Text => ResourceManager.GetString(nameof(Accessibility_Loading_View_Finish_Text), Culture).SelfOrEmpty();
        /// <summary>
        /// Welcome_CreateAccount_Button_Text, SignIn_CreateAccount_Button_Text,
        /// CreateAccount_SignUpButton_Text and ProductDetails_Unauthorized_CreateAccountButton each
        /// read their own key. A translation edited under one name leaves the others as they were.
        /// </summary>
        public static string Welcome_CreateAccount_Button_Text => ResourceManager.GetString(nameof(Welcome_CreateAccount_Button_Text), Culture).SelfOrEmpty();
        /// <summary>
        /// Welcome_ContinueWithFacebook_Button_Text, SignUp_Facebook_Title and
        /// CreateAccount_FacebookButton_Text are independent lookups. None falls back to another
        /// within this class.
        /// </summary>
        public static string Welcome_ContinueWithFacebook_Button_Text => ResourceManager.GetString(nameof(Welcome_ContinueWithFacebook_Button_Text), Culture).SelfOrEmpty();
        public static string Welcome_Header_Text => ResourceManager.GetString(nameof(Welcome_Header_Text), Culture).SelfOrEmpty();
        public static string Welcome_Description_Text => ResourceManager.GetString(nameof(Welcome_Description_Text), Culture).SelfOrEmpty();
        public static string Welcome_Skip_Button_Text => ResourceManager.GetString(nameof(Welcome_Skip_Button_Text), Culture).SelfOrEmpty();
        /// <summary>
        /// The suffix varies across the class (_Button_Text, _Button, _Text, none at all). It is
        /// simply part of the identifier and thus of the key; GetString gives it no special
        /// meaning.
        /// </summary>
        public static string Welcome_SignInHere_Button_Text => ResourceManager.GetString(nameof(Welcome_SignInHere_Button_Text), Culture).SelfOrEmpty();
        /// <summary>
        /// SignIn_ keys begin here. SignIn_Email_Placeholder_Text, SignUp_Email_Placeholder_Text
        /// and ForgotPassword_Email_Placeholder_Text each read their own key, so changing one
        /// placeholder's text does not change the others.
        /// </summary>
        public static string SignIn_Title_Text => ResourceManager.GetString(nameof(SignIn_Title_Text), Culture).SelfOrEmpty();
        public static string SignIn_Header_Text => ResourceManager.GetString(nameof(SignIn_Header_Text), Culture).SelfOrEmpty();
        public static string SignIn_DontHaveAccount_Text => ResourceManager.GetString(nameof(SignIn_DontHaveAccount_Text), Culture).SelfOrEmpty();
        public static string SignIn_Email_Placeholder_Text => ResourceManager.GetString(nameof(SignIn_Email_Placeholder_Text), Culture).SelfOrEmpty();
        public static string SignIn_Password_Placeholder_Text => ResourceManager.GetString(nameof(SignIn_Password_Placeholder_Text), Culture).SelfOrEmpty();
        /// <summary>
        /// The empty-field and invalid-credential texts are only returned here. This class runs no
        /// validation; deciding when an email or password counts as empty, and which message to
        /// show, happens in the caller.
        /// </summary>
        public static string SignIn_EmptyEmail_Text => ResourceManager.GetString(nameof(SignIn_EmptyEmail_Text), Culture).SelfOrEmpty();
        public static string SignIn_EmptyPassword_Text => ResourceManager.GetString(nameof(SignIn_EmptyPassword_Text), Culture).SelfOrEmpty();
        public static string SignIn_InvalidCredentials_Text => ResourceManager.GetString(nameof(SignIn_InvalidCredentials_Text), Culture).SelfOrEmpty();
        public static string SignIn_Login_Button_Text => ResourceManager.GetString(nameof(SignIn_Login_Button_Text), Culture).SelfOrEmpty();
        /// <summary>
        /// SignIn_LoginError_Text and SignIn_InvalidCredentials_Text are separate keys. Choosing
        /// between them for a given failure is up to the code that reads them.
        /// </summary>
        public static string SignIn_LoginError_Text => ResourceManager.GetString(nameof(SignIn_LoginError_Text), Culture).SelfOrEmpty();
        public static string SignIn_ForgotPassword_Button_Text => ResourceManager.GetString(nameof(SignIn_ForgotPassword_Button_Text), Culture).SelfOrEmpty();
        public static string SignIn_CreateAccount_Button_Text => ResourceManager.GetString(nameof(SignIn_CreateAccount_Button_Text), Culture).SelfOrEmpty();
        /// <summary>
        /// SignUp_ keys begin here. SignUp_Social_Header and SignUp_Social_Description omit the
        /// _Text suffix that most neighbours carry, so their resource entries must be named without
        /// it too.
        /// </summary>
        public static string SignUp_Social_Header => ResourceManager.GetString(nameof(SignUp_Social_Header), Culture).SelfOrEmpty();
        public static string SignUp_Social_Description => ResourceManager.GetString(nameof(SignUp_Social_Description), Culture).SelfOrEmpty();
        public static string SignUp_RequiredSymbolDescription_Text => ResourceManager.GetString(nameof(SignUp_RequiredSymbolDescription_Text), Culture).SelfOrEmpty();
        /// <summary>
        /// Placeholder and helper texts for each sign-up field are paired as separate keys, for
        /// example SignUp_FirstName_Placeholder_Text and SignUp_FirstName_Helper_Text. Both are
        /// fetched independently on every read.
        /// </summary>
        public static string SignUp_FirstName_Placeholder_Text => ResourceManager.GetString(nameof(SignUp_FirstName_Placeholder_Text), Culture).SelfOrEmpty();
        public static string SignUp_FirstName_Helper_Text => ResourceManager.GetString(nameof(SignUp_FirstName_Helper_Text), Culture).SelfOrEmpty();
        public static string SignUp_LastName_Placeholder_Text => ResourceManager.GetString(nameof(SignUp_LastName_Placeholder_Text), Culture).SelfOrEmpty();
        public static string SignUp_LastName_Helper_Text => ResourceManager.GetString(nameof(SignUp_LastName_Helper_Text), Culture).SelfOrEmpty();
        public static string SignUp_PhoneNumber_Placeholder_Text => ResourceManager.GetString(nameof(SignUp_PhoneNumber_Placeholder_Text), Culture).SelfOrEmpty();
        public static string SignUp_PhoneNumber_Helper_Text => ResourceManager.GetString(nameof(SignUp_PhoneNumber_Helper_Text), Culture).SelfOrEmpty();
        public static string SignUp_Email_Placeholder_Text => ResourceManager.GetString(nameof(SignUp_Email_Placeholder_Text), Culture).SelfOrEmpty();
        public static string SignUp_Password_Placeholder_Text => ResourceManager.GetString(nameof(SignUp_Password_Placeholder_Text), Culture).SelfOrEmpty();
        public static string SignUp_Password_Helper_Text => ResourceManager.GetString(nameof(SignUp_Password_Helper_Text), Culture).SelfOrEmpty();
        /// <summary>
        /// The confirm-password keys differ in form. SignUp_Confirm_Password_Helper_Text has an
        /// underscore between Confirm and Password, while the next key,
        /// SignUp_ConfirmPassword_Placeholder_Text, does not. Because the identifier is the key,
        /// each must appear in the resources spelled exactly as written here.
        /// </summary>
        public static string SignUp_Confirm_Password_Helper_Text => ResourceManager.GetString(nameof(SignUp_Confirm_Password_Helper_Text), Culture).SelfOrEmpty();
        public static string SignUp_ConfirmPassword_Placeholder_Text => ResourceManager.GetString(nameof(SignUp_ConfirmPassword_Placeholder_Text), Culture).SelfOrEmpty();
        public static string SignUp_Birthdate_Placeholder_Text => ResourceManager.GetString(nameof(SignUp_Birthdate_Placeholder_Text), Culture).SelfOrEmpty();
        public static string SignUp_Birthdate_Helper_Text => ResourceManager.GetString(nameof(SignUp_Birthdate_Helper_Text), Culture).SelfOrEmpty();
        public static string SignUp_Referral_Placeholder_Text => ResourceManager.GetString(nameof(SignUp_Referral_Placeholder_Text), Culture).SelfOrEmpty();
        /// <summary>
        /// SignUp_AcceptTerms_Text and SignUp_AcceptTerms_LinkButton_Text are two entries. This
        /// class does not join them, so any combining of lead-in text and link text happens where
        /// they are used.
        /// </summary>
        public static string SignUp_AcceptTerms_Text => ResourceManager.GetString(nameof(SignUp_AcceptTerms_Text), Culture).SelfOrEmpty();
        public static string SignUp_AcceptTerms_LinkButton_Text => ResourceManager.GetString(nameof(SignUp_AcceptTerms_LinkButton_Text), Culture).SelfOrEmpty();
        /// <summary>
        /// SignUp_DoNotSellInfo_LinkButton_Text and Sidebar_MenuNotSellInfo_LinkButton_Text read
        /// different keys even though their names overlap.
        /// SignUp_ConsumerPrivacyAct_LinkButton_Text and
        /// Sidebar_Menu_ConsumerPrivacyAct_LinkButton_Text are likewise separate.
        /// </summary>
        public static string SignUp_DoNotSellInfo_LinkButton_Text => ResourceManager.GetString(nameof(SignUp_DoNotSellInfo_LinkButton_Text), Culture).SelfOrEmpty();
        public static string SignUp_AcceptTerms_Error_Text => ResourceManager.GetString(nameof(SignUp_AcceptTerms_Error_Text), Culture).SelfOrEmpty();
        /// <summary>
        /// Email and SMS notification texts for sign-up are distinct from the
        /// Profile_MessagingPreferences_ and Profile_UserNotification_ texts further down. No key
        /// here is shared between sign-up and profile.
        /// </summary>
        public static string SignUp_EmailNotifications_Text => ResourceManager.GetString(nameof(SignUp_EmailNotifications_Text), Culture).SelfOrEmpty();
        public static string SignUp_EmailNotifications_Helper_Text => ResourceManager.GetString(nameof(SignUp_EmailNotifications_Helper_Text), Culture).SelfOrEmpty();
        public static string SignUp_SmsNotifications_Text => ResourceManager.GetString(nameof(SignUp_SmsNotifications_Text), Culture).SelfOrEmpty();
        public static string SignUp_SignUp_Button_Text => ResourceManager.GetString(nameof(SignUp_SignUp_Button_Text), Culture).SelfOrEmpty();
        public static string SignUp_Title_Text => ResourceManager.GetString(nameof(SignUp_Title_Text), Culture).SelfOrEmpty();
        /// <summary>
        /// SignUp_Facebook_Title and SignUp_Apple_Title end in _Title rather than _Text, and their
        /// keys must match that ending.
        /// </summary>
        public static string SignUp_Facebook_Title => ResourceManager.GetString(nameof(SignUp_Facebook_Title), Culture).SelfOrEmpty();
        public static string SignUp_Apple_Title => ResourceManager.GetString(nameof(SignUp_Apple_Title), Culture).SelfOrEmpty();
        /// <summary>
        /// Profile_ keys begin here and continue in several later runs, such as the
        /// UserNotification and DeleteAccount entries. Splitting them across the class changes
        /// nothing, because each property performs its own lookup.
        /// </summary>
        public static string Profile_Title_Text => ResourceManager.GetString(nameof(Profile_Title_Text), Culture).SelfOrEmpty();
        public static string Profile_Header_Text => ResourceManager.GetString(nameof(Profile_Header_Text), Culture).SelfOrEmpty();
        public static string Profile_Settings_Header_Text => ResourceManager.GetString(nameof(Profile_Settings_Header_Text), Culture).SelfOrEmpty();
        /// <summary>
        /// Profile_Cancel_Button_Text is one of several cancel keys, along with
        /// Logout_Cancel_Button, ConfirmationDialog_Cancel_Button,
        /// FavoriteLocationConfirmation_Cancel_Button and others. They never share an entry, so one
        /// translation can differ from another without any code change.
        /// </summary>
        public static string Profile_Cancel_Button_Text => ResourceManager.GetString(nameof(Profile_Cancel_Button_Text), Culture).SelfOrEmpty();
        public static string Profile_Save_Button_Text => ResourceManager.GetString(nameof(Profile_Save_Button_Text), Culture).SelfOrEmpty();
        public static string Profile_Edit_Button_Text => ResourceManager.GetString(nameof(Profile_Edit_Button_Text), Culture).SelfOrEmpty();
        public static string Profile_ChangePassword_Link_Button_Text => ResourceManager.GetString(nameof(Profile_ChangePassword_Link_Button_Text), Culture).SelfOrEmpty();
        public static string Profile_SignOut_Button_Text => ResourceManager.GetString(nameof(Profile_SignOut_Button_Text), Culture).SelfOrEmpty();
        public static string Profile_PaymentDetails_Button_Text => ResourceManager.GetString(nameof(Profile_PaymentDetails_Button_Text), Culture).SelfOrEmpty();
        public static string Profile_MessagingPreferences_Button_Text => ResourceManager.GetString(nameof(Profile_MessagingPreferences_Button_Text), Culture).SelfOrEmpty();
        /// <summary>
        /// The Subscribed and Unsubscribed SMS descriptions two lines below are two keys. This
        /// class takes no subscription flag, so the reader chooses which one to fetch.
        /// </summary>
        public static string Profile_MessagingPreferences_Email_Notifications => ResourceManager.GetString(nameof(Profile_MessagingPreferences_Email_Notifications), Culture).SelfOrEmpty();
        public static string Profile_MessagingPreferences_Sms_Notifications => ResourceManager.GetString(nameof(Profile_MessagingPreferences_Sms_Notifications), Culture).SelfOrEmpty();
        public static string Profile_MessagingPreferences_Sms_Description_Subscribed => ResourceManager.GetString(nameof(Profile_MessagingPreferences_Sms_Description_Subscribed), Culture).SelfOrEmpty();
        public static string Profile_MessagingPreferences_Sms_Description_Unsubscribed => ResourceManager.GetString(nameof(Profile_MessagingPreferences_Sms_Description_Unsubscribed), Culture).SelfOrEmpty();
        public static string Profile_MessagingPreferences_Title => ResourceManager.GetString(nameof(Profile_MessagingPreferences_Title), Culture).SelfOrEmpty();
        /// <summary>
        /// Sidebar_ and Side_Bar_ prefixes are both in use. Side_Bar_Open_Menu_Hint and
        /// Side_Bar_Close_Menu_Hint keep the extra underscore, and their resource entries must
        /// carry it as well.
        /// </summary>
        public static string Sidebar_Home_Button => ResourceManager.GetString(nameof(Sidebar_Home_Button), Culture).SelfOrEmpty();
        public static string Sidebar_Menu_Button => ResourceManager.GetString(nameof(Sidebar_Menu_Button), Culture).SelfOrEmpty();
        public static string Sidebar_Favorites_And_Recents_Button => ResourceManager.GetString(nameof(Sidebar_Favorites_And_Recents_Button), Culture).SelfOrEmpty();
        public static string Sidebar_Rewards_Button => ResourceManager.GetString(nameof(Sidebar_Rewards_Button), Culture).SelfOrEmpty();
        public static string Sidebar_Profile_And_Settings_Button => ResourceManager.GetString(nameof(Sidebar_Profile_And_Settings_Button), Culture).SelfOrEmpty();
        /// <summary>
        /// The open and close hints are separate reads. Whichever one the caller fetches reflects
        /// Culture at the moment of that read.
        /// </summary>
        public static string Side_Bar_Open_Menu_Hint => ResourceManager.GetString(nameof(Side_Bar_Open_Menu_Hint), Culture).SelfOrEmpty();
        public static string Side_Bar_Close_Menu_Hint => ResourceManager.GetString(nameof(Side_Bar_Close_Menu_Hint), Culture).SelfOrEmpty();
        /// <summary>
        /// Onboarding_Title_Text sits here while the other Onboarding_ keys appear near the end of
        /// the class. Declaration order has no effect on lookup.
        /// </summary>
        public static string Onboarding_Title_Text => ResourceManager.GetString(nameof(Onboarding_Title_Text), Culture).SelfOrEmpty();
        /// <summary>
        /// Properties whose names end in Format, FormatText or Format_Text, like this one, return
        /// the raw localized text. No arguments are substituted in this class, so any String.Format
        /// call and its arguments belong to the caller.
        /// </summary>
        public static string Locations_DistanceFormat_Text => ResourceManager.GetString(nameof(Locations_DistanceFormat_Text), Culture).SelfOrEmpty();
        public static string Locations_OnlineOrderingIsNotAvailable_Text => ResourceManager.GetString(nameof(Locations_OnlineOrderingIsNotAvailable_Text), Culture).SelfOrEmpty();
        /// <summary>
        /// Open/closed status and the OpenUntil/ClosedUntil work-hours texts are four independent
        /// keys. The class has no store state and picks none of them.
        /// </summary>
        public static string StoreShortInfo_Open_Text => ResourceManager.GetString(nameof(StoreShortInfo_Open_Text), Culture).SelfOrEmpty();
        public static string StoreShortInfo_Closed_Text => ResourceManager.GetString(nameof(StoreShortInfo_Closed_Text), Culture).SelfOrEmpty();
        public static string StoreShortInfo_WorkHours_OpenUntil => ResourceManager.GetString(nameof(StoreShortInfo_WorkHours_OpenUntil), Culture).SelfOrEmpty();
        public static string StoreShortInfo_WorkHours_ClosedUntil => ResourceManager.GetString(nameof(StoreShortInfo_WorkHours_ClosedUntil), Culture).SelfOrEmpty();
        /// <summary>
        /// Search_Cancel_Text and Accessibility_SearchBarPanel_Cancel are different keys, one for
        /// visible text and one under the Accessibility_ prefix.
        /// </summary>
        public static string Search_Cancel_Text => ResourceManager.GetString(nameof(Search_Cancel_Text), Culture).SelfOrEmpty();
        public static string Locations_Search_Placeholder => ResourceManager.GetString(nameof(Locations_Search_Placeholder), Culture).SelfOrEmpty();
        public static string Locations_FavoriteLocation_Text => ResourceManager.GetString(nameof(Locations_FavoriteLocation_Text), Culture).SelfOrEmpty();
        public static string Locations_LocationsNearby_Text => ResourceManager.GetString(nameof(Locations_LocationsNearby_Text), Culture).SelfOrEmpty();
        /// <summary>
        /// Locations_SearchResults_FormatText and Locations_NoSearchResultsExplanation_FormatText
        /// are, like other format-named keys, returned as stored. Inserting a query or a count is
        /// left to the reader.
        /// </summary>
        public static string Locations_SearchResults_FormatText => ResourceManager.GetString(nameof(Locations_SearchResults_FormatText), Culture).SelfOrEmpty();
        public static string Locations_NoSearchResults_Text => ResourceManager.GetString(nameof(Locations_NoSearchResults_Text), Culture).SelfOrEmpty();
        public static string Locations_NoSearchResultsExplanation_FormatText => ResourceManager.GetString(nameof(Locations_NoSearchResultsExplanation_FormatText), Culture).SelfOrEmpty();
        /// <summary>
        /// Geolocation access title, description and action texts are three separate lookups. The
        /// class itself makes no permission checks.
        /// </summary>
        public static string Locations_GeolocationAccessTitle_Text => ResourceManager.GetString(nameof(Locations_GeolocationAccessTitle_Text), Culture).SelfOrEmpty();
        public static string Locations_GeolocationAccessDescription_Text => ResourceManager.GetString(nameof(Locations_GeolocationAccessDescription_Text), Culture).SelfOrEmpty();
        public static string Locations_ProvideGeolocationAccess_Text => ResourceManager.GetString(nameof(Locations_ProvideGeolocationAccess_Text), Culture).SelfOrEmpty();
        public static string Locations_SearchPromptTitle_Text => ResourceManager.GetString(nameof(Locations_SearchPromptTitle_Text), Culture).SelfOrEmpty();
        public static string Locations_SearchPromptDescription_Text => ResourceManager.GetString(nameof(Locations_SearchPromptDescription_Text), Culture).SelfOrEmpty();
        public static string Locations_GeolocationLoadingDescription_Text => ResourceManager.GetString(nameof(Locations_GeolocationLoadingDescription_Text), Culture).SelfOrEmpty();
        public static string Locations_LoadingDescription_Text => ResourceManager.GetString(nameof(Locations_LoadingDescription_Text), Culture).SelfOrEmpty();
        /// <summary>
        /// Locations_OrderTypeSeparator_Text is fetched like any other string. Whatever the
        /// resource holds, including whitespace, is what GetString returns before SelfOrEmpty.
        /// </summary>
        public static string Locations_OrderTypeSeparator_Text => ResourceManager.GetString(nameof(Locations_OrderTypeSeparator_Text), Culture).SelfOrEmpty();
        /// <summary>
        /// The list-mode and map-mode accessibility keys sit inside the Locations_ run yet use the
        /// Accessibility_Locations_ prefix. The key is this full name, not the surrounding group.
        /// </summary>
        public static string Accessibility_Locations_ListMode_Button => ResourceManager.GetString(nameof(Accessibility_Locations_ListMode_Button), Culture).SelfOrEmpty();
        public static string Accessibility_Locations_MapMode_Button => ResourceManager.GetString(nameof(Accessibility_Locations_MapMode_Button), Culture).SelfOrEmpty();
        /// <summary>
        /// Map_ keys and the MapLocations_ key further on use different prefixes, so they are
        /// looked up as unrelated names.
        /// </summary>
        public static string Map_Loading_Text => ResourceManager.GetString(nameof(Map_Loading_Text), Culture).SelfOrEmpty();
        public static string Map_SearchInArea_Button => ResourceManager.GetString(nameof(Map_SearchInArea_Button), Culture).SelfOrEmpty();
        public static string Map_SelectStore_Button => ResourceManager.GetString(nameof(Map_SelectStore_Button), Culture).SelfOrEmpty();
        public static string Accessibility_MapZoomIn_Text => ResourceManager.GetString(nameof(Accessibility_MapZoomIn_Text), Culture).SelfOrEmpty();
        public static string Accessibility_MapZoomOut_Text => ResourceManager.GetString(nameof(Accessibility_MapZoomOut_Text), Culture).SelfOrEmpty();
        public static string MapLocations_Title_Text => ResourceManager.GetString(nameof(MapLocations_Title_Text), Culture).SelfOrEmpty();
        public static string Accessibility_MapLocation_Text => ResourceManager.GetString(nameof(Accessibility_MapLocation_Text), Culture).SelfOrEmpty();
        /// <summary>
        /// Accessibility_Error_Format_Text and the later Accessibility_Information_Format_Text both
        /// end in Format_Text. They are returned unformatted like the other format keys.
        /// </summary>
        public static string Accessibility_Error_Format_Text => ResourceManager.GetString(nameof(Accessibility_Error_Format_Text), Culture).SelfOrEmpty();
        /// <summary>
        /// The key is named after a view type, ValidatableTextFieldView, but the lookup has no link
        /// to that type. It is an ordinary string key, and any counting happens elsewhere.
        /// </summary>
        public static string ValidatableTextFieldView_SymbolCounter_Text => ResourceManager.GetString(nameof(ValidatableTextFieldView_SymbolCounter_Text), Culture).SelfOrEmpty();
        /// <summary>
        /// StoreDetails_Select_Button and StoreDetails_Time_Template come before the rest of the
        /// StoreDetails_ keys further down. A shared prefix does not imply shared handling.
        /// </summary>
        public static string StoreDetails_Select_Button => ResourceManager.GetString(nameof(StoreDetails_Select_Button), Culture).SelfOrEmpty();
        /// <summary>
        /// StoreDetails_Time_Template ends in _Template rather than a Format suffix. It is still
        /// returned exactly as GetString provides it, with nothing substituted here.
        /// </summary>
        public static string StoreDetails_Time_Template => ResourceManager.GetString(nameof(StoreDetails_Time_Template), Culture).SelfOrEmpty();
        /// <summary>
        /// The four checkbox accessibility texts (hint, checked, unchecked, unchecked with error)
        /// are separate keys. The class holds no checkbox state, so the caller picks the one that
        /// matches.
        /// </summary>
        public static string Accessibility_CheckBox_Hint_Text => ResourceManager.GetString(nameof(Accessibility_CheckBox_Hint_Text), Culture).SelfOrEmpty();
        public static string Accessibility_CheckBox_Checked_Notification_Text => ResourceManager.GetString(nameof(Accessibility_CheckBox_Checked_Notification_Text), Culture).SelfOrEmpty();
        public static string Accessibility_CheckBox_Unchecked_Notification_Text => ResourceManager.GetString(nameof(Accessibility_CheckBox_Unchecked_Notification_Text), Culture).SelfOrEmpty();
        public static string Accessibility_CheckBox_Unchecked_WithError_Notification_Text => ResourceManager.GetString(nameof(Accessibility_CheckBox_Unchecked_WithError_Notification_Text), Culture).SelfOrEmpty();
        /// <summary>
        /// ForgotPassword_ keys. ForgotPassword_EmptyEmail_Text and
        /// ForgotPassword_InvalidEmail_Text are fetched independently of the sign-in equivalents
        /// above.
        /// </summary>
        public static string ForgotPassword_Title_Text => ResourceManager.GetString(nameof(ForgotPassword_Title_Text), Culture).SelfOrEmpty();
        public static string ForgotPassword_Description_Text => ResourceManager.GetString(nameof(ForgotPassword_Description_Text), Culture).SelfOrEmpty();
        public static string ForgotPassword_Email_Placeholder_Text => ResourceManager.GetString(nameof(ForgotPassword_Email_Placeholder_Text), Culture).SelfOrEmpty();
        public static string ForgotPassword_SendEmail_Button => ResourceManager.GetString(nameof(ForgotPassword_SendEmail_Button), Culture).SelfOrEmpty();
        public static string ForgotPassword_EmptyEmail_Text => ResourceManager.GetString(nameof(ForgotPassword_EmptyEmail_Text), Culture).SelfOrEmpty();
        public static string ForgotPassword_InvalidEmail_Text => ResourceManager.GetString(nameof(ForgotPassword_InvalidEmail_Text), Culture).SelfOrEmpty();
        /// <summary>
        /// ForgotPassword_RequestSendNotification_FormatText is returned as the raw format text.
        /// Filling in any value is done by whoever reads it.
        /// </summary>
        public static string ForgotPassword_RequestSendNotification_FormatText => ResourceManager.GetString(nameof(ForgotPassword_RequestSendNotification_FormatText), Culture).SelfOrEmpty();
        /// <summary>
        /// Home_StartOrder_Button and Home_Reorder_Button differ from Recent_Orders_Reorder; each
        /// reads its own key.
        /// </summary>
        public static string Home_StartOrder_Button => ResourceManager.GetString(nameof(Home_StartOrder_Button), Culture).SelfOrEmpty();
        public static string Home_Reorder_Button => ResourceManager.GetString(nameof(Home_Reorder_Button), Culture).SelfOrEmpty();
        /// <summary>
        /// PickupOption_ and the later PickupTime_ prefixes are unrelated keys, despite the similar
        /// names.
        /// </summary>
        public static string PickupOption_Title_Text => ResourceManager.GetString(nameof(PickupOption_Title_Text), Culture).SelfOrEmpty();
        public static string PickupOption_Description_Text => ResourceManager.GetString(nameof(PickupOption_Description_Text), Culture).SelfOrEmpty();
        /// <summary>
        /// The location-bar and basket-bar hints use Location_Bar and Basket_Bar with underscores,
        /// while LocationBar_EmptyState_Text and Accessibility_BasketBar_ do not. Each key must be
        /// matched exactly as spelled.
        /// </summary>
        public static string Accessibility_Location_Bar_Control_Hint => ResourceManager.GetString(nameof(Accessibility_Location_Bar_Control_Hint), Culture).SelfOrEmpty();
        public static string Accessibility_Basket_Bar_Control_Hint => ResourceManager.GetString(nameof(Accessibility_Basket_Bar_Control_Hint), Culture).SelfOrEmpty();
        public static string LocationBar_EmptyState_Text => ResourceManager.GetString(nameof(LocationBar_EmptyState_Text), Culture).SelfOrEmpty();
        public static string Accessibility_BasketBar_Name_Text => ResourceManager.GetString(nameof(Accessibility_BasketBar_Name_Text), Culture).SelfOrEmpty();
        /// <summary>
        /// OneItem_FormatText and CountItems_FormatText are two keys. This class takes no count, so
        /// a caller that needs the single-item form reads the OneItem property and otherwise reads
        /// CountItems. Both come back unformatted.
        /// </summary>
        public static string Accessibility_BasketBar_OneItem_FormatText => ResourceManager.GetString(nameof(Accessibility_BasketBar_OneItem_FormatText), Culture).SelfOrEmpty();
        public static string Accessibility_BasketBar_CountItems_FormatText => ResourceManager.GetString(nameof(Accessibility_BasketBar_CountItems_FormatText), Culture).SelfOrEmpty();
        /// <summary>
        /// StoreDetails_ title, call and navigate texts. Only the displayed wording is looked up
        /// here; no call or navigation is started from this class.
        /// </summary>
        public static string StoreDetails_Title_Text => ResourceManager.GetString(nameof(StoreDetails_Title_Text), Culture).SelfOrEmpty();
        public static string StoreDetails_Call_Button => ResourceManager.GetString(nameof(StoreDetails_Call_Button), Culture).SelfOrEmpty();
        public static string StoreDetails_Navigate_Button => ResourceManager.GetString(nameof(StoreDetails_Navigate_Button), Culture).SelfOrEmpty();
        /// <summary>
        /// UserError_Dialog_Title and UserError_Dialog_Action_Ok are paired in name with
        /// UserError_Dialog_Message_Generic at the very end of the class. Declaration order has no
        /// effect on lookup.
        /// </summary>
        public static string UserError_Dialog_Title => ResourceManager.GetString(nameof(UserError_Dialog_Title), Culture).SelfOrEmpty();
        public static string UserError_Dialog_Action_Ok => ResourceManager.GetString(nameof(UserError_Dialog_Action_Ok), Culture).SelfOrEmpty();
        /// <summary>
        /// ProductDetails_ keys start here. ProductDetails_DefaultTitle_Text is a plain string;
        /// whether it replaces a missing product name is decided outside this class.
        /// </summary>
        public static string ProductDetails_DefaultTitle_Text => ResourceManager.GetString(nameof(ProductDetails_DefaultTitle_Text), Culture).SelfOrEmpty();
        /// <summary>
        /// Calorie texts are spread over several independent keys:
        /// Product_HeaderCalories_FormatText here, ProductDetails_SizesCalories_FormatText,
        /// CaloriesFormat_Text, Submenu_CaloriesFormat_Text and
        /// ComboWizard_Product_Calories_Format. Editing one leaves the rest unchanged.
        /// </summary>
        public static string Product_HeaderCalories_FormatText => ResourceManager.GetString(nameof(Product_HeaderCalories_FormatText), Culture).SelfOrEmpty();
        public static string ProductDetails_NutritionFacts_Button => ResourceManager.GetString(nameof(ProductDetails_NutritionFacts_Button), Culture).SelfOrEmpty();
        public static string ProductDetails_NutritionDescription_Text => ResourceManager.GetString(nameof(ProductDetails_NutritionDescription_Text), Culture).SelfOrEmpty();
        /// <summary>
        /// ProductDetails_AddToBasket_Text and ProductDetails_AddToBasket_FormatText are two keys,
        /// one plain and one format-named. Callers choose which to read and supply any arguments
        /// for the second.
        /// </summary>
        public static string ProductDetails_AddToBasket_Text => ResourceManager.GetString(nameof(ProductDetails_AddToBasket_Text), Culture).SelfOrEmpty();
        public static string ProductDetails_AddToBasket_FormatText => ResourceManager.GetString(nameof(ProductDetails_AddToBasket_FormatText), Culture).SelfOrEmpty();
        /// <summary>
        /// ProductDetails_AddToChooseTwo, ProductDetails_Update and ProductDetails_Next_Action have
        /// no _Text suffix. Their resource names must match them exactly.
        /// </summary>
        public static string ProductDetails_AddToChooseTwo => ResourceManager.GetString(nameof(ProductDetails_AddToChooseTwo), Culture).SelfOrEmpty();
        public static string ProductDetails_Update => ResourceManager.GetString(nameof(ProductDetails_Update), Culture).SelfOrEmpty();
        public static string ProductDetails_Next_Action => ResourceManager.GetString(nameof(ProductDetails_Next_Action), Culture).SelfOrEmpty();
        public static string ProductDetails_SelectSize_Text => ResourceManager.GetString(nameof(ProductDetails_SelectSize_Text), Culture).SelfOrEmpty();
        public static string ProductDetails_SelectOptions_Text => ResourceManager.GetString(nameof(ProductDetails_SelectOptions_Text), Culture).SelfOrEmpty();
        public static string ProductDetails_IngredientsToCustomize_Text => ResourceManager.GetString(nameof(ProductDetails_IngredientsToCustomize_Text), Culture).SelfOrEmpty();
        public static string ProductDetails_Customize_Button => ResourceManager.GetString(nameof(ProductDetails_Customize_Button), Culture).SelfOrEmpty();
        public static string ProductDetails_EditCustomization_Button => ResourceManager.GetString(nameof(ProductDetails_EditCustomization_Button), Culture).SelfOrEmpty();
        public static string ProductDetails_MakeItChooseTwo_Button => ResourceManager.GetString(nameof(ProductDetails_MakeItChooseTwo_Button), Culture).SelfOrEmpty();
        public static string ProductDetails_SizesCalories_FormatText => ResourceManager.GetString(nameof(ProductDetails_SizesCalories_FormatText), Culture).SelfOrEmpty();
        /// <summary>
        /// The ProductDetails_Unauthorized_ keys are separate from the general Unauthorized_ keys
        /// further down, so the two can be worded differently.
        /// </summary>
        public static string ProductDetails_Unauthorized_Description => ResourceManager.GetString(nameof(ProductDetails_Unauthorized_Description), Culture).SelfOrEmpty();
        public static string ProductDetails_Unauthorized_SignInButton => ResourceManager.GetString(nameof(ProductDetails_Unauthorized_SignInButton), Culture).SelfOrEmpty();
        public static string ProductDetails_Unauthorized_CreateAccountButton => ResourceManager.GetString(nameof(ProductDetails_Unauthorized_CreateAccountButton), Culture).SelfOrEmpty();
        /// <summary>
        /// Recent_Orders_ keys use an underscore between Recent and Orders, and the resource names
        /// must do the same.
        /// </summary>
        public static string Recent_Orders_Title => ResourceManager.GetString(nameof(Recent_Orders_Title), Culture).SelfOrEmpty();
        /// <summary>
        /// Recent_Orders_TimeFormat and Recent_Orders_TotalCostFormat end in Format without an
        /// underscore before it. Like every format-named key, their text is returned as stored,
        /// with no date or amount applied here.
        /// </summary>
        public static string Recent_Orders_TimeFormat => ResourceManager.GetString(nameof(Recent_Orders_TimeFormat), Culture).SelfOrEmpty();
        public static string Recent_Orders_TotalCostFormat => ResourceManager.GetString(nameof(Recent_Orders_TotalCostFormat), Culture).SelfOrEmpty();
        public static string Recent_Orders_Reorder => ResourceManager.GetString(nameof(Recent_Orders_Reorder), Culture).SelfOrEmpty();
        /// <summary>
        /// The leave-confirmation title and message here are separate from
        /// ProductDetails_LeaveConfirmationTitle_Text and the ComboWizard_LeaveConfirmation_ keys.
        /// Each confirmation flow reads its own wording.
        /// </summary>
        public static string Recent_Orders_LeaveConfirmation_Title => ResourceManager.GetString(nameof(Recent_Orders_LeaveConfirmation_Title), Culture).SelfOrEmpty();
        public static string Recent_Orders_LeaveConfirmation_Message => ResourceManager.GetString(nameof(Recent_Orders_LeaveConfirmation_Message), Culture).SelfOrEmpty();
        /// <summary>
        /// The Replaced_Order, Changed_Location and Changed_All messages are three keys. The class
        /// has no knowledge of what changed and selects none of them.
        /// </summary>
        public static string Recent_Orders_Replaced_Order_Message => ResourceManager.GetString(nameof(Recent_Orders_Replaced_Order_Message), Culture).SelfOrEmpty();
        public static string Recent_Orders_Changed_Location_Message => ResourceManager.GetString(nameof(Recent_Orders_Changed_Location_Message), Culture).SelfOrEmpty();
        public static string Recent_Orders_Changed_All_Message => ResourceManager.GetString(nameof(Recent_Orders_Changed_All_Message), Culture).SelfOrEmpty();
        /// <summary>
        /// Recent_Orders_GuestState_ and Recent_Orders_EmptyState_ keys are distinct from the
        /// general GuestState_ keys declared later.
        /// </summary>
        public static string Recent_Orders_GuestState_Title_Text => ResourceManager.GetString(nameof(Recent_Orders_GuestState_Title_Text), Culture).SelfOrEmpty();
        public static string Recent_Orders_GuestState_Description_Text => ResourceManager.GetString(nameof(Recent_Orders_GuestState_Description_Text), Culture).SelfOrEmpty();
        public static string Recent_Orders_EmptyState_Title_Text => ResourceManager.GetString(nameof(Recent_Orders_EmptyState_Title_Text), Culture).SelfOrEmpty();
        public static string Recent_Orders_EmptyState_Description_Text => ResourceManager.GetString(nameof(Recent_Orders_EmptyState_Description_Text), Culture).SelfOrEmpty();
        public static string Recent_Orders_EmptyState_Action_Text => ResourceManager.GetString(nameof(Recent_Orders_EmptyState_Action_Text), Culture).SelfOrEmpty();
        /// <summary>
        /// The two hero label texts are read independently. If both are shown together, any joining
        /// happens in the caller.
        /// </summary>
        public static string Home_Header_Hero_First_Label_Text => ResourceManager.GetString(nameof(Home_Header_Hero_First_Label_Text), Culture).SelfOrEmpty();
        public static string Home_Header_Hero_Second_Label_Text => ResourceManager.GetString(nameof(Home_Header_Hero_Second_Label_Text), Culture).SelfOrEmpty();
        public static string Account_Settings_Version_Format_Text => ResourceManager.GetString(nameof(Account_Settings_Version_Format_Text), Culture).SelfOrEmpty();
        public static string Account_Settings_Copyright_Format_Text => ResourceManager.GetString(nameof(Account_Settings_Copyright_Format_Text), Culture).SelfOrEmpty();
        /// <summary>
        /// Logout_ keys. Logout_SignOut_Button is a different key from Profile_SignOut_Button_Text,
        /// so the two buttons can carry different wording.
        /// </summary>
        public static string Logout_Title_Text => ResourceManager.GetString(nameof(Logout_Title_Text), Culture).SelfOrEmpty();
        public static string Logout_Subtitle_Text => ResourceManager.GetString(nameof(Logout_Subtitle_Text), Culture).SelfOrEmpty();
        public static string Logout_SignOut_Button => ResourceManager.GetString(nameof(Logout_SignOut_Button), Culture).SelfOrEmpty();
        public static string Logout_Cancel_Button => ResourceManager.GetString(nameof(Logout_Cancel_Button), Culture).SelfOrEmpty();
        /// <summary>
        /// ChangeLocationConfirmation_ keys are separate from LocationConfirmation_ and
        /// Order_Change_Location_Confirmation_. Three similar confirmation flows each read their
        /// own names.
        /// </summary>
        public static string ChangeLocationConfirmation_Change_Button => ResourceManager.GetString(nameof(ChangeLocationConfirmation_Change_Button), Culture).SelfOrEmpty();
        public static string ChangeLocationConfirmation_Title_Text => ResourceManager.GetString(nameof(ChangeLocationConfirmation_Title_Text), Culture).SelfOrEmpty();
        /// <summary>
        /// Header first and second parts are two lookups. Each reflects Culture at its own read, so
        /// reading them at different moments around a Culture change can mix cultures.
        /// </summary>
        public static string Menu_HeaderFirstPart_Text => ResourceManager.GetString(nameof(Menu_HeaderFirstPart_Text), Culture).SelfOrEmpty();
        public static string Menu_HeaderSecondPart_Text => ResourceManager.GetString(nameof(Menu_HeaderSecondPart_Text), Culture).SelfOrEmpty();
        public static string Menu_FooterTitle_Text => ResourceManager.GetString(nameof(Menu_FooterTitle_Text), Culture).SelfOrEmpty();
        /// <summary>
        /// Menu_FooterVegetarian_Text and Menu_FooterGlutenSensitive_Text run their prefix together
        /// as Menu_Footer..., while Menu_Footer_AllergenRequirements near the end has an underscore
        /// after Footer. Both forms are keys as written.
        /// </summary>
        public static string Menu_FooterVegetarian_Text => ResourceManager.GetString(nameof(Menu_FooterVegetarian_Text), Culture).SelfOrEmpty();
        public static string Menu_FooterGlutenSensitive_Text => ResourceManager.GetString(nameof(Menu_FooterGlutenSensitive_Text), Culture).SelfOrEmpty();
        public static string Menu_Title_Text => ResourceManager.GetString(nameof(Menu_Title_Text), Culture).SelfOrEmpty();
        /// <summary>
        /// CaloriesFormat_Text has no screen prefix, unlike Submenu_CaloriesFormat_Text. They
        /// remain independent entries.
        /// </summary>
        public static string CaloriesFormat_Text => ResourceManager.GetString(nameof(CaloriesFormat_Text), Culture).SelfOrEmpty();
        public static string Submenu_CaloriesFormat_Text => ResourceManager.GetString(nameof(Submenu_CaloriesFormat_Text), Culture).SelfOrEmpty();
        /// <summary>
        /// Checkout_ keys begin here. The Checkout_OrderDetails_ sub-run continues well past the
        /// blank-line-separated entries below.
        /// </summary>
        public static string Checkout_Title_Text => ResourceManager.GetString(nameof(Checkout_Title_Text), Culture).SelfOrEmpty();
        public static string Checkout_OrderDetailsTitle_Text => ResourceManager.GetString(nameof(Checkout_OrderDetailsTitle_Text), Culture).SelfOrEmpty();
        public static string Checkout_PaymentMethodsTitle_Text => ResourceManager.GetString(nameof(Checkout_PaymentMethodsTitle_Text), Culture).SelfOrEmpty();
        public static string Checkout_OrderSummaryTitle_Text => ResourceManager.GetString(nameof(Checkout_OrderSummaryTitle_Text), Culture).SelfOrEmpty();
        public static string Checkout_OrderDetails_OrderType_Text => ResourceManager.GetString(nameof(Checkout_OrderDetails_OrderType_Text), Culture).SelfOrEmpty();
        /// <summary>
        /// PickingUpFrom and DeliveringTo are two keys, and PickupTime and DeliveryTime two more.
        /// The class has no order-type input, so the reader chooses by its own order state.
        /// </summary>
        public static string Checkout_OrderDetails_PickingUpFrom_Text => ResourceManager.GetString(nameof(Checkout_OrderDetails_PickingUpFrom_Text), Culture).SelfOrEmpty();
        public static string Checkout_OrderDetails_DeliveringTo_Text => ResourceManager.GetString(nameof(Checkout_OrderDetails_DeliveringTo_Text), Culture).SelfOrEmpty();
        public static string Checkout_OrderDetails_PickupTime_Text => ResourceManager.GetString(nameof(Checkout_OrderDetails_PickupTime_Text), Culture).SelfOrEmpty();
        public static string Checkout_OrderDetails_DeliveryTime_Text => ResourceManager.GetString(nameof(Checkout_OrderDetails_DeliveryTime_Text), Culture).SelfOrEmpty();
        /// <summary>
        /// AddContactInfo_Text and AddYourContactInfo_Text differ by one word and are separate
        /// entries.
        /// </summary>
        public static string Checkout_OrderDetails_AddContactInfo_Text => ResourceManager.GetString(nameof(Checkout_OrderDetails_AddContactInfo_Text), Culture).SelfOrEmpty();
        public static string Checkout_OrderDetails_AddYourContactInfo_Text => ResourceManager.GetString(nameof(Checkout_OrderDetails_AddYourContactInfo_Text), Culture).SelfOrEmpty();
        /// <summary>
        /// ContactInfo_Not_Entered_Text mixes underscores and capitals differently from the
        /// ContactInfo_Text key below. Each must match its resource name exactly.
        /// </summary>
        public static string Checkout_OrderDetails_ContactInfo_Not_Entered_Text => ResourceManager.GetString(nameof(Checkout_OrderDetails_ContactInfo_Not_Entered_Text), Culture).SelfOrEmpty();

        /// <summary>
        /// Blank lines between these properties are layout only. Each still performs the same
        /// single lookup.
        /// </summary>
        public static string Checkout_OrderDetails_ContactInfo_Text => ResourceManager.GetString(nameof(Checkout_OrderDetails_ContactInfo_Text), Culture).SelfOrEmpty();

        public static string Checkout_OrderDetails_Save_Text => ResourceManager.GetString(nameof(Checkout_OrderDetails_Save_Text), Culture).SelfOrEmpty();

        /// <summary>
        /// Checkout_OrderDetails_Change_Button is separate from LocationConfirmation_Change_Button
        /// and ChangeLocationConfirmation_Change_Button.
        /// </summary>
        public static string Checkout_OrderDetails_Change_Button => ResourceManager.GetString(nameof(Checkout_OrderDetails_Change_Button), Culture).SelfOrEmpty();

        public static string Checkout_PlaceOrder_Button => ResourceManager.GetString(nameof(Checkout_PlaceOrder_Button), Culture).SelfOrEmpty();

        /// <summary>
        /// Collapse and expand texts are two keys. The class does not track expanded state.
        /// </summary>
        public static string Accessibility_Collapse_Button => ResourceManager.GetString(nameof(Accessibility_Collapse_Button), Culture).SelfOrEmpty();

        public static string Accessibility_Expand_Button => ResourceManager.GetString(nameof(Accessibility_Expand_Button), Culture).SelfOrEmpty();

        /// <summary>
        /// OrderReview_ keys begin here. Later runs use Order_Review_ with an extra underscore, so
        /// the two prefixes name different resource entries.
        /// </summary>
        public static string OrderReview_Title_Text => ResourceManager.GetString(nameof(OrderReview_Title_Text), Culture).SelfOrEmpty();
        public static string OrderReview_AddItem_Button => ResourceManager.GetString(nameof(OrderReview_AddItem_Button), Culture).SelfOrEmpty();
        public static string OrderReview_ToCheckout_Button => ResourceManager.GetString(nameof(OrderReview_ToCheckout_Button), Culture).SelfOrEmpty();
        public static string OrderReview_SpecialInstructions_Placeholder_Text => ResourceManager.GetString(nameof(OrderReview_SpecialInstructions_Placeholder_Text), Culture).SelfOrEmpty();
        public static string OrderReview_SpecialInstructions_Hint_Text => ResourceManager.GetString(nameof(OrderReview_SpecialInstructions_Hint_Text), Culture).SelfOrEmpty();
        public static string OrderReview_OrderSummary_Text => ResourceManager.GetString(nameof(OrderReview_OrderSummary_Text), Culture).SelfOrEmpty();
        /// <summary>
        /// Subtotal, discount and total labels are returned as text only. No amounts are computed
        /// or inserted here.
        /// </summary>
        public static string OrderReview_Subtotal_Text => ResourceManager.GetString(nameof(OrderReview_Subtotal_Text), Culture).SelfOrEmpty();
        public static string OrderReview_Discount_Text => ResourceManager.GetString(nameof(OrderReview_Discount_Text), Culture).SelfOrEmpty();
        public static string OrderReview_Total_Text => ResourceManager.GetString(nameof(OrderReview_Total_Text), Culture).SelfOrEmpty();
        public static string OrderReview_Tag_Custom_Text => ResourceManager.GetString(nameof(OrderReview_Tag_Custom_Text), Culture).SelfOrEmpty();
        /// <summary>
        /// OrderReview_Edit_Button and OrderReview_Duplicate_Button are visible labels. The
        /// Accessibility_EditOrderProduct_FormatText and
        /// Accessibility_DuplicateOrderProduct_FormatText keys further down are separate and
        /// format-named.
        /// </summary>
        public static string OrderReview_Edit_Button => ResourceManager.GetString(nameof(OrderReview_Edit_Button), Culture).SelfOrEmpty();
        public static string OrderReview_Duplicate_Button => ResourceManager.GetString(nameof(OrderReview_Duplicate_Button), Culture).SelfOrEmpty();
        /// <summary>
        /// OrderReview_Combo_Default and Combo_DefaultName are different keys for default combo
        /// wording, and neither falls back to the other here.
        /// </summary>
        public static string OrderReview_Combo_Default => ResourceManager.GetString(nameof(OrderReview_Combo_Default), Culture).SelfOrEmpty();
        /// <summary>
        /// The Add, Remove and Side customization texts are three independent keys. The reader
        /// picks the one matching each customization entry.
        /// </summary>
        public static string OrderReview_OrderProduct_Customization_Add_Text => ResourceManager.GetString(nameof(OrderReview_OrderProduct_Customization_Add_Text), Culture).SelfOrEmpty();
        public static string OrderReview_OrderProduct_Customization_Remove_Text => ResourceManager.GetString(nameof(OrderReview_OrderProduct_Customization_Remove_Text), Culture).SelfOrEmpty();
        public static string OrderReview_OrderProduct_Customization_Side_Text => ResourceManager.GetString(nameof(OrderReview_OrderProduct_Customization_Side_Text), Culture).SelfOrEmpty();
        /// <summary>
        /// LocationConfirmation_Confirm_Button and LocationConfirmation_Title_Text sit here, while
        /// LocationConfirmation_Change_Button is declared a few lines below. They are separate
        /// properties whatever their order.
        /// </summary>
        public static string LocationConfirmation_Confirm_Button => ResourceManager.GetString(nameof(LocationConfirmation_Confirm_Button), Culture).SelfOrEmpty();
        public static string LocationConfirmation_Title_Text => ResourceManager.GetString(nameof(LocationConfirmation_Title_Text), Culture).SelfOrEmpty();
        /// <summary>
        /// FavoriteLocationConfirmation_ keys: title, set-as-favorite and cancel, each read on
        /// demand.
        /// </summary>
        public static string FavoriteLocationConfirmation_Title_Text => ResourceManager.GetString(nameof(FavoriteLocationConfirmation_Title_Text), Culture).SelfOrEmpty();
        public static string FavoriteLocationConfirmation_SetAsFavorite_Button => ResourceManager.GetString(nameof(FavoriteLocationConfirmation_SetAsFavorite_Button), Culture).SelfOrEmpty();
        public static string FavoriteLocationConfirmation_Cancel_Button => ResourceManager.GetString(nameof(FavoriteLocationConfirmation_Cancel_Button), Culture).SelfOrEmpty();
        /// <summary>
        /// FavoriteLocationRemoveError_ has four keys (Error, Title, Description, Submit), a
        /// four-part shape also used by the LostItems groups further on.
        /// </summary>
        public static string FavoriteLocationRemoveError_Error_Text => ResourceManager.GetString(nameof(FavoriteLocationRemoveError_Error_Text), Culture).SelfOrEmpty();
        public static string FavoriteLocationRemoveError_Title_Text => ResourceManager.GetString(nameof(FavoriteLocationRemoveError_Title_Text), Culture).SelfOrEmpty();
        public static string FavoriteLocationRemoveError_Description_Text => ResourceManager.GetString(nameof(FavoriteLocationRemoveError_Description_Text), Culture).SelfOrEmpty();
        public static string FavoriteLocationRemoveError_Submit_Button => ResourceManager.GetString(nameof(FavoriteLocationRemoveError_Submit_Button), Culture).SelfOrEmpty();
        /// <summary>
        /// OrderConfirmation_DispatchCall is declared apart from the other OrderConfirmation_ keys
        /// near the end, with no effect on lookup.
        /// </summary>
        public static string OrderConfirmation_DispatchCall => ResourceManager.GetString(nameof(OrderConfirmation_DispatchCall), Culture).SelfOrEmpty();

        public static string LocationConfirmation_Change_Button => ResourceManager.GetString(nameof(LocationConfirmation_Change_Button), Culture).SelfOrEmpty();

        /// <summary>
        /// ProductCustomization_ keys begin here. The Extra, Added, Replaced and Removed tag texts
        /// are four keys, and the caller picks the tag for each modifier.
        /// </summary>
        public static string ProductCustomization_Title_Text => ResourceManager.GetString(nameof(ProductCustomization_Title_Text), Culture).SelfOrEmpty();
        public static string ProductCustomization_Extra_Tag_Text => ResourceManager.GetString(nameof(ProductCustomization_Extra_Tag_Text), Culture).SelfOrEmpty();
        public static string ProductCustomization_Added_Tag_Text => ResourceManager.GetString(nameof(ProductCustomization_Added_Tag_Text), Culture).SelfOrEmpty();
        public static string ProductCustomization_Replaced_Tag_Text => ResourceManager.GetString(nameof(ProductCustomization_Replaced_Tag_Text), Culture).SelfOrEmpty();
        public static string ProductCustomization_Removed_Tag_Text => ResourceManager.GetString(nameof(ProductCustomization_Removed_Tag_Text), Culture).SelfOrEmpty();
        public static string ProductCustomization_ViewAll_Text => ResourceManager.GetString(nameof(ProductCustomization_ViewAll_Text), Culture).SelfOrEmpty();
        public static string ProductCustomization_Reset_Text => ResourceManager.GetString(nameof(ProductCustomization_Reset_Text), Culture).SelfOrEmpty();
        public static string ProductCustomization_Save_Text => ResourceManager.GetString(nameof(ProductCustomization_Save_Text), Culture).SelfOrEmpty();
        /// <summary>
        /// ProductCustomization_Included_Text and ProductCustomization_IncludedIngredients_Title,
        /// declared later, are distinct keys.
        /// </summary>
        public static string ProductCustomization_Included_Text => ResourceManager.GetString(nameof(ProductCustomization_Included_Text), Culture).SelfOrEmpty();
        public static string ProductCustomization_RemoveModifiers_Text => ResourceManager.GetString(nameof(ProductCustomization_RemoveModifiers_Text), Culture).SelfOrEmpty();
        /// <summary>
        /// SelectQuantity, ChangeType, SelectedType and OtherTypes are independent labels returned
        /// without any quantity or type data.
        /// </summary>
        public static string ProductCustomization_SelectQuantity_Text => ResourceManager.GetString(nameof(ProductCustomization_SelectQuantity_Text), Culture).SelfOrEmpty();
        public static string ProductCustomization_ChangeType_Text => ResourceManager.GetString(nameof(ProductCustomization_ChangeType_Text), Culture).SelfOrEmpty();
        public static string ProductCustomization_SelectedType_Text => ResourceManager.GetString(nameof(ProductCustomization_SelectedType_Text), Culture).SelfOrEmpty();
        public static string ProductCustomization_OtherTypes_Text => ResourceManager.GetString(nameof(ProductCustomization_OtherTypes_Text), Culture).SelfOrEmpty();
        /// <summary>
        /// The product-details leave-confirmation title and customization description are two keys.
        /// Any pairing of them is done by the reader.
        /// </summary>
        public static string ProductDetails_LeaveConfirmationTitle_Text => ResourceManager.GetString(nameof(ProductDetails_LeaveConfirmationTitle_Text), Culture).SelfOrEmpty();
        public static string ProductDetails_CustomizationLeaveConfirmationDescription_Text => ResourceManager.GetString(nameof(ProductDetails_CustomizationLeaveConfirmationDescription_Text), Culture).SelfOrEmpty();
        /// <summary>
        /// PriceDifference_Plain_FormatText and PriceDifference_FormatText are two format-named
        /// keys. Neither is formatted here, and the caller decides which fits.
        /// </summary>
        public static string PriceDifference_Plain_FormatText => ResourceManager.GetString(nameof(PriceDifference_Plain_FormatText), Culture).SelfOrEmpty();

        public static string PriceDifference_FormatText => ResourceManager.GetString(nameof(PriceDifference_FormatText), Culture).SelfOrEmpty();
        /// <summary>
        /// Sidebar_Menu_ link-button keys for catering, policy and terms.
        /// Sidebar_MenuNotSellInfo_LinkButton_Text drops the underscore after Menu, and that
        /// spelling is its key.
        /// </summary>
        public static string Sidebar_Menu_Catering_LinkButton_Text => ResourceManager.GetString(nameof(Sidebar_Menu_Catering_LinkButton_Text), Culture).SelfOrEmpty();
        public static string Sidebar_Menu_Policy_LinkButton_Text => ResourceManager.GetString(nameof(Sidebar_Menu_Policy_LinkButton_Text), Culture).SelfOrEmpty();
        public static string Sidebar_Menu_Terms_LinkButton_Text => ResourceManager.GetString(nameof(Sidebar_Menu_Terms_LinkButton_Text), Culture).SelfOrEmpty();
        public static string Sidebar_MenuNotSellInfo_LinkButton_Text => ResourceManager.GetString(nameof(Sidebar_MenuNotSellInfo_LinkButton_Text), Culture).SelfOrEmpty();
        /// <summary>
        /// Sidebar_Feedback_Button and Sidebar_FAQ_Button use the Sidebar_ prefix without Menu_,
        /// which is different again from the entries above.
        /// </summary>
        public static string Sidebar_Feedback_Button => ResourceManager.GetString(nameof(Sidebar_Feedback_Button), Culture).SelfOrEmpty();
        public static string Sidebar_FAQ_Button => ResourceManager.GetString(nameof(Sidebar_FAQ_Button), Culture).SelfOrEmpty();
        /// <summary>
        /// CreditCard_ keys return the display name for each card brand as stored in the resources.
        /// Nothing here detects a brand from a card number.
        /// </summary>
        public static string CreditCard_Visa => ResourceManager.GetString(nameof(CreditCard_Visa), Culture).SelfOrEmpty();
        public static string CreditCard_MasterCard => ResourceManager.GetString(nameof(CreditCard_MasterCard), Culture).SelfOrEmpty();
        public static string CreditCard_AmericanExpress => ResourceManager.GetString(nameof(CreditCard_AmericanExpress), Culture).SelfOrEmpty();
        public static string CreditCard_DinersClub => ResourceManager.GetString(nameof(CreditCard_DinersClub), Culture).SelfOrEmpty();
        public static string CreditCard_Discover => ResourceManager.GetString(nameof(CreditCard_Discover), Culture).SelfOrEmpty();
        public static string CreditCard_JCB => ResourceManager.GetString(nameof(CreditCard_JCB), Culture).SelfOrEmpty();
        /// <summary>
        /// AddCreditCard_ placeholder and button texts. The strings are labels only; no card data
        /// passes through this class.
        /// </summary>
        public static string AddCreditCard_Title_Text => ResourceManager.GetString(nameof(AddCreditCard_Title_Text), Culture).SelfOrEmpty();
        public static string AddCreditCard_FullName_Placeholder_Text => ResourceManager.GetString(nameof(AddCreditCard_FullName_Placeholder_Text), Culture).SelfOrEmpty();
        public static string AddCreditCard_CardNumber_Placeholder_Text => ResourceManager.GetString(nameof(AddCreditCard_CardNumber_Placeholder_Text), Culture).SelfOrEmpty();
        public static string AddCreditCard_SecurityCode_Placeholder_Text => ResourceManager.GetString(nameof(AddCreditCard_SecurityCode_Placeholder_Text), Culture).SelfOrEmpty();
        public static string AddCreditCard_ExpirationDate_Placeholder_Text => ResourceManager.GetString(nameof(AddCreditCard_ExpirationDate_Placeholder_Text), Culture).SelfOrEmpty();
        public static string AddCreditCard_ZipCode_Placeholder_Text => ResourceManager.GetString(nameof(AddCreditCard_ZipCode_Placeholder_Text), Culture).SelfOrEmpty();
        public static string AddCreditCard_SaveForLater_Checkbox => ResourceManager.GetString(nameof(AddCreditCard_SaveForLater_Checkbox), Culture).SelfOrEmpty();
        public static string AddCreditCard_AddCard_Button => ResourceManager.GetString(nameof(AddCreditCard_AddCard_Button), Culture).SelfOrEmpty();
        /// <summary>
        /// Menu_EmptyState_ keys for the no-location case. Their use is decided by the caller.
        /// </summary>
        public static string Menu_EmptyState_Location_Text => ResourceManager.GetString(nameof(Menu_EmptyState_Location_Text), Culture).SelfOrEmpty();
        public static string Menu_EmptyState_LocationDescription_Text => ResourceManager.GetString(nameof(Menu_EmptyState_LocationDescription_Text), Culture).SelfOrEmpty();
        public static string Menu_EmptyState_LocationButton_Text => ResourceManager.GetString(nameof(Menu_EmptyState_LocationButton_Text), Culture).SelfOrEmpty();
        /// <summary>
        /// The credit-card accessibility keys come as checked, unchecked and remove variants, each
        /// as both a format text and a hint. The reader selects by the card's state and fills the
        /// format texts.
        /// </summary>
        public static string Accessibility_PaymentMethods_CreditCard_Checked_State_Format_Text => ResourceManager.GetString(nameof(Accessibility_PaymentMethods_CreditCard_Checked_State_Format_Text), Culture).SelfOrEmpty();
        public static string Accessibility_PaymentMethods_CreditCard_Unchecked_State_Hint => ResourceManager.GetString(nameof(Accessibility_PaymentMethods_CreditCard_Unchecked_State_Hint), Culture).SelfOrEmpty();
        public static string Accessibility_PaymentMethods_CreditCard_Unchecked_State_Format_Text => ResourceManager.GetString(nameof(Accessibility_PaymentMethods_CreditCard_Unchecked_State_Format_Text), Culture).SelfOrEmpty();
        /// <summary>
        /// Accessibility_Selected_Hint_Text has no PaymentMethods_ prefix and is its own key, not
        /// part of the credit-card group.
        /// </summary>
        public static string Accessibility_Selected_Hint_Text => ResourceManager.GetString(nameof(Accessibility_Selected_Hint_Text), Culture).SelfOrEmpty();
        public static string Accessibility_PaymentMethods_CreditCard_Remove_State_Hint => ResourceManager.GetString(nameof(Accessibility_PaymentMethods_CreditCard_Remove_State_Hint), Culture).SelfOrEmpty();
        public static string Accessibility_PaymentMethods_CreditCard_Remove_State_Format_Text => ResourceManager.GetString(nameof(Accessibility_PaymentMethods_CreditCard_Remove_State_Format_Text), Culture).SelfOrEmpty();
        /// <summary>
        /// OrderCheckout_PaymentMethods_ uses OrderCheckout rather than Checkout as its prefix.
        /// These are independent of the Checkout_ keys above.
        /// </summary>
        public static string OrderCheckout_PaymentMethods_SavedCardGroup_Text => ResourceManager.GetString(nameof(OrderCheckout_PaymentMethods_SavedCardGroup_Text), Culture).SelfOrEmpty();
        public static string OrderCheckout_PaymentMethods_NewCardGroup_Text => ResourceManager.GetString(nameof(OrderCheckout_PaymentMethods_NewCardGroup_Text), Culture).SelfOrEmpty();
        public static string OrderCheckout_PaymentMethods_AddNewCard_Text => ResourceManager.GetString(nameof(OrderCheckout_PaymentMethods_AddNewCard_Text), Culture).SelfOrEmpty();
        /// <summary>
        /// AddNewCard_Text and ReplaceNewCard_Text are two keys. The class does not know whether a
        /// new card already exists.
        /// </summary>
        public static string OrderCheckout_PaymentMethods_ReplaceNewCard_Text => ResourceManager.GetString(nameof(OrderCheckout_PaymentMethods_ReplaceNewCard_Text), Culture).SelfOrEmpty();
        public static string OrderCheckout_PaymentMethods_Not_Selected_Text => ResourceManager.GetString(nameof(OrderCheckout_PaymentMethods_Not_Selected_Text), Culture).SelfOrEmpty();
        /// <summary>
        /// ReplaceCreditCardConfirmation_ title and description are read independently.
        /// </summary>
        public static string ReplaceCreditCardConfirmation_Title_Text => ResourceManager.GetString(nameof(ReplaceCreditCardConfirmation_Title_Text), Culture).SelfOrEmpty();
        public static string ReplaceCreditCardConfirmation_Description_Text => ResourceManager.GetString(nameof(ReplaceCreditCardConfirmation_Description_Text), Culture).SelfOrEmpty();
        /// <summary>
        /// Order_Change_Location_LostItems_ keys parallel the LostProduct_LostItems_ keys near the
        /// end: same four endings, different prefix. Editing one set does not affect the other.
        /// </summary>
        public static string Order_Change_Location_LostItems_Error_Text => ResourceManager.GetString(nameof(Order_Change_Location_LostItems_Error_Text), Culture).SelfOrEmpty();
        public static string Order_Change_Location_LostItems_Title_Text => ResourceManager.GetString(nameof(Order_Change_Location_LostItems_Title_Text), Culture).SelfOrEmpty();
        public static string Order_Change_Location_LostItems_Description_Text => ResourceManager.GetString(nameof(Order_Change_Location_LostItems_Description_Text), Culture).SelfOrEmpty();
        public static string Order_Change_Location_LostItems_Button_Text => ResourceManager.GetString(nameof(Order_Change_Location_LostItems_Button_Text), Culture).SelfOrEmpty();
        /// <summary>
        /// ChooseTwo_Title and the ComboReview_ keys that follow. ComboReview_Title_Format and
        /// ComboReview_ComboPriceTitle_Format end in _Format and are returned unformatted.
        /// </summary>
        public static string ChooseTwo_Title => ResourceManager.GetString(nameof(ChooseTwo_Title), Culture).SelfOrEmpty();
        public static string ComboReview_Title_Format => ResourceManager.GetString(nameof(ComboReview_Title_Format), Culture).SelfOrEmpty();
        public static string ComboReview_Update_Action => ResourceManager.GetString(nameof(ComboReview_Update_Action), Culture).SelfOrEmpty();
        public static string ComboReview_ComboPriceTitle_Format => ResourceManager.GetString(nameof(ComboReview_ComboPriceTitle_Format), Culture).SelfOrEmpty();
        /// <summary>
        /// Combo_DefaultName reads its own key, independent of OrderReview_Combo_Default.
        /// </summary>
        public static string Combo_DefaultName => ResourceManager.GetString(nameof(Combo_DefaultName), Culture).SelfOrEmpty();
        /// <summary>
        /// Order_Change_Location_Confirmation_ cancel and continue keys differ from
        /// ConfirmationDialog_Cancel_Button and ConfirmationDialog_Continue_Button.
        /// </summary>
        public static string Order_Change_Location_Confirmation_Cancel_Button => ResourceManager.GetString(nameof(Order_Change_Location_Confirmation_Cancel_Button), Culture).SelfOrEmpty();
        public static string Order_Change_Location_Confirmation_Continue_Button => ResourceManager.GetString(nameof(Order_Change_Location_Confirmation_Continue_Button), Culture).SelfOrEmpty();
        /// <summary>
        /// The contact-info description format is returned raw, with any contact details supplied
        /// by the reader.
        /// </summary>
        public static string Checkout_OrderDetails_ContactInfoDescription_FormatText => ResourceManager.GetString(nameof(Checkout_OrderDetails_ContactInfoDescription_FormatText), Culture).SelfOrEmpty();
        /// <summary>
        /// PickupTime_ keys begin here. ASAP_Text is upper case while AsapTimeDescription_Text and
        /// the keys after it use Asap. With case-sensitive matching, each resource name must keep
        /// that exact casing.
        /// </summary>
        public static string PickupTime_Title_Text => ResourceManager.GetString(nameof(PickupTime_Title_Text), Culture).SelfOrEmpty();
        public static string PickupTime_ASAP_Text => ResourceManager.GetString(nameof(PickupTime_ASAP_Text), Culture).SelfOrEmpty();
        public static string PickupTime_Later_Text => ResourceManager.GetString(nameof(PickupTime_Later_Text), Culture).SelfOrEmpty();
        public static string PickupTime_Edit_Button => ResourceManager.GetString(nameof(PickupTime_Edit_Button), Culture).SelfOrEmpty();
        public static string PickupTime_Save_Button => ResourceManager.GetString(nameof(PickupTime_Save_Button), Culture).SelfOrEmpty();
        public static string PickupTime_Done_Button => ResourceManager.GetString(nameof(PickupTime_Done_Button), Culture).SelfOrEmpty();
        public static string PickupTime_LaterTimeDescription_Text => ResourceManager.GetString(nameof(PickupTime_LaterTimeDescription_Text), Culture).SelfOrEmpty();
        /// <summary>
        /// PickupTime_LaterTime_Format_Text holds format text only. Any date or time value is
        /// formatted and inserted by the caller.
        /// </summary>
        public static string PickupTime_LaterTime_Format_Text => ResourceManager.GetString(nameof(PickupTime_LaterTime_Format_Text), Culture).SelfOrEmpty();
        public static string PickupTime_LaterInformation_Text => ResourceManager.GetString(nameof(PickupTime_LaterInformation_Text), Culture).SelfOrEmpty();
        public static string PickupTime_AsapTimeDescription_Text => ResourceManager.GetString(nameof(PickupTime_AsapTimeDescription_Text), Culture).SelfOrEmpty();
        /// <summary>
        /// AsapTimeMinutes_Format_Text and AsapTimeOneMinute_Format_Text are the plural and single
        /// forms as two keys. With no minute count passed in, choosing the one-minute form for a
        /// value of 1 is the reader's job.
        /// </summary>
        public static string PickupTime_AsapTimeMinutes_Format_Text => ResourceManager.GetString(nameof(PickupTime_AsapTimeMinutes_Format_Text), Culture).SelfOrEmpty();
        public static string PickupTime_AsapTimeOneMinute_Format_Text => ResourceManager.GetString(nameof(PickupTime_AsapTimeOneMinute_Format_Text), Culture).SelfOrEmpty();
        /// <summary>
        /// PickupTime_AsapErrorInformation_Format_Text is another raw format text read on demand.
        /// </summary>
        public static string PickupTime_AsapErrorInformation_Format_Text => ResourceManager.GetString(nameof(PickupTime_AsapErrorInformation_Format_Text), Culture).SelfOrEmpty();
        /// <summary>
        /// Accessibility_PickupTime_ uses Chose in the hint keys, and the resource names must match
        /// that spelling exactly.
        /// </summary>
        public static string Accessibility_PickupTime_Chose_Date_Hint => ResourceManager.GetString(nameof(Accessibility_PickupTime_Chose_Date_Hint), Culture).SelfOrEmpty();
        public static string Accessibility_PickupTime_Chose_Time_Hint => ResourceManager.GetString(nameof(Accessibility_PickupTime_Chose_Time_Hint), Culture).SelfOrEmpty();
        public static string Accessibility_PickupTime_DatePicker_Open_Text => ResourceManager.GetString(nameof(Accessibility_PickupTime_DatePicker_Open_Text), Culture).SelfOrEmpty();
        public static string Accessibility_PickupTime_TimePicker_Open_Text => ResourceManager.GetString(nameof(Accessibility_PickupTime_TimePicker_Open_Text), Culture).SelfOrEmpty();
        /// <summary>
        /// TimeModeAsap and TimeModeLater format texts are two keys chosen by the caller's time
        /// mode.
        /// </summary>
        public static string Checkout_OrderDetails_TimeModeAsap_FormatText => ResourceManager.GetString(nameof(Checkout_OrderDetails_TimeModeAsap_FormatText), Culture).SelfOrEmpty();
        public static string Checkout_OrderDetails_TimeModeLater_FormatText => ResourceManager.GetString(nameof(Checkout_OrderDetails_TimeModeLater_FormatText), Culture).SelfOrEmpty();
        /// <summary>
        /// ComboProduct_AdditionalCost_Format returns the format text only. The cost is not known
        /// here.
        /// </summary>
        public static string ComboProduct_AdditionalCost_Format => ResourceManager.GetString(nameof(ComboProduct_AdditionalCost_Format), Culture).SelfOrEmpty();
        /// <summary>
        /// PointsRadar_ keys. The points figures themselves come from elsewhere, and only the
        /// wording is looked up.
        /// </summary>
        public static string PointsRadar_Ownership_Text => ResourceManager.GetString(nameof(PointsRadar_Ownership_Text), Culture).SelfOrEmpty();
        public static string PointsRadar_TotalPoints_Text => ResourceManager.GetString(nameof(PointsRadar_TotalPoints_Text), Culture).SelfOrEmpty();
        public static string PointsRadar_StartEarning_Text => ResourceManager.GetString(nameof(PointsRadar_StartEarning_Text), Culture).SelfOrEmpty();
        public static string PointsRadar_PointsToEarnForReward_Text => ResourceManager.GetString(nameof(PointsRadar_PointsToEarnForReward_Text), Culture).SelfOrEmpty();
        public static string PointsRadar_TimeToRedeem_Text => ResourceManager.GetString(nameof(PointsRadar_TimeToRedeem_Text), Culture).SelfOrEmpty();
        /// <summary>
        /// EarnPoints_Button_Text and RewardsPoints_EarnPoints_Button are distinct keys. So are
        /// MyRewards_Button_Text and Order_Review_MyRewards_Button.
        /// </summary>
        public static string EarnPoints_Button_Text => ResourceManager.GetString(nameof(EarnPoints_Button_Text), Culture).SelfOrEmpty();
        public static string MyRewards_Button_Text => ResourceManager.GetString(nameof(MyRewards_Button_Text), Culture).SelfOrEmpty();
        /// <summary>
        /// UserNotification messages for profile, store details and product details each read their
        /// own key.
        /// </summary>
        public static string Profile_UserNotification_Message_ChangesSaved => ResourceManager.GetString(nameof(Profile_UserNotification_Message_ChangesSaved), Culture).SelfOrEmpty();
        public static string StoreDetails_UserNotification_Message_LocationMarkedAsFavorite => ResourceManager.GetString(nameof(StoreDetails_UserNotification_Message_LocationMarkedAsFavorite), Culture).SelfOrEmpty();
        public static string ProductDetails_UserNotification_ItemAddedToBasket => ResourceManager.GetString(nameof(ProductDetails_UserNotification_ItemAddedToBasket), Culture).SelfOrEmpty();
        /// <summary>
        /// ComboReview_ action and price-title keys. ComboReview_ApplyBundle_Action_Format is the
        /// only format-named one among them.
        /// </summary>
        public static string ComboReview_Subtitle => ResourceManager.GetString(nameof(ComboReview_Subtitle), Culture).SelfOrEmpty();
        public static string ComboReview_Product_Edit_Action => ResourceManager.GetString(nameof(ComboReview_Product_Edit_Action), Culture).SelfOrEmpty();
        public static string ComboReview_Product_Replace_Action => ResourceManager.GetString(nameof(ComboReview_Product_Replace_Action), Culture).SelfOrEmpty();
        public static string ComboReview_ApplyBundle_Action_Format => ResourceManager.GetString(nameof(ComboReview_ApplyBundle_Action_Format), Culture).SelfOrEmpty();
        public static string ComboReview_ChooseTwoPrice_Title => ResourceManager.GetString(nameof(ComboReview_ChooseTwoPrice_Title), Culture).SelfOrEmpty();
        public static string ComboReview_ExtrasPrice_Title => ResourceManager.GetString(nameof(ComboReview_ExtrasPrice_Title), Culture).SelfOrEmpty();
        public static string ComboReview_TotalPrice_Title => ResourceManager.GetString(nameof(ComboReview_TotalPrice_Title), Culture).SelfOrEmpty();
        /// <summary>
        /// The ComboReview_ added and updated notifications are separate from the
        /// ProductDetails_UserNotification_ added and updated keys, so combo and single-product
        /// flows can word them differently.
        /// </summary>
        public static string ComboReview_UserNotification_ItemAddedToBasket => ResourceManager.GetString(nameof(ComboReview_UserNotification_ItemAddedToBasket), Culture).SelfOrEmpty();
        public static string ComboReview_UserNotification_ItemUpdatedInBasket => ResourceManager.GetString(nameof(ComboReview_UserNotification_ItemUpdatedInBasket), Culture).SelfOrEmpty();
        public static string ComboWizard_Product_Calories_Format => ResourceManager.GetString(nameof(ComboWizard_Product_Calories_Format), Culture).SelfOrEmpty();
        public static string ProductDetails_UserNotification_ItemUpdatedInBasket => ResourceManager.GetString(nameof(ProductDetails_UserNotification_ItemUpdatedInBasket), Culture).SelfOrEmpty();
        /// <summary>
        /// ChangeLocation_NotificationMessage_ uses NotificationMessage where other keys use
        /// UserNotification, and the name is matched as written.
        /// </summary>
        public static string ChangeLocation_NotificationMessage_LocationChanged => ResourceManager.GetString(nameof(ChangeLocation_NotificationMessage_LocationChanged), Culture).SelfOrEmpty();
        /// <summary>
        /// The not-enough-time text sits apart from the other Checkout_OrderDetails_PickupTime_ key
        /// above, but it is looked up the same way.
        /// </summary>
        public static string Checkout_OrderDetails_PickupTime_NotEnoughTime_Text => ResourceManager.GetString(nameof(Checkout_OrderDetails_PickupTime_NotEnoughTime_Text), Culture).SelfOrEmpty();
        /// <summary>
        /// Order_Review_ (with an underscore) keys for the delete confirmation. The message is a
        /// format text, so the product name or any other value is inserted by the reader.
        /// </summary>
        public static string Order_Review_Delete_Confirmation_Header_Text => ResourceManager.GetString(nameof(Order_Review_Delete_Confirmation_Header_Text), Culture).SelfOrEmpty();
        public static string Order_Review_Delete_Confirmation_Message_FormatText => ResourceManager.GetString(nameof(Order_Review_Delete_Confirmation_Message_FormatText), Culture).SelfOrEmpty();
        public static string Order_Review_Delete_Confirmation_Remove_Button_Text => ResourceManager.GetString(nameof(Order_Review_Delete_Confirmation_Remove_Button_Text), Culture).SelfOrEmpty();
        public static string Order_Review_Delete_Confirmation_Cancel_Button_Text => ResourceManager.GetString(nameof(Order_Review_Delete_Confirmation_Cancel_Button_Text), Culture).SelfOrEmpty();
        /// <summary>
        /// Deleted and duplicated notifications are separate keys and are read only when requested.
        /// </summary>
        public static string Order_Review_Product_Deleted_Notification_Text => ResourceManager.GetString(nameof(Order_Review_Product_Deleted_Notification_Text), Culture).SelfOrEmpty();
        public static string Order_Review_Product_Duplicated_Notification_Text => ResourceManager.GetString(nameof(Order_Review_Product_Duplicated_Notification_Text), Culture).SelfOrEmpty();
        /// <summary>
        /// Home_Rewards_Header_Title_Text belongs to no other run; it is a standalone key.
        /// </summary>
        public static string Home_Rewards_Header_Title_Text => ResourceManager.GetString(nameof(Home_Rewards_Header_Title_Text), Culture).SelfOrEmpty();
        /// <summary>
        /// Order_Review_ reward keys: apply and remove texts, a description, an empty-rewards text
        /// and a confirmation header. None selects the others.
        /// </summary>
        public static string Order_Review_RewardsTitle_Text => ResourceManager.GetString(nameof(Order_Review_RewardsTitle_Text), Culture).SelfOrEmpty();
        public static string Order_Review_ApplyReward_Text => ResourceManager.GetString(nameof(Order_Review_ApplyReward_Text), Culture).SelfOrEmpty();
        public static string Order_Review_RemoveReward_Text => ResourceManager.GetString(nameof(Order_Review_RemoveReward_Text), Culture).SelfOrEmpty();
        public static string Order_Review_RewardsDescription_Text => ResourceManager.GetString(nameof(Order_Review_RewardsDescription_Text), Culture).SelfOrEmpty();
        public static string Order_Review_MyRewards_Button => ResourceManager.GetString(nameof(Order_Review_MyRewards_Button), Culture).SelfOrEmpty();
        public static string Order_Review_NoRewards_Text => ResourceManager.GetString(nameof(Order_Review_NoRewards_Text), Culture).SelfOrEmpty();
        public static string Order_Review_RewardsConfirmation_Header_Text => ResourceManager.GetString(nameof(Order_Review_RewardsConfirmation_Header_Text), Culture).SelfOrEmpty();
        /// <summary>
        /// The RewardWasApplied and RewardWasRemoved notifications are two keys, and the caller
        /// reads the one that matches the outcome.
        /// </summary>
        public static string Order_Review_RewardWasApplied_Notification_Text => ResourceManager.GetString(nameof(Order_Review_RewardWasApplied_Notification_Text), Culture).SelfOrEmpty();
        public static string Order_Review_RewardWasRemoved_Notification_Text => ResourceManager.GetString(nameof(Order_Review_RewardWasRemoved_Notification_Text), Culture).SelfOrEmpty();

        /// <summary>
        /// ComboWizard_LeaveConfirmation_ title and message are separate from the Recent_Orders_
        /// and ProductDetails_ leave confirmations.
        /// </summary>
        public static string ComboWizard_LeaveConfirmation_Title => ResourceManager.GetString(nameof(ComboWizard_LeaveConfirmation_Title), Culture).SelfOrEmpty();

        public static string ComboWizard_LeaveConfirmation_Message => ResourceManager.GetString(nameof(ComboWizard_LeaveConfirmation_Message), Culture).SelfOrEmpty();

        /// <summary>
        /// Rewards_ keys for the rewards screen and its two sections.
        /// </summary>
        public static string Rewards_Title_Text => ResourceManager.GetString(nameof(Rewards_Title_Text), Culture).SelfOrEmpty();
        public static string Rewards_PointsItem_Text => ResourceManager.GetString(nameof(Rewards_PointsItem_Text), Culture).SelfOrEmpty();
        public static string Rewards_SpecialOffersItem_Text => ResourceManager.GetString(nameof(Rewards_SpecialOffersItem_Text), Culture).SelfOrEmpty();
        /// <summary>
        /// RewardsPoints_ keys. The RedeemInApp and RedeemInStore buttons are separate entries.
        /// </summary>
        public static string RewardsPoints_EarnPoints_Button => ResourceManager.GetString(nameof(RewardsPoints_EarnPoints_Button), Culture).SelfOrEmpty();
        public static string RewardsPoints_HavePromocodeOrCoupon_Button => ResourceManager.GetString(nameof(RewardsPoints_HavePromocodeOrCoupon_Button), Culture).SelfOrEmpty();
        public static string RewardsPoints_RewardCard_RedeemInApp_Button => ResourceManager.GetString(nameof(RewardsPoints_RewardCard_RedeemInApp_Button), Culture).SelfOrEmpty();
        public static string RewardsPoints_RewardCard_RedeemInStore_Button => ResourceManager.GetString(nameof(RewardsPoints_RewardCard_RedeemInStore_Button), Culture).SelfOrEmpty();
        /// <summary>
        /// AmountPoints and Unlock are format texts, returned with no point values substituted.
        /// </summary>
        public static string RewardsPoints_RewardCard_AmountPoints_FormatText => ResourceManager.GetString(nameof(RewardsPoints_RewardCard_AmountPoints_FormatText), Culture).SelfOrEmpty();
        public static string RewardsPoints_RewardCard_Unlock_FormatText => ResourceManager.GetString(nameof(RewardsPoints_RewardCard_Unlock_FormatText), Culture).SelfOrEmpty();
        /// <summary>
        /// RewardsPoints_RewardCardNote_Text has no underscore between RewardCard and Note, unlike
        /// the RewardCard_ keys above.
        /// </summary>
        public static string RewardsPoints_RewardCardNote_Text => ResourceManager.GetString(nameof(RewardsPoints_RewardCardNote_Text), Culture).SelfOrEmpty();

        public static string RewardsPoints_AboutLoyaltyProgram_Button => ResourceManager.GetString(nameof(RewardsPoints_AboutLoyaltyProgram_Button), Culture).SelfOrEmpty();
        /// <summary>
        /// ReferralCode_ keys. SignUp_Referral_Placeholder_Text and ReferFriend_Header are
        /// unrelated keys elsewhere.
        /// </summary>
        public static string RewardsPoints_ReferralCode_Header_Text => ResourceManager.GetString(nameof(RewardsPoints_ReferralCode_Header_Text), Culture).SelfOrEmpty();
        public static string RewardsPoints_ReferralCode_Description_Text => ResourceManager.GetString(nameof(RewardsPoints_ReferralCode_Description_Text), Culture).SelfOrEmpty();
        public static string RewardsPoints_ReferralCode_Send_Button => ResourceManager.GetString(nameof(RewardsPoints_ReferralCode_Send_Button), Culture).SelfOrEmpty();

        /// <summary>
        /// Special-offers empty-state title and description. Whether offers are empty is decided by
        /// the reader.
        /// </summary>
        public static string Rewards_SpecialOffers_EmptyState_Title_Text => ResourceManager.GetString(nameof(Rewards_SpecialOffers_EmptyState_Title_Text), Culture).SelfOrEmpty();
        public static string Rewards_SpecialOffers_EmptyState_Description_Text => ResourceManager.GetString(nameof(Rewards_SpecialOffers_EmptyState_Description_Text), Culture).SelfOrEmpty();

        /// <summary>
        /// AddPromoCode_ keys. AddPromoCode_Succes_Notification_Text is spelled as it stands, and
        /// any change to that identifier also changes the resource entry it reads.
        /// </summary>
        public static string AddPromoCode_Title_Text => ResourceManager.GetString(nameof(AddPromoCode_Title_Text), Culture).SelfOrEmpty();
        public static string AddPromoCode_Succes_Notification_Text => ResourceManager.GetString(nameof(AddPromoCode_Succes_Notification_Text), Culture).SelfOrEmpty();
        public static string AddPromoCode_PromoCode_Field_Placeholder_Text => ResourceManager.GetString(nameof(AddPromoCode_PromoCode_Field_Placeholder_Text), Culture).SelfOrEmpty();
        public static string AddPromoCode_Send_Button_Text => ResourceManager.GetString(nameof(AddPromoCode_Send_Button_Text), Culture).SelfOrEmpty();

        /// <summary>
        /// CouponConfirmationDialog_Discard_Reward_Confirmation_Text and
        /// RewardConfirmationDialog_Discard_Coupon_Confirmation_Text swap Coupon and Reward between
        /// prefix and body. They are two distinct keys and easy to confuse when editing resources.
        /// </summary>
        public static string CouponConfirmationDialog_Discard_Reward_Confirmation_Text => ResourceManager.GetString(nameof(CouponConfirmationDialog_Discard_Reward_Confirmation_Text), Culture).SelfOrEmpty();
        public static string RewardConfirmationDialog_Discard_Coupon_Confirmation_Text => ResourceManager.GetString(nameof(RewardConfirmationDialog_Discard_Coupon_Confirmation_Text), Culture).SelfOrEmpty();

        /// <summary>
        /// RewardConfirmationDialog_Dialog_Title is the only title key for these dialogs. Which
        /// dialogs show it is the reader's choice.
        /// </summary>
        public static string RewardConfirmationDialog_Dialog_Title => ResourceManager.GetString(nameof(RewardConfirmationDialog_Dialog_Title), Culture).SelfOrEmpty();

        /// <summary>
        /// ConfirmationDialog_Cancel_Button and ConfirmationDialog_Continue_Button carry no screen
        /// prefix and sit beside many screen-specific cancel and continue keys.
        /// </summary>
        public static string ConfirmationDialog_Cancel_Button => ResourceManager.GetString(nameof(ConfirmationDialog_Cancel_Button), Culture).SelfOrEmpty();

        public static string ConfirmationDialog_Continue_Button => ResourceManager.GetString(nameof(ConfirmationDialog_Continue_Button), Culture).SelfOrEmpty();

        /// <summary>
        /// OrderBar_OrderType_ pick-up and delivery texts, chosen by the caller.
        /// </summary>
        public static string OrderBar_OrderType_PickUp_Text => ResourceManager.GetString(nameof(OrderBar_OrderType_PickUp_Text), Culture).SelfOrEmpty();
        public static string OrderBar_OrderType_Delivery_Text => ResourceManager.GetString(nameof(OrderBar_OrderType_Delivery_Text), Culture).SelfOrEmpty();
        /// <summary>
        /// Rewards_PointsFormat ends in Format and is returned unformatted like the other format
        /// keys.
        /// </summary>
        public static string Rewards_PointsFormat => ResourceManager.GetString(nameof(Rewards_PointsFormat), Culture).SelfOrEmpty();
        /// <summary>
        /// General Unauthorized_ keys, independent of ProductDetails_Unauthorized_.
        /// </summary>
        public static string Unauthorized_Action_Button_Text => ResourceManager.GetString(nameof(Unauthorized_Action_Button_Text), Culture).SelfOrEmpty();
        public static string Unauthorized_Title_Text => ResourceManager.GetString(nameof(Unauthorized_Title_Text), Culture).SelfOrEmpty();
        public static string Unauthorized_Description_Text => ResourceManager.GetString(nameof(Unauthorized_Description_Text), Culture).SelfOrEmpty();
        /// <summary>
        /// UpdateRequired_ title, description and action texts. No version check happens here.
        /// </summary>
        public static string UpdateRequired_Title_Text => ResourceManager.GetString(nameof(UpdateRequired_Title_Text), Culture).SelfOrEmpty();
        public static string UpdateRequired_Description_Text => ResourceManager.GetString(nameof(UpdateRequired_Description_Text), Culture).SelfOrEmpty();
        public static string UpdateRequired_Action_Button_Text => ResourceManager.GetString(nameof(UpdateRequired_Action_Button_Text), Culture).SelfOrEmpty();

        /// <summary>
        /// BrandName and App_Name are separate keys, so the app name and brand name can differ in
        /// the resources.
        /// </summary>
        public static string BrandName => ResourceManager.GetString(nameof(BrandName), Culture).SelfOrEmpty();

        /// <summary>
        /// General GuestState_ keys, including an Alternative description and action pair that are
        /// separate entries the caller can choose.
        /// </summary>
        public static string GuestState_Title_Text => ResourceManager.GetString(nameof(GuestState_Title_Text), Culture).SelfOrEmpty();
        public static string GuestState_Description_Text => ResourceManager.GetString(nameof(GuestState_Description_Text), Culture).SelfOrEmpty();
        public static string GuestState_Action_Button_Text => ResourceManager.GetString(nameof(GuestState_Action_Button_Text), Culture).SelfOrEmpty();
        public static string GuestState_Alternative_Description_Text => ResourceManager.GetString(nameof(GuestState_Alternative_Description_Text), Culture).SelfOrEmpty();
        public static string GuestState_Alternative_Action_Button_Text => ResourceManager.GetString(nameof(GuestState_Alternative_Action_Button_Text), Culture).SelfOrEmpty();

        /// <summary>
        /// GuestState_Rewards_Action_Button_Text is a rewards-specific variant with its own key.
        /// </summary>
        public static string GuestState_Rewards_Action_Button_Text => ResourceManager.GetString(nameof(GuestState_Rewards_Action_Button_Text), Culture).SelfOrEmpty();

        /// <summary>
        /// ConsumerPrivacyAct, PrivacyPolicy and PersonalInformation link texts for the sidebar and
        /// sign-up are all distinct keys.
        /// </summary>
        public static string Sidebar_Menu_ConsumerPrivacyAct_LinkButton_Text => ResourceManager.GetString(nameof(Sidebar_Menu_ConsumerPrivacyAct_LinkButton_Text), Culture).SelfOrEmpty();
        public static string SignUp_ConsumerPrivacyAct_LinkButton_Text => ResourceManager.GetString(nameof(SignUp_ConsumerPrivacyAct_LinkButton_Text), Culture).SelfOrEmpty();
        public static string SignUp_PrivacyPolicy_LinkButton_Text => ResourceManager.GetString(nameof(SignUp_PrivacyPolicy_LinkButton_Text), Culture).SelfOrEmpty();
        public static string SignUp_PersonalInformation_LinkButton_Text => ResourceManager.GetString(nameof(SignUp_PersonalInformation_LinkButton_Text), Culture).SelfOrEmpty();

        /// <summary>
        /// Rewards_LoyaltyProgram_ keys. Each title/description pair (Redeem, Refer,
        /// RedeemInRestaurant, RedeemOnline, Points) is made of two independent lookups.
        /// </summary>
        public static string Rewards_LoyaltyProgram_RedeemTitle_Text => ResourceManager.GetString(nameof(Rewards_LoyaltyProgram_RedeemTitle_Text), Culture).SelfOrEmpty();
        public static string Rewards_LoyaltyProgram_ReferTitle_Text => ResourceManager.GetString(nameof(Rewards_LoyaltyProgram_ReferTitle_Text), Culture).SelfOrEmpty();
        public static string Rewards_LoyaltyProgram_ReferDescription_Text => ResourceManager.GetString(nameof(Rewards_LoyaltyProgram_ReferDescription_Text), Culture).SelfOrEmpty();
        public static string Rewards_LoyaltyProgram_RedeemInRestaurant_Title_Text => ResourceManager.GetString(nameof(Rewards_LoyaltyProgram_RedeemInRestaurant_Title_Text), Culture).SelfOrEmpty();
        public static string Rewards_LoyaltyProgram_RedeemInRestaurant_Description_Text => ResourceManager.GetString(nameof(Rewards_LoyaltyProgram_RedeemInRestaurant_Description_Text), Culture).SelfOrEmpty();
        public static string Rewards_LoyaltyProgram_RedeemOnline_Title_Text => ResourceManager.GetString(nameof(Rewards_LoyaltyProgram_RedeemOnline_Title_Text), Culture).SelfOrEmpty();
        public static string Rewards_LoyaltyProgram_RedeemOnline_Description_Text => ResourceManager.GetString(nameof(Rewards_LoyaltyProgram_RedeemOnline_Description_Text), Culture).SelfOrEmpty();
        public static string Rewards_LoyaltyProgram_Points_Title_Text => ResourceManager.GetString(nameof(Rewards_LoyaltyProgram_Points_Title_Text), Culture).SelfOrEmpty();
        public static string Rewards_LoyaltyProgram_Points_Description_Text => ResourceManager.GetString(nameof(Rewards_LoyaltyProgram_Points_Description_Text), Culture).SelfOrEmpty();
        /// <summary>
        /// Rewards_LoyaltyProgram_Points_Text differs from Points_Title_Text and
        /// Points_Description_Text only by suffix, and each suffix names its own entry.
        /// </summary>
        public static string Rewards_LoyaltyProgram_Points_Text => ResourceManager.GetString(nameof(Rewards_LoyaltyProgram_Points_Text), Culture).SelfOrEmpty();
        public static string Rewards_LoyaltyProgram_PointsExpire_Description_Text => ResourceManager.GetString(nameof(Rewards_LoyaltyProgram_PointsExpire_Description_Text), Culture).SelfOrEmpty();
        public static string Rewards_LoyaltyProgram_Terms_Button => ResourceManager.GetString(nameof(Rewards_LoyaltyProgram_Terms_Button), Culture).SelfOrEmpty();

        /// <summary>
        /// CreateAccount_ keys, separate from SignUp_ and Welcome_ keys with similar meaning.
        /// </summary>
        public static string CreateAccount_Title_Text => ResourceManager.GetString(nameof(CreateAccount_Title_Text), Culture).SelfOrEmpty();
        public static string CreateAccount_Header_Text => ResourceManager.GetString(nameof(CreateAccount_Header_Text), Culture).SelfOrEmpty();
        public static string CreateAccount_Description_Text => ResourceManager.GetString(nameof(CreateAccount_Description_Text), Culture).SelfOrEmpty();
        public static string CreateAccount_FacebookButton_Text => ResourceManager.GetString(nameof(CreateAccount_FacebookButton_Text), Culture).SelfOrEmpty();
        public static string CreateAccount_AppleButton_Text => ResourceManager.GetString(nameof(CreateAccount_AppleButton_Text), Culture).SelfOrEmpty();
        public static string CreateAccount_SignUpButton_Text => ResourceManager.GetString(nameof(CreateAccount_SignUpButton_Text), Culture).SelfOrEmpty();
        /// <summary>
        /// LoyaltyProgram_PointConversion_FormatText lacks the Rewards_ prefix used by its
        /// neighbours. It is returned as raw format text.
        /// </summary>
        public static string LoyaltyProgram_PointConversion_FormatText => ResourceManager.GetString(nameof(LoyaltyProgram_PointConversion_FormatText), Culture).SelfOrEmpty();
        public static string Rewards_LoyaltyProgram_Title_Text => ResourceManager.GetString(nameof(Rewards_LoyaltyProgram_Title_Text), Culture).SelfOrEmpty();

        /// <summary>
        /// OrderReview_EmptyState_ keys, distinct from Recent_Orders_EmptyState_.
        /// </summary>
        public static string OrderReview_EmptyState_Title_Text => ResourceManager.GetString(nameof(OrderReview_EmptyState_Title_Text), Culture).SelfOrEmpty();
        public static string OrderReview_EmptyState_Description_Text => ResourceManager.GetString(nameof(OrderReview_EmptyState_Description_Text), Culture).SelfOrEmpty();
        public static string OrderReview_EmptyState_ActionButton_Text => ResourceManager.GetString(nameof(OrderReview_EmptyState_ActionButton_Text), Culture).SelfOrEmpty();

        /// <summary>
        /// Profile_DeleteAccount_ keys. Only the wording is returned; nothing here deletes an
        /// account.
        /// </summary>
        public static string Profile_DeleteAccount_LinkButton_Text => ResourceManager.GetString(nameof(Profile_DeleteAccount_LinkButton_Text), Culture).SelfOrEmpty();
        public static string Profile_DeleteAccount_Confirmation_Title_Text => ResourceManager.GetString(nameof(Profile_DeleteAccount_Confirmation_Title_Text), Culture).SelfOrEmpty();
        public static string Profile_DeleteAccount_Confirmation_Description_Text => ResourceManager.GetString(nameof(Profile_DeleteAccount_Confirmation_Description_Text), Culture).SelfOrEmpty();
        public static string Profile_DeleteAccount_Confirmation_ConfirmButton_Text => ResourceManager.GetString(nameof(Profile_DeleteAccount_Confirmation_ConfirmButton_Text), Culture).SelfOrEmpty();
        public static string Profile_DeleteAccount_Confirmation_CancelButton_Text => ResourceManager.GetString(nameof(Profile_DeleteAccount_Confirmation_CancelButton_Text), Culture).SelfOrEmpty();
        /// <summary>
        /// SelectCar_ keys. SelectCar_Description_Format and
        /// SelectCar_RemoveCarConfirmation_Message_Format are returned unformatted.
        /// </summary>
        public static string SelectCar_Select_Action => ResourceManager.GetString(nameof(SelectCar_Select_Action), Culture).SelfOrEmpty();
        public static string SelectCar_Title => ResourceManager.GetString(nameof(SelectCar_Title), Culture).SelfOrEmpty();
        public static string SelectCar_Description_Format => ResourceManager.GetString(nameof(SelectCar_Description_Format), Culture).SelfOrEmpty();
        /// <summary>
        /// EmptyState_NoCarsAdded_Description begins with EmptyState_ rather than SelectCar_, and
        /// that full name is the key.
        /// </summary>
        public static string EmptyState_NoCarsAdded_Description => ResourceManager.GetString(nameof(EmptyState_NoCarsAdded_Description), Culture).SelfOrEmpty();
        public static string SelectCar_RemoveCarConfirmation_Title => ResourceManager.GetString(nameof(SelectCar_RemoveCarConfirmation_Title), Culture).SelfOrEmpty();
        public static string SelectCar_RemoveCarConfirmation_Message_Format => ResourceManager.GetString(nameof(SelectCar_RemoveCarConfirmation_Message_Format), Culture).SelfOrEmpty();
        /// <summary>
        /// AddNewCar_ keys. AddNewCar_Validation_Required is only text; this class applies no
        /// validation.
        /// </summary>
        public static string AddNewCar_Title => ResourceManager.GetString(nameof(AddNewCar_Title), Culture).SelfOrEmpty();
        public static string AddNewCar_Make_Placeholder => ResourceManager.GetString(nameof(AddNewCar_Make_Placeholder), Culture).SelfOrEmpty();
        public static string AddNewCar_Model_Placeholder => ResourceManager.GetString(nameof(AddNewCar_Model_Placeholder), Culture).SelfOrEmpty();
        public static string AddNewCar_Color_Placeholder => ResourceManager.GetString(nameof(AddNewCar_Color_Placeholder), Culture).SelfOrEmpty();
        public static string AddNewCar_SaveCar_Title => ResourceManager.GetString(nameof(AddNewCar_SaveCar_Title), Culture).SelfOrEmpty();
        public static string AddNewCar_Add_Action => ResourceManager.GetString(nameof(AddNewCar_Add_Action), Culture).SelfOrEmpty();
        public static string AddNewCar_Validation_Required => ResourceManager.GetString(nameof(AddNewCar_Validation_Required), Culture).SelfOrEmpty();

        /// <summary>
        /// Remaining Onboarding_ keys, declared well after Onboarding_Title_Text without affecting
        /// lookup.
        /// </summary>
        public static string Onboarding_Header_Text => ResourceManager.GetString(nameof(Onboarding_Header_Text), Culture).SelfOrEmpty();
        public static string Onboarding_Set_Location_Message_Text => ResourceManager.GetString(nameof(Onboarding_Set_Location_Message_Text), Culture).SelfOrEmpty();
        public static string Onboarding_Continue_Button_Text => ResourceManager.GetString(nameof(Onboarding_Continue_Button_Text), Culture).SelfOrEmpty();
        /// <summary>
        /// Show-password and hide-password are two keys selected by the caller's visibility state.
        /// </summary>
        public static string Accessibility_ShowPassword => ResourceManager.GetString(nameof(Accessibility_ShowPassword), Culture).SelfOrEmpty();
        public static string Accessibility_HidePassword => ResourceManager.GetString(nameof(Accessibility_HidePassword), Culture).SelfOrEmpty();
        public static string Accessibility_ShowSidebar => ResourceManager.GetString(nameof(Accessibility_ShowSidebar), Culture).SelfOrEmpty();
        public static string Accessibility_ShowLocationDetails => ResourceManager.GetString(nameof(Accessibility_ShowLocationDetails), Culture).SelfOrEmpty();
        /// <summary>
        /// Add-favorite and remove-favorite accessibility texts are format texts. The location name
        /// or other argument is supplied by the reader.
        /// </summary>
        public static string Accessibility_AddFavoriteLocation_FormatText => ResourceManager.GetString(nameof(Accessibility_AddFavoriteLocation_FormatText), Culture).SelfOrEmpty();
        public static string Accessibility_RemoveFavoriteLocation_FormatText => ResourceManager.GetString(nameof(Accessibility_RemoveFavoriteLocation_FormatText), Culture).SelfOrEmpty();
        /// <summary>
        /// ProductCustomization accessibility texts come as Remove, Swap and Add format texts plus
        /// matching hints, and a ChangeQuantity hint with no format partner.
        /// </summary>
        public static string Accessibility_ProductCustomization_RemoveIngredient_FormatText => ResourceManager.GetString(nameof(Accessibility_ProductCustomization_RemoveIngredient_FormatText), Culture).SelfOrEmpty();
        public static string Accessibility_ProductCustomization_SwapIngredient_FormatText => ResourceManager.GetString(nameof(Accessibility_ProductCustomization_SwapIngredient_FormatText), Culture).SelfOrEmpty();
        public static string Accessibility_ProductCustomization_AddIngredient_FormatText => ResourceManager.GetString(nameof(Accessibility_ProductCustomization_AddIngredient_FormatText), Culture).SelfOrEmpty();
        public static string Accessibility_ProductCustomization_RemoveIngredient_Hint => ResourceManager.GetString(nameof(Accessibility_ProductCustomization_RemoveIngredient_Hint), Culture).SelfOrEmpty();
        public static string Accessibility_ProductCustomization_SwapIngredient_Hint => ResourceManager.GetString(nameof(Accessibility_ProductCustomization_SwapIngredient_Hint), Culture).SelfOrEmpty();
        public static string Accessibility_ProductCustomization_AddIngredient_Hint => ResourceManager.GetString(nameof(Accessibility_ProductCustomization_AddIngredient_Hint), Culture).SelfOrEmpty();
        public static string Accessibility_ProductCustomization_ChangeQuantityIngredient_Hint => ResourceManager.GetString(nameof(Accessibility_ProductCustomization_ChangeQuantityIngredient_Hint), Culture).SelfOrEmpty();
        /// <summary>
        /// ComboWizard step-selector format text and hint are read separately.
        /// </summary>
        public static string Accessibility_ComboWizard_StepSelector_FormatText => ResourceManager.GetString(nameof(Accessibility_ComboWizard_StepSelector_FormatText), Culture).SelfOrEmpty();
        public static string Accessibility_ComboWizard_StepSelector_Hint => ResourceManager.GetString(nameof(Accessibility_ComboWizard_StepSelector_Hint), Culture).SelfOrEmpty();
        /// <summary>
        /// UpsellPicker_ here, Accessibility_UpSellItem_Hint below and UpSell_UserNotification_
        /// later use different capitalisation. The ResourceManager created above keeps its default
        /// case-sensitive matching, so each must be spelled the same in the resources.
        /// </summary>
        public static string UpsellPicker_Title => ResourceManager.GetString(nameof(UpsellPicker_Title), Culture).SelfOrEmpty();
        public static string UpsellPicker_Cancel => ResourceManager.GetString(nameof(UpsellPicker_Cancel), Culture).SelfOrEmpty();
        public static string Accessibility_UpSellItem_Hint => ResourceManager.GetString(nameof(Accessibility_UpSellItem_Hint), Culture).SelfOrEmpty();

        /// <summary>
        /// NewRewards_ keys. First, Second and Third reward headers and descriptions are six fixed
        /// keys, and no count or index is taken.
        /// </summary>
        public static string NewRewards_Header_Text => ResourceManager.GetString(nameof(NewRewards_Header_Text), Culture).SelfOrEmpty();
        public static string NewRewards_First_Reward_Header_Text => ResourceManager.GetString(nameof(NewRewards_First_Reward_Header_Text), Culture).SelfOrEmpty();
        public static string NewRewards_First_Reward_Description_Text => ResourceManager.GetString(nameof(NewRewards_First_Reward_Description_Text), Culture).SelfOrEmpty();
        public static string NewRewards_Second_Reward_Header_Text => ResourceManager.GetString(nameof(NewRewards_Second_Reward_Header_Text), Culture).SelfOrEmpty();
        public static string NewRewards_Second_Reward_Description_Text => ResourceManager.GetString(nameof(NewRewards_Second_Reward_Description_Text), Culture).SelfOrEmpty();
        public static string NewRewards_Third_Reward_Header_Text => ResourceManager.GetString(nameof(NewRewards_Third_Reward_Header_Text), Culture).SelfOrEmpty();
        public static string NewRewards_Third_Reward_Description_Text => ResourceManager.GetString(nameof(NewRewards_Third_Reward_Description_Text), Culture).SelfOrEmpty();
        /// <summary>
        /// Skip and next buttons for NewRewards_, separate from Welcome_Skip_Button_Text.
        /// </summary>
        public static string NewRewards_Skip_Button => ResourceManager.GetString(nameof(NewRewards_Skip_Button), Culture).SelfOrEmpty();
        public static string NewRewards_Next_Button => ResourceManager.GetString(nameof(NewRewards_Next_Button), Culture).SelfOrEmpty();
        /// <summary>
        /// UpSell_UserNotification_ProductAddedToBasket is its own key apart from the other
        /// added-to-basket notifications.
        /// </summary>
        public static string UpSell_UserNotification_ProductAddedToBasket => ResourceManager.GetString(nameof(UpSell_UserNotification_ProductAddedToBasket), Culture).SelfOrEmpty();
        /// <summary>
        /// Email-notification enabled and disabled messages are two keys. The caller reads the one
        /// matching the new setting.
        /// </summary>
        public static string Profile_UserNotification_EmailNotificationsEnabled => ResourceManager.GetString(nameof(Profile_UserNotification_EmailNotificationsEnabled), Culture).SelfOrEmpty();
        public static string Profile_UserNotification_EmailNotificationsDisabled => ResourceManager.GetString(nameof(Profile_UserNotification_EmailNotificationsDisabled), Culture).SelfOrEmpty();
        /// <summary>
        /// ReferFriend_Header and EarnPoints_PlacedInStore_Description are standalone keys with no
        /// siblings sharing their full prefix.
        /// </summary>
        public static string ReferFriend_Header => ResourceManager.GetString(nameof(ReferFriend_Header), Culture).SelfOrEmpty();
        public static string EarnPoints_PlacedInStore_Description => ResourceManager.GetString(nameof(EarnPoints_PlacedInStore_Description), Culture).SelfOrEmpty();

        /// <summary>
        /// Accessibility_SearchBarPanel_Cancel is independent of Search_Cancel_Text above.
        /// </summary>
        public static string Accessibility_SearchBarPanel_Cancel => ResourceManager.GetString(nameof(Accessibility_SearchBarPanel_Cancel), Culture).SelfOrEmpty();

        /// <summary>
        /// The map description and the not-supported hint are separate accessibility keys.
        /// </summary>
        public static string Accessibility_Map_Description => ResourceManager.GetString(nameof(Accessibility_Map_Description), Culture).SelfOrEmpty();

        public static string Accessibility_Map_NotSupportedForAccessibility_Hint => ResourceManager.GetString(nameof(Accessibility_Map_NotSupportedForAccessibility_Hint), Culture).SelfOrEmpty();

        /// <summary>
        /// Allergen tag texts for Vegetarian, Gluten and Undefined are three keys. Mapping a tag
        /// value to one of them is outside this class.
        /// </summary>
        public static string Accessibility_AllergenTag_Vegetarian => ResourceManager.GetString(nameof(Accessibility_AllergenTag_Vegetarian), Culture).SelfOrEmpty();

        public static string Accessibility_AllergenTag_Gluten => ResourceManager.GetString(nameof(Accessibility_AllergenTag_Gluten), Culture).SelfOrEmpty();

        public static string Accessibility_AllergenTag_Undefined => ResourceManager.GetString(nameof(Accessibility_AllergenTag_Undefined), Culture).SelfOrEmpty();

        /// <summary>
        /// Accessibility_ProductDetailsHeader_AllergenTagList reads its own key. Building a list
        /// from the tag texts above is left to the caller.
        /// </summary>
        public static string Accessibility_ProductDetailsHeader_AllergenTagList => ResourceManager.GetString(nameof(Accessibility_ProductDetailsHeader_AllergenTagList), Culture).SelfOrEmpty();
        /// <summary>
        /// Modifier change texts for PlainModifierAdded, ComplexModifierAdded, Removed, Replaced
        /// and SizeChanged are five format texts. The caller picks by change kind and supplies the
        /// values.
        /// </summary>
        public static string ProductCustomization_PlainModifierAdded_FormatText => ResourceManager.GetString(nameof(ProductCustomization_PlainModifierAdded_FormatText), Culture).SelfOrEmpty();
        public static string ProductCustomization_ComplexModifierAdded_FormatText => ResourceManager.GetString(nameof(ProductCustomization_ComplexModifierAdded_FormatText), Culture).SelfOrEmpty();
        public static string ProductCustomization_ModifierRemoved_FormatText => ResourceManager.GetString(nameof(ProductCustomization_ModifierRemoved_FormatText), Culture).SelfOrEmpty();
        public static string ProductCustomization_ModifierReplaced_FormatText => ResourceManager.GetString(nameof(ProductCustomization_ModifierReplaced_FormatText), Culture).SelfOrEmpty();
        public static string ProductCustomization_ModifierSizeChanged_FormatText => ResourceManager.GetString(nameof(ProductCustomization_ModifierSizeChanged_FormatText), Culture).SelfOrEmpty();

        /// <summary>
        /// Edit, duplicate and delete order-product accessibility format texts, each with its own
        /// key and filled by the reader.
        /// </summary>
        public static string Accessibility_EditOrderProduct_FormatText => ResourceManager.GetString(nameof(Accessibility_EditOrderProduct_FormatText), Culture).SelfOrEmpty();

        public static string Accessibility_DuplicateOrderProduct_FormatText => ResourceManager.GetString(nameof(Accessibility_DuplicateOrderProduct_FormatText), Culture).SelfOrEmpty();
        
        public static string Accessibility_DeleteOrderProduct_FormatText => ResourceManager.GetString(nameof(Accessibility_DeleteOrderProduct_FormatText), Culture).SelfOrEmpty();

        /// <summary>
        /// ProductCustomization_IncludedIngredients_Title is separate from
        /// ProductCustomization_Included_Text.
        /// </summary>
        public static string ProductCustomization_IncludedIngredients_Title => ResourceManager.GetString(nameof(ProductCustomization_IncludedIngredients_Title), Culture).SelfOrEmpty();

        /// <summary>
        /// Accessibility_Information_Format_Text pairs in shape with
        /// Accessibility_Error_Format_Text. Both are returned raw.
        /// </summary>
        public static string Accessibility_Information_Format_Text => ResourceManager.GetString(nameof(Accessibility_Information_Format_Text), Culture).SelfOrEmpty();

        /// <summary>
        /// DeliveryAddressSelection_ keys. The no-results description ends in _Format and is
        /// returned unformatted.
        /// </summary>
        public static string DeliveryAddressSelection_Search_Placeholder => ResourceManager.GetString(nameof(DeliveryAddressSelection_Search_Placeholder), Culture).SelfOrEmpty();

        public static string DeliveryAddressSelection_EmptyState_Search_Text => ResourceManager.GetString(nameof(DeliveryAddressSelection_EmptyState_Search_Text), Culture).SelfOrEmpty();

        public static string DeliveryAddressSelection_EmptyState_NoResults_Description_Format => ResourceManager.GetString(nameof(DeliveryAddressSelection_EmptyState_NoResults_Description_Format), Culture).SelfOrEmpty();

        /// <summary>
        /// DeliveryUnavailable_Title_Text is a single standalone key.
        /// </summary>
        public static string DeliveryUnavailable_Title_Text => ResourceManager.GetString(nameof(DeliveryUnavailable_Title_Text), Culture).SelfOrEmpty();

        /// <summary>
        /// DeliveryInstructions_ placeholder and helper texts, read independently.
        /// </summary>
        public static string DeliveryInstructions_TextField_Placeholder => ResourceManager.GetString(nameof(DeliveryInstructions_TextField_Placeholder), Culture).SelfOrEmpty();

        public static string DeliveryInstructions_TextField_HelperText => ResourceManager.GetString(nameof(DeliveryInstructions_TextField_HelperText), Culture).SelfOrEmpty();

        /// <summary>
        /// Tips_ keys for custom tip entry. No amount handling occurs here.
        /// </summary>
        public static string Tips_AddCustom_Title => ResourceManager.GetString(nameof(Tips_AddCustom_Title), Culture).SelfOrEmpty();

        public static string Tips_AddCustom_Placeholder => ResourceManager.GetString(nameof(Tips_AddCustom_Placeholder), Culture).SelfOrEmpty();
        /// <summary>
        /// LostProduct_LostItems_ keys use the same four endings as
        /// Order_Change_Location_LostItems_ but are separate entries.
        /// </summary>
        public static string LostProduct_LostItems_Error_Text => ResourceManager.GetString(nameof(LostProduct_LostItems_Error_Text), Culture).SelfOrEmpty();
        public static string LostProduct_LostItems_Title_Text => ResourceManager.GetString(nameof(LostProduct_LostItems_Title_Text), Culture).SelfOrEmpty();
        public static string LostProduct_LostItems_Description_Text => ResourceManager.GetString(nameof(LostProduct_LostItems_Description_Text), Culture).SelfOrEmpty();
        public static string LostProduct_LostItems_Button_Text => ResourceManager.GetString(nameof(LostProduct_LostItems_Button_Text), Culture).SelfOrEmpty();

        /// <summary>
        /// The subtotal validation message is a format text. Any amount in it is inserted by the
        /// caller.
        /// </summary>
        public static string OrderReview_SubtotalDispatchValidationMessage_Format => ResourceManager.GetString(nameof(OrderReview_SubtotalDispatchValidationMessage_Format), Culture).SelfOrEmpty();

        /// <summary>
        /// Order_PromoCodeButton_ Add and Added titles are two keys selected by whether a code is
        /// applied.
        /// </summary>
        public static string Order_PromoCodeButton_Add_Title_Text => ResourceManager.GetString(nameof(Order_PromoCodeButton_Add_Title_Text), Culture).SelfOrEmpty();

        public static string Order_PromoCodeButton_Added_Title_Text => ResourceManager.GetString(nameof(Order_PromoCodeButton_Added_Title_Text), Culture).SelfOrEmpty();

        /// <summary>
        /// PromoCode_DiscountCode_ keys are separate from the AddPromoCode_ keys above.
        /// </summary>
        public static string PromoCode_DiscountCode_Title => ResourceManager.GetString(nameof(PromoCode_DiscountCode_Title), Culture).SelfOrEmpty();

        public static string PromoCode_DiscountCode_Field_Placeholder => ResourceManager.GetString(nameof(PromoCode_DiscountCode_Field_Placeholder), Culture).SelfOrEmpty();

        /// <summary>
        /// FeeDetails_Continue is another standalone continue label with its own key.
        /// </summary>
        public static string FeeDetails_Continue => ResourceManager.GetString(nameof(FeeDetails_Continue), Culture).SelfOrEmpty();

        /// <summary>
        /// OrderConfirmation_ arrival and curbside texts, declared far from
        /// OrderConfirmation_DispatchCall.
        /// </summary>
        public static string OrderConfirmation_Arrival_Title => ResourceManager.GetString(nameof(OrderConfirmation_Arrival_Title), Culture).SelfOrEmpty();

        public static string OrderConfirmation_CurbsideDescription => ResourceManager.GetString(nameof(OrderConfirmation_CurbsideDescription), Culture).SelfOrEmpty();

        public static string OrderConfirmation_CurbsideUserArrivalNotificationDescription => ResourceManager.GetString(nameof(OrderConfirmation_CurbsideUserArrivalNotificationDescription), Culture).SelfOrEmpty();

        /// <summary>
        /// PaymentMethod_ApplePay and PaymentMethod_GooglePay use a PaymentMethod_ prefix distinct
        /// from the CreditCard_ brand keys.
        /// </summary>
        public static string PaymentMethod_ApplePay => ResourceManager.GetString(nameof(PaymentMethod_ApplePay), Culture).SelfOrEmpty();

        public static string PaymentMethod_GooglePay => ResourceManager.GetString(nameof(PaymentMethod_GooglePay), Culture).SelfOrEmpty();

        /// <summary>
        /// Menu_Footer_AllergenRequirements places an underscore after Footer, unlike
        /// Menu_FooterVegetarian_Text. The key follows this spelling.
        /// </summary>
        public static string Menu_Footer_AllergenRequirements => ResourceManager.GetString(nameof(Menu_Footer_AllergenRequirements), Culture).SelfOrEmpty();

        /// <summary>
        /// UserError_Dialog_Message_Generic completes the UserError_Dialog_ keys declared near the
        /// top. Like every property here, it performs a fresh lookup on each read with the current
        /// Culture.
        /// </summary>
        public static string UserError_Dialog_Message_Generic => ResourceManager.GetString(nameof(UserError_Dialog_Message_Generic), Culture).SelfOrEmpty();
    }
}
