namespace WelneRo.ZalnoRel.Common.Resources {
    using System;
    using FlexiMvvm;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public partial class Strings {
        
        private static global::WelneRo.Framework.Localization.DelegatingResourceManager _delegatingResourceManager;

        private static global::WelneRo.Framework.Localization.DelegatingResourceManager DelegatingResourceManager {
            get {
                if (_delegatingResourceManager == null) {
                    _delegatingResourceManager = new global::WelneRo.Framework.Localization.DelegatingResourceManager(new global::WelneRo.Framework.Localization.ResourceManagerWrapper(new global::System.Resources.ResourceManager("WelneRo.ZalnoRel.Common.Resources.Strings", typeof(Strings).Assembly)));
                }
                return _delegatingResourceManager;
            }
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        public static global::WelneRo.Framework.Localization.IResourceManager ResourceManager {
            get {
                return DelegatingResourceManager;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture { get; set; }

        public static void WrapWithPreferredResources(WelneRo.Framework.Localization.IResourceManager preferredResourceManager) {
            if (preferredResourceManager == null) {
                throw new System.ArgumentNullException(nameof(preferredResourceManager));
            }
            DelegatingResourceManager.PreferredResourceManager = preferredResourceManager;
        }

        public static string App_Name => ResourceManager.GetString("App_Name", Culture).SelfOrEmpty();
        
        public static string BrandName => ResourceManager.GetString("BrandName", Culture).SelfOrEmpty();
        
        public static string Exception_NoInternetConnection => ResourceManager.GetString("Exception_NoInternetConnection", Culture).SelfOrEmpty();
        
        public static string UserError_Dialog_Action_Ok => ResourceManager.GetString("UserError_Dialog_Action_Ok", Culture).SelfOrEmpty();
        
        public static string UserError_Dialog_Message_Generic => ResourceManager.GetString("UserError_Dialog_Message_Generic", Culture).SelfOrEmpty();
        
        public static string UserError_Dialog_Tile => ResourceManager.GetString("UserError_Dialog_Tile", Culture).SelfOrEmpty();
        
        public static string Welcome_SignUp_Button => ResourceManager.GetString("Welcome_SignUp_Button", Culture).SelfOrEmpty();
        
        public static string Welcome_Guest_Button => ResourceManager.GetString("Welcome_Guest_Button", Culture).SelfOrEmpty();
        
        public static string Welcome_SignIn_Button => ResourceManager.GetString("Welcome_SignIn_Button", Culture).SelfOrEmpty();
        
        public static string Validation_EmptyField => ResourceManager.GetString("Validation_EmptyField", Culture).SelfOrEmpty();
        
        public static string Validation_PasswordLength => ResourceManager.GetString("Validation_PasswordLength", Culture).SelfOrEmpty();
        
        public static string Validation_PasswordFormat => ResourceManager.GetString("Validation_PasswordFormat", Culture).SelfOrEmpty();
        
        public static string Validation_EmailFormat => ResourceManager.GetString("Validation_EmailFormat", Culture).SelfOrEmpty();
        
        public static string Login_Login_Title => ResourceManager.GetString("Login_Login_Title", Culture).SelfOrEmpty();
        
        public static string Login_Is_First_Time_Text => ResourceManager.GetString("Login_Is_First_Time_Text", Culture).SelfOrEmpty();
        
        public static string Login_Error_Text => ResourceManager.GetString("Login_Error_Text", Culture).SelfOrEmpty();
        
        public static string Login_Login_Button => ResourceManager.GetString("Login_Login_Button", Culture).SelfOrEmpty();
        
        public static string Login_ForgotPassword_Button => ResourceManager.GetString("Login_ForgotPassword_Button", Culture).SelfOrEmpty();
        
        public static string Login_LoginPlaceholder_EditText => ResourceManager.GetString("Login_LoginPlaceholder_EditText", Culture).SelfOrEmpty();
        
        public static string Login_PasswordPlaceholder_EditText => ResourceManager.GetString("Login_PasswordPlaceholder_EditText", Culture).SelfOrEmpty();
        
        public static string Login_InvalidCredentials_Text => ResourceManager.GetString("Login_InvalidCredentials_Text", Culture).SelfOrEmpty();
        
        public static string Home_Text_Title => ResourceManager.GetString("Home_Text_Title", Culture).SelfOrEmpty();
        
        public static string Home_Button_Logout => ResourceManager.GetString("Home_Button_Logout", Culture).SelfOrEmpty();
        
        public static string Home_Button_Account => ResourceManager.GetString("Home_Button_Account", Culture).SelfOrEmpty();
        
        public static string Account_Title => ResourceManager.GetString("Account_Title", Culture).SelfOrEmpty();
        
        public static string Account_Info_Text => ResourceManager.GetString("Account_Info_Text", Culture).SelfOrEmpty();
        
        public static string Account_Messaging_Preferences_Text => ResourceManager.GetString("Account_Messaging_Preferences_Text", Culture).SelfOrEmpty();
        
        public static string Account_Change_Password_Text => ResourceManager.GetString("Account_Change_Password_Text", Culture).SelfOrEmpty();
        
        public static string Account_Recent_Orders_Button => ResourceManager.GetString("Account_Recent_Orders_Button", Culture).SelfOrEmpty();
        
        public static string Account_Payment_Options_Button => ResourceManager.GetString("Account_Payment_Options_Button", Culture).SelfOrEmpty();
        
        public static string Account_Dietary_Restrictions_Button => ResourceManager.GetString("Account_Dietary_Restrictions_Button", Culture).SelfOrEmpty();
        
        public static string Welcome_SignIn_Facebook_Button => ResourceManager.GetString("Welcome_SignIn_Facebook_Button", Culture).SelfOrEmpty();
        
        public static string Exception_RegistrationFailed => ResourceManager.GetString("Exception_RegistrationFailed", Culture).SelfOrEmpty();
        
        public static string Exception_AuthenticationFailed => ResourceManager.GetString("Exception_AuthenticationFailed", Culture).SelfOrEmpty();
        
        public static string Exception_LocationReceivingFailed => ResourceManager.GetString("Exception_LocationReceivingFailed", Culture).SelfOrEmpty();
        
        public static string Exception_ProductReceivingFailed => ResourceManager.GetString("Exception_ProductReceivingFailed", Culture).SelfOrEmpty();
        
        public static string Exception_CategoryReceivingFailed => ResourceManager.GetString("Exception_CategoryReceivingFailed", Culture).SelfOrEmpty();
        
        public static string Exception_MenuReceivingFailed => ResourceManager.GetString("Exception_MenuReceivingFailed", Culture).SelfOrEmpty();
        
        public static string Exception_ResetPasswordFailed => ResourceManager.GetString("Exception_ResetPasswordFailed", Culture).SelfOrEmpty();
        
        public static string Exception_DietaryUpdateFailed => ResourceManager.GetString("Exception_DietaryUpdateFailed", Culture).SelfOrEmpty();
        
        public static string Main_Navigation_Item_Home => ResourceManager.GetString("Main_Navigation_Item_Home", Culture).SelfOrEmpty();
        
        public static string Main_Navigation_Item_Rewards => ResourceManager.GetString("Main_Navigation_Item_Rewards", Culture).SelfOrEmpty();
        
        public static string Main_Navigation_Item_Order => ResourceManager.GetString("Main_Navigation_Item_Order", Culture).SelfOrEmpty();
        
        public static string Main_Navigation_Item_Favorites => ResourceManager.GetString("Main_Navigation_Item_Favorites", Culture).SelfOrEmpty();
        
        public static string Main_Navigation_Item_Recents => ResourceManager.GetString("Main_Navigation_Item_Recents", Culture).SelfOrEmpty();
        
        public static string Main_Navigation_Item_Cart => ResourceManager.GetString("Main_Navigation_Item_Cart", Culture).SelfOrEmpty();

        public static string Locations_Search_Placeholder => ResourceManager.GetString("Locations_Search_Placeholder", Culture).SelfOrEmpty();
        
        public static string Locations_FavoriteLocation_Text => ResourceManager.GetString("Locations_FavoriteLocation_Text", Culture).SelfOrEmpty();
        
        public static string Locations_FavoriteLocation_Cannot_Unfavorite => ResourceManager.GetString("Locations_FavoriteLocation_Cannot_Unfavorite", Culture).SelfOrEmpty();
        
        public static string Locations_FavoriteLocation_Set => ResourceManager.GetString("Locations_FavoriteLocation_Set", Culture).SelfOrEmpty();
        
        public static string Locations_LocationsNearbyGroup_Title => ResourceManager.GetString("Locations_LocationsNearbyGroup_Title", Culture).SelfOrEmpty();
        
        public static string Locations_LocationsNearbyGroup_Title_Format => ResourceManager.GetString("Locations_LocationsNearbyGroup_Title_Format", Culture).SelfOrEmpty();
        
        public static string Locations_SearchResults_Text => ResourceManager.GetString("Locations_SearchResults_Text", Culture).SelfOrEmpty();

        public static string Change_DeliveryStore_SearchResult_Title => ResourceManager.GetString("Change_DeliveryStore_SearchResult_Title", Culture).SelfOrEmpty();

        public static string Locations_NoSearchResults_Text => ResourceManager.GetString("Locations_NoSearchResults_Text", Culture).SelfOrEmpty();
        
        public static string Locations_NoSearchResultsExplanation_Text => ResourceManager.GetString("Locations_NoSearchResultsExplanation_Text", Culture).SelfOrEmpty();
        
        public static string Locations_EnterQuery_Text => ResourceManager.GetString("Locations_EnterQuery_Text", Culture).SelfOrEmpty();
        
        public static string Locations_NoDistance_Text => ResourceManager.GetString("Locations_NoDistance_Text", Culture).SelfOrEmpty();
        
        public static string Locations_DistanceFormat_Text => ResourceManager.GetString("Locations_DistanceFormat_Text", Culture).SelfOrEmpty();
        
        public static string Map_LocationsMode_Button => ResourceManager.GetString("Map_LocationsMode_Button", Culture).SelfOrEmpty();
        
        public static string Map_EnableLocation_Button => ResourceManager.GetString("Map_EnableLocation_Button", Culture).SelfOrEmpty();
        
        public static string Map_IsLoading_Text => ResourceManager.GetString("Map_IsLoading_Text", Culture).SelfOrEmpty();

        public static string Map_SearchInArea_Button => ResourceManager.GetString("Map_SearchInArea_Button", Culture).SelfOrEmpty();
        
        public static string Locations_OnlineOrderingIsNotAvailable_Text => ResourceManager.GetString("Locations_OnlineOrderingIsNotAvailable_Text", Culture).SelfOrEmpty();
        
        public static string StoreShortInfo_Open_Text => ResourceManager.GetString("StoreShortInfo_Open_Text", Culture).SelfOrEmpty();
        
        public static string StoreShortInfo_Closed_Text => ResourceManager.GetString("StoreShortInfo_Closed_Text", Culture).SelfOrEmpty();
        
        public static string StoreShortInfo_WorkHours_OpenUntil => ResourceManager.GetString("StoreShortInfo_WorkHours_OpenUntil", Culture).SelfOrEmpty();
        
        public static string StoreShortInfo_WorkHours_ClosedUntil => ResourceManager.GetString("StoreShortInfo_WorkHours_ClosedUntil", Culture).SelfOrEmpty();
        
        public static string StoreDetails_NameTitle_Text => ResourceManager.GetString("StoreDetails_NameTitle_Text", Culture).SelfOrEmpty();
        
        public static string StoreDetails_Select_Button => ResourceManager.GetString("StoreDetails_Select_Button", Culture).SelfOrEmpty();
        
        public static string StoreDetails_AddToFavorites_Button => ResourceManager.GetString("StoreDetails_AddToFavorites_Button", Culture).SelfOrEmpty();
        
        public static string StoreDetails_Directions_Button => ResourceManager.GetString("StoreDetails_Directions_Button", Culture).SelfOrEmpty();
        
        public static string StoreDetails_Phone_Button => ResourceManager.GetString("StoreDetails_Phone_Button", Culture).SelfOrEmpty();
        
        public static string StoreDetails_Time_Template => ResourceManager.GetString("StoreDetails_Time_Template", Culture).SelfOrEmpty();
        
        public static string View_All_Button => ResourceManager.GetString("View_All_Button", Culture).SelfOrEmpty();
        
        public static string Location_Bar_Header => ResourceManager.GetString("Location_Bar_Header", Culture).SelfOrEmpty();

        public static string Location_Bar_Loading_Text => ResourceManager.GetString("Location_Bar_Loading_Text", Culture).SelfOrEmpty();
        
        public static string Location_Bar_Default_Location_Text => ResourceManager.GetString("Location_Bar_Default_Location_Text", Culture).SelfOrEmpty();

        public static string Error_No_Location_Text => ResourceManager.GetString("Error_No_Location_Text", Culture).SelfOrEmpty();

        public static string Home_Welcome_Text => ResourceManager.GetString("Home_Welcome_Text", Culture).SelfOrEmpty();
        
        public static string Home_WelcomeUsernameTemplate_Text => ResourceManager.GetString("Home_WelcomeUsernameTemplate_Text", Culture).SelfOrEmpty();
        
        public static string Home_StartOrder_Button_Text => ResourceManager.GetString("Home_StartOrder_Button_Text", Culture).SelfOrEmpty();
        
        public static string StartAnOrder_Button => ResourceManager.GetString("StartAnOrder_Button", Culture).SelfOrEmpty();
        
        public static string Menu_Featured_Title_Text => ResourceManager.GetString("Menu_Featured_Title_Text", Culture).SelfOrEmpty();
        
        public static string Menu_FeaturedProduct_OrderButton => ResourceManager.GetString("Menu_FeaturedProduct_OrderButton", Culture).SelfOrEmpty();
        
        public static string Home_JoinNow_Button => ResourceManager.GetString("Home_JoinNow_Button", Culture).SelfOrEmpty();
        
        public static string ProductDetails_Calories_Format_Text => ResourceManager.GetString("ProductDetails_Calories_Format_Text", Culture).SelfOrEmpty();
        
        public static string Calories_Format => ResourceManager.GetString("Calories_Format", Culture).SelfOrEmpty();
        
        public static string Ingredient_Substitution_Replacement_Format => ResourceManager.GetString("Ingredient_Substitution_Replacement_Format", Culture).SelfOrEmpty();
        
        public static string Ingredient_Customization_Replacement_Title_Text => ResourceManager.GetString("Ingredient_Customization_Replacement_Title_Text", Culture).SelfOrEmpty();
        
        public static string In_App_Notification_Dismiss_Button => ResourceManager.GetString("In_App_Notification_Dismiss_Button", Culture).SelfOrEmpty();
        
        public static string ProductDetails_Description_Header => ResourceManager.GetString("ProductDetails_Description_Header", Culture).SelfOrEmpty();
        
        public static string ProductDetails_Ingredients_Header_Text => ResourceManager.GetString("ProductDetails_Ingredients_Header_Text", Culture).SelfOrEmpty();
        
        public static string ProductDetails_Customization_Header_Text => ResourceManager.GetString("ProductDetails_Customization_Header_Text", Culture).SelfOrEmpty();
        
        public static string ProductDetails_Boosts_Notification_Text => ResourceManager.GetString("ProductDetails_Boosts_Notification_Text", Culture).SelfOrEmpty();
        
        public static string ProductDetails_Boosts_PriceIncrease_Text => ResourceManager.GetString("ProductDetails_Boosts_PriceIncrease_Text", Culture).SelfOrEmpty();
        
        public static string ProductDetails_Boosts_AddBoost_Button => ResourceManager.GetString("ProductDetails_Boosts_AddBoost_Button", Culture).SelfOrEmpty();
        
        public static string ProductDetails_WhatGoesWell_Text => ResourceManager.GetString("ProductDetails_WhatGoesWell_Text", Culture).SelfOrEmpty();
        
        public static string ProductDetails_Checkmark_Text => ResourceManager.GetString("ProductDetails_Checkmark_Text", Culture).SelfOrEmpty();
        
        public static string Close_Symbol_Text => ResourceManager.GetString("Close_Symbol_Text", Culture).SelfOrEmpty();
        
        public static string ProductDetails_Customize_Ingredients_Button => ResourceManager.GetString("ProductDetails_Customize_Ingredients_Button", Culture).SelfOrEmpty();
        
        public static string ProductDetails_Edit_Customization_Button => ResourceManager.GetString("ProductDetails_Edit_Customization_Button", Culture).SelfOrEmpty();
        
        public static string Ingredient_Substitution_Title_Text => ResourceManager.GetString("Ingredient_Substitution_Title_Text", Culture).SelfOrEmpty();
        
        public static string Ingredient_Replacement_Title_Text => ResourceManager.GetString("Ingredient_Replacement_Title_Text", Culture).SelfOrEmpty();
        
        public static string ProductCustomization_Reset_Button => ResourceManager.GetString("ProductCustomization_Reset_Button", Culture).SelfOrEmpty();
        
        public static string ProductCustomization_Done_Button => ResourceManager.GetString("ProductCustomization_Done_Button", Culture).SelfOrEmpty();
        
        public static string ProductCustomization_Ingredients_Text => ResourceManager.GetString("ProductCustomization_Ingredients_Text", Culture).SelfOrEmpty();
        
        public static string Exception_CreateCart_Failed => ResourceManager.GetString("Exception_CreateCart_Failed", Culture).SelfOrEmpty();
        
        public static string Exception_CreateCart_CartIsEmpty => ResourceManager.GetString("Exception_CreateCart_CartIsEmpty", Culture).SelfOrEmpty();
        
        public static string Exception_GetCart_Failed => ResourceManager.GetString("Exception_GetCart_Failed", Culture).SelfOrEmpty();
        
        public static string Exception_TransferCart_Failed => ResourceManager.GetString("Exception_TransferCart_Failed", Culture).SelfOrEmpty();
        
        public static string Exception_AddToCart_MaxProductsCount => ResourceManager.GetString("Exception_AddToCart_MaxProductsCount", Culture).SelfOrEmpty();
        
        public static string Exception_Set_Pickup_Time_Failed => ResourceManager.GetString("Exception_Set_Pickup_Time_Failed", Culture).SelfOrEmpty();
        
        public static string Exception_Invalid_Cart => ResourceManager.GetString("Exception_Invalid_Cart", Culture).SelfOrEmpty();
        
        public static string CreditCard_Message_Title_Text => ResourceManager.GetString("CreditCard_Message_Title_Text", Culture).SelfOrEmpty();
        
        public static string CreditCard_FullName_Placeholder_EditText => ResourceManager.GetString("CreditCard_FullName_Placeholder_EditText", Culture).SelfOrEmpty();
        
        public static string CreditCard_CardNumber_Placeholder_EditText => ResourceManager.GetString("CreditCard_CardNumber_Placeholder_EditText", Culture).SelfOrEmpty();
        
        public static string CreditCard_SecurityCode_Placeholder_EditText => ResourceManager.GetString("CreditCard_SecurityCode_Placeholder_EditText", Culture).SelfOrEmpty();
        
        public static string CreditCard_ExpirationDate_Placeholder_EditText => ResourceManager.GetString("CreditCard_ExpirationDate_Placeholder_EditText", Culture).SelfOrEmpty();
        
        public static string CreditCard_Zip_Placeholder_EditText => ResourceManager.GetString("CreditCard_Zip_Placeholder_EditText", Culture).SelfOrEmpty();
        
        public static string CreditCard_SavePayment_Text => ResourceManager.GetString("CreditCard_SavePayment_Text", Culture).SelfOrEmpty();
        
        public static string CreditCard_AddCard_Button => ResourceManager.GetString("CreditCard_AddCard_Button", Culture).SelfOrEmpty();
        
        public static string CreditCard_FullNameError_Text => ResourceManager.GetString("CreditCard_FullNameError_Text", Culture).SelfOrEmpty();
        
        public static string CreditCard_CardNumberError_Text => ResourceManager.GetString("CreditCard_CardNumberError_Text", Culture).SelfOrEmpty();
        
        public static string CreditCard_SecurityCodeError_Text => ResourceManager.GetString("CreditCard_SecurityCodeError_Text", Culture).SelfOrEmpty();
        
        public static string CreditCard_ExpirationDateError_Text => ResourceManager.GetString("CreditCard_ExpirationDateError_Text", Culture).SelfOrEmpty();
        
        public static string CreditCard_ZipCodeError_Text => ResourceManager.GetString("CreditCard_ZipCodeError_Text", Culture).SelfOrEmpty();
        
        public static string AddGiftCard_Header => ResourceManager.GetString("AddGiftCard_Header", Culture).SelfOrEmpty();
        
        public static string AddGiftCard_SavePayment_Text => ResourceManager.GetString("AddGiftCard_SavePayment_Text", Culture).SelfOrEmpty();
        
        public static string AddGiftCard_CardNumber_Placeholder => ResourceManager.GetString("AddGiftCard_CardNumber_Placeholder", Culture).SelfOrEmpty();
        
        public static string AddGiftCard_PinCode_Placeholder => ResourceManager.GetString("AddGiftCard_PinCode_Placeholder", Culture).SelfOrEmpty();
        
        public static string AddGiftCard_Save_Tooltip_Text => ResourceManager.GetString("AddGiftCard_Save_Tooltip_Text", Culture).SelfOrEmpty();
        
        public static string AddGiftCard_ErrorMessage_ZeroBalance => ResourceManager.GetString("AddGiftCard_ErrorMessage_ZeroBalance", Culture).SelfOrEmpty();
        
        public static string AddGiftCard_ErrorMessage_IncorrectDetails => ResourceManager.GetString("AddGiftCard_ErrorMessage_IncorrectDetails", Culture).SelfOrEmpty();
        
        public static string AddGiftCard_ValidationMessage_InvalidCardNumber => ResourceManager.GetString("AddGiftCard_ValidationMessage_InvalidCardNumber", Culture).SelfOrEmpty();
        
        public static string AddGiftCard_ValidationMessage_EmptyCardNumber => ResourceManager.GetString("AddGiftCard_ValidationMessage_EmptyCardNumber", Culture).SelfOrEmpty();
        
        public static string AddGiftCard_ValidationMessage_InvalidPinCode => ResourceManager.GetString("AddGiftCard_ValidationMessage_InvalidPinCode", Culture).SelfOrEmpty();
        
        public static string AddGiftCard_ValidationMessage_EmptyPinCode => ResourceManager.GetString("AddGiftCard_ValidationMessage_EmptyPinCode", Culture).SelfOrEmpty();
        
        public static string ProductDetails_AddToBasket_Button => ResourceManager.GetString("ProductDetails_AddToBasket_Button", Culture).SelfOrEmpty();
        
        public static string ProductDetails_UpdateInBasket_Button => ResourceManager.GetString("ProductDetails_UpdateInBasket_Button", Culture).SelfOrEmpty();
        
        public static string ProductDetails_UpdateInBasket_Notification => ResourceManager.GetString("ProductDetails_UpdateInBasket_Notification", Culture).SelfOrEmpty();
    }
}
