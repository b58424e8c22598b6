#pragma warning disable

namespace WelneRo.ZalnoRel.Common.Resources
{
    using System;
    using System.Resources;
    using FlexiMvvm;
    using WelneRo.Framework.Localization;

    /// <summary>
    /// A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class Strings
    {
        /// <summary>
        ///   Looks up a localized string similar to You haven’t placed an order recently. Order your favorite drink today..
        /// </summary>
        public static string RecentOrders_NoRecents_Description
        {
            get
            {
                return ResourceManager.GetString("RecentOrders_NoRecents_Description", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Explore Menu.
        /// </summary>
        public static string RecentOrders_ExploreMenuButton
        {
            get
            {
                return ResourceManager.GetString("RecentOrders_ExploreMenuButton", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Item added to your order..
        /// </summary>
        public static string RecentOrders_AddToBasket_Notification
        {
            get
            {
                return ResourceManager.GetString("RecentOrders_AddToBasket_Notification", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Location changed.
        /// </summary>
        public static string RecentOrders_LocationChange_Notification
        {
            get
            {
                return ResourceManager.GetString("RecentOrders_LocationChange_Notification", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Your favorite’s always just a click away..
        /// </summary>
        public static string RecentOrders_Join_Guest_Title
        {
            get
            {
                return ResourceManager.GetString("RecentOrders_Join_Guest_Title", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Join Now.
        /// </summary>
        public static string RecentOrders_Join_Guest_Button
        {
            get
            {
                return ResourceManager.GetString("RecentOrders_Join_Guest_Button", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Unable to create order from recent..
        /// </summary>
        public static string Exception_CreateOrderFromRecent_Failed
        {
            get
            {
                return ResourceManager.GetString("Exception_CreateOrderFromRecent_Failed", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Point your phone’s camera at the barcode on your receipt..
        /// </summary>
        public static string Barcode_Scan_Desciption_Text
        {
            get
            {
                return ResourceManager.GetString("Barcode_Scan_Desciption_Text", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Enter Barcode.
        /// </summary>
        public static string Barcode_Enter_Header_Text
        {
            get
            {
                return ResourceManager.GetString("Barcode_Enter_Header_Text", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Select location and enter barcode number on your receipt..
        /// </summary>
        public static string Barcode_Enter_HelperText
        {
            get
            {
                return ResourceManager.GetString("Barcode_Enter_HelperText", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Please Provide Location.
        /// </summary>
        public static string Barcode_Enter_Validation_LocationEmpty
        {
            get
            {
                return ResourceManager.GetString("Barcode_Enter_Validation_LocationEmpty", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Barcode Number.
        /// </summary>
        public static string Barcode_Enter_Placeholder_Barcode_EditText
        {
            get
            {
                return ResourceManager.GetString("Barcode_Enter_Placeholder_Barcode_EditText", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Please Provide Barcode.
        /// </summary>
        public static string Barcode_Enter_Validation_BarcodeEmpty
        {
            get
            {
                return ResourceManager.GetString("Barcode_Enter_Validation_BarcodeEmpty", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Continue.
        /// </summary>
        public static string Barcode_Enter_Continue_Button
        {
            get
            {
                return ResourceManager.GetString("Barcode_Enter_Continue_Button", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Receipt Found.
        /// </summary>
        public static string Barcode_Success_Header_Text
        {
            get
            {
                return ResourceManager.GetString("Barcode_Success_Header_Text", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Add it to your account for rewards and points!.
        /// </summary>
        public static string Barcode_Success_Description_Text
        {
            get
            {
                return ResourceManager.GetString("Barcode_Success_Description_Text", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Submit.
        /// </summary>
        public static string Barcode_Success_Submit_Button
        {
            get
            {
                return ResourceManager.GetString("Barcode_Success_Submit_Button", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Unable to verify the provided barcode, Please enter valid receipt barcode.
        /// </summary>
        public static string Exception_VerifyBarcodeFailed
        {
            get
            {
                return ResourceManager.GetString("Exception_VerifyBarcodeFailed", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Successfully added Points.
        /// </summary>
        public static string Barcode_Successfully_Scane_Notification_Text
        {
            get
            {
                return ResourceManager.GetString("Barcode_Successfully_Scane_Notification_Text", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Receipt.
        /// </summary>
        public static string Rewards_Info_Field_Receipt_Title_Text
        {
            get
            {
                return ResourceManager.GetString("Rewards_Info_Field_Receipt_Title_Text", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Add a receipt to get Points..
        /// </summary>
        public static string Rewards_Info_Field_Receipt_Description_Text
        {
            get
            {
                return ResourceManager.GetString("Rewards_Info_Field_Receipt_Description_Text", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Add now.
        /// </summary>
        public static string Rewards_Info_Field_Receipt_Text_Link_Text
        {
            get
            {
                return ResourceManager.GetString("Rewards_Info_Field_Receipt_Text_Link_Text", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Location.
        /// </summary>
        public static string Barcode_Enter_Location_Empty_Text
        {
            get
            {
                return ResourceManager.GetString("Barcode_Enter_Location_Empty_Text", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Account Button.
        /// </summary>
        public static string Accessibility_Home_Button_Account_Text
        {
            get
            {
                return ResourceManager.GetString("Accessibility_Home_Button_Account_Text", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Loyalty Points Quantity.
        /// </summary>
        public static string Accessibility_Loyalty_Points_Quantity_Text
        {
            get
            {
                return ResourceManager.GetString("Accessibility_Loyalty_Points_Quantity_Text", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Search Button.
        /// </summary>
        public static string Accessibility_Menu_Search_Product_Button_Text
        {
            get
            {
                return ResourceManager.GetString("Accessibility_Menu_Search_Product_Button_Text", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Search Button.
        /// </summary>
        public static string Accessibility_Menu_Category_Search_Product_Button_Text
        {
            get
            {
                return ResourceManager.GetString("Accessibility_Menu_Category_Search_Product_Button_Text", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Tap to update your current location..
        /// </summary>
        public static string Accessibility_Location_Bar_Control_Hint
        {
            get
            {
                return ResourceManager.GetString("Accessibility_Location_Bar_Control_Hint", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Tap to update pickup location..
        /// </summary>
        public static string Accessibility_OrderLocation_PickingUp_Hint
        {
            get
            {
                return ResourceManager.GetString("Accessibility_OrderLocation_PickingUp_Hint", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Tap to update delivery location..
        /// </summary>
        public static string Accessibility_OrderLocation_Dispatch_Hint
        {
            get
            {
                return ResourceManager.GetString("Accessibility_OrderLocation_Dispatch_Hint", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Tap to update order type..
        /// </summary>
        public static string Accessibility_OrderType_Hint
        {
            get
            {
                return ResourceManager.GetString("Accessibility_OrderType_Hint", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Tap to update pickup time..
        /// </summary>
        public static string Accessibility_OrderTime_PickingUp_Hint
        {
            get
            {
                return ResourceManager.GetString("Accessibility_OrderTime_PickingUp_Hint", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Tap to edit item..
        /// </summary>
        public static string Accessibility_OrderReview_ProductItem_Hint
        {
            get
            {
                return ResourceManager.GetString("Accessibility_OrderReview_ProductItem_Hint", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Label: {0}, Error: {1}.
        /// </summary>
        public static string Accessibility_ValidatableTextFieldView_Error_Format_Text
        {
            get
            {
                return ResourceManager.GetString("Accessibility_ValidatableTextFieldView_Error_Format_Text", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to {0} {1}.
        /// </summary>
        public static string Accessibility_CheckBox_Format_Text
        {
            get
            {
                return ResourceManager.GetString("Accessibility_CheckBox_Format_Text", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Checked.
        /// </summary>
#pragma warning disable RS0016 // Add public types and members to the declared API
        public static string Accessibility_CheckBox_Checked_Notification_Text => ResourceManager.GetString("Accessibility_CheckBox_Checked_Notification_Text", Culture).SelfOrEmpty();
#pragma warning restore RS0016 // Add public types and members to the declared API

        /// <summary>
        ///   Looks up a localized string similar to Unchecked.
        /// </summary>
        public static string Accessibility_CheckBox_Unchecked_Notification_Text
        {
            get
            {
                return ResourceManager.GetString("Accessibility_CheckBox_Unchecked_Notification_Text", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Toggle checkbox state.
        /// </summary>
        public static string Accessibility_CheckBox_Hint_Text
        {
            get
            {
                return ResourceManager.GetString("Accessibility_CheckBox_Hint_Text", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Tap to update boost..
        /// </summary>
        public static string Accessibility_ProductDetails_BoostItem_Hint
        {
            get
            {
                return ResourceManager.GetString("Accessibility_ProductDetails_BoostItem_Hint", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Tap to add a promocode..
        /// </summary>
        public static string Accessibility_OrderCheckout_Promocode_Add_Hint
        {
            get
            {
                return ResourceManager.GetString("Accessibility_OrderCheckout_Promocode_Add_Hint", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Tap to cancel editing code..
        /// </summary>
        public static string Accessibility_OrderCheckout_Promocode_Cancel_Hint
        {
            get
            {
                return ResourceManager.GetString("Accessibility_OrderCheckout_Promocode_Cancel_Hint", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to {0}, {1}.
        /// </summary>
        public static string Accessibility_PaymentMethods_CreditCard_Checked_State_Format_Text
        {
            get
            {
                return ResourceManager.GetString("Accessibility_PaymentMethods_CreditCard_Checked_State_Format_Text", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Double tap to select..
        /// </summary>
        public static string Accessibility_PaymentMethods_CreditCard_Unchecked_State_Hint
        {
            get
            {
                return ResourceManager.GetString("Accessibility_PaymentMethods_CreditCard_Unchecked_State_Hint", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to General.
        /// </summary>
        public static string Account_Settings_General_Group_Header
        {
            get
            {
                return ResourceManager.GetString("Account_Settings_General_Group_Header", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ABOUT APP.
        /// </summary>
        public static string Account_Settings_Other_Group_Header
        {
            get
            {
                return ResourceManager.GetString("Account_Settings_Other_Group_Header", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Orders.
        /// </summary>
        public static string Account_Settings_Orders_Group_Header
        {
            get
            {
                return ResourceManager.GetString("Account_Settings_Orders_Group_Header", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Privacy Statement.
        /// </summary>
        public static string Account_Settings_Privacy_Statement_Label
        {
            get
            {
                return ResourceManager.GetString("Account_Settings_Privacy_Statement_Label", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Time to Update.
        /// </summary>
        public static string Update_Application_Header_Text
        {
            get
            {
                return ResourceManager.GetString("Update_Application_Header_Text", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to To enjoy the best experience, keep the app up to date..
        /// </summary>
        public static string Update_Application_Description_Text
        {
            get
            {
                return ResourceManager.GetString("Update_Application_Description_Text", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Go To Store.
        /// </summary>
        public static string Update_Application_Go_To_Store_Button
        {
            get
            {
                return ResourceManager.GetString("Update_Application_Go_To_Store_Button", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Under Construction.
        /// </summary>
        public static string Maintenance_Header_Text
        {
            get
            {
                return ResourceManager.GetString("Maintenance_Header_Text", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Please check back shortlyfor updates..
        /// </summary>
        public static string Maintenance_Description_Text
        {
            get
            {
                return ResourceManager.GetString("Maintenance_Description_Text", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Your QR Code.
        /// </summary>
        public static string Rewards_QrCode_Hint_Text
        {
            get
            {
                return ResourceManager.GetString("Rewards_QrCode_Hint_Text", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Scan this barcode at the register..
        /// </summary>
        public static string Rewards_QrCode_Description_Text
        {
            get
            {
                return ResourceManager.GetString("Rewards_QrCode_Description_Text", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Points guide.
        /// </summary>
        public static string Rewards_Description_Subheader_Text
        {
            get
            {
                return ResourceManager.GetString("Rewards_Description_Subheader_Text", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Earn 10
        ///Points for every $1 spent..
        /// </summary>
        public static string Rewards_Description_Part_One_Text
        {
            get
            {
                return ResourceManager.GetString("Rewards_Description_Part_One_Text", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Redeem 500
        ///Points for a
        ///30oz smoothie..
        /// </summary>
        public static string Rewards_Description_Part_Two_Text
        {
            get
            {
                return ResourceManager.GetString("Rewards_Description_Part_Two_Text", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Make Rewards
        ///your reward..
        /// </summary>
        public static string Rewards_Description_Part_Three_Text
        {
            get
            {
                return ResourceManager.GetString("Rewards_Description_Part_Three_Text", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Must be 18 years of age..
        /// </summary>
        public static string Dietary_restrictions
        {
            get
            {
                return ResourceManager.GetString("Dietary_restrictions", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Logout.
        /// </summary>
        public static string Account_Settings_Logout_Button
        {
            get
            {
                return ResourceManager.GetString("Account_Settings_Logout_Button", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Delete Account.
        /// </summary>
        public static string Account_Settings_Delete_Account_Button
        {
            get
            {
                return ResourceManager.GetString("Account_Settings_Delete_Account_Button", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to © {0}. All Rights Reserved..
        /// </summary>
        public static string Account_Settings_Copyright_Format_Text
        {
            get
            {
                return ResourceManager.GetString("Account_Settings_Copyright_Format_Text", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Submit Feedback.
        /// </summary>
        public static string Account_Settings_Feedback_Button
        {
            get
            {
                return ResourceManager.GetString("Account_Settings_Feedback_Button", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to v{0}.
        /// </summary>
        public static string Account_Settings_Version_Format_Text
        {
            get
            {
                return ResourceManager.GetString("Account_Settings_Version_Format_Text", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to You can now use your existing Muscle Milk® Pro Series Rewards to redeem drinks..
        /// </summary>
        public static string Account_Settings_Migration_Loyalty_Point_Desciption_Text
        {
            get
            {
                return ResourceManager.GetString("Account_Settings_Migration_Loyalty_Point_Desciption_Text", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Learn More.
        /// </summary>
        public static string Account_Settings_Migration_Loyalty_Point_Button
        {
            get
            {
                return ResourceManager.GetString("Account_Settings_Migration_Loyalty_Point_Button", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to When creating a profile at the register or by downloading the app, please speak with your server or use the karts provided located at our stores..
        /// </summary>
        public static string Account_Settings_Join_Guest_Description_Text
        {
            get
            {
                return ResourceManager.GetString("Account_Settings_Join_Guest_Description_Text", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Sign up.
        /// </summary>
        public static string Account_Settings_Join_Guest_SignUp_Button
        {
            get
            {
                return ResourceManager.GetString("Account_Settings_Join_Guest_SignUp_Button", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Log in.
        /// </summary>
        public static string Account_Settings_Join_Guest_LogIn_Button
        {
            get
            {
                return ResourceManager.GetString("Account_Settings_Join_Guest_LogIn_Button", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to T&amp;Cs.
        /// </summary>
        public static string Account_Settings_Terms_And_Conditions_Button
        {
            get
            {
                return ResourceManager.GetString("Account_Settings_Terms_And_Conditions_Button", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Choose between {0} and {1}..
        /// </summary>
        public static string ProductDetails_Boosts_Min_And_Max_Validate_Format_Text
        {
            get
            {
                return ResourceManager.GetString("ProductDetails_Boosts_Min_And_Max_Validate_Format_Text", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Minimum boost of {0} required..
        /// </summary>
        public static string ProductDetails_Boosts_Min_Validate_Format_Text
        {
            get
            {
                return ResourceManager.GetString("ProductDetails_Boosts_Min_Validate_Format_Text", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Minimum boost of 1 required..
        /// </summary>
        public static string ProductDetails_Boosts_Min_One_Validate_Text
        {
            get
            {
                return ResourceManager.GetString("ProductDetails_Boosts_Min_One_Validate_Text", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Must be a quantity of {0}..
        /// </summary>
        public static string ProductDetails_Boosts_Equal_Validate_Format_Text
        {
            get
            {
                return ResourceManager.GetString("ProductDetails_Boosts_Equal_Validate_Format_Text", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Please make sure you select a quantity of 1 when choosing an extra to substitute..
        /// </summary>
        public static string ProductDetails_Boosts_Validation_EqualToOne
        {
            get
            {
                return ResourceManager.GetString("ProductDetails_Boosts_Validation_EqualToOne", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to I would like to recieve communication.
        /// </summary>
        public static string Account_Settings_Dietary_label
        {
            get
            {
                return ResourceManager.GetString("Account_Settings_Dietary_label", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Save Changes.
        /// </summary>
        public static string Account_Settings_Dietary_Save_Changes_Text
        {
            get
            {
                return ResourceManager.GetString("Account_Settings_Dietary_Save_Changes_Text", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Your communication preferences have been updated..
        /// </summary>
        public static string Account_Settings_Dietary_Notification_Text
        {
            get
            {
                return ResourceManager.GetString("Account_Settings_Dietary_Notification_Text", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to When creating a profile at the register or by downloading the app, please speak with your server or use the karts provided located at our stores..
        /// </summary>
        public static string Reward_Join_Guest_Description_Text
        {
            get
            {
                return ResourceManager.GetString("Reward_Join_Guest_Description_Text", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Sign up.
        /// </summary>
        public static string Reward_Join_Guest_SignUp_Button
        {
            get
            {
                return ResourceManager.GetString("Reward_Join_Guest_SignUp_Button", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Log in.
        /// </summary>
        public static string Reward_Join_Guest_LogIn_Button
        {
            get
            {
                return ResourceManager.GetString("Reward_Join_Guest_LogIn_Button", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Location changed.
        /// </summary>
        public static string Transfer_Cart_To_Location_Title
        {
            get
            {
                return ResourceManager.GetString("Transfer_Cart_To_Location_Title", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Your cart has been emptied
        ///since this location is not participating in our online ordering right now..
        /// </summary>
        public static string Transfer_Cart_To_Location_Cart_Is_Emptied
        {
            get
            {
                return ResourceManager.GetString("Transfer_Cart_To_Location_Cart_Is_Emptied", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Tap to open camera to scan between the lines on your receipt..
        /// </summary>
        public static string Accessibility_Barcode_Enter_Open_Camera_Text
        {
            get
            {
                return ResourceManager.GetString("Accessibility_Barcode_Enter_Open_Camera_Text", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Tap to open store details on {0}..
        /// </summary>
        public static string Accessibility_Store_Short_Info_Select_Format_Hint
        {
            get
            {
                return ResourceManager.GetString("Accessibility_Store_Short_Info_Select_Format_Hint", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Activity indicator is on..
        /// </summary>
        public static string Accessibility_Loading_View_Start_Text
        {
            get
            {
                return ResourceManager.GetString("Accessibility_Loading_View_Start_Text", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Activity indicator is off..
        /// </summary>
        public static string Accessibility_Loading_View_Finish_Text
        {
            get
            {
                return ResourceManager.GetString("Accessibility_Loading_View_Finish_Text", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Tap to add {0} to favorites..
        /// </summary>
        public static string Accessibility_Add_Favorite_Location_Format_Text
        {
            get
            {
                return ResourceManager.GetString("Accessibility_Add_Favorite_Location_Format_Text", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Tap to remove {0} to favorites..
        /// </summary>
        public static string Accessibility_Remove_Favorite_Location_Format_Text
        {
            get
            {
                return ResourceManager.GetString("Accessibility_Remove_Favorite_Location_Format_Text", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Tap to add a store to favorites..
        /// </summary>
        public static string Accessibility_Add_Favorite_Location_Hint
        {
            get
            {
                return ResourceManager.GetString("Accessibility_Add_Favorite_Location_Hint", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Tap to remove a store from favorites..
        /// </summary>
        public static string Accessibility_Remove_Favorite_Location_Hint
        {
            get
            {
                return ResourceManager.GetString("Accessibility_Remove_Favorite_Location_Hint", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Direction to location.
        /// </summary>
        public static string Accessibility_Direction_To_Location_Text
        {
            get
            {
                return ResourceManager.GetString("Accessibility_Direction_To_Location_Text", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Call location..
        /// </summary>
        public static string Accessibility_Call_Location_Text
        {
            get
            {
                return ResourceManager.GetString("Accessibility_Call_Location_Text", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Tap to select {0} location..
        /// </summary>
        public static string Accessibility_Select_Location_Format_Text
        {
            get
            {
                return ResourceManager.GetString("Accessibility_Select_Location_Format_Text", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Tap to open {0} category list..
        /// </summary>
        public static string Accessibility_MenuCategory_View_All_Format_Text
        {
            get
            {
                return ResourceManager.GetString("Accessibility_MenuCategory_View_All_Format_Text", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Tap to add {0} to favorites..
        /// </summary>
        public static string Accessibility_Add_Favorite_Product_Format_Text
        {
            get
            {
                return ResourceManager.GetString("Accessibility_Add_Favorite_Product_Format_Text", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Tap to remove {0} from favorites..
        /// </summary>
        public static string Accessibility_Remove_Favorite_Product_Format_Text
        {
            get
            {
                return ResourceManager.GetString("Accessibility_Remove_Favorite_Product_Format_Text", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Dismiss button..
        /// </summary>
        public static string Accessibility_Dismiss_Text
        {
            get
            {
                return ResourceManager.GetString("Accessibility_Dismiss_Text", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Tap to add {0} extra..
        /// </summary>
        public static string Accessibility_BoostInfo_Add_Boost_Format_Text
        {
            get
            {
                return ResourceManager.GetString("Accessibility_BoostInfo_Add_Boost_Format_Text", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Tap to remove an extra {0}..
        /// </summary>
        public static string Accessibility_BoostInfo_Remove_Boost_Format_Text
        {
            get
            {
                return ResourceManager.GetString("Accessibility_BoostInfo_Remove_Boost_Format_Text", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Edit payment methods button.
        /// </summary>
        public static string Accessibility_PaymentOptions_Edit_Button_Text
        {
            get
            {
                return ResourceManager.GetString("Accessibility_PaymentOptions_Edit_Button_Text", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Done Editing Payment Methods Button.
        /// </summary>
        public static string Accessibility_PaymentOptions_Done_Button_Text
        {
            get
            {
                return ResourceManager.GetString("Accessibility_PaymentOptions_Done_Button_Text", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Double tap to delete this payment method..
        /// </summary>
        public static string Accessibility_PaymentMethods_CreditCard_Remove_State_Hint
        {
            get
            {
                return ResourceManager.GetString("Accessibility_PaymentMethods_CreditCard_Remove_State_Hint", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Delete payment type {0}..
        /// </summary>
        public static string Accessibility_PaymentMethods_CreditCard_Remove_State_Format_Text
        {
            get
            {
                return ResourceManager.GetString("Accessibility_PaymentMethods_CreditCard_Remove_State_Format_Text", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Select payment type {0}..
        /// </summary>
        public static string Accessibility_PaymentMethods_CreditCard_Unchecked_State_Format_Text
        {
            get
            {
                return ResourceManager.GetString("Accessibility_PaymentMethods_CreditCard_Unchecked_State_Format_Text", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to On.
        /// </summary>
        public static string Accessibility_Switch_On_Text
        {
            get
            {
                return ResourceManager.GetString("Accessibility_Switch_On_Text", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Off.
        /// </summary>
        public static string Accessibility_Switch_Off_Text
        {
            get
            {
                return ResourceManager.GetString("Accessibility_Switch_Off_Text", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Tap to add {0} to Favorites..
        /// </summary>
        public static string Accessibility_OrderProductItem_AddToFavorites_Format_Text
        {
            get
            {
                return ResourceManager.GetString("Accessibility_OrderProductItem_AddToFavorites_Format_Text", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Tap to remove {0} from Favorites..
        /// </summary>
        public static string Accessibility_OrderProductItem_RemoveFromFavorites_Format_Text
        {
            get
            {
                return ResourceManager.GetString("Accessibility_OrderProductItem_RemoveFromFavorites_Format_Text", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Pickup Date Picker.
        /// </summary>
        public static string Accessibility_PickupTime_Chose_Date_Hint
        {
            get
            {
                return ResourceManager.GetString("Accessibility_PickupTime_Chose_Date_Hint", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Pickup Time Picker.
        /// </summary>
        public static string Accessibility_PickupTime_Chose_Time_Hint
        {
            get
            {
                return ResourceManager.GetString("Accessibility_PickupTime_Chose_Time_Hint", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Tap to view the calendar..
        /// </summary>
        public static string Accessibility_PickupTime_DatePicker_Open_Text
        {
            get
            {
                return ResourceManager.GetString("Accessibility_PickupTime_DatePicker_Open_Text", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Tap to view available time slots..
        /// </summary>
        public static string Accessibility_PickupTime_TimePicker_Open_Text
        {
            get
            {
                return ResourceManager.GetString("Accessibility_PickupTime_TimePicker_Open_Text", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to {0}, {1}, {2}.
        /// </summary>
        public static string Accessibility_PaymentMethods_GiftCard_Checked_State_Format_Text
        {
            get
            {
                return ResourceManager.GetString("Accessibility_PaymentMethods_GiftCard_Checked_State_Format_Text", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Select {0} gift card {1}.
        /// </summary>
        public static string Accessibility_PaymentMethods_GiftCard_Unchecked_State_Format_Text
        {
            get
            {
                return ResourceManager.GetString("Accessibility_PaymentMethods_GiftCard_Unchecked_State_Format_Text", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Page {0} of {1}..
        /// </summary>
        public static string Accessibility_PageControl_Format_Text
        {
            get
            {
                return ResourceManager.GetString("Accessibility_PageControl_Format_Text", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Tap to cancel substitution for {0}.
        /// </summary>
        public static string Accessibility_ProductDetails_CancelReplaced_Format_Text
        {
            get
            {
                return ResourceManager.GetString("Accessibility_ProductDetails_CancelReplaced_Format_Text", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to {0} Substituted.
        /// </summary>
        public static string Accessibility_ProductDetails_Substituted_Format_Text
        {
            get
            {
                return ResourceManager.GetString("Accessibility_ProductDetails_Substituted_Format_Text", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Tap to reset ingredients to their default selection..
        /// </summary>
        public static string Accessibility_ProductDetails_Reset_Ingredients_Text
        {
            get
            {
                return ResourceManager.GetString("Accessibility_ProductDetails_Reset_Ingredients_Text", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Substitute.
        /// </summary>
        public static string Accessibility_Ingredient_Substitution_Text
        {
            get
            {
                return ResourceManager.GetString("Accessibility_Ingredient_Substitution_Text", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Replacement.
        /// </summary>
        public static string Accessibility_Ingredient_Replacement_Text
        {
            get
            {
                return ResourceManager.GetString("Accessibility_Ingredient_Replacement_Text", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Tap to substitute {0}..
        /// </summary>
        public static string Accessibility_IngredientSubstitution_Substitution_Format_Text
        {
            get
            {
                return ResourceManager.GetString("Accessibility_IngredientSubstitution_Substitution_Format_Text", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Tap to replace {0}..
        /// </summary>
        public static string Accessibility_IngredientReplacement_Replace_Format_Text
        {
            get
            {
                return ResourceManager.GetString("Accessibility_IngredientReplacement_Replace_Format_Text", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Tap to cancel substitution.
        /// </summary>
        public static string Accessibility_IngredientSubstitution_Substitution_Replaced_Format_Text
        {
            get
            {
                return ResourceManager.GetString("Accessibility_IngredientSubstitution_Substitution_Replaced_Format_Text", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Please select or confirm your current location..
        /// </summary>
        public static string Welcome_Description_Text
        {
            get
            {
                return ResourceManager.GetString("Welcome_Description_Text", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Extras Done Button.
        /// </summary>
        public static string Accessibility_AllAdditions_Done_Button_Text
        {
            get
            {
                return ResourceManager.GetString("Accessibility_AllAdditions_Done_Button_Text", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Tap to open {0} product list..
        /// </summary>
        public static string Accessibility_FeatureContainer_View_All_Format_Text
        {
            get
            {
                return ResourceManager.GetString("Accessibility_FeatureContainer_View_All_Format_Text", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Tap to view details of {0} product..
        /// </summary>
        public static string Accessibility_FeatureProduct_Format_Text
        {
            get
            {
                return ResourceManager.GetString("Accessibility_FeatureProduct_Format_Text", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Tap to order {0}..
        /// </summary>
        public static string Menu_FeaturedProduct_OrderButton_AccessibilityFormat
        {
            get
            {
                return ResourceManager.GetString("Menu_FeaturedProduct_OrderButton_AccessibilityFormat", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Tap for details about Rewards program..
        /// </summary>
        public static string Accessibility_Loyalty_Points_Info_Text
        {
            get
            {
                return ResourceManager.GetString("Accessibility_Loyalty_Points_Info_Text", Culture).SelfOrEmpty();
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Rewards.
        /// </summary>
        public static string Loyalty_Points_Description_Header_Text
        {
            get
            {
                return ResourceManager.GetString("Loyalty_Points_Description_Header_Text", Culture).SelfOrEmpty();
            }
        }
    }
}
