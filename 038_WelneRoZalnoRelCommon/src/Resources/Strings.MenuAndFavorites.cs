/*
 * Exposes localized UI text as static string properties, covering onboarding, rewards and coupons,
 * menu search, favorites, payment options, messaging preferences, nutrition facts and recent
 * orders. Each getter passes its own property name, taken with nameof, to
 * ResourceManager.GetString as the resource key, together with the class's current Culture. It
 * then pipes the result through SelfOrEmpty before returning it. No value is stored, so every read
 * repeats the lookup. The properties share only ResourceManager and Culture and can be read in any
 * order.
 */
using WelneRo.Framework.Localization;
using FlexiMvvm;

namespace WelneRo.ZalnoRel.Common.Resources
{
    public partial class Strings
    {
        /// <summary>
        /// nameof is resolved at compile time, so the key here is exactly the text
        /// "Onboarding_Default_Location_Select_Pridetec_Near_You". The resource entry must carry
        /// that same spelling. Renaming the property renames the key, and the resource entry has to
        /// be renamed with it.
        /// </summary>
        public static string Onboarding_Default_Location_Select_Pridetec_Near_You => ResourceManager.GetString(nameof(Onboarding_Default_Location_Select_Pridetec_Near_You), Culture).SelfOrEmpty();

        /// <summary>
        /// These getters are expression-bodied, so the lookup runs on every read and nothing is
        /// cached in a field. A caller that reads the same property twice triggers two GetString
        /// calls.
        /// </summary>
        public static string Onboarding_Default_Location_Turn_On_Location_Services => ResourceManager.GetString(nameof(Onboarding_Default_Location_Turn_On_Location_Services), Culture).SelfOrEmpty();

        public static string Onboarding_Default_Location_Allow_Location_Services => ResourceManager.GetString(nameof(Onboarding_Default_Location_Allow_Location_Services), Culture).SelfOrEmpty();

        public static string Onboarding_Default_Location_Search_Locations_Manually => ResourceManager.GetString(nameof(Onboarding_Default_Location_Search_Locations_Manually), Culture).SelfOrEmpty();

        /// <summary>
        /// Culture is read anew on every access rather than captured once. If Culture changes
        /// between two reads, the next read looks up the text for the new culture without any other
        /// step.
        /// </summary>
        public static string Onboarding_Dietary => ResourceManager.GetString(nameof(Onboarding_Dietary), Culture).SelfOrEmpty();

        public static string Onboarding_Dietary_Restrictions => ResourceManager.GetString(nameof(Onboarding_Dietary_Restrictions), Culture).SelfOrEmpty();

        public static string Onboarding_Dietary_Restrictions_Prompt => ResourceManager.GetString(nameof(Onboarding_Dietary_Restrictions_Prompt), Culture).SelfOrEmpty();

        public static string Onboarding_Dietary_Restrictions_Note => ResourceManager.GetString(nameof(Onboarding_Dietary_Restrictions_Note), Culture).SelfOrEmpty();

        /// <summary>
        /// The dietary option labels (nuts, dairy, soy) are three separate keys. Each option's text
        /// can be changed or translated alone, and adding an option means adding one more property
        /// of this shape.
        /// </summary>
        public static string Onboarding_Dietary_Nuts => ResourceManager.GetString(nameof(Onboarding_Dietary_Nuts), Culture).SelfOrEmpty();

        public static string Onboarding_Dietary_Dairy => ResourceManager.GetString(nameof(Onboarding_Dietary_Dairy), Culture).SelfOrEmpty();

        public static string Onboarding_Dietary_Soy => ResourceManager.GetString(nameof(Onboarding_Dietary_Soy), Culture).SelfOrEmpty();

        /// <summary>
        /// Placement in this list has no effect on lookup. These payment header properties work the
        /// same whether they sit among the onboarding entries or elsewhere, because each one
        /// depends only on its own name.
        /// </summary>
        public static string PaymentMethods_CreditDebitCards_Header => ResourceManager.GetString(nameof(PaymentMethods_CreditDebitCards_Header), Culture).SelfOrEmpty();

        public static string PaymentMethods_GiftCards_Header => ResourceManager.GetString(nameof(PaymentMethods_GiftCards_Header), Culture).SelfOrEmpty();

        public static string Onboarding_Default_Location_Success_Title_Alert => ResourceManager.GetString(nameof(Onboarding_Default_Location_Success_Title_Alert), Culture).SelfOrEmpty();

        /// <summary>
        /// Although the name says Format, the getter applies no formatting of its own. It returns
        /// the resource text as looked up, and any substitution of values happens wherever the
        /// string is used.
        /// </summary>
        public static string Onboarding_Default_Location_Success_Format_Alert => ResourceManager.GetString(nameof(Onboarding_Default_Location_Success_Format_Alert), Culture).SelfOrEmpty();

        public static string Onboarding_Default_Location_Address_Format => ResourceManager.GetString(nameof(Onboarding_Default_Location_Address_Format), Culture).SelfOrEmpty();

        public static string Onboarding_Outro_Prompt => ResourceManager.GetString(nameof(Onboarding_Outro_Prompt), Culture).SelfOrEmpty();

        public static string Onboarding_Outro_Done_Button_Text => ResourceManager.GetString(nameof(Onboarding_Outro_Done_Button_Text), Culture).SelfOrEmpty();

        /// <summary>
        /// The rewards strings follow the same pattern. History title, header, promo code card
        /// texts and the history button are each looked up independently by their own property
        /// name.
        /// </summary>
        public static string Rewards_History_Title => ResourceManager.GetString(nameof(Rewards_History_Title), Culture).SelfOrEmpty();

        public static string Rewards_Header_Text => ResourceManager.GetString(nameof(Rewards_Header_Text), Culture).SelfOrEmpty();

        public static string Rewards_PromocodeCard_Subheader_Text => ResourceManager.GetString(nameof(Rewards_PromocodeCard_Subheader_Text), Culture).SelfOrEmpty();

        public static string Rewards_PromocodeCard_Part_One_Text => ResourceManager.GetString(nameof(Rewards_PromocodeCard_Part_One_Text), Culture).SelfOrEmpty();

        public static string Rewards_ViewRewardsHistory_Button => ResourceManager.GetString(nameof(Rewards_ViewRewardsHistory_Button), Culture).SelfOrEmpty();

        /// <summary>
        /// The key is spelled exactly as written here, including "GifCard". Changing the spelling
        /// of the property changes the key it asks for, so the resource entry must change at the
        /// same time.
        /// </summary>
        public static string Rewards_GifCard_ExpiresDate_Format_Text => ResourceManager.GetString(nameof(Rewards_GifCard_ExpiresDate_Format_Text), Culture).SelfOrEmpty();

        public static string My_Offers_ExpiresDate_Format_Text => ResourceManager.GetString(nameof(My_Offers_ExpiresDate_Format_Text), Culture).SelfOrEmpty();

        /// <summary>
        /// This dialog title is the first of four keys (title, description, agree, decline) that
        /// share a prefix. Each is read through its own property, so a change to one entry does not
        /// affect the others.
        /// </summary>
        public static string Reward_Replaces_PromoCode_Dialog_Title_Text => ResourceManager.GetString(nameof(Reward_Replaces_PromoCode_Dialog_Title_Text), Culture).SelfOrEmpty();

        public static string Rewards_UnlockReward_Button => ResourceManager.GetString(nameof(Rewards_UnlockReward_Button), Culture).SelfOrEmpty();

        public static string Reward_UnlockCode_Description => ResourceManager.GetString(nameof(Reward_UnlockCode_Description), Culture).SelfOrEmpty();

        public static string Reward_EnterCode_Text => ResourceManager.GetString(nameof(Reward_EnterCode_Text), Culture).SelfOrEmpty();

        public static string Reward_EnterCouponCode_Text => ResourceManager.GetString(nameof(Reward_EnterCouponCode_Text), Culture).SelfOrEmpty();

        public static string Reward_CouponCodePlaceholder_Text => ResourceManager.GetString(nameof(Reward_CouponCodePlaceholder_Text), Culture).SelfOrEmpty();

        /// <summary>
        /// The empty-coupon error text is only a string. No check for an empty coupon code takes
        /// place in this getter.
        /// </summary>
        public static string Reward_CouponCodeIsEmptyError_Text => ResourceManager.GetString(nameof(Reward_CouponCodeIsEmptyError_Text), Culture).SelfOrEmpty();

        public static string Reward_ApplyCouponButton_Text => ResourceManager.GetString(nameof(Reward_ApplyCouponButton_Text), Culture).SelfOrEmpty();

        public static string Reward_CouponSuccess_Text => ResourceManager.GetString(nameof(Reward_CouponSuccess_Text), Culture).SelfOrEmpty();

        /// <summary>
        /// The Exception_ prefix names only the resource key. The property returns message text and
        /// does not create or throw an exception itself.
        /// </summary>
        public static string Exception_CouponFailed_Text => ResourceManager.GetString(nameof(Exception_CouponFailed_Text), Culture).SelfOrEmpty();

        public static string Reward_CouponSuccessExplanation_Text => ResourceManager.GetString(nameof(Reward_CouponSuccessExplanation_Text), Culture).SelfOrEmpty();

        public static string Reward_CouponSuccessThankYouButton_Text => ResourceManager.GetString(nameof(Reward_CouponSuccessThankYouButton_Text), Culture).SelfOrEmpty();

        public static string Reward_Replaces_PromoCode_Dialog_Description_Text => ResourceManager.GetString(nameof(Reward_Replaces_PromoCode_Dialog_Description_Text), Culture).SelfOrEmpty();

        public static string Reward_Replaces_PromoCode_Dialog_Agree_Text => ResourceManager.GetString(nameof(Reward_Replaces_PromoCode_Dialog_Agree_Text), Culture).SelfOrEmpty();

        public static string Reward_Replaces_PromoCode_Dialog_Decline_Text => ResourceManager.GetString(nameof(Reward_Replaces_PromoCode_Dialog_Decline_Text), Culture).SelfOrEmpty();

        /// <summary>
        /// This is the mirror of the Reward_Replaces_PromoCode dialog, with its own four keys. The
        /// two dialogs share no entries, so each can be worded and translated separately.
        /// </summary>
        public static string PromoCode_Replaces_Reward_Dialog_Title_Text => ResourceManager.GetString(nameof(PromoCode_Replaces_Reward_Dialog_Title_Text), Culture).SelfOrEmpty();

        public static string PromoCode_Replaces_Reward_Dialog_Description_Text => ResourceManager.GetString(nameof(PromoCode_Replaces_Reward_Dialog_Description_Text), Culture).SelfOrEmpty();

        public static string PromoCode_Replaces_Reward_Dialog_Agree_Text => ResourceManager.GetString(nameof(PromoCode_Replaces_Reward_Dialog_Agree_Text), Culture).SelfOrEmpty();

        public static string PromoCode_Replaces_Reward_Dialog_Decline_Text => ResourceManager.GetString(nameof(PromoCode_Replaces_Reward_Dialog_Decline_Text), Culture).SelfOrEmpty();

        /// <summary>
        /// The menu search placeholder, headers and no-result texts are independent keys. Which of
        /// them shows at a given time is not decided by anything in this class.
        /// </summary>
        public static string MenuSearch_SearchPlaceholder_Text => ResourceManager.GetString(nameof(MenuSearch_SearchPlaceholder_Text), Culture).SelfOrEmpty();

        public static string MenuSearch_InitialHeader_Text => ResourceManager.GetString(nameof(MenuSearch_InitialHeader_Text), Culture).SelfOrEmpty();

        public static string MenuSearch_SearchHeader_Text => ResourceManager.GetString(nameof(MenuSearch_SearchHeader_Text), Culture).SelfOrEmpty();

        public static string MenuSearch_NoResults_Text => ResourceManager.GetString(nameof(MenuSearch_NoResults_Text), Culture).SelfOrEmpty();

        public static string MenuSearch_NoResultsDetails_Text => ResourceManager.GetString(nameof(MenuSearch_NoResultsDetails_Text), Culture).SelfOrEmpty();

        /// <summary>
        /// The add and remove favorite notifications are separate keys rather than one format
        /// string, so each message is translated as a whole.
        /// </summary>
        public static string ProductDetails_AddToFavorite_Notification => ResourceManager.GetString(nameof(ProductDetails_AddToFavorite_Notification), Culture).SelfOrEmpty();

        public static string ProductDetails_RemoveFromFavorite_Notification => ResourceManager.GetString(nameof(ProductDetails_RemoveFromFavorite_Notification), Culture).SelfOrEmpty();

        /// <summary>
        /// The four favorite-product failure texts match the operations named in their keys. Each
        /// is a plain localized string with no error codes attached.
        /// </summary>
        public static string Exception_AddFavoriteProduct_Failed => ResourceManager.GetString(nameof(Exception_AddFavoriteProduct_Failed), Culture).SelfOrEmpty();

        public static string Exception_GetFavoriteProducts_Failed => ResourceManager.GetString(nameof(Exception_GetFavoriteProducts_Failed), Culture).SelfOrEmpty();

        public static string Exception_DeleteFavoriteProduct_Failed => ResourceManager.GetString(nameof(Exception_DeleteFavoriteProduct_Failed), Culture).SelfOrEmpty();

        public static string Exception_If_Is_Favorite_Product_Failed => ResourceManager.GetString(nameof(Exception_If_Is_Favorite_Product_Failed), Culture).SelfOrEmpty();

        /// <summary>
        /// The validation messages go through the same lookup. The getters return text only and
        /// perform no validation.
        /// </summary>
        public static string Validation_EmailEmpty => ResourceManager.GetString(nameof(Validation_EmailEmpty), Culture).SelfOrEmpty();

        public static string SignUp_Validation_ConfirmPasswordEmpty => ResourceManager.GetString(nameof(SignUp_Validation_ConfirmPasswordEmpty), Culture).SelfOrEmpty();

        public static string SignUp_Validation_EmailExists => ResourceManager.GetString(nameof(SignUp_Validation_EmailExists), Culture).SelfOrEmpty();

        public static string SignUp_Validation_PhoneExists => ResourceManager.GetString(nameof(SignUp_Validation_PhoneExists), Culture).SelfOrEmpty();

        public static string Exception_ValidationFailed => ResourceManager.GetString(nameof(Exception_ValidationFailed), Culture).SelfOrEmpty();

        public static string Exception_UpdateRequired => ResourceManager.GetString(nameof(Exception_UpdateRequired), Culture).SelfOrEmpty();

        public static string Exception_UnderMaintenance => ResourceManager.GetString(nameof(Exception_UnderMaintenance), Culture).SelfOrEmpty();

        /// <summary>
        /// Card brand names are also looked up rather than written inline, so a culture's resource
        /// entries decide how each brand name reads. Six brands have their own key here.
        /// </summary>
        public static string CreditCard_Visa => ResourceManager.GetString(nameof(CreditCard_Visa), Culture).SelfOrEmpty();

        public static string CreditCard_MasterCard => ResourceManager.GetString(nameof(CreditCard_MasterCard), Culture).SelfOrEmpty();

        public static string CreditCard_AmericanExpress => ResourceManager.GetString(nameof(CreditCard_AmericanExpress), Culture).SelfOrEmpty();

        public static string CreditCard_DinersClub => ResourceManager.GetString(nameof(CreditCard_DinersClub), Culture).SelfOrEmpty();

        public static string CreditCard_Discover => ResourceManager.GetString(nameof(CreditCard_Discover), Culture).SelfOrEmpty();

        public static string CreditCard_JCB => ResourceManager.GetString(nameof(CreditCard_JCB), Culture).SelfOrEmpty();

        /// <summary>
        /// The empty-state texts for the menu and product details use separate header keys. The
        /// page header, header, description and button each have their own entry.
        /// </summary>
        public static string Menu_Empty_State_Page_Header_Text => ResourceManager.GetString(nameof(Menu_Empty_State_Page_Header_Text), Culture).SelfOrEmpty();

        public static string Menu_Empty_State_Header_Text => ResourceManager.GetString(nameof(Menu_Empty_State_Header_Text), Culture).SelfOrEmpty();

        public static string Product_Details_Empty_State_Header_Text => ResourceManager.GetString(nameof(Product_Details_Empty_State_Header_Text), Culture).SelfOrEmpty();

        public static string Menu_Empty_State_Description_Text => ResourceManager.GetString(nameof(Menu_Empty_State_Description_Text), Culture).SelfOrEmpty();

        public static string Menu_Empty_State_Button_Text => ResourceManager.GetString(nameof(Menu_Empty_State_Button_Text), Culture).SelfOrEmpty();

        /// <summary>
        /// The messaging preference texts, including the separate enable and disable SMS labels,
        /// are each resolved on demand with the current Culture.
        /// </summary>
        public static string Messaging_Preferences_Header_Text => ResourceManager.GetString(nameof(Messaging_Preferences_Header_Text), Culture).SelfOrEmpty();

        public static string Messaging_Preferences_Email_Notifications_Text => ResourceManager.GetString(nameof(Messaging_Preferences_Email_Notifications_Text), Culture).SelfOrEmpty();

        public static string Messaging_Preferences_Sms_Notifications_Text => ResourceManager.GetString(nameof(Messaging_Preferences_Sms_Notifications_Text), Culture).SelfOrEmpty();

        public static string Messaging_Preferences_Sms_Notifications_Enable_Text => ResourceManager.GetString(nameof(Messaging_Preferences_Sms_Notifications_Enable_Text), Culture).SelfOrEmpty();

        public static string Messaging_Preferences_Sms_Notifications_Disable_Text => ResourceManager.GetString(nameof(Messaging_Preferences_Sms_Notifications_Disable_Text), Culture).SelfOrEmpty();

        /// <summary>
        /// The payment options page strings cover the header, the delete confirmation, the empty
        /// state and the edit and done menu items. Adding another such string means adding a
        /// property with this same expression and a resource entry named exactly like it.
        /// </summary>
        public static string PaymentOptions_Page_Header_Text => ResourceManager.GetString(nameof(PaymentOptions_Page_Header_Text), Culture).SelfOrEmpty();

        public static string PaymentOptions_Delete_Confirmation_Title => ResourceManager.GetString(nameof(PaymentOptions_Delete_Confirmation_Title), Culture).SelfOrEmpty();

        public static string PaymentOptions_Delete_Confirmation_Message => ResourceManager.GetString(nameof(PaymentOptions_Delete_Confirmation_Message), Culture).SelfOrEmpty();

        public static string PaymentOptions_Delete_Confirmation_Accept_Button => ResourceManager.GetString(nameof(PaymentOptions_Delete_Confirmation_Accept_Button), Culture).SelfOrEmpty();

        public static string PaymentOptions_EmptyState_Title => ResourceManager.GetString(nameof(PaymentOptions_EmptyState_Title), Culture).SelfOrEmpty();

        public static string PaymentOptions_EmptyState_Subtitle => ResourceManager.GetString(nameof(PaymentOptions_EmptyState_Subtitle), Culture).SelfOrEmpty();

        public static string PaymentOptions_Menu_Edit_Item => ResourceManager.GetString(nameof(PaymentOptions_Menu_Edit_Item), Culture).SelfOrEmpty();

        public static string PaymentOptions_Menu_Done_Item => ResourceManager.GetString(nameof(PaymentOptions_Menu_Done_Item), Culture).SelfOrEmpty();

        /// <summary>
        /// The three favorites tab labels are distinct keys. Their order here is not tied to any
        /// tab order, since each property resolves independently.
        /// </summary>
        public static string Favorites_FavoriteProductsItem => ResourceManager.GetString(nameof(Favorites_FavoriteProductsItem), Culture).SelfOrEmpty();

        public static string Favorites_RecentOrdersItem => ResourceManager.GetString(nameof(Favorites_RecentOrdersItem), Culture).SelfOrEmpty();

        public static string Favorites_FeaturedItem => ResourceManager.GetString(nameof(Favorites_FeaturedItem), Culture).SelfOrEmpty();

        /// <summary>
        /// The favorite product strings cover the add-to-basket button, the remove confirmation,
        /// the empty state, the available and unavailable sections and the guest join prompt. Each
        /// is a fresh GetString call with its own name as key.
        /// </summary>
        public static string FavoriteProducts_AddToBasketButton_Text => ResourceManager.GetString(nameof(FavoriteProducts_AddToBasketButton_Text), Culture).SelfOrEmpty();

        public static string FavoriteProducts_RemoveFromFavoritesTitle_Text => ResourceManager.GetString(nameof(FavoriteProducts_RemoveFromFavoritesTitle_Text), Culture).SelfOrEmpty();

        public static string FavoriteProducts_RemoveFromFavoritesDescription_Text => ResourceManager.GetString(nameof(FavoriteProducts_RemoveFromFavoritesDescription_Text), Culture).SelfOrEmpty();

        public static string FavoriteProducts_RemoveFromFavoritesConfirmButton_Text => ResourceManager.GetString(nameof(FavoriteProducts_RemoveFromFavoritesConfirmButton_Text), Culture).SelfOrEmpty();

        public static string FavoriteProducts_NoFavorites_Header => ResourceManager.GetString(nameof(FavoriteProducts_NoFavorites_Header), Culture).SelfOrEmpty();

        public static string FavoriteProducts_NoFavorites_Description => ResourceManager.GetString(nameof(FavoriteProducts_NoFavorites_Description), Culture).SelfOrEmpty();

        public static string FavoriteProducts_ExploreMenuButton => ResourceManager.GetString(nameof(FavoriteProducts_ExploreMenuButton), Culture).SelfOrEmpty();

        public static string FavoriteProducts_AvailableProducts_Text => ResourceManager.GetString(nameof(FavoriteProducts_AvailableProducts_Text), Culture).SelfOrEmpty();

        public static string FavoriteProducts_UnavailableProducts_Text => ResourceManager.GetString(nameof(FavoriteProducts_UnavailableProducts_Text), Culture).SelfOrEmpty();

        public static string FavoriteProducts_UnavailableProductsDetails_Text => ResourceManager.GetString(nameof(FavoriteProducts_UnavailableProductsDetails_Text), Culture).SelfOrEmpty();

        public static string FavoriteProducts_Join_Guest_Title => ResourceManager.GetString(nameof(FavoriteProducts_Join_Guest_Title), Culture).SelfOrEmpty();

        public static string FavoriteProducts_Join_Guest_Subtitle => ResourceManager.GetString(nameof(FavoriteProducts_Join_Guest_Subtitle), Culture).SelfOrEmpty();

        public static string FavoriteProducts_Join_Guest_Button => ResourceManager.GetString(nameof(FavoriteProducts_Join_Guest_Button), Culture).SelfOrEmpty();

        public static string Exception_RecentOrdersFailed_Text => ResourceManager.GetString(nameof(Exception_RecentOrdersFailed_Text), Culture).SelfOrEmpty();

        /// <summary>
        /// The nutrient labels (fat, saturated fat, trans fat, cholesterol, sodium, carbohydrates,
        /// fibers, sugars, protein) map one-to-one to nine resource keys of the same names.
        /// </summary>
        public static string NutritionFacts_TotalFat_Text => ResourceManager.GetString(nameof(NutritionFacts_TotalFat_Text), Culture).SelfOrEmpty();

        public static string NutritionFacts_SaturatedFat_Text => ResourceManager.GetString(nameof(NutritionFacts_SaturatedFat_Text), Culture).SelfOrEmpty();

        public static string NutritionFacts_TransFat_Text => ResourceManager.GetString(nameof(NutritionFacts_TransFat_Text), Culture).SelfOrEmpty();

        public static string NutritionFacts_Cholesterol_Text => ResourceManager.GetString(nameof(NutritionFacts_Cholesterol_Text), Culture).SelfOrEmpty();

        public static string NutritionFacts_Sodium_Text => ResourceManager.GetString(nameof(NutritionFacts_Sodium_Text), Culture).SelfOrEmpty();

        public static string NutritionFacts_TotalCarbohydrates_Text => ResourceManager.GetString(nameof(NutritionFacts_TotalCarbohydrates_Text), Culture).SelfOrEmpty();

        public static string NutritionFacts_DietaryFibers_Text => ResourceManager.GetString(nameof(NutritionFacts_DietaryFibers_Text), Culture).SelfOrEmpty();

        public static string NutritionFacts_Sugars_Text => ResourceManager.GetString(nameof(NutritionFacts_Sugars_Text), Culture).SelfOrEmpty();

        public static string NutritionFacts_Protein_Text => ResourceManager.GetString(nameof(NutritionFacts_Protein_Text), Culture).SelfOrEmpty();

        public static string NutritionFacts_Title_Text => ResourceManager.GetString(nameof(NutritionFacts_Title_Text), Culture).SelfOrEmpty();

        public static string NutritionFacts_SubTitle_Text => ResourceManager.GetString(nameof(NutritionFacts_SubTitle_Text), Culture).SelfOrEmpty();

        public static string NutritionFacts_Description_Text => ResourceManager.GetString(nameof(NutritionFacts_Description_Text), Culture).SelfOrEmpty();

        /// <summary>
        /// The calorie and size template strings are returned unchanged. Filling them with numbers
        /// is left to the code that reads them, because nothing here takes arguments.
        /// </summary>
        public static string NutritionFacts_CaloriesTemplate => ResourceManager.GetString(nameof(NutritionFacts_CaloriesTemplate), Culture).SelfOrEmpty();

        public static string NutritionFacts_SizeTemplate => ResourceManager.GetString(nameof(NutritionFacts_SizeTemplate), Culture).SelfOrEmpty();

        public static string NutritionFacts_DailyValue_Text => ResourceManager.GetString(nameof(NutritionFacts_DailyValue_Text), Culture).SelfOrEmpty();

        public static string NutritionFacts_NoteSign_Text => ResourceManager.GetString(nameof(NutritionFacts_NoteSign_Text), Culture).SelfOrEmpty();

        /// <summary>
        /// The recent order strings include a date-time format and a total cost format. Both are
        /// resource text returned as-is, so any culture-specific pattern lives in the resource
        /// entry, not in this class.
        /// </summary>
        public static string RecentOrders_AddToBasketButton_Text => ResourceManager.GetString(nameof(RecentOrders_AddToBasketButton_Text), Culture).SelfOrEmpty();

        public static string RecentOrders_OrderDateTimeFormat_Text => ResourceManager.GetString(nameof(RecentOrders_OrderDateTimeFormat_Text), Culture).SelfOrEmpty();

        public static string RecentOrders_TotalCostFormat_Text => ResourceManager.GetString(nameof(RecentOrders_TotalCostFormat_Text), Culture).SelfOrEmpty();

        public static string RecentOrders_AddToBasketUnavailable_Text => ResourceManager.GetString(nameof(RecentOrders_AddToBasketUnavailable_Text), Culture).SelfOrEmpty();

        public static string RecentOrders_AddToBasketConfirmationTitle_Text => ResourceManager.GetString(nameof(RecentOrders_AddToBasketConfirmationTitle_Text), Culture).SelfOrEmpty();

        /// <summary>
        /// The reset-basket, change-location and combined descriptions are three separate keys.
        /// Picking which one a confirmation shows happens outside these getters.
        /// </summary>
        public static string RecentOrders_AddToBasketResetBasketConfirmationDescription_Text => ResourceManager.GetString(nameof(RecentOrders_AddToBasketResetBasketConfirmationDescription_Text), Culture).SelfOrEmpty();

        public static string RecentOrders_AddToBasketChangeLocationConfirmationDescription_Text => ResourceManager.GetString(nameof(RecentOrders_AddToBasketChangeLocationConfirmationDescription_Text), Culture).SelfOrEmpty();

        public static string RecentOrders_AddToBasketChangeLocationAndResetBasketConfirmationDescription_Text => ResourceManager.GetString(nameof(RecentOrders_AddToBasketChangeLocationAndResetBasketConfirmationDescription_Text), Culture).SelfOrEmpty();

        public static string RecentOrders_AddToBasketConfirm_Text => ResourceManager.GetString(nameof(RecentOrders_AddToBasketConfirm_Text), Culture).SelfOrEmpty();

        public static string RecentOrders_AddToBasketCancel_Text => ResourceManager.GetString(nameof(RecentOrders_AddToBasketCancel_Text), Culture).SelfOrEmpty();

        /// <summary>
        /// Six order state labels follow: cancelled, completed, in progress, pending manual fire,
        /// scheduled and transmitting. Each state has its own key, and no mapping from an order
        /// state value to a property exists in this class.
        /// </summary>
        public static string RecentOrders_CancelledState_Text => ResourceManager.GetString(nameof(RecentOrders_CancelledState_Text), Culture).SelfOrEmpty();

        public static string RecentOrders_CompletedState_Text => ResourceManager.GetString(nameof(RecentOrders_CompletedState_Text), Culture).SelfOrEmpty();

        public static string RecentOrders_InProgressState_Text => ResourceManager.GetString(nameof(RecentOrders_InProgressState_Text), Culture).SelfOrEmpty();

        public static string RecentOrders_PendingManualFireState_Text => ResourceManager.GetString(nameof(RecentOrders_PendingManualFireState_Text), Culture).SelfOrEmpty();

        public static string RecentOrders_ScheduledState_Text => ResourceManager.GetString(nameof(RecentOrders_ScheduledState_Text), Culture).SelfOrEmpty();

        public static string RecentOrders_TransmittingState_Text => ResourceManager.GetString(nameof(RecentOrders_TransmittingState_Text), Culture).SelfOrEmpty();

        /// <summary>
        /// The no-recents header ends the list and is built the same way as every other property
        /// here: nameof supplies the key and Culture selects the language, with the result passed
        /// through SelfOrEmpty.
        /// </summary>
        public static string RecentOrders_NoRecents_Header => ResourceManager.GetString(nameof(RecentOrders_NoRecents_Header), Culture).SelfOrEmpty();
    }
}
