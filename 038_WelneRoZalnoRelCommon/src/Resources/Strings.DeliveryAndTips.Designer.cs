namespace WelneRo.ZalnoRel.Common.Resources {
    using FlexiMvvm;
    using WelneRo.Framework.Localization;
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class Strings {

        /// <summary>
        ///   Looks up a localized string similar to Rings Earned!.
        /// </summary>
        public static string Loyalty_Points_Description_First_Step_Text => ResourceManager.GetString("Loyalty_Points_Description_First_Step_Text", Culture).SelfOrEmpty();

        /// <summary>
        ///   Looks up a localized string similar to 5 {62553}.
        /// </summary>
        public static string Loyalty_Points_Description_Second_Step_Text => ResourceManager.GetString("Loyalty_Points_Description_Second_Step_Text", Culture).SelfOrEmpty();

        /// <summary>
        ///   Looks up a localized string similar to REDEEM REWARD,
        ///{51387}.
        /// </summary>
        public static string Loyalty_Points_Description_Third_Step_Text => ResourceManager.GetString("Loyalty_Points_Description_Third_Step_Text", Culture).SelfOrEmpty();

        /// <summary>
        ///   Looks up a localized string similar to 100 rings {Trademarked}.
        /// </summary>
        public static string Loyalty_Points_Description_Third_Step_Description => ResourceManager.GetString("Loyalty_Points_Description_Third_Step_Description", Culture).SelfOrEmpty();

        /// <summary>
        ///   Looks up a localized string similar to When you are ready, apply your reward instantly in the app, or at checkout in store..
        /// </summary>
        public static string Loyalty_Points_Description_Fourth_Step_Text => ResourceManager.GetString("Loyalty_Points_Description_Fourth_Step_Text", Culture).SelfOrEmpty();

        /// <summary>
        ///   Looks up a localized string similar to Terms &amp; Conditions.
        /// </summary>
        public static string Rewards_Terms_And_Conditions_Button_Text => ResourceManager.GetString("Rewards_Terms_And_Conditions_Button_Text", Culture).SelfOrEmpty();

        /// <summary>
        ///   Looks up a localized string similar to Aw Shucks!.
        /// </summary>
        public static string Error_State_Header_Text => ResourceManager.GetString("Error_State_Header_Text", Culture).SelfOrEmpty();

        /// <summary>
        ///   Looks up a localized string similar to We&apos;re sorry. We couldn&apos;t complete your request. Please check your internet connection or try again later..
        /// </summary>
        public static string Error_State_Description_Text => ResourceManager.GetString("Error_State_Description_Text", Culture).SelfOrEmpty();

        /// <summary>
        ///   Looks up a localized string similar to OK.
        /// </summary>
        public static string Error_State_Button_Text => ResourceManager.GetString("Error_State_Button_Text", Culture).SelfOrEmpty();

        /// <summary>
        ///   Looks up a localized string similar to Please Sign In, No Probulema!.
        /// </summary>
        public static string Unauthorized_Header_Text => ResourceManager.GetString("Unauthorized_Header_Text", Culture).SelfOrEmpty();

        /// <summary>
        ///   Looks up a localized string similar to Please sign in or create an account to access this content.
        /// </summary>
        public static string Unauthorized_Description_Text => ResourceManager.GetString("Unauthorized_Description_Text", Culture).SelfOrEmpty();

        /// <summary>
        ///   Looks up a localized string similar to Go to login.
        /// </summary>
        public static string Unauthorized_Go_To_Button_Text => ResourceManager.GetString("Unauthorized_Go_To_Button_Text", Culture).SelfOrEmpty();

        /// <summary>
        ///   Looks up a localized string similar to An unexpected error occurred while completing your request. Please ensure that you have an active internet connection and try again..
        /// </summary>
        public static string Retry_State_Control_Description_Text => ResourceManager.GetString("Retry_State_Control_Description_Text", Culture).SelfOrEmpty();

        /// <summary>
        ///   Looks up a localized string similar to RETRY.
        /// </summary>
        public static string Retry_State_Control_Button_Text => ResourceManager.GetString("Retry_State_Control_Button_Text", Culture).SelfOrEmpty();

        /// <summary>
        ///   Looks up a localized string similar to Enjoy a Smoothie Free. Sign up now, and get a free 16 oz Smoothie {Trade}.
        /// </summary>
        public static string Welcome_FirstTimeDescription_Text => ResourceManager.GetString("Welcome_FirstTimeDescription_Text", Culture).SelfOrEmpty();

        /// <summary>
        ///   Looks up a localized string similar to Welcome back! Enter your email and password to sign back in.
        /// </summary>
        public static string Login_FirstTimeDescription_Text => ResourceManager.GetString("Login_FirstTimeDescription_Text", Culture).SelfOrEmpty();

        /// <summary>
        ///   Looks up a localized string similar to Oops, the request timed out. Please try again..
        /// </summary>
        public static string Exception_TimedOut_Text => ResourceManager.GetString("Exception_TimedOut_Text", Culture).SelfOrEmpty();

        /// <summary>
        ///   Looks up a localized string similar to No location selected.
        /// </summary>
        public static string NoLocationSelected_Confirmation_Title => ResourceManager.GetString("NoLocationSelected_Confirmation_Title", Culture).SelfOrEmpty();

        /// <summary>
        ///   Looks up a localized string similar to To get the most from your visit, please select a location..
        /// </summary>
        public static string NoLocationSelected_Confirmation_Message => ResourceManager.GetString("NoLocationSelected_Confirmation_Message", Culture).SelfOrEmpty();

        /// <summary>
        ///   Looks up a localized string similar to Change Location.
        /// </summary>
        public static string NoLocationSelected_Confirmation_Button => ResourceManager.GetString("NoLocationSelected_Confirmation_Button", Culture).SelfOrEmpty();

        /// <summary>
        ///   Looks up a localized string similar to Sign up.
        /// </summary>
        public static string Login_SignUp_Button => ResourceManager.GetString("Login_SignUp_Button", Culture).SelfOrEmpty();

        /// <summary>
        ///   Looks up a localized string similar to We can&apos;t find this account. Is this a new account?.
        /// </summary>
        public static string Login_First_Error_Text => ResourceManager.GetString("Login_First_Error_Text", Culture).SelfOrEmpty();

        /// <summary>
        ///   Looks up a localized string similar to Yes, but I would like to move my rewards over and create a new private account..
        /// </summary>
        public static string Login_Split_Error_Text => ResourceManager.GetString("Login_Split_Error_Text", Culture).SelfOrEmpty();

        /// <summary>
        ///   Looks up a localized string similar to No, is this a Splitsville account or a new private account? Go to &lt;b&gt;Splitsville Login&lt;/b&gt;..
        /// </summary>
        public static string Login_Second_Error_Text => ResourceManager.GetString("Login_Second_Error_Text", Culture).SelfOrEmpty();

        /// <summary>
        ///   Looks up a localized string similar to Search.
        /// </summary>
        public static string Accessibility_Search_Text => ResourceManager.GetString("Accessibility_Search_Text", Culture).SelfOrEmpty();

        /// <summary>
        ///   Looks up a localized string similar to New to Private?.
        /// </summary>
        public static string SignUpOptions_NewUser_Title => ResourceManager.GetString("SignUpOptions_NewUser_Title", Culture).SelfOrEmpty();

        /// <summary>
        ///   Looks up a localized string similar to Sign up to treat yourself to a FREE 16 oz Smoothie {Trade}..
        /// </summary>
        public static string SignUpOptions_NewUser_Subtitle => ResourceManager.GetString("SignUpOptions_NewUser_Subtitle", Culture).SelfOrEmpty();

        /// <summary>
        ///   Looks up a localized string similar to Already a Private Account?.
        /// </summary>
        public static string SignUpOptions_ExistUser_Title => ResourceManager.GetString("SignUpOptions_ExistUser_Title", Culture).SelfOrEmpty();

        /// <summary>
        ///   Looks up a localized string similar to Log in to earn rewards faster..
        /// </summary>
        public static string SignUpOptions_ExistUser_Subtitle => ResourceManager.GetString("SignUpOptions_ExistUser_Subtitle", Culture).SelfOrEmpty();

        /// <summary>
        ///   Looks up a localized string similar to Transfer From Splitsville.
        /// </summary>
        public static string SignUpOptions_Transfer_Button => ResourceManager.GetString("SignUpOptions_Transfer_Button", Culture).SelfOrEmpty();

        /// <summary>
        ///   Looks up a localized string similar to Private Login.
        /// </summary>
        public static string SignUpOptions_LogIn_Title => ResourceManager.GetString("SignUpOptions_LogIn_Title", Culture).SelfOrEmpty();

        /// <summary>
        ///   Looks up a localized string similar to Private Login.
        /// </summary>
        public static string AuthorizationType_LogIn_Title => ResourceManager.GetString("AuthorizationType_LogIn_Title", Culture).SelfOrEmpty();

        /// <summary>
        ///   Looks up a localized string similar to Transfer From Splitsville.
        /// </summary>
        public static string AuthorizationType_Transfer_Title => ResourceManager.GetString("AuthorizationType_Transfer_Title", Culture).SelfOrEmpty();

        /// <summary>
        ///   Looks up a localized string similar to Sign in or set a new password.
        /// </summary>
        public static string AuthorizationType_Transfer_Subtitle => ResourceManager.GetString("AuthorizationType_Transfer_Subtitle", Culture).SelfOrEmpty();

        /// <summary>
        ///   Looks up a localized string similar to Create your Account.
        /// </summary>
        public static string AuthorizationType_SignUp_Button => ResourceManager.GetString("AuthorizationType_SignUp_Button", Culture).SelfOrEmpty();

        /// <summary>
        ///   Looks up a localized string similar to Use your imported Private account and start earning rewards..
        /// </summary>
        public static string AuthorizationType_SignUp_Reward_Text => ResourceManager.GetString("AuthorizationType_SignUp_Reward_Text", Culture).SelfOrEmpty();

        /// <summary>
        ///   Looks up a localized string similar to CLOSE.
        /// </summary>
        public static string NotificationDetails_Close_Button => ResourceManager.GetString("NotificationDetails_Close_Button", Culture).SelfOrEmpty();

        /// <summary>
        ///   Looks up a localized string similar to Please enter a valid Address.
        /// </summary>
        public static string Address_Error => ResourceManager.GetString("Address_Error", Culture).SelfOrEmpty();

        /// <summary>
        ///   Looks up a localized string similar to Please enter a valid City.
        /// </summary>
        public static string City_Error => ResourceManager.GetString("City_Error", Culture).SelfOrEmpty();

        /// <summary>
        ///   Looks up a localized string similar to Please enter a valid Zip Code.
        /// </summary>
        public static string Zip_Code_Error => ResourceManager.GetString("Zip_Code_Error", Culture).SelfOrEmpty();

        /// <summary>
        ///   Looks up a localized string similar to Your Order Details.
        /// </summary>
        public static string Order_Type_Selection_Header_Text => ResourceManager.GetString("Order_Type_Selection_Header_Text", Culture).SelfOrEmpty();

        /// <summary>
        ///   Looks up a localized string similar to Pick Up.
        /// </summary>
        public static string Order_Type_Selection_PickUp_Button => ResourceManager.GetString("Order_Type_Selection_PickUp_Button", Culture).SelfOrEmpty();

        /// <summary>
        ///   Looks up a localized string similar to Delivery.
        /// </summary>
        public static string Order_Type_Selection_Delivery_Button => ResourceManager.GetString("Order_Type_Selection_Delivery_Button", Culture).SelfOrEmpty();

        /// <summary>
        ///   Looks up a localized string similar to Select between Delivery and Pick Up. The cost and options will change depending on what you choose..
        /// </summary>
        public static string Order_Type_Selection_Description_Text => ResourceManager.GetString("Order_Type_Selection_Description_Text", Culture).SelfOrEmpty();

        /// <summary>
        ///   Looks up a localized string similar to Your Delivery Details.
        /// </summary>
        public static string Delivery_Instructions_Header_Text => ResourceManager.GetString("Delivery_Instructions_Header_Text", Culture).SelfOrEmpty();

        /// <summary>
        ///   Looks up a localized string similar to Street Address.
        /// </summary>
        public static string Delivery_Instructions_Address_Hint => ResourceManager.GetString("Delivery_Instructions_Address_Hint", Culture).SelfOrEmpty();

        /// <summary>
        ///   Looks up a localized string similar to City.
        /// </summary>
        public static string Delivery_Instructions_City_Hint => ResourceManager.GetString("Delivery_Instructions_City_Hint", Culture).SelfOrEmpty();

        /// <summary>
        ///   Looks up a localized string similar to Zip Code.
        /// </summary>
        public static string Delivery_Instructions_Zip_Code_Hint => ResourceManager.GetString("Delivery_Instructions_Zip_Code_Hint", Culture).SelfOrEmpty();

        /// <summary>
        ///   Looks up a localized string similar to NEXT.
        /// </summary>
        public static string Delivery_Instructions_Continue_Button => ResourceManager.GetString("Delivery_Instructions_Continue_Button", Culture).SelfOrEmpty();

        /// <summary>
        ///   Looks up a localized string similar to Additional Delivery Information.
        /// </summary>
        public static string Additional_Delivery_Info_Header_Text => ResourceManager.GetString("Additional_Delivery_Info_Header_Text", Culture).SelfOrEmpty();

        /// <summary>
        ///   Looks up a localized string similar to Apartment/Unit No. (optional).
        /// </summary>
        public static string Additional_Delivery_Info_Apartment_Hint => ResourceManager.GetString("Additional_Delivery_Info_Apartment_Hint", Culture).SelfOrEmpty();

        /// <summary>
        ///   Looks up a localized string similar to Company Name (optional).
        /// </summary>
        public static string Additional_Delivery_Info_Company_Name_Hint => ResourceManager.GetString("Additional_Delivery_Info_Company_Name_Hint", Culture).SelfOrEmpty();

        /// <summary>
        ///   Looks up a localized string similar to Floor# (optional).
        /// </summary>
        public static string Additional_Delivery_Info_Floor => ResourceManager.GetString("Additional_Delivery_Info_Floor", Culture).SelfOrEmpty();

        /// <summary>
        ///   Looks up a localized string similar to PROCEED TO ORDER.
        /// </summary>
        public static string Additional_Delivery_Info_Proceed_Button => ResourceManager.GetString("Additional_Delivery_Info_Proceed_Button", Culture).SelfOrEmpty();

        /// <summary>
        ///   Looks up a localized string similar to Save Address.
        /// </summary>
        public static string Additional_Delivery_Info_Save_Address_Text => ResourceManager.GetString("Additional_Delivery_Info_Save_Address_Text", Culture).SelfOrEmpty();

        /// <summary>
        ///   Looks up a localized string similar to Label Address (ex: Home, Office, John&apos;s).
        /// </summary>
        public static string Additional_Delivery_Info_Label_Hint => ResourceManager.GetString("Additional_Delivery_Info_Label_Hint", Culture).SelfOrEmpty();

        /// <summary>
        ///   Looks up a localized string similar to Wait a Minute!.
        /// </summary>
        public static string Address_Outside_Header_Text => ResourceManager.GetString("Address_Outside_Header_Text", Culture).SelfOrEmpty();

        /// <summary>
        ///   Looks up a localized string similar to It looks like your Smoothie spot is too far for us to deliver. If you&apos;re in this area, you can place your order a Pick Up instead!.
        /// </summary>
        public static string Address_Outside_Message_Text => ResourceManager.GetString("Address_Outside_Message_Text", Culture).SelfOrEmpty();

        /// <summary>
        ///   Looks up a localized string similar to RE-ENTER ADDRESS.
        /// </summary>
        public static string Address_Outside_ReEnter_Button => ResourceManager.GetString("Address_Outside_ReEnter_Button", Culture).SelfOrEmpty();

        /// <summary>
        ///   Looks up a localized string similar to PICK UP ORDER.
        /// </summary>
        public static string Address_Outside_PickUp_Button => ResourceManager.GetString("Address_Outside_PickUp_Button", Culture).SelfOrEmpty();

        /// <summary>
        ///   Looks up a localized string similar to Delivery Address.
        /// </summary>
        public static string Delivery_Address_Title => ResourceManager.GetString("Delivery_Address_Title", Culture).SelfOrEmpty();

        /// <summary>
        ///   Looks up a localized string similar to 123 Main Street, City StateZip.
        /// </summary>
        public static string Delivery_Address_Search_Placeholder => ResourceManager.GetString("Delivery_Address_Search_Placeholder", Culture).SelfOrEmpty();

        /// <summary>
        ///   Looks up a localized string similar to Saved Addresses.
        /// </summary>
        public static string Delivery_Address_Saved_Address_Title => ResourceManager.GetString("Delivery_Address_Saved_Address_Title", Culture).SelfOrEmpty();

        /// <summary>
        ///   Looks up a localized string similar to Please Search or Select a Saved Address.
        /// </summary>
        public static string Delivery_Address_Enter_To_Search_Title => ResourceManager.GetString("Delivery_Address_Enter_To_Search_Title", Culture).SelfOrEmpty();

        /// <summary>
        ///   Looks up a localized string similar to No Results Found.
        /// </summary>
        public static string Delivery_Address_No_Results_Found => ResourceManager.GetString("Delivery_Address_No_Results_Found", Culture).SelfOrEmpty();

        /// <summary>
        ///   Looks up a localized string similar to Please try again..
        /// </summary>
        public static string Delivery_Address_Not_Found_Description => ResourceManager.GetString("Delivery_Address_Not_Found_Description", Culture).SelfOrEmpty();

        /// <summary>
        ///   Looks up a localized string similar to Add a tip.
        /// </summary>
        public static string OrderPrice_Tip_Header_Text => ResourceManager.GetString("OrderPrice_Tip_Header_Text", Culture).SelfOrEmpty();

        /// <summary>
        ///   Looks up a localized string similar to Enter Custom Tip.
        /// </summary>
        public static string AddTip_PlaceholderText => ResourceManager.GetString("AddTip_PlaceholderText", Culture).SelfOrEmpty();

        /// <summary>
        ///   Looks up a localized string similar to Thank you for supporting your delivery team! 100% of the tips you leave go to them!.
        /// </summary>
        public static string AddTip_Delivery_Title => ResourceManager.GetString("AddTip_Delivery_Title", Culture).SelfOrEmpty();

        /// <summary>
        ///   Looks up a localized string similar to Thank you for supporting your neighborhood store! 100% of the tips you leave go to your local team!.
        /// </summary>
        public static string AddTip_PickUp_Title => ResourceManager.GetString("AddTip_PickUp_Title", Culture).SelfOrEmpty();

        /// <summary>
        ///   Looks up a localized string similar to ORDER TYPE.
        /// </summary>
        public static string Delivery_LocationBar_Order_Type => ResourceManager.GetString("Delivery_LocationBar_Order_Type", Culture).SelfOrEmpty();

        /// <summary>
        ///   Looks up a localized string similar to Deliver To:.
        /// </summary>
        public static string Delivery_LocationBar_Delivery_To => ResourceManager.GetString("Delivery_LocationBar_Delivery_To", Culture).SelfOrEmpty();

        /// <summary>
        ///   Looks up a localized string similar to Picking Up From:.
        /// </summary>
        public static string Delivery_LocationBar_Picking_Up_From => ResourceManager.GetString("Delivery_LocationBar_Picking_Up_From", Culture).SelfOrEmpty();

        /// <summary>
        ///   Looks up a localized string similar to Delivering From:.
        /// </summary>
        public static string Delivery_LocationBar_Delivery_From => ResourceManager.GetString("Delivery_LocationBar_Delivery_From", Culture).SelfOrEmpty();

        /// <summary>
        ///   Looks up a localized string similar to Confirm the order information below before ordering:.
        /// </summary>
        public static string Delivery_LocationBar_Confirm_Order_Details => ResourceManager.GetString("Delivery_LocationBar_Confirm_Order_Details", Culture).SelfOrEmpty();

        /// <summary>
        ///   Looks up a localized string similar to Delivery.
        /// </summary>
        public static string Delivery_LocationBar_Delivery => ResourceManager.GetString("Delivery_LocationBar_Delivery", Culture).SelfOrEmpty();

        /// <summary>
        ///   Looks up a localized string similar to Pick Up.
        /// </summary>
        public static string Delivery_LocationBar_PickUp => ResourceManager.GetString("Delivery_LocationBar_PickUp", Culture).SelfOrEmpty();

        /// <summary>
        ///   Looks up a localized string similar to Change Order Type.
        /// </summary>
        public static string Change_OrderType_Dialog_Title => ResourceManager.GetString("Change_OrderType_Dialog_Title", Culture).SelfOrEmpty();

        /// <summary>
        ///   Looks up a localized string similar to Change Order.
        /// </summary>
        public static string OrderReview_Change_OrderType_Dialog_Title => ResourceManager.GetString("OrderReview_Change_OrderType_Dialog_Title", Culture).SelfOrEmpty();

        /// <summary>
        ///   Looks up a localized string similar to Changing your Order Type will remove your current order..
        /// </summary>
        public static string Change_OrderType_Dialog_SubTitle => ResourceManager.GetString("Change_OrderType_Dialog_SubTitle", Culture).SelfOrEmpty();

        /// <summary>
        ///   Looks up a localized string similar to Change Location!.
        /// </summary>
        public static string Change_OrderType_Dialog_DescriptionTitle => ResourceManager.GetString("Change_OrderType_Dialog_DescriptionTitle", Culture).SelfOrEmpty();

        /// <summary>
        ///   Looks up a localized string similar to Your order type can only be selected for one store at a time. Are you ready to select a new location and remove your current order?.
        /// </summary>
        public static string Change_OrderType_Dialog_Description => ResourceManager.GetString("Change_OrderType_Dialog_Description", Culture).SelfOrEmpty();

        /// <summary>
        ///   Looks up a localized string similar to YES, CHANGE LOCATION.
        /// </summary>
        public static string Change_OrderType_Dialog_Proceed_Button => ResourceManager.GetString("Change_OrderType_Dialog_Proceed_Button", Culture).SelfOrEmpty();

        /// <summary>
        ///   Looks up a localized string similar to NO, CANCEL.
        /// </summary>
        public static string Change_OrderType_Dialog_Cancel_Button => ResourceManager.GetString("Change_OrderType_Dialog_Cancel_Button", Culture).SelfOrEmpty();

        /// <summary>
        ///   Looks up a localized string similar to delivery.
        /// </summary>
        public static string OrderType_Delivery => ResourceManager.GetString("OrderType_Delivery", Culture).SelfOrEmpty();

        /// <summary>
        ///   Looks up a localized string similar to pick up.
        /// </summary>
        public static string OrderType_PickUp => ResourceManager.GetString("OrderType_PickUp", Culture).SelfOrEmpty();

        /// <summary>
        ///   Looks up a localized string similar to UPDATE TIP.
        /// </summary>
        public static string AddTip_Button_Title => ResourceManager.GetString("AddTip_Button_Title", Culture).SelfOrEmpty();

        /// <summary>
        ///   Looks up a localized string similar to Please enter an amount.
        /// </summary>
        public static string Validation_EmptyCustomTip => ResourceManager.GetString("Validation_EmptyCustomTip", Culture).SelfOrEmpty();

        /// <summary>
        ///   Looks up a localized string similar to Delivery.
        /// </summary>
        public static string RecentOrder_Delivery_Type => ResourceManager.GetString("RecentOrder_Delivery_Type", Culture).SelfOrEmpty();

        /// <summary>
        ///   Looks up a localized string similar to Pick Up.
        /// </summary>
        public static string RecentOrder_PickUp_Type => ResourceManager.GetString("RecentOrder_PickUp_Type", Culture).SelfOrEmpty();

        /// <summary>
        ///   Looks up a localized string similar to Delivery Fee.
        /// </summary>
        public static string RecentOrder_Delivery_Fee_Type => ResourceManager.GetString("RecentOrder_Delivery_Fee_Type", Culture).SelfOrEmpty();

        /// <summary>
        ///   Looks up a localized string similar to Select a location to order. Bummer&apos;s out of stock! Please select a new location..
        /// </summary>
        public static string FavoriteOrder_Product_Unavailable_Message => ResourceManager.GetString("FavoriteOrder_Product_Unavailable_Message", Culture).SelfOrEmpty();

        /// <summary>
        ///   Looks up a localized string similar to Change Your Deliver From Location.
        /// </summary>
        public static string ChangeDeliveryStore_Title_Text => ResourceManager.GetString("ChangeDeliveryStore_Title_Text", Culture).SelfOrEmpty();

        /// <summary>
        ///   Looks up a localized string similar to Edit.
        /// </summary>
        public static string LocationBar_Edit_Label => ResourceManager.GetString("LocationBar_Edit_Label", Culture).SelfOrEmpty();

        /// <summary>
        ///   Looks up a localized string similar to A shipping notification email will be sent to you once your order has been dispatched..
        /// </summary>
        public static string Order_Confirmation_DeliveryTrackInfo => ResourceManager.GetString("Order_Confirmation_DeliveryTrackInfo", Culture).SelfOrEmpty();

        /// <summary>
        ///   Looks up a localized string similar to Scheduled For:.
        /// </summary>
        public static string Order_Confirmation_Time_Scheduled_Text => ResourceManager.GetString("Order_Confirmation_Time_Scheduled_Text", Culture).SelfOrEmpty();

        /// <summary>
        ///   Looks up a localized string similar to Estimated time:.
        /// </summary>
        public static string Order_Confirmation_Time_Estimated_Text => ResourceManager.GetString("Order_Confirmation_Time_Estimated_Text", Culture).SelfOrEmpty();

        /// <summary>
        ///   Looks up a localized string similar to Deliver By:.
        /// </summary>
        public static string Order_Confirmation_Time_Delivery_Text => ResourceManager.GetString("Order_Confirmation_Time_Delivery_Text", Culture).SelfOrEmpty();

        /// <summary>
        ///   Looks up a localized string similar to Pick Up At:.
        /// </summary>
        public static string Order_Confirmation_Time_PickUp_Text => ResourceManager.GetString("Order_Confirmation_Time_PickUp_Text", Culture).SelfOrEmpty();

        /// <summary>
        ///   Looks up a localized string similar to No Probalema! Your order has been received and is being processed.
        ///
        ///{0}.
        /// </summary>
        public static string Order_Confirmation_Thank_You_Confirmation_Text => ResourceManager.GetString("Order_Confirmation_Thank_You_Confirmation_Text", Culture).SelfOrEmpty();

        /// <summary>
        ///   Looks up a localized string similar to Other.
        /// </summary>
        public static string Tip_Other_Item => ResourceManager.GetString("Tip_Other_Item", Culture).SelfOrEmpty();

        /// <summary>
        ///   Looks up a localized string similar to {0}.
        /// </summary>
        public static string Tip_Percent_Value_Template => ResourceManager.GetString("Tip_Percent_Value_Template", Culture).SelfOrEmpty();

        /// <summary>
        ///   Looks up a localized string similar to Orders to this location require a minimum subtotal of {0} before proceeding with any order..
        /// </summary>
        public static string Min_Subtotal_Warning => ResourceManager.GetString("Min_Subtotal_Warning", Culture).SelfOrEmpty();

        /// <summary>
        ///   Looks up a localized string similar to Nothing here yet.
        /// </summary>
        public static string RewardsHistory_EmptyState_Title => ResourceManager.GetString("RewardsHistory_EmptyState_Title", Culture).SelfOrEmpty();

        /// <summary>
        ///   Looks up a localized string similar to Make an order to get your rings and redeem rewards!.
        /// </summary>
        public static string RewardsHistory_EmptyState_Description => ResourceManager.GetString("RewardsHistory_EmptyState_Description", Culture).SelfOrEmpty();

        /// <summary>
        ///   Looks up a localized string similar to Start An Order.
        /// </summary>
        public static string RewardsHistory_EmptyState_Button => ResourceManager.GetString("RewardsHistory_EmptyState_Button", Culture).SelfOrEmpty();

        /// <summary>
        ///   Looks up a localized string similar to Scheduled Time Unavailable.
        /// </summary>
        public static string InvalidOrderTimeError_Title => ResourceManager.GetString("InvalidOrderTimeError_Title", Culture).SelfOrEmpty();

        /// <summary>
        ///   Looks up a localized string similar to The scheduled time or date is now unavailable at your store.  Please return to the checkout page to select a new time or date to proceed with your order..
        /// </summary>
        public static string InvalidOrderTimeError_Message => ResourceManager.GetString("InvalidOrderTimeError_Message", Culture).SelfOrEmpty();

        /// <summary>
        ///   Looks up a localized string similar to Select a new time.
        /// </summary>
        public static string InvalidOrderTimeError_SelectNewTime => ResourceManager.GetString("InvalidOrderTimeError_SelectNewTime", Culture).SelfOrEmpty();

        /// <summary>
        ///   Looks up a localized string similar to Enable Location Settings.
        /// </summary>
        public static string Locations_GeolocationAccess_Title => ResourceManager.GetString("Locations_GeolocationAccess_Title", Culture).SelfOrEmpty();

        /// <summary>
        ///   Looks up a localized string similar to Allow access to your location to get an experience that is near you..
        /// </summary>
        public static string Locations_GeolocationAccess_Description => ResourceManager.GetString("Locations_GeolocationAccess_Description", Culture).SelfOrEmpty();

        /// <summary>
        ///   Looks up a localized string similar to Allow Access.
        /// </summary>
        public static string Locations_GeolocationAccess_AllowAccess_Button => ResourceManager.GetString("Locations_GeolocationAccess_AllowAccess_Button", Culture).SelfOrEmpty();

        /// <summary>
        ///   Looks up a localized string similar to Trying to get your location.
        /// </summary>
        public static string Locations_GeolocationLoading_Description => ResourceManager.GetString("Locations_GeolocationLoading_Description", Culture).SelfOrEmpty();

        /// <summary>
        ///   Looks up a localized string similar to Finding your Smoothie spot near you.
        /// </summary>
        public static string Locations_LoadingNearbyLocations_Description => ResourceManager.GetString("Locations_LoadingNearbyLocations_Description", Culture).SelfOrEmpty();

        /// <summary>
        ///   Looks up a localized string similar to No Locations Found.
        /// </summary>
        public static string Locations_NoNearbyLocations_Title => ResourceManager.GetString("Locations_NoNearbyLocations_Title", Culture).SelfOrEmpty();

        /// <summary>
        ///   Looks up a localized string similar to You don&apos;t see locations near you?.  Search manually for a location.
        /// </summary>
        public static string Locations_NoNearbyLocations_Description_Format => ResourceManager.GetString("Locations_NoNearbyLocations_Description_Format", Culture).SelfOrEmpty();

        /// <summary>
        ///   Looks up a localized string similar to Reward Not Applied.
        /// </summary>
        public static string OrderCheckout_ApplyRewardError_Title => ResourceManager.GetString("OrderCheckout_ApplyRewardError_Title", Culture).SelfOrEmpty();

        /// <summary>
        ///   Looks up a localized string similar to Because your bag contains your free {Free} birthday smoothie, you can&apos;t apply your &lt;bold&gt;Buy One, Get One {Trade} FREE&lt;/bold&gt; reward..
        /// </summary>
        public static string OrderCheckout_ApplyRewardError_Message => ResourceManager.GetString("OrderCheckout_ApplyRewardError_Message", Culture).SelfOrEmpty();

        /// <summary>
        ///   Looks up a localized string similar to Edit Order.
        /// </summary>
        public static string OrderCheckout_ApplyRewardError_EditOrder => ResourceManager.GetString("OrderCheckout_ApplyRewardError_EditOrder", Culture).SelfOrEmpty();

        /// <summary>
        ///   Looks up a localized string similar to Don&apos;t Use Reward.
        /// </summary>
        public static string OrderCheckout_ApplyRewardError_DontUseReward => ResourceManager.GetString("OrderCheckout_ApplyRewardError_DontUseReward", Culture).SelfOrEmpty();

        public static string OrderTotal_TotalTax => ResourceManager.GetString("OrderTotal_TotalTax", Culture).SelfOrEmpty();

        public static string OrderTotal_TotalFee => ResourceManager.GetString("OrderTotal_TotalFee", Culture).SelfOrEmpty();

        public static string Account_Settings_CaliforniaPrivacyNotice => ResourceManager.GetString("Account_Settings_CaliforniaPrivacyNotice", Culture).SelfOrEmpty();

        public static string Delete_Account_Confirmation_Title => ResourceManager.GetString("Delete_Account_Confirmation_Title", Culture).SelfOrEmpty();

        public static string Delete_Account_Confirmation_Description => ResourceManager.GetString("Delete_Account_Confirmation_Description", Culture).SelfOrEmpty();

        public static string Delete_Account_Confirmation_Confirm_Button => ResourceManager.GetString("Delete_Account_Confirmation_Confirm_Button", Culture).SelfOrEmpty();

        public static string Delete_Account_Confirmation_Cancel_Button => ResourceManager.GetString("Delete_Account_Confirmation_Cancel_Button", Culture).SelfOrEmpty();

        public static string DeliveryAddressInfo_Floor_Format => ResourceManager.GetString("DeliveryAddressInfo_Floor_Format", Culture).SelfOrEmpty();

        public static string DeliveryAddressInfo_Apartment_Format => ResourceManager.GetString("DeliveryAddressInfo_Apartment_Format", Culture).SelfOrEmpty();

        public static string OrderCheckout_GiftCardLowBalance_Title => ResourceManager.GetString("OrderCheckout_GiftCardLowBalance_Title", Culture).SelfOrEmpty();

        public static string OrderCheckout_GiftCardLowBalance_Message => ResourceManager.GetString("OrderCheckout_GiftCardLowBalance_Message", Culture).SelfOrEmpty();

        public static string OrderCheckout_GiftCardLowBalance_Ok => ResourceManager.GetString("OrderCheckout_GiftCardLowBalance_Ok", Culture).SelfOrEmpty();

        public static string RewardsList_MorePts => ResourceManager.GetString("RewardsList_MorePts", Culture).SelfOrEmpty();

        public static string RewardsList_Pts => ResourceManager.GetString("RewardsList_Pts", Culture).SelfOrEmpty();

        public static string RewardsList_RedeemInBacket => ResourceManager.GetString("RewardsList_RedeemInBacket", Culture).SelfOrEmpty();

        public static string Reward_available_points => ResourceManager.GetString("Reward_available_points", Culture).SelfOrEmpty();

        public static string Reward_member_points_text => ResourceManager.GetString("Reward_member_points_text", Culture).SelfOrEmpty();

        public static string Reward_gold_member_points_text => ResourceManager.GetString("Reward_gold_member_points_text", Culture).SelfOrEmpty();


        public static string Reward_Description_Text => ResourceManager.GetString("Reward_Description_Text", Culture).SelfOrEmpty();

        public static string Reward_Show_All_Rewards => ResourceManager.GetString("Reward_Show_All_Rewards", Culture).SelfOrEmpty();

        public static string Reward_Show_Less_Rewards => ResourceManager.GetString("Reward_Show_Less_Rewards", Culture).SelfOrEmpty();

        public static string Reward_Submit_Receipt_Description => ResourceManager.GetString("Reward_Submit_Receipt_Description", Culture).SelfOrEmpty();

        public static string Reward_Submit_Receipt_Button_Text => ResourceManager.GetString("Reward_Submit_Receipt_Button_Text", Culture).SelfOrEmpty();
    }
}
