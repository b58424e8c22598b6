using System.Globalization;
using FlexiMvvm;

namespace WelneRo.Framework.Resources {
    
    /// <summary>
    /// Exposes every localized string as a static property. Each read looks the key up again, so
    /// changes to Culture or to the preferred source apply on the next read. A missing entry comes
    /// back as empty text, never null.
    /// </summary>
    public class Strings {
        
        /// <summary>
        /// Stays null until first use. It is then reused for the rest of the process, so the
        /// preferred source set on it outlives any one screen.
        /// </summary>
        private static WelneRo.Framework.Localization.DelegatingResourceManager _delegatingResourceManager;

        /// <summary>
        /// Builds the delegating manager on first access. Every property and
        /// WrapWithPreferredResources go through this same instance, so one preferred source covers
        /// all strings.
        /// </summary>
        private static WelneRo.Framework.Localization.DelegatingResourceManager DelegatingResourceManager {
            get {
                if (_delegatingResourceManager == null) {
                    // The base name has to match the embedded resource name in the assembly
                    // holding Strings. If it doesn't, every lookup finds nothing, and every
                    // property returns empty text without throwing.
                    _delegatingResourceManager = new WelneRo.Framework.Localization.DelegatingResourceManager(new WelneRo.Framework.Localization.ResourceManagerWrapper(new System.Resources.ResourceManager("WelneRo.Framework.Resources.Strings", typeof(Strings).Assembly)));
                }
                return _delegatingResourceManager;
            }
        }

        /// <summary>
        /// Public view of the lookup as the interface type. Callers can read through it but cannot
        /// reach PreferredResourceManager; only WrapWithPreferredResources sets that.
        /// </summary>
        public static WelneRo.Framework.Localization.IResourceManager ResourceManager {
            get {
                return DelegatingResourceManager;
            }
        }
        
        /// <summary>
        /// Passed to every lookup. This class never sets it, so until a caller assigns it, lookups
        /// get whatever the wrapped manager does with a null culture.
        /// </summary>
        public static CultureInfo Culture { get; set; }

        /// <summary>
        /// Puts another source in front of the built-in strings. Calling it again replaces the
        /// earlier source; the two are not stacked.
        /// </summary>
        public static void WrapWithPreferredResources(WelneRo.Framework.Localization.IResourceManager preferredResourceManager) {
            // Rejects null, so this cannot be used to remove a preferred source once one has been
            // set.
            if (preferredResourceManager == null) {
                throw new System.ArgumentNullException("preferredResourceManager");
            }
            // Because the properties hold no cache, text already read keeps its old value. Only
            // later reads see the new source.
            DelegatingResourceManager.PreferredResourceManager = preferredResourceManager;
        }
        
        /// <summary>
        /// Every property follows this pattern: look up the key that matches its own name, then
        /// turn null into empty text. Renaming a property without renaming its key makes it return
        /// empty text.
        /// </summary>
        public static string BrandName {
            get {
                // SelfOrEmpty lets callers bind or format the result without checking for null.
                return ResourceManager.GetString("BrandName", Culture).SelfOrEmpty();
            }
        }
        
        public static string Accessibility_Back {
            get {
                return ResourceManager.GetString("Accessibility_Back", Culture).SelfOrEmpty();
            }
        }
        
        public static string Accessibility_Close {
            get {
                return ResourceManager.GetString("Accessibility_Close", Culture).SelfOrEmpty();
            }
        }
        
        public static string RewardDetails_Reward_Title {
            get {
                return ResourceManager.GetString("RewardDetails_Reward_Title", Culture).SelfOrEmpty();
            }
        }
        
        public static string RewardDetails_RedeemInStore {
            get {
                return ResourceManager.GetString("RewardDetails_RedeemInStore", Culture).SelfOrEmpty();
            }
        }
        
        public static string RewardDetails_RedeemInApp {
            get {
                return ResourceManager.GetString("RewardDetails_RedeemInApp", Culture).SelfOrEmpty();
            }
        }
        
        /// <summary>
        /// Returns a composite format string, not finished text. The caller fills in its arguments.
        /// A missing entry gives empty text, so formatting then yields empty text.
        /// </summary>
        public static string RewardDetails_ExpiresOnFormat {
            get {
                return ResourceManager.GetString("RewardDetails_ExpiresOnFormat", Culture).SelfOrEmpty();
            }
        }
        
        public static string SpecialOffer_RedeemInApp {
            get {
                return ResourceManager.GetString("SpecialOffer_RedeemInApp", Culture).SelfOrEmpty();
            }
        }
        
        public static string SpecialOffer_RedeemInStore {
            get {
                return ResourceManager.GetString("SpecialOffer_RedeemInStore", Culture).SelfOrEmpty();
            }
        }
        
        public static string DeliveryMode_PickUpWindow {
            get {
                return ResourceManager.GetString("DeliveryMode_PickUpWindow", Culture).SelfOrEmpty();
            }
        }
        
        public static string DeliveryMode_Curbside {
            get {
                return ResourceManager.GetString("DeliveryMode_Curbside", Culture).SelfOrEmpty();
            }
        }
        
        public static string DeliveryMode_PickUpStation {
            get {
                return ResourceManager.GetString("DeliveryMode_PickUpStation", Culture).SelfOrEmpty();
            }
        }
        
        public static string DeliveryMode_Delivery {
            get {
                return ResourceManager.GetString("DeliveryMode_Delivery", Culture).SelfOrEmpty();
            }
        }
        
        public static string OrderConfirmation_Call {
            get {
                return ResourceManager.GetString("OrderConfirmation_Call", Culture).SelfOrEmpty();
            }
        }
        
        public static string OrderConfirmation_DispatchCall {
            get {
                return ResourceManager.GetString("OrderConfirmation_DispatchCall", Culture).SelfOrEmpty();
            }
        }
        
        public static string OrderConfirmation_Navigate {
            get {
                return ResourceManager.GetString("OrderConfirmation_Navigate", Culture).SelfOrEmpty();
            }
        }
        
        public static string OrderConfirmation_OrderPlaced_Title {
            get {
                return ResourceManager.GetString("OrderConfirmation_OrderPlaced_Title", Culture).SelfOrEmpty();
            }
        }
        
        public static string OrderConfirmation_Arrival_Title {
            get {
                return ResourceManager.GetString("OrderConfirmation_Arrival_Title", Culture).SelfOrEmpty();
            }
        }
        
        public static string OrderConfirmation_PickupWindow_Arrival_Title {
            get {
                return ResourceManager.GetString("OrderConfirmation_PickupWindow_Arrival_Title", Culture).SelfOrEmpty();
            }
        }
        
        public static string OrderConfirmation_OrderSummary {
            get {
                return ResourceManager.GetString("OrderConfirmation_OrderSummary", Culture).SelfOrEmpty();
            }
        }
        
        public static string OrderConfirmation_ViewRecentOrders_Button {
            get {
                return ResourceManager.GetString("OrderConfirmation_ViewRecentOrders_Button", Culture).SelfOrEmpty();
            }
        }
        
        public static string OrderConfirmation_Done_Button {
            get {
                return ResourceManager.GetString("OrderConfirmation_Done_Button", Culture).SelfOrEmpty();
            }
        }
        
        public static string OrderConfirmation_Subtotal {
            get {
                return ResourceManager.GetString("OrderConfirmation_Subtotal", Culture).SelfOrEmpty();
            }
        }
        
        public static string OrderConfirmation_Discount {
            get {
                return ResourceManager.GetString("OrderConfirmation_Discount", Culture).SelfOrEmpty();
            }
        }
        
        public static string OrderConfirmation_DeliveryFee {
            get {
                return ResourceManager.GetString("OrderConfirmation_DeliveryFee", Culture).SelfOrEmpty();
            }
        }
        
        public static string OrderConfirmation_Tip {
            get {
                return ResourceManager.GetString("OrderConfirmation_Tip", Culture).SelfOrEmpty();
            }
        }
        
        public static string OrderConfirmation_Total {
            get {
                return ResourceManager.GetString("OrderConfirmation_Total", Culture).SelfOrEmpty();
            }
        }
        
        /// <summary>
        /// Format string; the caller supplies the arguments. Its placeholders have to match what
        /// the caller passes, or string.Format throws.
        /// </summary>
        public static string OrderConfirmation_OrderFormat {
            get {
                return ResourceManager.GetString("OrderConfirmation_OrderFormat", Culture).SelfOrEmpty();
            }
        }
        
        public static string OrderConfirmation_PickupTime {
            get {
                return ResourceManager.GetString("OrderConfirmation_PickupTime", Culture).SelfOrEmpty();
            }
        }
        
        public static string OrderConfirmation_DeliveryTime {
            get {
                return ResourceManager.GetString("OrderConfirmation_DeliveryTime", Culture).SelfOrEmpty();
            }
        }
        
        public static string OrderConfirmation_TableNumber_Header {
            get {
                return ResourceManager.GetString("OrderConfirmation_TableNumber_Header", Culture).SelfOrEmpty();
            }
        }
        
        public static string OrderConfirmation_FromAddress {
            get {
                return ResourceManager.GetString("OrderConfirmation_FromAddress", Culture).SelfOrEmpty();
            }
        }
        
        public static string OrderConfirmation_ToAddress {
            get {
                return ResourceManager.GetString("OrderConfirmation_ToAddress", Culture).SelfOrEmpty();
            }
        }
        
        public static string OrderConfirmation_AddressHeader_TableSide {
            get {
                return ResourceManager.GetString("OrderConfirmation_AddressHeader_TableSide", Culture).SelfOrEmpty();
            }
        }
        
        public static string OrderConfirmation_DeliveryFromFormat {
            get {
                return ResourceManager.GetString("OrderConfirmation_DeliveryFromFormat", Culture).SelfOrEmpty();
            }
        }
        
        public static string OrderConfirmation_Curbside_Description {
            get {
                return ResourceManager.GetString("OrderConfirmation_Curbside_Description", Culture).SelfOrEmpty();
            }
        }
        
        public static string OrderConfirmation_Curbside_UserArrivalDescription {
            get {
                return ResourceManager.GetString("OrderConfirmation_Curbside_UserArrivalDescription", Culture).SelfOrEmpty();
            }
        }
        
        public static string OrderConfirmation_Curbside_UserArrivedDescription {
            get {
                return ResourceManager.GetString("OrderConfirmation_Curbside_UserArrivedDescription", Culture).SelfOrEmpty();
            }
        }
        
        public static string OrderConfirmation_PickupStationDescription {
            get {
                return ResourceManager.GetString("OrderConfirmation_PickupStationDescription", Culture).SelfOrEmpty();
            }
        }
        
        public static string OrderConfirmation_PickupWindow_Description {
            get {
                return ResourceManager.GetString("OrderConfirmation_PickupWindow_Description", Culture).SelfOrEmpty();
            }
        }
        
        public static string OrderConfirmation_TableSide_Description {
            get {
                return ResourceManager.GetString("OrderConfirmation_TableSide_Description", Culture).SelfOrEmpty();
            }
        }
        
        /// <summary>
        /// Format string; the caller supplies the table number.
        /// </summary>
        public static string OrderConfirmation_TableNumber_Format {
            get {
                return ResourceManager.GetString("OrderConfirmation_TableNumber_Format", Culture).SelfOrEmpty();
            }
        }
        
        public static string OrderConfirmation_PickWindow_Header {
            get {
                return ResourceManager.GetString("OrderConfirmation_PickWindow_Header", Culture).SelfOrEmpty();
            }
        }
        
        public static string ErrorDialog_Title {
            get {
                return ResourceManager.GetString("ErrorDialog_Title", Culture).SelfOrEmpty();
            }
        }
        
        public static string ErrorDialog_Message_Generic {
            get {
                return ResourceManager.GetString("ErrorDialog_Message_Generic", Culture).SelfOrEmpty();
            }
        }
        
        public static string ErrorDialog_Action_Ok {
            get {
                return ResourceManager.GetString("ErrorDialog_Action_Ok", Culture).SelfOrEmpty();
            }
        }
        
        /// <summary>
        /// Text used for a phone call failure. It is read when the error is shown, so it follows
        /// Culture at that moment.
        /// </summary>
        public static string PhoneCall_InvalidPhoneNumberException {
            get {
                return ResourceManager.GetString("PhoneCall_InvalidPhoneNumberException", Culture).SelfOrEmpty();
            }
        }
        
        public static string PhoneCall_NotSupportedException {
            get {
                return ResourceManager.GetString("PhoneCall_NotSupportedException", Culture).SelfOrEmpty();
            }
        }
        
        public static string PhoneCall_UnknownException {
            get {
                return ResourceManager.GetString("PhoneCall_UnknownException", Culture).SelfOrEmpty();
            }
        }
        
        public static string ExternalNavigation_UnknownException
        {
            get
            {
                return ResourceManager.GetString("ExternalNavigation_UnknownException", Culture).SelfOrEmpty();
            }
        }

        public static string OrderConfirmation_RewardsHeader {
            get {
                return ResourceManager.GetString("OrderConfirmation_RewardsHeader", Culture).SelfOrEmpty();
            }
        }
        
        public static string OrderConfirmation_RewardsTitle {
            get {
                return ResourceManager.GetString("OrderConfirmation_RewardsTitle", Culture).SelfOrEmpty();
            }
        }
        
        public static string OrderConfirmation_RewardsDescription {
            get {
                return ResourceManager.GetString("OrderConfirmation_RewardsDescription", Culture).SelfOrEmpty();
            }
        }
        
        public static string OrderConfirmation_ViewRewards {
            get {
                return ResourceManager.GetString("OrderConfirmation_ViewRewards", Culture).SelfOrEmpty();
            }
        }
        
        public static string BarcodeScanner_Title {
            get {
                return ResourceManager.GetString("BarcodeScanner_Title", Culture).SelfOrEmpty();
            }
        }
        
        public static string BarcodeScanner_Description {
            get {
                return ResourceManager.GetString("BarcodeScanner_Description", Culture).SelfOrEmpty();
            }
        }
        
        public static string ScanBarcode_SuccessfulScanNotification {
            get {
                return ResourceManager.GetString("ScanBarcode_SuccessfulScanNotification", Culture).SelfOrEmpty();
            }
        }
        
        public static string ScanBarcode_Validation_RequiredMessage {
            get {
                return ResourceManager.GetString("ScanBarcode_Validation_RequiredMessage", Culture).SelfOrEmpty();
            }
        }

        public static string ScanBarcode_Title {
            get {
                return ResourceManager.GetString("ScanBarcode_Title", Culture).SelfOrEmpty();
            }
        }
        
        public static string ScanBarcode_Header {
            get {
                return ResourceManager.GetString("ScanBarcode_Header", Culture).SelfOrEmpty();
            }
        }
        
        public static string ScanBarcode_DescriptionText {
            get {
                return ResourceManager.GetString("ScanBarcode_DescriptionText", Culture).SelfOrEmpty();
            }
        }
        
        public static string ScanBarcode_Hint {
            get {
                return ResourceManager.GetString("ScanBarcode_Hint", Culture).SelfOrEmpty();
            }
        }
        
        public static string ScanBarcode_Accessibility_OpenCameraMessage {
            get {
                return ResourceManager.GetString("ScanBarcode_Accessibility_OpenCameraMessage", Culture).SelfOrEmpty();
            }
        }
        
        public static string ScanBarcode_Continue {
            get {
                return ResourceManager.GetString("ScanBarcode_Continue", Culture).SelfOrEmpty();
            }
        }
        
        public static string ScanBarcode_Validation_Error {
            get {
                return ResourceManager.GetString("ScanBarcode_Validation_Error", Culture).SelfOrEmpty();
            }
        }
        
        public static string ReferFriend_CopyReferralCode {
            get {
                return ResourceManager.GetString("ReferFriend_CopyReferralCode", Culture).SelfOrEmpty();
            }
        }
        
        public static string ReferFriend_Description {
            get {
                return ResourceManager.GetString("ReferFriend_Description", Culture).SelfOrEmpty();
            }
        }
        
        public static string ReferFriend_Header {
            get {
                return ResourceManager.GetString("ReferFriend_Header", Culture).SelfOrEmpty();
            }
        }
        
        public static string ReferFriend_Or {
            get {
                return ResourceManager.GetString("ReferFriend_Or", Culture).SelfOrEmpty();
            }
        }
        
        public static string ReferFriend_Share_Message {
            get {
                return ResourceManager.GetString("ReferFriend_Share_Message", Culture).SelfOrEmpty();
            }
        }
        
        public static string ReferFriend_Share_Title {
            get {
                return ResourceManager.GetString("ReferFriend_Share_Title", Culture).SelfOrEmpty();
            }
        }
        
        public static string ReferFriend_Title {
            get {
                return ResourceManager.GetString("ReferFriend_Title", Culture).SelfOrEmpty();
            }
        }
        
        public static string ReferFriend_UserNotification_Message_CopiedToClipboard {
            get {
                return ResourceManager.GetString("ReferFriend_UserNotification_Message_CopiedToClipboard", Culture).SelfOrEmpty();
            }
        }
        
        public static string EarnPoints_Title {
            get {
                return ResourceManager.GetString("EarnPoints_Title", Culture).SelfOrEmpty();
            }
        }
        
        public static string EarnPoints_Header {
            get {
                return ResourceManager.GetString("EarnPoints_Header", Culture).SelfOrEmpty();
            }
        }
        
        public static string EarnPoints_Description {
            get {
                return ResourceManager.GetString("EarnPoints_Description", Culture).SelfOrEmpty();
            }
        }
        
        public static string EarnPoints_PlacedInStore_Header {
            get {
                return ResourceManager.GetString("EarnPoints_PlacedInStore_Header", Culture).SelfOrEmpty();
            }
        }
        
        public static string EarnPoints_PlacedInStore_Description {
            get {
                return ResourceManager.GetString("EarnPoints_PlacedInStore_Description", Culture).SelfOrEmpty();
            }
        }
        
        public static string EarnPoints_PlacedInStore_ScanBarcode {
            get {
                return ResourceManager.GetString("EarnPoints_PlacedInStore_ScanBarcode", Culture).SelfOrEmpty();
            }
        }
        
        public static string RewardDetails_Offer_Title {
            get {
                return ResourceManager.GetString("RewardDetails_Offer_Title", Culture).SelfOrEmpty();
            }
        }
        
        public static string RedeemInStore_TimeRemainingDescription {
            get {
                return ResourceManager.GetString("RedeemInStore_TimeRemainingDescription", Culture).SelfOrEmpty();
            }
        }
        
        public static string RedeemInStore_TimeRemainingFormat {
            get {
                return ResourceManager.GetString("RedeemInStore_TimeRemainingFormat", Culture).SelfOrEmpty();
            }
        }
        
        public static string RedeemInStore_Title {
            get {
                return ResourceManager.GetString("RedeemInStore_Title", Culture).SelfOrEmpty();
            }
        }
        
        public static string RedeemInStore_TrackingCodeDescription {
            get {
                return ResourceManager.GetString("RedeemInStore_TrackingCodeDescription", Culture).SelfOrEmpty();
            }
        }

        public static string RedeemInStore_LearnMore {
            get {
                return ResourceManager.GetString("RedeemInStore_LearnMore", Culture).SelfOrEmpty();
            }
        }

        public static string ScanBarcode_SuccessfulAcceptedNotification
        {
            get
            {
                return ResourceManager.GetString("ScanBarcode_SuccessfulAcceptedNotification", Culture).SelfOrEmpty();
            }
        }

        public static string RewardConfirmationDialog_Dialog_Title
        {
            get
            {
                return ResourceManager.GetString("RewardConfirmationDialog_Dialog_Title", Culture).SelfOrEmpty();
            }
        }

        public static string ConfirmationDialog_Cancel
        {
            get
            {
                return ResourceManager.GetString("ConfirmationDialog_Cancel", Culture).SelfOrEmpty();
            }
        }

        public static string ConfirmationDialog_Continue
        {
            get
            {
                return ResourceManager.GetString("ConfirmationDialog_Continue", Culture).SelfOrEmpty();
            }
        }

        public static string RedeemInApp_DiscardReward_Confirmation
        {
            get
            {
                return ResourceManager.GetString("RedeemInApp_DiscardReward_Confirmation", Culture).SelfOrEmpty();
            }
        }

        public static string RedeemInApp_DiscardCoupon_Confirmation
        {
            get
            {
                return ResourceManager.GetString("RedeemInApp_DiscardCoupon_Confirmation", Culture).SelfOrEmpty();
            }
        }

        public static string RedeemInApp_RewardWasApplied_Notification
        {
            get
            {
                return ResourceManager.GetString("RedeemInApp_RewardWasApplied_Notification", Culture).SelfOrEmpty();
            }
        }

        public static string UserError_Dialog_Title
        {
            get
            {
                return ResourceManager.GetString("UserError_Dialog_Title", Culture).SelfOrEmpty();
            }
        }

        public static string UserError_Dialog_Action_Ok
        {
            get
            {
                return ResourceManager.GetString("UserError_Dialog_Action_Ok", Culture).SelfOrEmpty();
            }
        }

        public static string RedeemInApp_AddToBasket_Header
        {
            get
            {
                return ResourceManager.GetString("RedeemInApp_AddToBasket_Header", Culture).SelfOrEmpty();
            }
        }

        public static string RedeemInApp_AddToBasket_Description
        {
            get
            {
                return ResourceManager.GetString("RedeemInApp_AddToBasket_Description", Culture).SelfOrEmpty();
            }
        }

        public static string RedeemInApp_AddToBasket_GotIt
        {
            get
            {
                return ResourceManager.GetString("RedeemInApp_AddToBasket_GotIt", Culture).SelfOrEmpty();
            }
        }

        public static string RedeemInBasket_Header
        {
            get
            {
                return ResourceManager.GetString("RedeemInBasket_Header", Culture).SelfOrEmpty();
            }
        }

        public static string RedeemInBasket_Description
        {
            get
            {
                return ResourceManager.GetString("RedeemInBasket_Description", Culture).SelfOrEmpty();
            }
        }

        public static string RedeemInBasket_Submit
        {
            get
            {
                return ResourceManager.GetString("RedeemInBasket_Submit", Culture).SelfOrEmpty();
            }
        }

        public static string OrderReview_Title
        {
            get
            {
                return ResourceManager.GetString("OrderReview_Title", Culture).SelfOrEmpty();
            }
        }

        public static string OrderReview_AddItem_Button
        {
            get
            {
                return ResourceManager.GetString("OrderReview_AddItem_Button", Culture).SelfOrEmpty();
            }
        }

        public static string OrderReview_ToCheckout_Button
        {
            get
            {
                return ResourceManager.GetString("OrderReview_ToCheckout_Button", Culture).SelfOrEmpty();
            }
        }

        public static string OrderReview_OrderSummary_Text
        {
            get
            {
                return ResourceManager.GetString("OrderReview_OrderSummary_Text", Culture).SelfOrEmpty();
            }
        }

        public static string OrderReview_Subtotal_Text
        {
            get
            {
                return ResourceManager.GetString("OrderReview_Subtotal_Text", Culture).SelfOrEmpty();
            }
        }

        public static string OrderReview_Tax_Text
        {
            get
            {
                return ResourceManager.GetString("OrderReview_Tax_Text", Culture).SelfOrEmpty();
            }
        }

        public static string OrderReview_Discount_Text
        {
            get
            {
                return ResourceManager.GetString("OrderReview_Discount_Text", Culture).SelfOrEmpty();
            }
        }

        public static string OrderReview_DeliveryFee_Text
        {
            get
            {
                return ResourceManager.GetString("OrderReview_DeliveryFee_Text", Culture).SelfOrEmpty();
            }
        }

        public static string OrderReview_ServiceFee_Text
        {
            get
            {
                return ResourceManager.GetString("OrderReview_ServiceFee_Text", Culture).SelfOrEmpty();
            }
        }

        public static string OrderReview_Tip_Text
        {
            get
            {
                return ResourceManager.GetString("OrderReview_Tip_Text", Culture).SelfOrEmpty();
            }
        }

        public static string OrderReview_Total_Text
        {
            get
            {
                return ResourceManager.GetString("OrderReview_Total_Text", Culture).SelfOrEmpty();
            }
        }

        public static string OrderReview_Tag_Custom_Text
        {
            get
            {
                return ResourceManager.GetString("OrderReview_Tag_Custom_Text", Culture).SelfOrEmpty();
            }
        }

        public static string OrderReview_Edit_Button
        {
            get
            {
                return ResourceManager.GetString("OrderReview_Edit_Button", Culture).SelfOrEmpty();
            }
        }

        public static string OrderReview_Duplicate_Button
        {
            get
            {
                return ResourceManager.GetString("OrderReview_Duplicate_Button", Culture).SelfOrEmpty();
            }
        }

        public static string OrderReview_Combo_Default
        {
            get
            {
                return ResourceManager.GetString("OrderReview_Combo_Default", Culture).SelfOrEmpty();
            }
        }

        public static string OrderReview_OrderProduct_Customization_Add_Text
        {
            get
            {
                return ResourceManager.GetString("OrderReview_OrderProduct_Customization_Add_Text", Culture).SelfOrEmpty();
            }
        }

        public static string OrderReview_OrderProduct_Customization_Remove_Text
        {
            get
            {
                return ResourceManager.GetString("OrderReview_OrderProduct_Customization_Remove_Text", Culture).SelfOrEmpty();
            }
        }

        public static string OrderReview_OrderProduct_Customization_Side_Text
        {
            get
            {
                return ResourceManager.GetString("OrderReview_OrderProduct_Customization_Side_Text", Culture).SelfOrEmpty();
            }
        }

        public static string Order_Review_RewardWasApplied_Notification_Text
        {
            get
            {
                return ResourceManager.GetString("Order_Review_RewardWasApplied_Notification_Text", Culture).SelfOrEmpty();
            }
        }

        public static string Order_Review_RewardWasRemoved_Notification_Text
        {
            get
            {
                return ResourceManager.GetString("Order_Review_RewardWasRemoved_Notification_Text", Culture).SelfOrEmpty();
            }
        }

        public static string Order_Review_Delete_Confirmation_Header_Text
        {
            get
            {
                return ResourceManager.GetString("Order_Review_Delete_Confirmation_Header_Text", Culture).SelfOrEmpty();
            }
        }

        public static string Order_Review_Delete_Confirmation_Message_Text
        {
            get
            {
                return ResourceManager.GetString("Order_Review_Delete_Confirmation_Message_Text", Culture).SelfOrEmpty();
            }
        }

        public static string Order_Review_Delete_Confirmation_Remove_Button_Text
        {
            get
            {
                return ResourceManager.GetString("Order_Review_Delete_Confirmation_Remove_Button_Text", Culture).SelfOrEmpty();
            }
        }

        public static string Order_Review_Delete_Confirmation_Cancel_Button_Text
        {
            get
            {
                return ResourceManager.GetString("Order_Review_Delete_Confirmation_Cancel_Button_Text", Culture).SelfOrEmpty();
            }
        }

        public static string Order_Review_Product_Deleted_Notification_Text
        {
            get
            {
                return ResourceManager.GetString("Order_Review_Product_Deleted_Notification_Text", Culture).SelfOrEmpty();
            }
        }

        public static string Order_Review_Product_Duplicated_Notification_Text
        {
            get
            {
                return ResourceManager.GetString("Order_Review_Product_Duplicated_Notification_Text", Culture).SelfOrEmpty();
            }
        }

        public static string Order_ExpiredNotification
        {
            get
            {
                return ResourceManager.GetString("Order_ExpiredNotification", Culture).SelfOrEmpty();
            }
        }

        public static string CouponConfirmationDialog_Discard_Reward_Confirmation_Text
        {
            get
            {
                return ResourceManager.GetString("CouponConfirmationDialog_Discard_Reward_Confirmation_Text", Culture).SelfOrEmpty();
            }
        }

        public static string RewardConfirmationDialog_Discard_Coupon_Confirmation_Text
        {
            get
            {
                return ResourceManager.GetString("RewardConfirmationDialog_Discard_Coupon_Confirmation_Text", Culture).SelfOrEmpty();
            }
        }

        public static string ConfirmationDialog_Cancel_Button
        {
            get
            {
                return ResourceManager.GetString("ConfirmationDialog_Cancel_Button", Culture).SelfOrEmpty();
            }
        }

        public static string ConfirmationDialog_Continue_Button
        {
            get
            {
                return ResourceManager.GetString("ConfirmationDialog_Continue_Button", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        /// Format string; the caller supplies the arguments. Empty text when the entry is missing.
        /// </summary>
        public static string Checkout_OrderDetails_ContactInfoDescription_FormatText
        {
            get
            {
                return ResourceManager.GetString("Checkout_OrderDetails_ContactInfoDescription_FormatText", Culture).SelfOrEmpty();
            }
        }

        public static string Checkout_OrderDetails_ContactInfo_Not_Entered_Text
        {
            get
            {
                return ResourceManager.GetString("Checkout_OrderDetails_ContactInfo_Not_Entered_Text", Culture).SelfOrEmpty();
            }
        }

        public static string SignUp_FirstName_Placeholder_Text {
            get {
                return ResourceManager.GetString("SignUp_FirstName_Placeholder_Text", Culture).SelfOrEmpty();
            }
        }

        public static string SignUp_LastName_Placeholder_Text
        {
            get
            {
                return ResourceManager.GetString("SignUp_LastName_Placeholder_Text", Culture).SelfOrEmpty();
            }
        }

        public static string SignUp_PhoneNumber_Placeholder_Text {
            get {
                return ResourceManager.GetString("SignUp_PhoneNumber_Placeholder_Text", Culture).SelfOrEmpty();
            }
        }

        public static string SignUp_Email_Placeholder_Text
        {
            get
            {
                return ResourceManager.GetString("SignUp_Email_Placeholder_Text", Culture).SelfOrEmpty();
            }
        }

        public static string Submenu_CaloriesFormat_Text
        {
            get
            {
                return ResourceManager.GetString("Submenu_CaloriesFormat_Text", Culture).SelfOrEmpty();
            }
        }

        public static string SignUp_Birthdate_Placeholder_Text {
            get {
                return ResourceManager.GetString("SignUp_Birthdate_Placeholder_Text", Culture).SelfOrEmpty();
            }
        }
        
        public static string UserInfo_Birthday_HelperText {
            get {
                return ResourceManager.GetString("UserInfo_Birthday_HelperText", Culture).SelfOrEmpty();
            }
        }
        
        public static string Validation_FirstName_NotEmpty_Text
        {
            get
            {
                return ResourceManager.GetString("Validation_FirstName_NotEmpty_Text", Culture).SelfOrEmpty();
            }
        }

        public static string Validation_LastName_NotEmpty_Text
        {
            get
            {
                return ResourceManager.GetString("Validation_LastName_NotEmpty_Text", Culture).SelfOrEmpty();
            }
        }

        public static string Validation_Phone_NotEmpty_Text
        {
            get
            {
                return ResourceManager.GetString("Validation_Phone_NotEmpty_Text", Culture).SelfOrEmpty();
            }
        }

        public static string Validation_Email_NotEmpty_Text
        {
            get
            {
                return ResourceManager.GetString("Validation_Email_NotEmpty_Text", Culture).SelfOrEmpty();
            }
        }

        public static string Validation_Email_WrongFormat_Text
        {
            get
            {
                return ResourceManager.GetString("Validation_Email_WrongFormat_Text", Culture).SelfOrEmpty();
            }
        }

        public static string AddCreditCard_Title_Text
        {
            get
            {
                return ResourceManager.GetString("AddCreditCard_Title_Text", Culture).SelfOrEmpty();
            }
        }

        public static string AddCreditCard_FullName_Placeholder_Text
        {
            get
            {
                return ResourceManager.GetString("AddCreditCard_FullName_Placeholder_Text", Culture).SelfOrEmpty();
            }
        }

        public static string AddCreditCard_CardNumber_Placeholder_Text
        {
            get
            {
                return ResourceManager.GetString("AddCreditCard_CardNumber_Placeholder_Text", Culture).SelfOrEmpty();
            }
        }

        public static string AddCreditCard_SecurityCode_Placeholder_Text
        {
            get
            {
                return ResourceManager.GetString("AddCreditCard_SecurityCode_Placeholder_Text", Culture).SelfOrEmpty();
            }
        }

        public static string AddCreditCard_ExpirationDate_Placeholder_Text
        {
            get
            {
                return ResourceManager.GetString("AddCreditCard_ExpirationDate_Placeholder_Text", Culture).SelfOrEmpty();
            }
        }

        public static string AddCreditCard_ZipCode_Placeholder_Text
        {
            get
            {
                return ResourceManager.GetString("AddCreditCard_ZipCode_Placeholder_Text", Culture).SelfOrEmpty();
            }
        }

        public static string AddCreditCard_SaveForLater_Checkbox
        {
            get
            {
                return ResourceManager.GetString("AddCreditCard_SaveForLater_Checkbox", Culture).SelfOrEmpty();
            }
        }

        public static string AddCreditCard_AddCard_Button
        {
            get
            {
                return ResourceManager.GetString("AddCreditCard_AddCard_Button", Culture).SelfOrEmpty();
            }
        }

        public static string Validation_CreditCard_InvalidFullName
        {
            get
            {
                return ResourceManager.GetString("Validation_CreditCard_InvalidFullName", Culture).SelfOrEmpty();
            }
        }

        public static string Validation_CreditCard_InvalidCardNumber
        {
            get
            {
                return ResourceManager.GetString("Validation_CreditCard_InvalidCardNumber", Culture).SelfOrEmpty();
            }
        }

        public static string Validation_CreditCard_InvalidSecurityCode
        {
            get
            {
                return ResourceManager.GetString("Validation_CreditCard_InvalidSecurityCode", Culture).SelfOrEmpty();
            }
        }

        public static string Validation_CreditCard_InvalidExpirationDate
        {
            get
            {
                return ResourceManager.GetString("Validation_CreditCard_InvalidExpirationDate", Culture).SelfOrEmpty();
            }
        }

        public static string Validation_CreditCard_InvalidZipCode
        {
            get
            {
                return ResourceManager.GetString("Validation_CreditCard_InvalidZipCode", Culture).SelfOrEmpty();
            }
        }

        public static string Validation_CreditCard_FullName_NotEmpty_Text
        {
            get
            {
                return ResourceManager.GetString("Validation_CreditCard_FullName_NotEmpty_Text", Culture).SelfOrEmpty();
            }
        }

        public static string Validation_CreditCard_CardNumber_NotEmpty_Text
        {
            get
            {
                return ResourceManager.GetString("Validation_CreditCard_CardNumber_NotEmpty_Text", Culture).SelfOrEmpty();
            }
        }

        public static string Validation_CreditCard_SecurityCode_NotEmpty_Text
        {
            get
            {
                return ResourceManager.GetString("Validation_CreditCard_SecurityCode_NotEmpty_Text", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        /// The key is spelled exactly as it appears here. The resource file entry must use the same
        /// spelling, or this property returns empty text.
        /// </summary>
        public static string Validation_CreditCard_ExpirationDare_NotEmpty_Text
        {
            get
            {
                return ResourceManager.GetString("Validation_CreditCard_ExpirationDare_NotEmpty_Text", Culture).SelfOrEmpty();
            }
        }

        public static string Validation_CreditCard_ZipCode_NotEmpty_Text
        {
            get
            {
                return ResourceManager.GetString("Validation_CreditCard_ZipCode_NotEmpty_Text", Culture).SelfOrEmpty();
            }
        }

        public static string ReplaceCreditCardConfirmation_Title_Text
        {
            get
            {
                return ResourceManager.GetString("ReplaceCreditCardConfirmation_Title_Text", Culture).SelfOrEmpty();
            }
        }

        public static string ReplaceCreditCardConfirmation_Description_Text
        {
            get
            {
                return ResourceManager.GetString("ReplaceCreditCardConfirmation_Description_Text", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        /// Format string for an accessibility label. Screen readers announce empty text if the
        /// entry is missing.
        /// </summary>
        public static string Accessibility_PaymentMethods_CreditCard_FormatText
        {
            get
            {
                return ResourceManager.GetString("Accessibility_PaymentMethods_CreditCard_FormatText", Culture).SelfOrEmpty();
            }
        }

        public static string Accessibility_PaymentMethods_CreditCard_Unchecked_State_Hint
        {
            get
            {
                return ResourceManager.GetString("Accessibility_PaymentMethods_CreditCard_Unchecked_State_Hint", Culture).SelfOrEmpty();
            }
        }

        public static string Accessibility_PaymentMethods_CreditCard_Remove_State_Hint
        {
            get
            {
                return ResourceManager.GetString("Accessibility_PaymentMethods_CreditCard_Remove_State_Hint", Culture).SelfOrEmpty();
            }
        }

        public static string Accessibility_Selected_Hint_Text
        {
            get
            {
                return ResourceManager.GetString("Accessibility_Selected_Hint_Text", Culture).SelfOrEmpty();
            }
        }

        public static string Checkout_OrderDetails_TableNumber_Title
        {
            get
            {
                return ResourceManager.GetString("Checkout_OrderDetails_TableNumber_Title", Culture).SelfOrEmpty();
            }
        }

        public static string Checkout_OrderDetails_OrderType_Text
        {
            get
            {
                return ResourceManager.GetString("Checkout_OrderDetails_OrderType_Text", Culture).SelfOrEmpty();
            }
        }

        public static string Checkout_OrderDetails_PickingUpFrom_Text
        {
            get
            {
                return ResourceManager.GetString("Checkout_OrderDetails_PickingUpFrom_Text", Culture).SelfOrEmpty();
            }
        }

        public static string Checkout_OrderDetails_DeliveringTo_Text
        {
            get
            {
                return ResourceManager.GetString("Checkout_OrderDetails_DeliveringTo_Text", Culture).SelfOrEmpty();
            }
        }

        public static string Checkout_OrderDetails_DeliveringFrom_Text
        {
            get
            {
                return ResourceManager.GetString("Checkout_OrderDetails_DeliveringFrom_Text", Culture).SelfOrEmpty();
            }
        }

        public static string Checkout_OrderDetails_Location_TableSide_Title {
            get {
                return ResourceManager.GetString("Checkout_OrderDetails_Location_TableSide_Title", Culture).SelfOrEmpty();
            }
        }

        public static string Checkout_OrderDetails_PickupTime_Text
        {
            get
            {
                return ResourceManager.GetString("Checkout_OrderDetails_PickupTime_Text", Culture).SelfOrEmpty();
            }
        }

        public static string Checkout_OrderDetails_DeliveryTime_Text
        {
            get
            {
                return ResourceManager.GetString("Checkout_OrderDetails_DeliveryTime_Text", Culture).SelfOrEmpty();
            }
        }

        public static string Checkout_OrderDetails_TableSideTime_Title {
            get {
                return ResourceManager.GetString("Checkout_OrderDetails_TableSideTime_Title", Culture).SelfOrEmpty();
            }
        }

        public static string Checkout_OrderDetails_AddContactInfo_Text
        {
            get
            {
                return ResourceManager.GetString("Checkout_OrderDetails_AddContactInfo_Text", Culture).SelfOrEmpty();
            }
        }

        public static string Checkout_OrderDetails_AddYourContactInfo_Text
        {
            get
            {
                return ResourceManager.GetString("Checkout_OrderDetails_AddYourContactInfo_Text", Culture).SelfOrEmpty();
            }
        }

        public static string Checkout_OrderDetails_ContactInfo_Text
        {
            get
            {
                return ResourceManager.GetString("Checkout_OrderDetails_ContactInfo_Text", Culture).SelfOrEmpty();
            }
        }

        public static string Checkout_OrderDetails_Save_Text
        {
            get
            {
                return ResourceManager.GetString("Checkout_OrderDetails_Save_Text", Culture).SelfOrEmpty();
            }
        }

        public static string Checkout_OrderDetails_Change_Button
        {
            get
            {
                return ResourceManager.GetString("Checkout_OrderDetails_Change_Button", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        /// The two ASAP formats are separate entries. The caller picks which one to use.
        /// </summary>
        public static string Checkout_OrderDetails_TimeModeAsap_Date_FormatText
        {
            get
            {
                return ResourceManager.GetString("Checkout_OrderDetails_TimeModeAsap_Date_FormatText", Culture).SelfOrEmpty();
            }
        }

        public static string Checkout_OrderDetails_TimeModeAsap_FormatText
        {
            get
            {
                return ResourceManager.GetString("Checkout_OrderDetails_TimeModeAsap_FormatText", Culture).SelfOrEmpty();
            }
        }

        public static string Checkout_OrderDetails_TimeModeLater_FormatText
        {
            get
            {
                return ResourceManager.GetString("Checkout_OrderDetails_TimeModeLater_FormatText", Culture).SelfOrEmpty();
            }
        }

        public static string Checkout_OrderDetails_TimeModeTableSide_FormatText {
            get {
                return ResourceManager.GetString("Checkout_OrderDetails_TimeModeTableSide_FormatText", Culture).SelfOrEmpty();
            }
        }

        public static string Checkout_OrderDetails_PickupTime_NotEnoughTime_Text
        {
            get
            {
                return ResourceManager.GetString("Checkout_OrderDetails_PickupTime_NotEnoughTime_Text", Culture).SelfOrEmpty();
            }
        }

        public static string OrderCheckout_PaymentMethods_SavedCardGroup_Text
        {
            get
            {
                return ResourceManager.GetString("OrderCheckout_PaymentMethods_SavedCardGroup_Text", Culture).SelfOrEmpty();
            }
        }

        public static string OrderCheckout_PaymentMethods_NewCardGroup_Text
        {
            get
            {
                return ResourceManager.GetString("OrderCheckout_PaymentMethods_NewCardGroup_Text", Culture).SelfOrEmpty();
            }
        }

        public static string OrderCheckout_PaymentMethods_AddNewCard_Text
        {
            get
            {
                return ResourceManager.GetString("OrderCheckout_PaymentMethods_AddNewCard_Text", Culture).SelfOrEmpty();
            }
        }

        public static string OrderCheckout_PaymentMethods_ReplaceNewCard_Text
        {
            get
            {
                return ResourceManager.GetString("OrderCheckout_PaymentMethods_ReplaceNewCard_Text", Culture).SelfOrEmpty();
            }
        }

        public static string OrderCheckout_PaymentMethods_Not_Selected_Text
        {
            get
            {
                return ResourceManager.GetString("OrderCheckout_PaymentMethods_Not_Selected_Text", Culture).SelfOrEmpty();
            }
        }

        public static string Checkout_Title_Text
        {
            get
            {
                return ResourceManager.GetString("Checkout_Title_Text", Culture).SelfOrEmpty();
            }
        }

        public static string Order_Change_Type_Confirmation_Title_Text
        {
            get
            {
                return ResourceManager.GetString("Order_Change_Type_Confirmation_Title_Text", Culture).SelfOrEmpty();
            }
        }

        public static string Order_Change_Type_Confirmation_Description_Text
        {
            get
            {
                return ResourceManager.GetString("Order_Change_Type_Confirmation_Description_Text", Culture).SelfOrEmpty();
            }
        }

        public static string Order_Change_Type_Confirmation_Cancel_Button
        {
            get
            {
                return ResourceManager.GetString("Order_Change_Type_Confirmation_Cancel_Button", Culture).SelfOrEmpty();
            }
        }

        public static string Order_Change_Type_Confirmation_Continue_Button
        {
            get
            {
                return ResourceManager.GetString("Order_Change_Type_Confirmation_Continue_Button", Culture).SelfOrEmpty();
            }
        }

        public static string Order_Change_Location_Confirmation_Title_Text
        {
            get
            {
                return ResourceManager.GetString("Order_Change_Location_Confirmation_Title_Text", Culture).SelfOrEmpty();
            }
        }

        public static string Order_Change_Location_Confirmation_Description_Text
        {
            get
            {
                return ResourceManager.GetString("Order_Change_Location_Confirmation_Description_Text", Culture).SelfOrEmpty();
            }
        }

        public static string Order_Change_Location_Confirmation_Cancel_Button
        {
            get
            {
                return ResourceManager.GetString("Order_Change_Location_Confirmation_Cancel_Button", Culture).SelfOrEmpty();
            }
        }

        public static string Order_Change_Location_Confirmation_Continue_Button
        {
            get
            {
                return ResourceManager.GetString("Order_Change_Location_Confirmation_Continue_Button", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        /// Card brand names are ordinary localized entries, so a preferred source can override them
        /// like any other text.
        /// </summary>
        public static string CreditCard_Visa
        {
            get
            {
                return ResourceManager.GetString("CreditCard_Visa", Culture).SelfOrEmpty();
            }
        }

        public static string CreditCard_MasterCard
        {
            get
            {
                return ResourceManager.GetString("CreditCard_MasterCard", Culture).SelfOrEmpty();
            }
        }

        public static string CreditCard_AmericanExpress
        {
            get
            {
                return ResourceManager.GetString("CreditCard_AmericanExpress", Culture).SelfOrEmpty();
            }
        }

        public static string CreditCard_DinersClub
        {
            get
            {
                return ResourceManager.GetString("CreditCard_DinersClub", Culture).SelfOrEmpty();
            }
        }

        public static string CreditCard_Discover
        {
            get
            {
                return ResourceManager.GetString("CreditCard_Discover", Culture).SelfOrEmpty();
            }
        }

        public static string CreditCard_JCB
        {
            get
            {
                return ResourceManager.GetString("CreditCard_JCB", Culture).SelfOrEmpty();
            }
        }

        public static string Order_PromoCodeButton_Add_Title_Text
        {
            get
            {
                return ResourceManager.GetString("Order_PromoCodeButton_Add_Title_Text", Culture).SelfOrEmpty();
            }
        }

        public static string Order_PromoCodeButton_Added_Title_Text
        {
            get
            {
                return ResourceManager.GetString("Order_PromoCodeButton_Added_Title_Text", Culture).SelfOrEmpty();
            }
        }

        public static string ChangeLocation_NotificationMessage_LocationChanged
        {
            get
            {
                return ResourceManager.GetString("ChangeLocation_NotificationMessage_LocationChanged", Culture).SelfOrEmpty();
            }
        }

        public static string LostProduct_LostItems_Error_Text
        {
            get
            {
                return ResourceManager.GetString("LostProduct_LostItems_Error_Text", Culture).SelfOrEmpty();
            }
        }

        public static string LostProduct_LostItems_Title_Text
        {
            get
            {
                return ResourceManager.GetString("LostProduct_LostItems_Title_Text", Culture).SelfOrEmpty();
            }
        }

        public static string LostProduct_LostItems_Description_Text
        {
            get
            {
                return ResourceManager.GetString("LostProduct_LostItems_Description_Text", Culture).SelfOrEmpty();
            }
        }

        public static string LostProduct_LostItems_Button_Text
        {
            get
            {
                return ResourceManager.GetString("LostProduct_LostItems_Button_Text", Culture).SelfOrEmpty();
            }
        }

        public static string Checkout_OrderDetailsTitle_Text
        {
            get
            {
                return ResourceManager.GetString("Checkout_OrderDetailsTitle_Text", Culture).SelfOrEmpty();
            }
        }

        public static string Accessibility_Collapse_Button
        {
            get
            {
                return ResourceManager.GetString("Accessibility_Collapse_Button", Culture).SelfOrEmpty();
            }
        }

        public static string Accessibility_Expand_Button
        {
            get
            {
                return ResourceManager.GetString("Accessibility_Expand_Button", Culture).SelfOrEmpty();
            }
        }

        public static string Checkout_OrderSummaryTitle_Text
        {
            get
            {
                return ResourceManager.GetString("Checkout_OrderSummaryTitle_Text", Culture).SelfOrEmpty();
            }
        }

        public static string Checkout_PaymentMethodsTitle_Text
        {
            get
            {
                return ResourceManager.GetString("Checkout_PaymentMethodsTitle_Text", Culture).SelfOrEmpty();
            }
        }

        public static string Checkout_PlaceOrder_Button
        {
            get
            {
                return ResourceManager.GetString("Checkout_PlaceOrder_Button", Culture).SelfOrEmpty();
            }
        }

        public static string Checkout_SpecialInstructions
        {
            get
            {
                return ResourceManager.GetString("Checkout_SpecialInstructions", Culture).SelfOrEmpty();
            }
        }

        public static string ConfirmationDialog_Title
        {
            get
            {
                return ResourceManager.GetString("ConfirmationDialog_Title", Culture).SelfOrEmpty();
            }
        }

        public static string DeliveryMode_TableSide
        {
            get
            {
                return ResourceManager.GetString("DeliveryMode_TableSide", Culture).SelfOrEmpty();
            }
        }

        public static string OrderReview_EmptyState_Title_Text
        {
            get
            {
                return ResourceManager.GetString("OrderReview_EmptyState_Title_Text", Culture).SelfOrEmpty();
            }
        }

        public static string OrderReview_EmptyState_Description_Text
        {
            get
            {
                return ResourceManager.GetString("OrderReview_EmptyState_Description_Text", Culture).SelfOrEmpty();
            }
        }

        public static string OrderReview_EmptyState_ActionButton_Text
        {
            get
            {
                return ResourceManager.GetString("OrderReview_EmptyState_ActionButton_Text", Culture).SelfOrEmpty();
            }
        }

        public static string GuestState_Title_Text
        {
            get
            {
                return ResourceManager.GetString("GuestState_Title_Text", Culture).SelfOrEmpty();
            }
        }
        
        public static string GuestState_Description_Text
        {
            get
            {
                return ResourceManager.GetString("GuestState_Description_Text", Culture).SelfOrEmpty();
            }
        }
        
        public static string GuestState_Action_Button_Text
        {
            get
            {
                return ResourceManager.GetString("GuestState_Action_Button_Text", Culture).SelfOrEmpty();
            }
        }
        
        public static string GuestState_Alternative_Description_Text
        {
            get
            {
                return ResourceManager.GetString("GuestState_Alternative_Description_Text", Culture).SelfOrEmpty();
            }
        }
        
        public static string GuestState_Alternative_Action_Button_Text
        {
            get
            {
                return ResourceManager.GetString("GuestState_Alternative_Action_Button_Text", Culture).SelfOrEmpty();
            }
        }

        public static string GuestState_Rewards_Action_Button_Text
        {
            get
            {
                return ResourceManager.GetString("GuestState_Rewards_Action_Button_Text", Culture).SelfOrEmpty();
            }
        }

        public static string OrderBar_SelectLocation_Title {
            get {
                return ResourceManager.GetString("OrderBar_SelectLocation_Title", Culture).SelfOrEmpty();
            }
        }
        
        public static string OrderBar_PickUp_Title {
            get {
                return ResourceManager.GetString("OrderBar_PickUp_Title", Culture).SelfOrEmpty();
            }
        }
        
        public static string OrderBar_Delivery_Title {
            get {
                return ResourceManager.GetString("OrderBar_Delivery_Title", Culture).SelfOrEmpty();
            }
        }

        public static string OrderBar_TableSide_Title {
            get {
                return ResourceManager.GetString("OrderBar_TableSide_Title", Culture).SelfOrEmpty();
            }
        }
        
        public static string OrderBar_LocationSelected_Title {
            get {
                return ResourceManager.GetString("OrderBar_LocationSelected_Title", Culture).SelfOrEmpty();
            }
        }
        
        public static string Accessibility_CheckBox_Hint_Text
        {
            get
            {
                return ResourceManager.GetString("Accessibility_CheckBox_Hint_Text", Culture).SelfOrEmpty();
            }
        }
        
        public static string Accessibility_CheckBox_Checked_Notification_Text
        {
            get
            {
                return ResourceManager.GetString("Accessibility_CheckBox_Checked_Notification_Text", Culture).SelfOrEmpty();
            }
        }
        
        public static string Accessibility_CheckBox_Unchecked_Notification_Text
        {
            get
            {
                return ResourceManager.GetString("Accessibility_CheckBox_Unchecked_Notification_Text", Culture).SelfOrEmpty();
            }
        }
        
        public static string Accessibility_CheckBox_Unchecked_WithError_Notification_Text
        {
            get
            {
                return ResourceManager.GetString("Accessibility_CheckBox_Unchecked_WithError_Notification_Text", Culture).SelfOrEmpty();
            }
        }
        
        public static string PickupTime_Pickup_Title
        {
            get
            {
                return ResourceManager.GetString("PickupTime_Pickup_Title", Culture).SelfOrEmpty();
            }
        }

        public static string PickupTime_Delivery_Title
        {
            get
            {
                return ResourceManager.GetString("PickupTime_Delivery_Title", Culture).SelfOrEmpty();
            }
        }
        
        public static string PickupTime_ASAP_Text
        {
            get
            {
                return ResourceManager.GetString("PickupTime_ASAP_Text", Culture).SelfOrEmpty();
            }
        }
        
        public static string PickupTime_Later_Text
        {
            get
            {
                return ResourceManager.GetString("PickupTime_Later_Text", Culture).SelfOrEmpty();
            }
        }
        
        public static string PickupTime_Edit_Button
        {
            get
            {
                return ResourceManager.GetString("PickupTime_Edit_Button", Culture).SelfOrEmpty();
            }
        }
        
        public static string PickupTime_Save_Button
        {
            get
            {
                return ResourceManager.GetString("PickupTime_Save_Button", Culture).SelfOrEmpty();
            }
        }
        
        public static string PickupTime_Done_Button
        {
            get
            {
                return ResourceManager.GetString("PickupTime_Done_Button", Culture).SelfOrEmpty();
            }
        }
        
        public static string PickupTime_PickupLater_Description
        {
            get
            {
                return ResourceManager.GetString("PickupTime_PickupLater_Description", Culture).SelfOrEmpty();
            }
        }
        
        public static string PickupTime_DeliverLater_Description
        {
            get
            {
                return ResourceManager.GetString("PickupTime_DeliverLater_Description", Culture).SelfOrEmpty();
            }
        }
        
        public static string PickupTime_LaterTime_Format_Text
        {
            get
            {
                return ResourceManager.GetString("PickupTime_LaterTime_Format_Text", Culture).SelfOrEmpty();
            }
        }
        
        public static string PickupTime_AsapTimeDescription_Text
        {
            get
            {
                return ResourceManager.GetString("PickupTime_AsapTimeDescription_Text", Culture).SelfOrEmpty();
            }
        }
        
        /// <summary>
        /// Plural-form format. It pairs with the one-minute entry below, and the caller picks
        /// between them by count.
        /// </summary>
        public static string PickupTime_AsapTimeMinutes_Format_Text
        {
            get
            {
                return ResourceManager.GetString("PickupTime_AsapTimeMinutes_Format_Text", Culture).SelfOrEmpty();
            }
        }
        
        /// <summary>
        /// Singular-form entry. It is kept separate from the plural format so each language can
        /// word the two cases differently.
        /// </summary>
        public static string PickupTime_AsapTimeOneMinute_Format_Text
        {
            get
            {
                return ResourceManager.GetString("PickupTime_AsapTimeOneMinute_Format_Text", Culture).SelfOrEmpty();
            }
        }
        
        public static string PickupTime_AsapErrorInformation_Format_Text
        {
            get
            {
                return ResourceManager.GetString("PickupTime_AsapErrorInformation_Format_Text", Culture).SelfOrEmpty();
            }
        }
        
        public static string Accessibility_PickupTime_Chose_Date_Hint
        {
            get
            {
                return ResourceManager.GetString("Accessibility_PickupTime_Chose_Date_Hint", Culture).SelfOrEmpty();
            }
        }
        
        public static string Accessibility_PickupTime_Chose_Time_Hint
        {
            get
            {
                return ResourceManager.GetString("Accessibility_PickupTime_Chose_Time_Hint", Culture).SelfOrEmpty();
            }
        }
        
        public static string Accessibility_PickupTime_DatePicker_Open_Text
        {
            get
            {
                return ResourceManager.GetString("Accessibility_PickupTime_DatePicker_Open_Text", Culture).SelfOrEmpty();
            }
        }
        
        public static string Accessibility_PickupTime_TimePicker_Open_Text
        {
            get
            {
                return ResourceManager.GetString("Accessibility_PickupTime_TimePicker_Open_Text", Culture).SelfOrEmpty();
            }
        }

        public static string LocationSettings_OrderType_Text
        {
            get
            {
                return ResourceManager.GetString("LocationSettings_OrderType_Text", Culture).SelfOrEmpty();
            }
        }
        
        public static string LocationSettings_Location_Text
        {
            get
            {
                return ResourceManager.GetString("LocationSettings_Location_Text", Culture).SelfOrEmpty();
            }
        }
        
        public static string Accessibility_ShowLocationDetails
        {
            get
            {
                return ResourceManager.GetString("Accessibility_ShowLocationDetails", Culture).SelfOrEmpty();
            }
        }
        
        public static string ChangeLocationConfirmation_Title_Text
        {
            get
            {
                return ResourceManager.GetString("ChangeLocationConfirmation_Title_Text", Culture).SelfOrEmpty();
            }
        }
        
        public static string ChangeLocationConfirmation_Change_Button
        {
            get
            {
                return ResourceManager.GetString("ChangeLocationConfirmation_Change_Button", Culture).SelfOrEmpty();
            }
        }
        
        public static string LocationConfirmation_Title_Text
        {
            get
            {
                return ResourceManager.GetString("LocationConfirmation_Title_Text", Culture).SelfOrEmpty();
            }
        }
        
        public static string LocationConfirmation_Change_Button
        {
            get
            {
                return ResourceManager.GetString("LocationConfirmation_Change_Button", Culture).SelfOrEmpty();
            }
        }
        
        public static string LocationConfirmation_Confirm_Button
        {
            get
            {
                return ResourceManager.GetString("LocationConfirmation_Confirm_Button", Culture).SelfOrEmpty();
            }
        }
        
        public static string LocationConfirmation_TableSide_Title {
            get {
                return ResourceManager.GetString("LocationConfirmation_TableSide_Title", Culture).SelfOrEmpty();
            }
        }
        
        public static string LocationConfirmation_TableSide_Subtitle {
            get {
                return ResourceManager.GetString("LocationConfirmation_TableSide_Subtitle", Culture).SelfOrEmpty();
            }
        }
        
        /// <summary>
        /// Format string; the caller supplies the distance value.
        /// </summary>
        public static string Locations_DistanceFormat_Text
        {
            get
            {
                return ResourceManager.GetString("Locations_DistanceFormat_Text", Culture).SelfOrEmpty();
            }
        }
        
        public static string LocationInfo_Open_Text
        {
            get
            {
                return ResourceManager.GetString("LocationInfo_Open_Text", Culture).SelfOrEmpty();
            }
        }
        
        public static string LocationInfo_Closed_Text
        {
            get
            {
                return ResourceManager.GetString("LocationInfo_Closed_Text", Culture).SelfOrEmpty();
            }
        }

        public static string LocationInfo_WorkHours_OpenUntil
        {
            get
            {
                return ResourceManager.GetString("LocationInfo_WorkHours_OpenUntil", Culture).SelfOrEmpty();
            }
        }

        public static string LocationInfo_WorkHours_ClosedUntil
        {
            get
            {
                return ResourceManager.GetString("LocationInfo_WorkHours_ClosedUntil", Culture).SelfOrEmpty();
            }
        }
        
        public static string Locations_OnlineOrderingIsNotAvailable_Text
        {
            get
            {
                return ResourceManager.GetString("Locations_OnlineOrderingIsNotAvailable_Text", Culture).SelfOrEmpty();
            }
        }
        
        public static string Locations_OrderTypeSeparator_Text
        {
            get
            {
                return ResourceManager.GetString("Locations_OrderTypeSeparator_Text", Culture).SelfOrEmpty();
            }
        }
        
        public static string OrderType_LocationDescription_Format
        {
            get
            {
                return ResourceManager.GetString("OrderType_LocationDescription_Format", Culture).SelfOrEmpty();
            }
        }
        
        public static string Locations_FullAddress_Format
        {
            get
            {
                return ResourceManager.GetString("Locations_FullAddress_Format", Culture).SelfOrEmpty();
            }
        }

        public static string LocationMap_Loading_Text
        {
            get
            {
                return ResourceManager.GetString("LocationMap_Loading_Text", Culture).SelfOrEmpty();
            }
        }

        public static string Locations_Title_Text
        {
            get
            {
                return ResourceManager.GetString("Locations_Title_Text", Culture).SelfOrEmpty();
            }
        }
        
        public static string OrderType_PickUp_Text
        {
            get
            {
                return ResourceManager.GetString("OrderType_PickUp_Text", Culture).SelfOrEmpty();
            }
        }
        
        public static string OrderType_Delivery_Text
        {
            get
            {
                return ResourceManager.GetString("OrderType_Delivery_Text", Culture).SelfOrEmpty();
            }
        }
        
        public static string OrderType_TableSide_Text
        {
            get
            {
                return ResourceManager.GetString("OrderType_TableSide_Text", Culture).SelfOrEmpty();
            }
        }
        
        public static string OrderType_Title_Text
        {
            get
            {
                return ResourceManager.GetString("OrderType_Title_Text", Culture).SelfOrEmpty();
            }
        }
        
        public static string Accessibility_MapLocation_Text
        {
            get
            {
                return ResourceManager.GetString("Accessibility_MapLocation_Text", Culture).SelfOrEmpty();
            }
        }
        
        public static string Accessibility_MapZoomIn_Text
        {
            get
            {
                return ResourceManager.GetString("Accessibility_MapZoomIn_Text", Culture).SelfOrEmpty();
            }
        }
        
        public static string Accessibility_MapZoomOut_Text
        {
            get
            {
                return ResourceManager.GetString("Accessibility_MapZoomOut_Text", Culture).SelfOrEmpty();
            }
        }
        
        public static string LocationMap_SearchInArea_Button
        {
            get
            {
                return ResourceManager.GetString("LocationMap_SearchInArea_Button", Culture).SelfOrEmpty();
            }
        }
        
        public static string LocationMap_SelectStore_Button
        {
            get
            {
                return ResourceManager.GetString("LocationMap_SelectStore_Button", Culture).SelfOrEmpty();
            }
        }
        
        public static string Accessibility_Locations_ListMode_Button
        {
            get
            {
                return ResourceManager.GetString("Accessibility_Locations_ListMode_Button", Culture).SelfOrEmpty();
            }
        }
        
        public static string Accessibility_Locations_MapMode_Button
        {
            get
            {
                return ResourceManager.GetString("Accessibility_Locations_MapMode_Button", Culture).SelfOrEmpty();
            }
        }
        
        public static string LocationList_FavoriteLocation_Text
        {
            get
            {
                return ResourceManager.GetString("LocationList_FavoriteLocation_Text", Culture).SelfOrEmpty();
            }
        }
        
        public static string LocationList_LocationsNearby_Text
        {
            get
            {
                return ResourceManager.GetString("LocationList_LocationsNearby_Text", Culture).SelfOrEmpty();
            }
        }
        
        /// <summary>
        /// Format string; the caller supplies the count or query.
        /// </summary>
        public static string LocationList_SearchResults_FormatText
        {
            get
            {
                return ResourceManager.GetString("LocationList_SearchResults_FormatText", Culture).SelfOrEmpty();
            }
        }
        
        public static string LocationList_Search_Placeholder_Format
        {
            get
            {
                return ResourceManager.GetString("LocationList_Search_Placeholder_Format", Culture).SelfOrEmpty();
            }
        }

        public static string Recent_Orders_GuestState_Title_Text {
            get {
                return ResourceManager.GetString("Recent_Orders_GuestState_Title_Text", Culture).SelfOrEmpty();
            }
        }
        
        public static string Recent_Orders_GuestState_Description_Text {
            get {
                return ResourceManager.GetString("Recent_Orders_GuestState_Description_Text", Culture).SelfOrEmpty();
            }
        }
        
        public static string Recent_Orders_EmptyState_Title_Text {
            get {
                return ResourceManager.GetString("Recent_Orders_EmptyState_Title_Text", Culture).SelfOrEmpty();
            }
        }

        public static string Recent_Orders_EmptyState_Description_Text
        {
            get
            {
                return ResourceManager.GetString("Recent_Orders_EmptyState_Description_Text", Culture).SelfOrEmpty();
            }
        }

        public static string Recent_Orders_EmptyState_Action_Text
        {
            get
            {
                return ResourceManager.GetString("Recent_Orders_EmptyState_Action_Text", Culture).SelfOrEmpty();
            }
        }

        public static string FavoriteProducts_EmptyState_Title_Text
        {
            get
            {
                return ResourceManager.GetString("FavoriteProducts_EmptyState_Title_Text", Culture).SelfOrEmpty();
            }
        }

        public static string FavoriteProducts_EmptyState_Description_Text
        {
            get
            {
                return ResourceManager.GetString("FavoriteProducts_EmptyState_Description_Text", Culture).SelfOrEmpty();
            }
        }

        public static string FavoriteProducts_EmptyState_Action_Text
        {
            get
            {
                return ResourceManager.GetString("FavoriteProducts_EmptyState_Action_Text", Culture).SelfOrEmpty();
            }
        }

        public static string Recent_Orders_Title
        {
            get
            {
                return ResourceManager.GetString("Recent_Orders_Title", Culture).SelfOrEmpty();
            }
        }
        
        public static string Recent_Orders_TimeFormat
        {
            get
            {
                return ResourceManager.GetString("Recent_Orders_TimeFormat", Culture).SelfOrEmpty();
            }
        }
        
        public static string Recent_Orders_Total_Text
        {
            get
            {
                return ResourceManager.GetString("Recent_Orders_Total_Text", Culture).SelfOrEmpty();
            }
        }
        
        public static string Recent_Orders_Reorder
        {
            get
            {
                return ResourceManager.GetString("Recent_Orders_Reorder", Culture).SelfOrEmpty();
            }
        }
        
        public static string RecentOrders_LeaveConfirmation_Title
        {
            get
            {
                return ResourceManager.GetString("RecentOrders_LeaveConfirmation_Title", Culture).SelfOrEmpty();
            }
        }
        
        public static string RecentOrders_LeaveConfirmation_FullMessage
        {
            get
            {
                return ResourceManager.GetString("RecentOrders_LeaveConfirmation_FullMessage", Culture).SelfOrEmpty();
            }
        }
        
        public static string Recent_Orders_Replaced_Order_Message
        {
            get
            {
                return ResourceManager.GetString("Recent_Orders_Replaced_Order_Message", Culture).SelfOrEmpty();
            }
        }
        
        public static string Recent_Orders_Changed_Location_Message
        {
            get
            {
                return ResourceManager.GetString("Recent_Orders_Changed_Location_Message", Culture).SelfOrEmpty();
            }
        }
        
        public static string Recent_Orders_Changed_All_Message
        {
            get
            {
                return ResourceManager.GetString("Recent_Orders_Changed_All_Message", Culture).SelfOrEmpty();
            }
        }
        
        public static string LocationDetails_Title_Text
        {
            get
            {
                return ResourceManager.GetString("LocationDetails_Title_Text", Culture).SelfOrEmpty();
            }
        }

        public static string LocationDetails_UserNotification_Message_LocationMarkedAsFavorite
        {
            get
            {
                return ResourceManager.GetString("LocationDetails_UserNotification_Message_LocationMarkedAsFavorite", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        /// Template string; the caller supplies the time values.
        /// </summary>
        public static string LocationDetails_Time_Template
        {
            get
            {
                return ResourceManager.GetString("LocationDetails_Time_Template", Culture).SelfOrEmpty();
            }
        }

        public static string LocationDetails_Call_Button
        {
            get
            {
                return ResourceManager.GetString("LocationDetails_Call_Button", Culture).SelfOrEmpty();
            }
        }

        public static string LocationDetails_Navigate_Button
        {
            get
            {
                return ResourceManager.GetString("LocationDetails_Navigate_Button", Culture).SelfOrEmpty();
            }
        }
        
        public static string LocationDetails_Select_Button
        {
            get
            {
                return ResourceManager.GetString("LocationDetails_Select_Button", Culture).SelfOrEmpty();
            }
        }
        
        public static string Accessibility_AddFavoriteLocation_FormatText
        {
            get
            {
                return ResourceManager.GetString("Accessibility_AddFavoriteLocation_FormatText", Culture).SelfOrEmpty();
            }
        }
        
        public static string Accessibility_RemoveFavoriteLocation_FormatText
        {
            get
            {
                return ResourceManager.GetString("Accessibility_RemoveFavoriteLocation_FormatText", Culture).SelfOrEmpty();
            }
        }
        
        public static string Accessibility_Clear_Text
        {
            get
            {
                return ResourceManager.GetString("Accessibility_Clear_Text", Culture).SelfOrEmpty();
            }
        }

        public static string RedeemReward_EnterAmount_Description
        {
            get
            {
                return ResourceManager.GetString("RedeemReward_EnterAmount_Description", Culture).SelfOrEmpty();
            }
        }

        public static string RedeemReward_EnterAmount_Helper
        {
            get
            {
                return ResourceManager.GetString("RedeemReward_EnterAmount_Helper", Culture).SelfOrEmpty();
            }
        }

        public static string RedeemReward_EnterAmount_ActionButtonTitle
        {
            get
            {
                return ResourceManager.GetString("RedeemReward_EnterAmount_ActionButtonTitle", Culture).SelfOrEmpty();
            }
        }

        public static string RedeemReward_Title
        {
            get
            {
                return ResourceManager.GetString("RedeemReward_Title", Culture).SelfOrEmpty();
            }
        }

        public static string RedeemReward_QrCode_Description
        {
            get
            {
                return ResourceManager.GetString("RedeemReward_QrCode_Description", Culture).SelfOrEmpty();
            }
        }

        public static string RedeemReward_QrCode_Helper
        {
            get
            {
                return ResourceManager.GetString("RedeemReward_QrCode_Helper", Culture).SelfOrEmpty();
            }
        }

        public static string RedeemReward_QrCode_TimeRemainingDescription
        {
            get
            {
                return ResourceManager.GetString("RedeemReward_QrCode_TimeRemainingDescription", Culture).SelfOrEmpty();
            }
        }

        public static string RedeemReward_QrCode_LearnMore
        {
            get
            {
                return ResourceManager.GetString("RedeemReward_QrCode_LearnMore", Culture).SelfOrEmpty();
            }
        }

        public static string ManualEnteringReward_Validation_RequiredMessage
        {
            get
            {
                return ResourceManager.GetString("ManualEnteringReward_Validation_RequiredMessage", Culture).SelfOrEmpty();
            }
        }

        public static string ManualEnteringReward_ValidationRequired_Notification
        {
            get
            {
                return ResourceManager.GetString("ManualEnteringReward_ValidationRequired_Notification", Culture).SelfOrEmpty();
            }
        }

        public static string RecentsAndFavorites_Favorites_Title
        {
            get
            {
                return ResourceManager.GetString("RecentsAndFavorites_Favorites_Title", Culture).SelfOrEmpty();
            }
        }

        public static string RecentsAndFavorites_RecentOrders_Title
        {
            get
            {
                return ResourceManager.GetString("RecentsAndFavorites_RecentOrders_Title", Culture).SelfOrEmpty();
            }
        }

        public static string RecentsAndFavorites_Title
        {
            get
            {
                return ResourceManager.GetString("RecentsAndFavorites_Title", Culture).SelfOrEmpty();
            }
        }

        public static string PickupOptions_Title_Text
        {
            get
            {
                return ResourceManager.GetString("PickupOptions_Title_Text", Culture).SelfOrEmpty();
            }
        }

        public static string PickupOptions_Description_Text
        {
            get
            {
                return ResourceManager.GetString("PickupOptions_Description_Text", Culture).SelfOrEmpty();
            }
        }

        public static string Checkout_OrderDetails_OrderType_Title
        {
            get
            {
                return ResourceManager.GetString("Checkout_OrderDetails_OrderType_Title", Culture).SelfOrEmpty();
            }
        }

        public static string Checkout_OrderDetails_DeliveryTo_Title
        {
            get
            {
                return ResourceManager.GetString("Checkout_OrderDetails_DeliveryTo_Title", Culture).SelfOrEmpty();
            }
        }

        public static string Checkout_OrderDetails_PickUpFrom_Title
        {
            get
            {
                return ResourceManager.GetString("Checkout_OrderDetails_PickUpFrom_Title", Culture).SelfOrEmpty();
            }
        }

        public static string Checkout_OrderDetails_PickUpTime_Title
        {
            get
            {
                return ResourceManager.GetString("Checkout_OrderDetails_PickUpTime_Title", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        /// Format string; the caller supplies the version text.
        /// </summary>
        public static string Account_Settings_Version_Format_Text
        {
            get
            {
                return ResourceManager.GetString("Account_Settings_Version_Format_Text", Culture).SelfOrEmpty();
            }
        }

        public static string Account_Settings_Copyright_Format_Text
        {
            get
            {
                return ResourceManager.GetString("Account_Settings_Copyright_Format_Text", Culture).SelfOrEmpty();
            }
        }

        public static string Profile_Title_Text
        {
            get
            {
                return ResourceManager.GetString("Profile_Title_Text", Culture).SelfOrEmpty();
            }
        }

        public static string Profile_DeleteAccount_LinkButton_Text
        {
            get
            {
                return ResourceManager.GetString("Profile_DeleteAccount_LinkButton_Text", Culture).SelfOrEmpty();
            }
        }

        public static string Profile_DeleteAccount_Confirmation_Title_Text {
            get {
                return ResourceManager.GetString("Profile_DeleteAccount_Confirmation_Title_Text", Culture).SelfOrEmpty();
            }
        }

        public static string Profile_DeleteAccount_Confirmation_Description_Text {
            get {
                return ResourceManager.GetString("Profile_DeleteAccount_Confirmation_Description_Text", Culture).SelfOrEmpty();
            }
        }

        public static string Profile_DeleteAccount_Confirmation_ConfirmButton_Text {
            get {
                return ResourceManager.GetString("Profile_DeleteAccount_Confirmation_ConfirmButton_Text", Culture).SelfOrEmpty();
            }
        }

        public static string Profile_DeleteAccount_Confirmation_CancelButton_Text {
            get {
                return ResourceManager.GetString("Profile_DeleteAccount_Confirmation_CancelButton_Text", Culture).SelfOrEmpty();
            }
        }

        public static string Profile_ChangePassword_Confirmation_Title_Text
        {
            get
            {
                return ResourceManager.GetString("Profile_ChangePassword_Confirmation_Title_Text", Culture).SelfOrEmpty();
            }
        }

        public static string Profile_ChangePassword_Confirmation_Description_Text
        {
            get
            {
                return ResourceManager.GetString("Profile_ChangePassword_Confirmation_Description_Text", Culture).SelfOrEmpty();
            }
        }

        public static string Profile_ChangePassword_Confirmation_ConfirmButton_Text
        {
            get
            {
                return ResourceManager.GetString("Profile_ChangePassword_Confirmation_ConfirmButton_Text", Culture).SelfOrEmpty();
            }
        }

        public static string Profile_ChangePassword_Confirmation_CancelButton_Text
        {
            get
            {
                return ResourceManager.GetString("Profile_ChangePassword_Confirmation_CancelButton_Text", Culture).SelfOrEmpty();
            }
        }

        public static string Profile_ChangePassword_Success
        {
            get
            {
                return ResourceManager.GetString("Profile_ChangePassword_Success", Culture).SelfOrEmpty();
            }
        }

        public static string Profile_ChangePassword_Error
        {
            get
            {
                return ResourceManager.GetString("Profile_ChangePassword_Error", Culture).SelfOrEmpty();
            }
        }

        public static string Profile_SignOut_Confirmation_Title_Text {
            get {
                return ResourceManager.GetString("Profile_SignOut_Confirmation_Title_Text", Culture).SelfOrEmpty();
            }
        }

        public static string Profile_SignOut_Confirmation_Description_Text {
            get {
                return ResourceManager.GetString("Profile_SignOut_Confirmation_Description_Text", Culture).SelfOrEmpty();
            }
        }

        public static string Profile_SignOut_Confirmation_ConfirmButton_Text {
            get {
                return ResourceManager.GetString("Profile_SignOut_Confirmation_ConfirmButton_Text", Culture).SelfOrEmpty();
            }
        }

        public static string Profile_SignOut_Confirmation_CancelButton_Text {
            get {
                return ResourceManager.GetString("Profile_SignOut_Confirmation_CancelButton_Text", Culture).SelfOrEmpty();
            }
        }

        public static string Profile_UserNotification_Message_ChangesSaved
        {
            get
            {
                return ResourceManager.GetString("Profile_UserNotification_Message_ChangesSaved", Culture).SelfOrEmpty();
            }
        }

        public static string Profile_Header_Text
        {
            get
            {
                return ResourceManager.GetString("Profile_Header_Text", Culture).SelfOrEmpty();
            }
        }

        public static string Profile_Settings_Header_Text
        {
            get
            {
                return ResourceManager.GetString("Profile_Settings_Header_Text", Culture).SelfOrEmpty();
            }
        }

        public static string Profile_Cancel_Button_Text
        {
            get
            {
                return ResourceManager.GetString("Profile_Cancel_Button_Text", Culture).SelfOrEmpty();
            }
        }

        public static string Profile_Save_Button_Text
        {
            get
            {
                return ResourceManager.GetString("Profile_Save_Button_Text", Culture).SelfOrEmpty();
            }
        }

        public static string Profile_Edit_Button_Text
        {
            get
            {
                return ResourceManager.GetString("Profile_Edit_Button_Text", Culture).SelfOrEmpty();
            }
        }

        public static string Profile_ChangePassword_Link_Button_Text
        {
            get
            {
                return ResourceManager.GetString("Profile_ChangePassword_Link_Button_Text", Culture).SelfOrEmpty();
            }
        }

        public static string Profile_SignOut_Button_Text
        {
            get
            {
                return ResourceManager.GetString("Profile_SignOut_Button_Text", Culture).SelfOrEmpty();
            }
        }

        public static string Profile_PaymentDetails_Button_Text
        {
            get
            {
                return ResourceManager.GetString("Profile_PaymentDetails_Button_Text", Culture).SelfOrEmpty();
            }
        }

        public static string Profile_MessagingPreferences_Button_Text
        {
            get
            {
                return ResourceManager.GetString("Profile_MessagingPreferences_Button_Text", Culture).SelfOrEmpty();
            }
        }

        public static string Profile_MessagingPreferences_Email_Notifications {
            get {
                return ResourceManager.GetString("Profile_MessagingPreferences_Email_Notifications", Culture).SelfOrEmpty();
            }
        }
        
        public static string Profile_MessagingPreferences_Email_Notifications_Description {
            get {
                return ResourceManager.GetString("Profile_MessagingPreferences_Email_Notifications_Description", Culture).SelfOrEmpty();
            }
        }

        public static string Profile_MessagingPreferences_Sms_Notifications
        {
            get
            {
                return ResourceManager.GetString("Profile_MessagingPreferences_Sms_Notifications", Culture).SelfOrEmpty();
            }
        }

        public static string Profile_MessagingPreferences_Sms_Description_Subscribed {
            get {
                return ResourceManager.GetString("Profile_MessagingPreferences_Sms_Description_Subscribed", Culture).SelfOrEmpty();
            }
        }

        public static string Profile_MessagingPreferences_Sms_Description_Unsubscribed
        {
            get
            {
                return ResourceManager.GetString("Profile_MessagingPreferences_Sms_Description_Unsubscribed", Culture).SelfOrEmpty();
            }
        }

        public static string Profile_MessagingPreferences_Title
        {
            get
            {
                return ResourceManager.GetString("Profile_MessagingPreferences_Title", Culture).SelfOrEmpty();
            }
        }

        public static string Profile_UserNotification_EmailNotificationsEnabled
        {
            get
            {
                return ResourceManager.GetString("Profile_UserNotification_EmailNotificationsEnabled", Culture).SelfOrEmpty();
            }
        }

        public static string Profile_UserNotification_EmailNotificationsDisabled
        {
            get
            {
                return ResourceManager.GetString("Profile_UserNotification_EmailNotificationsDisabled", Culture).SelfOrEmpty();
            }
        }

        public static string PaymentDetails_Title
        {
            get
            {
                return ResourceManager.GetString("PaymentDetails_Title", Culture).SelfOrEmpty();
            }
        }

        public static string PaymentDetails_Header
        {
            get
            {
                return ResourceManager.GetString("PaymentDetails_Header", Culture).SelfOrEmpty();
            }
        }
        
        public static string PaymentDetails_RemoveConfirmation_Title
        {
            get
            {
                return ResourceManager.GetString("PaymentDetails_RemoveConfirmation_Title", Culture).SelfOrEmpty();
            }
        }

        public static string PaymentDetails_RemoveConfirmation_Description_FormatText
        {
            get
            {
                return ResourceManager.GetString("PaymentDetails_RemoveConfirmation_Description_FormatText", Culture).SelfOrEmpty();
            }
        }

        public static string PaymentDetails_RemoveConfirmation_Cancel
        {
            get
            {
                return ResourceManager.GetString("PaymentDetails_RemoveConfirmation_Cancel", Culture).SelfOrEmpty();
            }
        }

        public static string PaymentDetails_RemoveConfirmation_Continue
        {
            get
            {
                return ResourceManager.GetString("PaymentDetails_RemoveConfirmation_Continue", Culture).SelfOrEmpty();
            }
        }

        public static string PaymentDetails_EmptyState_Header
        {
            get
            {
                return ResourceManager.GetString("PaymentDetails_EmptyState_Header", Culture).SelfOrEmpty();
            }
        }

        public static string PaymentDetails_EmptyState_Description
        {
            get
            {
                return ResourceManager.GetString("PaymentDetails_EmptyState_Description", Culture).SelfOrEmpty();
            }
        }

        public static string PaymentDetails_DefaultPaymentMethodWasChanged_Notification_FormatText
        {
            get
            {
                return ResourceManager.GetString("PaymentDetails_DefaultPaymentMethodWasChanged_Notification_FormatText", Culture).SelfOrEmpty();
            }
        }

        public static string PaymentDetails_PaymentMethodWasRemoved_Notification_FormatText
        {
            get
            {
                return ResourceManager.GetString("PaymentDetails_PaymentMethodWasRemoved_Notification_FormatText", Culture).SelfOrEmpty();
            }
        }
        
        public static string FavoriteProducts_Available_Text
        {
            get
            {
                return ResourceManager.GetString("FavoriteProducts_Available_Text", Culture).SelfOrEmpty();
            }
        }

        public static string FavoriteProducts_Unavailable_Text
        {
            get
            {
                return ResourceManager.GetString("FavoriteProducts_Unavailable_Text", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        /// Date format entries. The caller fills them in, and the two "missing" variants cover
        /// partial dates.
        /// </summary>
        public static string CustomDate_String_Format
        {
            get
            {
                return ResourceManager.GetString("CustomDate_String_Format", Culture).SelfOrEmpty();
            }
        }

        public static string CustomDate_MissingDayOrMonth_Format
        {
            get
            {
                return ResourceManager.GetString("CustomDate_MissingDayOrMonth_Format", Culture).SelfOrEmpty();
            }
        }

        public static string CustomDate_MissingYear_Format
        {
            get
            {
                return ResourceManager.GetString("CustomDate_MissingYear_Format", Culture).SelfOrEmpty();
            }
        }

        public static string FavoriteProducts_ActionButton_Text
        {
            get
            {
                return ResourceManager.GetString("FavoriteProducts_ActionButton_Text", Culture).SelfOrEmpty();
            }
        }

        public static string OrderReview_SpecialInstructionsButton
        {
            get
            {
                return ResourceManager.GetString("OrderReview_SpecialInstructionsButton", Culture).SelfOrEmpty();
            }
        }

        public static string OrderReview_SpecialInstructions_Subtitle
        {
            get
            {
                return ResourceManager.GetString("OrderReview_SpecialInstructions_Subtitle", Culture).SelfOrEmpty();
            }
        }

        public static string SpecialInstructions_Title
        {
            get
            {
                return ResourceManager.GetString("SpecialInstructions_Title", Culture).SelfOrEmpty();
            }
        }

        public static string SpecialInstructions_TextField_Placeholder
        {
            get
            {
                return ResourceManager.GetString("SpecialInstructions_TextField_Placeholder", Culture).SelfOrEmpty();
            }
        }

        public static string SpecialInstructions_TextField_HelperText
        {
            get
            {
                return ResourceManager.GetString("SpecialInstructions_TextField_HelperText", Culture).SelfOrEmpty();
            }
        }

        public static string SpecialInstructions_Confirm
        {
            get
            {
                return ResourceManager.GetString("SpecialInstructions_Confirm", Culture).SelfOrEmpty();
            }
        }

        public static string SelectCar_Select_Action
        {
            get
            {
                return ResourceManager.GetString("SelectCar_Select_Action", Culture).SelfOrEmpty();
            }
        }

        public static string SelectCar_Title
        {
            get
            {
                return ResourceManager.GetString("SelectCar_Title", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        /// Format string; the caller supplies the car description.
        /// </summary>
        public static string SelectCar_Description_Format
        {
            get
            {
                return ResourceManager.GetString("SelectCar_Description_Format", Culture).SelfOrEmpty();
            }
        }

        public static string SelectCar_AddNewCar_Button
        {
            get
            {
                return ResourceManager.GetString("SelectCar_AddNewCar_Button", Culture).SelfOrEmpty();
            }
        }

        public static string SelectCar_RemoveCarConfirmation_Title
        {
            get
            {
                return ResourceManager.GetString("SelectCar_RemoveCarConfirmation_Title", Culture).SelfOrEmpty();
            }
        }

        public static string SelectCar_RemoveCarConfirmation_Message_Format
        {
            get
            {
                return ResourceManager.GetString("SelectCar_RemoveCarConfirmation_Message_Format", Culture).SelfOrEmpty();
            }
        }

        public static string AddNewCar_Title
        {
            get
            {
                return ResourceManager.GetString("AddNewCar_Title", Culture).SelfOrEmpty();
            }
        }

        public static string AddNewCar_Make_Placeholder
        {
            get
            {
                return ResourceManager.GetString("AddNewCar_Make_Placeholder", Culture).SelfOrEmpty();
            }
        }

        public static string AddNewCar_Model_Placeholder
        {
            get
            {
                return ResourceManager.GetString("AddNewCar_Model_Placeholder", Culture).SelfOrEmpty();
            }
        }

        public static string AddNewCar_Color_Placeholder
        {
            get
            {
                return ResourceManager.GetString("AddNewCar_Color_Placeholder", Culture).SelfOrEmpty();
            }
        }

        public static string AddNewCar_SaveCar_Title
        {
            get
            {
                return ResourceManager.GetString("AddNewCar_SaveCar_Title", Culture).SelfOrEmpty();
            }
        }

        public static string AddNewCar_Add_Action
        {
            get
            {
                return ResourceManager.GetString("AddNewCar_Add_Action", Culture).SelfOrEmpty();
            }
        }

        public static string AddNewCar_Validation_Required
        {
            get
            {
                return ResourceManager.GetString("AddNewCar_Validation_Required", Culture).SelfOrEmpty();
            }
        }

        public static string PromoCode_RewardCode_Title
        {
            get
            {
                return ResourceManager.GetString("PromoCode_RewardCode_Title", Culture).SelfOrEmpty();
            }
        }

        public static string PromoCode_DiscountCode_Title
        {
            get
            {
                return ResourceManager.GetString("PromoCode_DiscountCode_Title", Culture).SelfOrEmpty();
            }
        }

        public static string PromoCode_Success_Notification
        {
            get
            {
                return ResourceManager.GetString("PromoCode_Success_Notification", Culture).SelfOrEmpty();
            }
        }

        public static string PromoCode_RewardCode_Field_Placeholder
        {
            get
            {
                return ResourceManager.GetString("PromoCode_RewardCode_Field_Placeholder", Culture).SelfOrEmpty();
            }
        }

        public static string PromoCode_DiscountCode_Field_Placeholder
        {
            get
            {
                return ResourceManager.GetString("PromoCode_DiscountCode_Field_Placeholder", Culture).SelfOrEmpty();
            }
        }

        public static string PromoCode_Save
        {
            get
            {
                return ResourceManager.GetString("PromoCode_Save", Culture).SelfOrEmpty();
            }
        }

        public static string PromoCode_NotEmpty
        {
            get
            {
                return ResourceManager.GetString("PromoCode_NotEmpty", Culture).SelfOrEmpty();
            }
        }

        public static string PromoCode_GeneralErrorMessage
        {
            get
            {
                return ResourceManager.GetString("PromoCode_GeneralErrorMessage", Culture).SelfOrEmpty();
            }
        }

        public static string FavoriteProducts_AddToOrder_NotificationMessage_Format
        {
            get
            {
                return ResourceManager.GetString("FavoriteProducts_AddToOrder_NotificationMessage_Format", Culture).SelfOrEmpty();
            }
        }

        public static string FavoriteProducts_RemoveFavorite_NotificationMessage_Format
        {
            get
            {
                return ResourceManager.GetString("FavoriteProducts_RemoveFavorite_NotificationMessage_Format", Culture).SelfOrEmpty();
            }
        }

        public static string RecentOrders_LeaveConfirmation_BasketMessage
        {
            get
            {
                return ResourceManager.GetString("RecentOrders_LeaveConfirmation_BasketMessage", Culture).SelfOrEmpty();
            }
        }

        public static string RecentOrders_LeaveConfirmation_LocationMessage
        {
            get
            {
                return ResourceManager.GetString("RecentOrders_LeaveConfirmation_LocationMessage", Culture).SelfOrEmpty();
            }
        }

        public static string RecentOrders_Tax_Title
        {
            get
            {
                return ResourceManager.GetString("RecentOrders_Tax_Title", Culture).SelfOrEmpty();
            }
        }

        public static string RecentOrders_Subtotal_Title
        {
            get
            {
                return ResourceManager.GetString("RecentOrders_Subtotal_Title", Culture).SelfOrEmpty();
            }
        }

        public static string RecentOrders_Discount_Title
        {
            get
            {
                return ResourceManager.GetString("RecentOrders_Discount_Title", Culture).SelfOrEmpty();
            }
        }

        public static string OrderReview_AddProductToFavorites_Notification
        {
            get
            {
                return ResourceManager.GetString("OrderReview_AddProductToFavorites_Notification", Culture).SelfOrEmpty();
            }
        }

        public static string Unauthorized_SignIn_Button
        {
            get
            {
                return ResourceManager.GetString("Unauthorized_SignIn_Button", Culture).SelfOrEmpty();
            }
        }

        public static string Unauthorized_Title
        {
            get
            {
                return ResourceManager.GetString("Unauthorized_Title", Culture).SelfOrEmpty();
            }
        }

        public static string Unauthorized_Description
        {
            get
            {
                return ResourceManager.GetString("Unauthorized_Description", Culture).SelfOrEmpty();
            }
        }

        public static string DeliveryAddressSelection_Title_Text
        {
            get
            {
                return ResourceManager.GetString("DeliveryAddressSelection_Title_Text", Culture).SelfOrEmpty();
            }
        }

        public static string DeliveryAddressSelection_Search_Placeholder
        {
            get
            {
                return ResourceManager.GetString("DeliveryAddressSelection_Search_Placeholder", Culture).SelfOrEmpty();
            }
        }

        public static string DeliveryAddressSelection_SavedAddresses_Text
        {
            get
            {
                return ResourceManager.GetString("DeliveryAddressSelection_SavedAddresses_Text", Culture).SelfOrEmpty();
            }
        }

        public static string DeliveryAddressSelection_SearchResults_Format
        {
            get
            {
                return ResourceManager.GetString("DeliveryAddressSelection_SearchResults_Format", Culture).SelfOrEmpty();
            }
        }

        public static string DeliveryAddressSelection_EmptyState_Search_Text
        {
            get
            {
                return ResourceManager.GetString("DeliveryAddressSelection_EmptyState_Search_Text", Culture).SelfOrEmpty();
            }
        }

        public static string DeliveryAddressSelection_EmptyState_NoResults_Title
        {
            get
            {
                return ResourceManager.GetString("DeliveryAddressSelection_EmptyState_NoResults_Title", Culture).SelfOrEmpty();
            }
        }

        public static string DeliveryAddressSelection_EmptyState_NoResults_Description_Format
        {
            get
            {
                return ResourceManager.GetString("DeliveryAddressSelection_EmptyState_NoResults_Description_Format", Culture).SelfOrEmpty();
            }
        }

        public static string DeliveryAddressInfo_Floor_Format
        {
            get
            {
                return ResourceManager.GetString("DeliveryAddressInfo_Floor_Format", Culture).SelfOrEmpty();
            }
        }

        public static string DeliveryAddressInfo_Apartment_Format
        {
            get
            {
                return ResourceManager.GetString("DeliveryAddressInfo_Apartment_Format", Culture).SelfOrEmpty();
            }
        }

        public static string DeliveryUnavailable_Title_Text
        {
            get
            {
                return ResourceManager.GetString("DeliveryUnavailable_Title_Text", Culture).SelfOrEmpty();
            }
        }

        public static string DeliveryUnavailable_Warning_Text
        {
            get
            {
                return ResourceManager.GetString("DeliveryUnavailable_Warning_Text", Culture).SelfOrEmpty();
            }
        }

        public static string DeliveryUnavailable_Description_Format
        {
            get
            {
                return ResourceManager.GetString("DeliveryUnavailable_Description_Format", Culture).SelfOrEmpty();
            }
        }

        public static string DeliveryUnavailable_GoPickUp_Text
        {
            get
            {
                return ResourceManager.GetString("DeliveryUnavailable_GoPickUp_Text", Culture).SelfOrEmpty();
            }
        }

        public static string DeliveryUnavailable_ChangeAddress_Text
        {
            get
            {
                return ResourceManager.GetString("DeliveryUnavailable_ChangeAddress_Text", Culture).SelfOrEmpty();
            }
        }

        public static string FavoriteLocationRemoveError_Error
        {
            get
            {
                return ResourceManager.GetString("FavoriteLocationRemoveError_Error", Culture).SelfOrEmpty();
            }
        }

        public static string FavoriteLocationRemoveError_Title
        {
            get
            {
                return ResourceManager.GetString("FavoriteLocationRemoveError_Title", Culture).SelfOrEmpty();
            }
        }

        public static string FavoriteLocationRemoveError_Description
        {
            get
            {
                return ResourceManager.GetString("FavoriteLocationRemoveError_Description", Culture).SelfOrEmpty();
            }
        }

        public static string FavoriteLocationRemoveError_Submit_Action
        {
            get
            {
                return ResourceManager.GetString("FavoriteLocationRemoveError_Submit_Action", Culture).SelfOrEmpty();
            }
        }

        public static string FavoriteLocationConfirmation_Title
        {
            get
            {
                return ResourceManager.GetString("FavoriteLocationConfirmation_Title", Culture).SelfOrEmpty();
            }
        }

        public static string FavoriteLocationConfirmation_SetAsFavorite_Action
        {
            get
            {
                return ResourceManager.GetString("FavoriteLocationConfirmation_SetAsFavorite_Action", Culture).SelfOrEmpty();
            }
        }

        public static string FavoriteLocationConfirmation_Cancel_Action
        {
            get
            {
                return ResourceManager.GetString("FavoriteLocationConfirmation_Cancel_Action", Culture).SelfOrEmpty();
            }
        }

        public static string DeliveryDetails_Title
        {
            get
            {
                return ResourceManager.GetString("DeliveryDetails_Title", Culture).SelfOrEmpty();
            }
        }

        public static string DeliveryDetails_HeaderView_Title
        {
            get
            {
                return ResourceManager.GetString("DeliveryDetails_HeaderView_Title", Culture).SelfOrEmpty();
            }
        }

        public static string DeliveryDetails_Apartment_Placeholder
        {
            get
            {
                return ResourceManager.GetString("DeliveryDetails_Apartment_Placeholder", Culture).SelfOrEmpty();
            }
        }

        public static string DeliveryDetails_Floor_Placeholder
        {
            get
            {
                return ResourceManager.GetString("DeliveryDetails_Floor_Placeholder", Culture).SelfOrEmpty();
            }
        }

        public static string DeliveryDetails_BuildingName_Placeholder
        {
            get
            {
                return ResourceManager.GetString("DeliveryDetails_BuildingName_Placeholder", Culture).SelfOrEmpty();
            }
        }

        public static string DeliveryDetails_CheckBox_Title
        {
            get
            {
                return ResourceManager.GetString("DeliveryDetails_CheckBox_Title", Culture).SelfOrEmpty();
            }
        }

        public static string DeliveryDetails_AddressName_Placeholder
        {
            get
            {
                return ResourceManager.GetString("DeliveryDetails_AddressName_Placeholder", Culture).SelfOrEmpty();
            }
        }

        public static string DeliveryDetails_Continue_Button
        {
            get
            {
                return ResourceManager.GetString("DeliveryDetails_Continue_Button", Culture).SelfOrEmpty();
            }
        }

        public static string LocationConfirmation_Confirm_Title
        {
            get
            {
                return ResourceManager.GetString("LocationConfirmation_Confirm_Title", Culture).SelfOrEmpty();
            }
        }

        public static string LocationConfirmation_OrderDetails_Title
        {
            get
            {
                return ResourceManager.GetString("LocationConfirmation_OrderDetails_Title", Culture).SelfOrEmpty();
            }
        }

        public static string LocationConfirmation_OrderType_Title
        {
            get
            {
                return ResourceManager.GetString("LocationConfirmation_OrderType_Title", Culture).SelfOrEmpty();
            }
        }

        public static string LocationConfirmation_TableNumber_Title
        {
            get
            {
                return ResourceManager.GetString("LocationConfirmation_TableNumber_Title", Culture).SelfOrEmpty();
            }
        }

        public static string LocationConfirmation_DeliveryTo_Title
        {
            get
            {
                return ResourceManager.GetString("LocationConfirmation_DeliveryTo_Title", Culture).SelfOrEmpty();
            }
        }

        public static string LocationConfirmation_DeliveryFrom_Title
        {
            get
            {
                return ResourceManager.GetString("LocationConfirmation_DeliveryFrom_Title", Culture).SelfOrEmpty();
            }
        }

        public static string LocationConfirmation_PickingUpFrom_Title
        {
            get
            {
                return ResourceManager.GetString("LocationConfirmation_PickingUpFrom_Title", Culture).SelfOrEmpty();
            }
        }

        public static string LocationConfirmation_DeliveryFrom_TableSide_Title
        {
            get
            {
                return ResourceManager.GetString("LocationConfirmation_DeliveryFrom_TableSide_Title", Culture).SelfOrEmpty();
            }
        }

        public static string LocationConfirmation_Action_Button
        {
            get
            {
                return ResourceManager.GetString("LocationConfirmation_Action_Button", Culture).SelfOrEmpty();
            }
        }

        public static string UpdateRequired_Title
        {
            get
            {
                return ResourceManager.GetString("UpdateRequired_Title", Culture).SelfOrEmpty();
            }
        }

        public static string UpdateRequired_Description
        {
            get
            {
                return ResourceManager.GetString("UpdateRequired_Description", Culture).SelfOrEmpty();
            }
        }

        public static string UpdateRequired_OpenAppStorePage_Button
        {
            get
            {
                return ResourceManager.GetString("UpdateRequired_OpenAppStorePage_Button", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        /// Format string; the caller supplies the minimum amount.
        /// </summary>
        public static string Cart_MinSubtotalForDeliveryFormat
        {
            get
            {
                return ResourceManager.GetString("Cart_MinSubtotalForDeliveryFormat", Culture).SelfOrEmpty();
            }
        }

        public static string Accessibility_UpSellItem_Hint
        {
            get
            {
                return ResourceManager.GetString("Accessibility_UpSellItem_Hint", Culture).SelfOrEmpty();
            }
        }

        public static string UpSell_UserNotification_ProductAddedToBasket
        {
            get
            {
                return ResourceManager.GetString("UpSell_UserNotification_ProductAddedToBasket", Culture).SelfOrEmpty();
            }
        }

        public static string UpSell_Title_Text
        {
            get
            {
                return ResourceManager.GetString("UpSell_Title_Text", Culture).SelfOrEmpty();
            }
        }

        public static string UpSell_Cancel_Button
        {
            get
            {
                return ResourceManager.GetString("UpSell_Cancel_Button", Culture).SelfOrEmpty();
            }
        }

        public static string OrderCheckout_DeliveryInstructionsButton
        {
            get
            {
                return ResourceManager.GetString("OrderCheckout_DeliveryInstructionsButton", Culture).SelfOrEmpty();
            }
        }

        public static string OrderCheckout_DeliveryInstructions_Subtitle
        {
            get
            {
                return ResourceManager.GetString("OrderCheckout_DeliveryInstructions_Subtitle", Culture).SelfOrEmpty();
            }
        }

        public static string DeliveryInstructions_Title
        {
            get
            {
                return ResourceManager.GetString("DeliveryInstructions_Title", Culture).SelfOrEmpty();
            }
        }

        public static string DeliveryInstructions_TextField_Placeholder
        {
            get
            {
                return ResourceManager.GetString("DeliveryInstructions_TextField_Placeholder", Culture).SelfOrEmpty();
            }
        }

        public static string DeliveryInstructions_TextField_HelperText
        {
            get
            {
                return ResourceManager.GetString("DeliveryInstructions_TextField_HelperText", Culture).SelfOrEmpty();
            }
        }

        public static string DeliveryInstructions_Confirm
        {
            get
            {
                return ResourceManager.GetString("DeliveryInstructions_Confirm", Culture).SelfOrEmpty();
            }
        }

        public static string Tips_Other_Text
        {
            get
            {
                return ResourceManager.GetString("Tips_Other_Text", Culture).SelfOrEmpty();
            }
        }

        public static string Tips_AddCustom_Title
        {
            get
            {
                return ResourceManager.GetString("Tips_AddCustom_Title", Culture).SelfOrEmpty();
            }
        }

        public static string Tips_AddCustom_Placeholder
        {
            get
            {
                return ResourceManager.GetString("Tips_AddCustom_Placeholder", Culture).SelfOrEmpty();
            }
        }

        public static string Tips_AddCustom_Error
        {
            get
            {
                return ResourceManager.GetString("Tips_AddCustom_Error", Culture).SelfOrEmpty();
            }
        }

        public static string Tips_AddCustom_Save
        {
            get
            {
                return ResourceManager.GetString("Tips_AddCustom_Save", Culture).SelfOrEmpty();
            }
        }

        public static string Accessibility_EditOrderProduct_FormatText
        {
            get
            {
                return ResourceManager.GetString("Accessibility_EditOrderProduct_FormatText", Culture).SelfOrEmpty();
            }
        }

        public static string Accessibility_DuplicateOrderProduct_FormatText {
            get {
                return ResourceManager.GetString("Accessibility_DuplicateOrderProduct_FormatText", Culture).SelfOrEmpty();
            }
        }
        
        public static string Accessibility_DeleteOrderProduct_FormatText {
            get {
                return ResourceManager.GetString("Accessibility_DeleteOrderProduct_FormatText", Culture).SelfOrEmpty();
            }
        }
        
        public static string FavoriteProducts_RemovingConfirmation_Title
        {
            get
            {
                return ResourceManager.GetString("FavoriteProducts_RemovingConfirmation_Title", Culture).SelfOrEmpty();
            }
        }

        public static string FavoriteProducts_RemovingConfirmation_Message_Format
        {
            get
            {
                return ResourceManager.GetString("FavoriteProducts_RemovingConfirmation_Message_Format", Culture).SelfOrEmpty();
            }
        }

        public static string FavoriteProducts_RemovingConfirmation_Confirm
        {
            get
            {
                return ResourceManager.GetString("FavoriteProducts_RemovingConfirmation_Confirm", Culture).SelfOrEmpty();
            }
        }

        public static string FavoriteProducts_RemovingConfirmation_Cancel
        {
            get
            {
                return ResourceManager.GetString("FavoriteProducts_RemovingConfirmation_Cancel", Culture).SelfOrEmpty();
            }
        }

        public static string Accessibility_CameraIsOpen_Text
        {
            get
            {
                return ResourceManager.GetString("Accessibility_CameraIsOpen_Text", Culture).SelfOrEmpty();
            }
        }
        
        /// <summary>
        /// Format string; the caller supplies size and unit.
        /// </summary>
        public static string NutritionInformation_SizeWithUnit_FormatText
        {
            get
            {
                return ResourceManager.GetString("NutritionInformation_SizeWithUnit_FormatText", Culture).SelfOrEmpty();
            }
        }
        
        public static string NutritionInformation_Percent_FormatText
        {
            get
            {
                return ResourceManager.GetString("NutritionInformation_Percent_FormatText", Culture).SelfOrEmpty();
            }
        }
        
        public static string NutritionInformation_TotalFat_Text
        {
            get
            {
                return ResourceManager.GetString("NutritionInformation_TotalFat_Text", Culture).SelfOrEmpty();
            }
        }
        
        public static string NutritionInformation_SaturatedFat_Text
        {
            get
            {
                return ResourceManager.GetString("NutritionInformation_SaturatedFat_Text", Culture).SelfOrEmpty();
            }
        }
        
        public static string NutritionInformation_TransFat_Text
        {
            get
            {
                return ResourceManager.GetString("NutritionInformation_TransFat_Text", Culture).SelfOrEmpty();
            }
        }
        
        public static string NutritionInformation_Cholesterol_Text
        {
            get
            {
                return ResourceManager.GetString("NutritionInformation_Cholesterol_Text", Culture).SelfOrEmpty();
            }
        }
        
        public static string NutritionInformation_Sodium_Text
        {
            get
            {
                return ResourceManager.GetString("NutritionInformation_Sodium_Text", Culture).SelfOrEmpty();
            }
        }
        
        public static string NutritionInformation_TotalCarbohydrate_Text
        {
            get
            {
                return ResourceManager.GetString("NutritionInformation_TotalCarbohydrate_Text", Culture).SelfOrEmpty();
            }
        }
        
        public static string NutritionInformation_DietaryFiber_Text
        {
            get
            {
                return ResourceManager.GetString("NutritionInformation_DietaryFiber_Text", Culture).SelfOrEmpty();
            }
        }
        
        public static string NutritionInformation_TotalSugars_Text
        {
            get
            {
                return ResourceManager.GetString("NutritionInformation_TotalSugars_Text", Culture).SelfOrEmpty();
            }
        }
        
        public static string NutritionInformation_Protein_Text
        {
            get
            {
                return ResourceManager.GetString("NutritionInformation_Protein_Text", Culture).SelfOrEmpty();
            }
        }
        
        public static string NutritionInformation_Title_Text
        {
            get
            {
                return ResourceManager.GetString("NutritionInformation_Title_Text", Culture).SelfOrEmpty();
            }
        }
        
        public static string NutritionInformation_Description_Text
        {
            get
            {
                return ResourceManager.GetString("NutritionInformation_Description_Text", Culture).SelfOrEmpty();
            }
        }
        
        public static string NutritionInformation_ServingSize_Text
        {
            get
            {
                return ResourceManager.GetString("NutritionInformation_ServingSize_Text", Culture).SelfOrEmpty();
            }
        }
        
        public static string NutritionInformation_AmountPerServing_Text
        {
            get
            {
                return ResourceManager.GetString("NutritionInformation_AmountPerServing_Text", Culture).SelfOrEmpty();
            }
        }
        
        public static string NutritionInformation_Calories_Text
        {
            get
            {
                return ResourceManager.GetString("NutritionInformation_Calories_Text", Culture).SelfOrEmpty();
            }
        }
        
        public static string NutritionInformation_DailyValue_Text
        {
            get
            {
                return ResourceManager.GetString("NutritionInformation_DailyValue_Text", Culture).SelfOrEmpty();
            }
        }
        
        /// <summary>
        /// The _Key entries are separate from the _Text entries above, so a key and its display
        /// label can differ.
        /// </summary>
        public static string NutritionInformation_ServingSize_Key
        {
            get
            {
                return ResourceManager.GetString("NutritionInformation_ServingSize_Key", Culture).SelfOrEmpty();
            }
        }
        
        public static string NutritionInformation_Calories_Key
        {
            get
            {
                return ResourceManager.GetString("NutritionInformation_Calories_Key", Culture).SelfOrEmpty();
            }
        }
        
        public static string NutritionInformation_TotalFat_Key
        {
            get
            {
                return ResourceManager.GetString("NutritionInformation_TotalFat_Key", Culture).SelfOrEmpty();
            }
        }
        
        public static string NutritionInformation_SaturatedFat_Key
        {
            get
            {
                return ResourceManager.GetString("NutritionInformation_SaturatedFat_Key", Culture).SelfOrEmpty();
            }
        }
        
        public static string NutritionInformation_TransFat_Key
        {
            get
            {
                return ResourceManager.GetString("NutritionInformation_TransFat_Key", Culture).SelfOrEmpty();
            }
        }
        
        public static string NutritionInformation_Cholesterol_Key
        {
            get
            {
                return ResourceManager.GetString("NutritionInformation_Cholesterol_Key", Culture).SelfOrEmpty();
            }
        }
        
        public static string NutritionInformation_Sodium_Key
        {
            get
            {
                return ResourceManager.GetString("NutritionInformation_Sodium_Key", Culture).SelfOrEmpty();
            }
        }
        
        public static string NutritionInformation_TotalCarbohydrate_Key
        {
            get
            {
                return ResourceManager.GetString("NutritionInformation_TotalCarbohydrate_Key", Culture).SelfOrEmpty();
            }
        }
        
        public static string NutritionInformation_DietaryFiber_Key
        {
            get
            {
                return ResourceManager.GetString("NutritionInformation_DietaryFiber_Key", Culture).SelfOrEmpty();
            }
        }
        
        public static string NutritionInformation_TotalSugars_Key
        {
            get
            {
                return ResourceManager.GetString("NutritionInformation_TotalSugars_Key", Culture).SelfOrEmpty();
            }
        }
        
        public static string NutritionInformation_Protein_Key
        {
            get
            {
                return ResourceManager.GetString("NutritionInformation_Protein_Key", Culture).SelfOrEmpty();
            }
        }
        
        public static string Accessibility_AddFavoriteProduct_FormatText
        {
            get
            {
                return ResourceManager.GetString("Accessibility_AddFavoriteProduct_FormatText", Culture).SelfOrEmpty();
            }
        }
        
        public static string Accessibility_RemoveFavoriteProduct_FormatText
        {
            get
            {
                return ResourceManager.GetString("Accessibility_RemoveFavoriteProduct_FormatText", Culture).SelfOrEmpty();
            }
        }
        
        public static string Accessibility_BasketBar_Name
        {
            get
            {
                return ResourceManager.GetString("Accessibility_BasketBar_Name", Culture).SelfOrEmpty();
            }
        }
        
        public static string Accessibility_BasketBar_Hint
        {
            get
            {
                return ResourceManager.GetString("Accessibility_BasketBar_Hint", Culture).SelfOrEmpty();
            }
        }
        
        /// <summary>
        /// Singular entry, separate from the count format below. The caller picks between them by
        /// item count.
        /// </summary>
        public static string Accessibility_BasketBar_OneItem
        {
            get
            {
                return ResourceManager.GetString("Accessibility_BasketBar_OneItem", Culture).SelfOrEmpty();
            }
        }
        
        /// <summary>
        /// Format string; the caller supplies the item count.
        /// </summary>
        public static string Accessibility_BasketBar_CountOfItems_FormatText
        {
            get
            {
                return ResourceManager.GetString("Accessibility_BasketBar_CountOfItems_FormatText", Culture).SelfOrEmpty();
            }
        }
        
        public static string Accessibility_ShowSidebar
        {
            get
            {
                return ResourceManager.GetString("Accessibility_ShowSidebar", Culture).SelfOrEmpty();
            }
        }

        public static string RewardsHistory_EventDate_TimeFormat
        {
            get
            {
                return ResourceManager.GetString("RewardsHistory_EventDate_TimeFormat", Culture).SelfOrEmpty();
            }
        }

        public static string RewardsHistory_Title
        {
            get
            {
                return ResourceManager.GetString("RewardsHistory_Title", Culture).SelfOrEmpty();
            }
        }

        public static string RewardsHistory_GuestState_Title
        {
            get
            {
                return ResourceManager.GetString("RewardsHistory_GuestState_Title", Culture).SelfOrEmpty();
            }
        }

        public static string RewardsHistory_GuestState_Description
        {
            get
            {
                return ResourceManager.GetString("RewardsHistory_GuestState_Description", Culture).SelfOrEmpty();
            }
        }

        public static string RewardsHistory_GuestState_ActionButton_Text
        {
            get
            {
                return ResourceManager.GetString("RewardsHistory_GuestState_ActionButton_Text", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        /// Format string; the caller supplies the subject arguments.
        /// </summary>
        public static string HelpEmail_Subject_FormatText
		{
            get
            {
                return ResourceManager.GetString("HelpEmail_Subject_FormatText", Culture).SelfOrEmpty();
            }
        }

        public static string HelpEmail_Body
        {
            get
            {
                return ResourceManager.GetString("HelpEmail_Body", Culture).SelfOrEmpty();
            }
        }

		/// <summary>
		/// The recipient is read from resources, so a preferred source can change where the message
		/// is addressed.
		/// </summary>
		public static string HelpEmail_Recipient
        {
            get
            {
                return ResourceManager.GetString("HelpEmail_Recipient", Culture).SelfOrEmpty();
            }
        }

        public static string DeleteAccountEmail_Subject
        {
            get
            {
                return ResourceManager.GetString("DeleteAccountEmail_Subject", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        /// Format string; the caller supplies the body arguments.
        /// </summary>
        public static string DeleteAccountEmail_Body_FormatText
        {
            get
            {
                return ResourceManager.GetString("DeleteAccountEmail_Body_FormatText", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        /// The recipient comes from resources and is empty text when the entry is missing.
        /// </summary>
        public static string DeleteAccountEmail_Recipient
        {
            get
            {
                return ResourceManager.GetString("DeleteAccountEmail_Recipient", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        /// Format string used to join labels for accessibility.
        /// </summary>
        public static string Accessibility_LabelGroupFormat
        {
            get
            {
                return ResourceManager.GetString("Accessibility_LabelGroupFormat", Culture).SelfOrEmpty();
            }
        }

        public static string Accessibility_TextInputLayout_ErrorAnnouncement_Format
        {
            get
            {
                return ResourceManager.GetString("Accessibility_TextInputLayout_ErrorAnnouncement_Format", Culture).SelfOrEmpty();
            }
        }

        public static string Accessibility_Tip_Format
        {
            get
            {
                return ResourceManager.GetString("Accessibility_Tip_Format", Culture).SelfOrEmpty();
            }
        }

        public static string Product_ModifierGroupFormat
        {
            get
            {
                return ResourceManager.GetString("Product_ModifierGroupFormat", Culture).SelfOrEmpty();
            }
        }

        public static string PageName_Home
        {
            get
            {
                return ResourceManager.GetString("PageName_Home", Culture).SelfOrEmpty();
            }
        }

        public static string PageName_Submenu
        {
            get
            {
                return ResourceManager.GetString("PageName_Submenu", Culture).SelfOrEmpty();
            }
        }

        public static string BasketValidationError_Warning {
            get {
                return ResourceManager.GetString("BasketValidationError_Warning", Culture).SelfOrEmpty();
            }
        }
        
        public static string BasketValidationError_Title
        {
            get
            {
                return ResourceManager.GetString("BasketValidationError_Title", Culture).SelfOrEmpty();
            }
        }
        
        public static string BasketValidationError_UpdateOrder
        {
            get
            {
                return ResourceManager.GetString("BasketValidationError_UpdateOrder", Culture).SelfOrEmpty();
            }
        }
        
        public static string BasketValidationError_ResetOrder
        {
            get
            {
                return ResourceManager.GetString("BasketValidationError_ResetOrder", Culture).SelfOrEmpty();
            }
        }

        public static string TableSideNumber_TableNumber_Placeholder {
            get {
                return ResourceManager.GetString("TableSideNumber_TableNumber_Placeholder", Culture).SelfOrEmpty();
            }
        }
        
        public static string TableSideNumber_Title {
            get {
                return ResourceManager.GetString("TableSideNumber_Title", Culture).SelfOrEmpty();
            }
        }
        
        public static string TableSideNumber_Header {
            get {
                return ResourceManager.GetString("TableSideNumber_Header", Culture).SelfOrEmpty();
            }
        }
        
        public static string TableSideNumber_Description {
            get {
                return ResourceManager.GetString("TableSideNumber_Description", Culture).SelfOrEmpty();
            }
        }
        
        public static string TableSideNumber_Continue_Button {
            get {
                return ResourceManager.GetString("TableSideNumber_Continue_Button", Culture).SelfOrEmpty();
            }
        }
        
        /// <summary>
        /// Format string; the caller supplies the required length.
        /// </summary>
        public static string TableSideNumber_Validation_RequiredLength_Format {
            get {
                return ResourceManager.GetString("TableSideNumber_Validation_RequiredLength_Format", Culture).SelfOrEmpty();
            }
        }

        public static string TableSide_LocationInfo_Header
        {
            get
            {
                return ResourceManager.GetString("TableSide_LocationInfo_Header", Culture).SelfOrEmpty();
            }
        }

        public static string TableSideUnsupportedError_Warning {
            get {
                return ResourceManager.GetString("TableSideUnsupportedError_Warning", Culture).SelfOrEmpty();
            }
        }
        
        public static string TableSideUnsupportedError_Title {
            get {
                return ResourceManager.GetString("TableSideUnsupportedError_Title", Culture).SelfOrEmpty();
            }
        }
        
        public static string TableSideUnsupportedError_Message {
            get {
                return ResourceManager.GetString("TableSideUnsupportedError_Message", Culture).SelfOrEmpty();
            }
        }
        
        public static string TableSideUnsupportedError_TryPickUp {
            get {
                return ResourceManager.GetString("TableSideUnsupportedError_TryPickUp", Culture).SelfOrEmpty();
            }
        }
        
        public static string TableSideUnsupportedError_ChangeLocation {
            get {
                return ResourceManager.GetString("TableSideUnsupportedError_ChangeLocation", Culture).SelfOrEmpty();
            }
        }

        public static string OrderReview_Validation_EmptyTableNumber
        {
            get
            {
                return ResourceManager.GetString("OrderReview_Validation_EmptyTableNumber", Culture).SelfOrEmpty();
            }
        }

        public static string OrderReview_PickupTimeOutOfTime_Title
        {
            get
            {
                return ResourceManager.GetString("OrderReview_PickupTimeOutOfTime_Title", Culture).SelfOrEmpty();
            }
        }

        public static string OrderReview_PickupTimeOutOfTime_Description
        {
            get
            {
                return ResourceManager.GetString("OrderReview_PickupTimeOutOfTime_Description", Culture).SelfOrEmpty();
            }
        }

        public static string OrderReview_PickupTimeOutOfTime_Accept
        {
            get
            {
                return ResourceManager.GetString("OrderReview_PickupTimeOutOfTime_Accept", Culture).SelfOrEmpty();
            }
        }

        public static string OrderReview_PickupTimeNotToday_Title
        {
            get
            {
                return ResourceManager.GetString("OrderReview_PickupTimeNotToday_Title", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        /// Format string; the caller supplies the date or time.
        /// </summary>
        public static string OrderReview_PickupTimeNotToday_DescriptionFormat
        {
            get
            {
                return ResourceManager.GetString("OrderReview_PickupTimeNotToday_DescriptionFormat", Culture).SelfOrEmpty();
            }
        }

        public static string OrderReview_PickupTimeNotToday_Continue
        {
            get
            {
                return ResourceManager.GetString("OrderReview_PickupTimeNotToday_Continue", Culture).SelfOrEmpty();
            }
        }

        public static string OrderReview_PickupTimeNotToday_ChangeTime
        {
            get
            {
                return ResourceManager.GetString("OrderReview_PickupTimeNotToday_ChangeTime", Culture).SelfOrEmpty();
            }
        }

        public static string OrderPrice_Taxes_Fees_Header
        {
            get
            {
                return ResourceManager.GetString("OrderPrice_Taxes_Fees_Header", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        /// Format string; the caller supplies the instruction text.
        /// </summary>
        public static string Product_SpecialInstructionsFormat
        {
            get
            {
                return ResourceManager.GetString("Product_SpecialInstructionsFormat", Culture).SelfOrEmpty();
            }
        }

        public static string OrderTotal_TotalTax
        {
            get
            {
                return ResourceManager.GetString("OrderTotal_TotalTax", Culture).SelfOrEmpty();
            }
        }

        public static string OrderTotal_TotalFee
        {
            get
            {
                return ResourceManager.GetString("OrderTotal_TotalFee", Culture).SelfOrEmpty();
            }
        }

        public static string OuttaTime_TableSide_Title
        {
            get
            {
                return ResourceManager.GetString("OuttaTime_TableSide_Title", Culture).SelfOrEmpty();
            }
        }

        public static string OuttaTime_TableSide_Message
        {
            get
            {
                return ResourceManager.GetString("OuttaTime_TableSide_Message", Culture).SelfOrEmpty();
            }
        }

        public static string OuttaTime_TableSide_Accept
        {
            get
            {
                return ResourceManager.GetString("OuttaTime_TableSide_Accept", Culture).SelfOrEmpty();
            }
        }

        public static string TableSideMustBeOpen_Title
        {
            get
            {
                return ResourceManager.GetString("TableSideMustBeOpen_Title", Culture).SelfOrEmpty();
            }
        }

        public static string TableSideMustBeOpen_Message
        {
            get
            {
                return ResourceManager.GetString("TableSideMustBeOpen_Message", Culture).SelfOrEmpty();
            }
        }

        public static string TableSideMustBeOpen_SchedulePickUp
        {
            get
            {
                return ResourceManager.GetString("TableSideMustBeOpen_SchedulePickUp", Culture).SelfOrEmpty();
            }
        }

        public static string TableSideMustBeOpen_Warning
        {
            get
            {
                return ResourceManager.GetString("TableSideMustBeOpen_Warning", Culture).SelfOrEmpty();
            }
        }

        public static string TableSideMustBeOpen_ChangeLocation
        {
            get
            {
                return ResourceManager.GetString("TableSideMustBeOpen_ChangeLocation", Culture).SelfOrEmpty();
            }
        }

        public static string OrderConfirmation_NotifyStore_Button
        {
            get
            {
                return ResourceManager.GetString("OrderConfirmation_NotifyStore_Button", Culture).SelfOrEmpty();
            }
        }

        public static string LocationReceivingFailed_Error
        {
            get
            {
                return ResourceManager.GetString("LocationReceivingFailed_Error", Culture).SelfOrEmpty();
            }
        }

        public static string OrderConfirmation_PickupWindow_UserArrivalDescription {
            get {
                return ResourceManager.GetString("OrderConfirmation_PickupWindow_UserArrivalDescription", Culture).SelfOrEmpty();
            }
        }
        
        public static string OrderConfirmation_PickupWindow_UserArrivedDescription {
            get {
                return ResourceManager.GetString("OrderConfirmation_PickupWindow_UserArrivedDescription", Culture).SelfOrEmpty();
            }
        }
        
        public static string Validation_CreditCard_ExpirationDate_Valid_Date_Text {
            get {
                return ResourceManager.GetString("Validation_CreditCard_ExpirationDate_Valid_Date_Text", Culture).SelfOrEmpty();
            }
        }
        
        public static string Validation_GiftCard_Name_NotEmpty_Text {
            get {
                return ResourceManager.GetString("Validation_GiftCard_Name_NotEmpty_Text", Culture).SelfOrEmpty();
            }
        }
        
        public static string Validation_GiftCard_Name_Incorrect_Text {
            get {
                return ResourceManager.GetString("Validation_GiftCard_Name_Incorrect_Text", Culture).SelfOrEmpty();
            }
        }
        
        public static string Validation_GiftCard_Pin_NotEmpty_Text {
            get {
                return ResourceManager.GetString("Validation_GiftCard_Pin_NotEmpty_Text", Culture).SelfOrEmpty();
            }
        }
        
        public static string Validation_GiftCard_Pin_Incorrect_Text {
            get {
                return ResourceManager.GetString("Validation_GiftCard_Pin_Incorrect_Text", Culture).SelfOrEmpty();
            }
        }
        
        public static string LocationNotFound_Error {
            get {
                return ResourceManager.GetString("LocationNotFound_Error", Culture).SelfOrEmpty();
            }
        }
    }
}
