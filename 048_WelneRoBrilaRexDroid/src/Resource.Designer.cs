#pragma warning disable 1591

[assembly: global::Android.Runtime.ResourceDesignerAttribute("WelneRo.BrilaRex.Droid.Resource", IsApplication=true)]

namespace WelneRo.BrilaRex.Droid
{
	
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "13.2.0.93")]
	public partial class Resource
	{
		
		static Resource()
		{
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
		
		public static void UpdateIdValues()
		{
			global::WelneRo.BrilaRex.Framework.Customization.Resource.Drawable.notification_icon = global::WelneRo.BrilaRex.Droid.Resource.Drawable.notification_icon;
			global::WelneRo.Framework.Resource.Xml.image_share_filepaths = global::WelneRo.BrilaRex.Droid.Resource.Xml.image_share_filepaths;
			global::WelneRo.Framework.Resource.Xml.xamarin_essentials_fileprovider_file_paths = global::WelneRo.BrilaRex.Droid.Resource.Xml.xamarin_essentials_fileprovider_file_paths;
			global::WelneRo.Framework.Resource.Attribute.buttonDrawable = global::WelneRo.BrilaRex.Droid.Resource.Attribute.buttonDrawable;
			global::WelneRo.Framework.Resource.Attribute.buttonVisibility = global::WelneRo.BrilaRex.Droid.Resource.Attribute.buttonVisibility;
			global::WelneRo.Framework.Resource.Attribute.counterMaxLength = global::WelneRo.BrilaRex.Droid.Resource.Attribute.counterMaxLength;
			global::WelneRo.Framework.Resource.Attribute.dropShadow = global::WelneRo.BrilaRex.Droid.Resource.Attribute.dropShadow;
			global::WelneRo.Framework.Resource.Attribute.errorStateColor = global::WelneRo.BrilaRex.Droid.Resource.Attribute.errorStateColor;
			global::WelneRo.Framework.Resource.Attribute.hint = global::WelneRo.BrilaRex.Droid.Resource.Attribute.hint;
			global::WelneRo.Framework.Resource.Attribute.normalStateColor = global::WelneRo.BrilaRex.Droid.Resource.Attribute.normalStateColor;
			global::WelneRo.Framework.Resource.Attribute.required = global::WelneRo.BrilaRex.Droid.Resource.Attribute.required;
			global::WelneRo.Framework.Resource.Dimension.inset1x = global::WelneRo.BrilaRex.Droid.Resource.Dimension.inset1x;
			global::WelneRo.Framework.Resource.Dimension.inset2x = global::WelneRo.BrilaRex.Droid.Resource.Dimension.inset2x;
			global::WelneRo.Framework.Resource.Drawable.top_bar_shadow_pattern = global::WelneRo.BrilaRex.Droid.Resource.Drawable.top_bar_shadow_pattern;
			global::WelneRo.Framework.Resource.Id.activity_indicator_progress_bar = global::WelneRo.BrilaRex.Droid.Resource.Id.activity_indicator_progress_bar;
			global::WelneRo.Framework.Resource.Id.alert_flyout_accept_button = global::WelneRo.BrilaRex.Droid.Resource.Id.alert_flyout_accept_button;
			global::WelneRo.Framework.Resource.Id.alert_flyout_description_text_view = global::WelneRo.BrilaRex.Droid.Resource.Id.alert_flyout_description_text_view;
			global::WelneRo.Framework.Resource.Id.alert_flyout_title_text_view = global::WelneRo.BrilaRex.Droid.Resource.Id.alert_flyout_title_text_view;
			global::WelneRo.Framework.Resource.Id.button_stack_primary_button = global::WelneRo.BrilaRex.Droid.Resource.Id.button_stack_primary_button;
			global::WelneRo.Framework.Resource.Id.button_stack_secondary_button = global::WelneRo.BrilaRex.Droid.Resource.Id.button_stack_secondary_button;
			global::WelneRo.Framework.Resource.Id.close_button = global::WelneRo.BrilaRex.Droid.Resource.Id.close_button;
			global::WelneRo.Framework.Resource.Id.confirmation_flyout_cancel_button = global::WelneRo.BrilaRex.Droid.Resource.Id.confirmation_flyout_cancel_button;
			global::WelneRo.Framework.Resource.Id.confirmation_flyout_continue_button = global::WelneRo.BrilaRex.Droid.Resource.Id.confirmation_flyout_continue_button;
			global::WelneRo.Framework.Resource.Id.confirmation_flyout_description_text_view = global::WelneRo.BrilaRex.Droid.Resource.Id.confirmation_flyout_description_text_view;
			global::WelneRo.Framework.Resource.Id.confirmation_flyout_title_text_view = global::WelneRo.BrilaRex.Droid.Resource.Id.confirmation_flyout_title_text_view;
			global::WelneRo.Framework.Resource.Id.confirmation_flyout_warning_image_view = global::WelneRo.BrilaRex.Droid.Resource.Id.confirmation_flyout_warning_image_view;
			global::WelneRo.Framework.Resource.Id.confirmation_flyout_warning_text_view = global::WelneRo.BrilaRex.Droid.Resource.Id.confirmation_flyout_warning_text_view;
			global::WelneRo.Framework.Resource.Id.empty_state_action_button = global::WelneRo.BrilaRex.Droid.Resource.Id.empty_state_action_button;
			global::WelneRo.Framework.Resource.Id.empty_state_description_text_view = global::WelneRo.BrilaRex.Droid.Resource.Id.empty_state_description_text_view;
			global::WelneRo.Framework.Resource.Id.empty_state_item_activity_indicator_view = global::WelneRo.BrilaRex.Droid.Resource.Id.empty_state_item_activity_indicator_view;
			global::WelneRo.Framework.Resource.Id.empty_state_item_empty_state_view = global::WelneRo.BrilaRex.Droid.Resource.Id.empty_state_item_empty_state_view;
			global::WelneRo.Framework.Resource.Id.empty_state_thumbnail_image_view = global::WelneRo.BrilaRex.Droid.Resource.Id.empty_state_thumbnail_image_view;
			global::WelneRo.Framework.Resource.Id.empty_state_title_text_view = global::WelneRo.BrilaRex.Droid.Resource.Id.empty_state_title_text_view;
			global::WelneRo.Framework.Resource.Id.fee_details_button_stack_view = global::WelneRo.BrilaRex.Droid.Resource.Id.fee_details_button_stack_view;
			global::WelneRo.Framework.Resource.Id.fee_details_description_text_view = global::WelneRo.BrilaRex.Droid.Resource.Id.fee_details_description_text_view;
			global::WelneRo.Framework.Resource.Id.fee_details_item_amount_text_view = global::WelneRo.BrilaRex.Droid.Resource.Id.fee_details_item_amount_text_view;
			global::WelneRo.Framework.Resource.Id.fee_details_item_description_text_view = global::WelneRo.BrilaRex.Droid.Resource.Id.fee_details_item_description_text_view;
			global::WelneRo.Framework.Resource.Id.fee_details_item_name_text_view = global::WelneRo.BrilaRex.Droid.Resource.Id.fee_details_item_name_text_view;
			global::WelneRo.Framework.Resource.Id.fee_details_items_recycler_view = global::WelneRo.BrilaRex.Droid.Resource.Id.fee_details_items_recycler_view;
			global::WelneRo.Framework.Resource.Id.fee_details_title_text_view = global::WelneRo.BrilaRex.Droid.Resource.Id.fee_details_title_text_view;
			global::WelneRo.Framework.Resource.Id.flyout_activity_indicator_view = global::WelneRo.BrilaRex.Droid.Resource.Id.flyout_activity_indicator_view;
			global::WelneRo.Framework.Resource.Id.flyout_close_button = global::WelneRo.BrilaRex.Droid.Resource.Id.flyout_close_button;
			global::WelneRo.Framework.Resource.Id.flyout_close_button1 = global::WelneRo.BrilaRex.Droid.Resource.Id.flyout_close_button1;
			global::WelneRo.Framework.Resource.Id.flyout_content_container = global::WelneRo.BrilaRex.Droid.Resource.Id.flyout_content_container;
			global::WelneRo.Framework.Resource.Id.flyout_content_container1 = global::WelneRo.BrilaRex.Droid.Resource.Id.flyout_content_container1;
			global::WelneRo.Framework.Resource.Id.flyout_content_scrollview1 = global::WelneRo.BrilaRex.Droid.Resource.Id.flyout_content_scrollview1;
			global::WelneRo.Framework.Resource.Id.flyout_disabling_view = global::WelneRo.BrilaRex.Droid.Resource.Id.flyout_disabling_view;
			global::WelneRo.Framework.Resource.Id.in_app_error_notification_close_button = global::WelneRo.BrilaRex.Droid.Resource.Id.in_app_error_notification_close_button;
			global::WelneRo.Framework.Resource.Id.in_app_error_notification_message_text_view = global::WelneRo.BrilaRex.Droid.Resource.Id.in_app_error_notification_message_text_view;
			global::WelneRo.Framework.Resource.Id.in_app_message_notification_close_button = global::WelneRo.BrilaRex.Droid.Resource.Id.in_app_message_notification_close_button;
			global::WelneRo.Framework.Resource.Id.in_app_message_notification_message_text_view = global::WelneRo.BrilaRex.Droid.Resource.Id.in_app_message_notification_message_text_view;
			global::WelneRo.Framework.Resource.Id.maintenance_activity_indicator_view = global::WelneRo.BrilaRex.Droid.Resource.Id.maintenance_activity_indicator_view;
			global::WelneRo.Framework.Resource.Id.maintenance_scrollable_empty_state_view = global::WelneRo.BrilaRex.Droid.Resource.Id.maintenance_scrollable_empty_state_view;
			global::WelneRo.Framework.Resource.Id.order_total_item_amount_text_view = global::WelneRo.BrilaRex.Droid.Resource.Id.order_total_item_amount_text_view;
			global::WelneRo.Framework.Resource.Id.order_total_item_info_button = global::WelneRo.BrilaRex.Droid.Resource.Id.order_total_item_info_button;
			global::WelneRo.Framework.Resource.Id.order_total_item_name_text_view = global::WelneRo.BrilaRex.Droid.Resource.Id.order_total_item_name_text_view;
			global::WelneRo.Framework.Resource.Id.scrollable_empty_state_empty_state_view = global::WelneRo.BrilaRex.Droid.Resource.Id.scrollable_empty_state_empty_state_view;
			global::WelneRo.Framework.Resource.Id.text_input_layout_button = global::WelneRo.BrilaRex.Droid.Resource.Id.text_input_layout_button;
			global::WelneRo.Framework.Resource.Id.text_input_layout_counter_text_view = global::WelneRo.BrilaRex.Droid.Resource.Id.text_input_layout_counter_text_view;
			global::WelneRo.Framework.Resource.Id.text_input_layout_edit_text_container_layout = global::WelneRo.BrilaRex.Droid.Resource.Id.text_input_layout_edit_text_container_layout;
			global::WelneRo.Framework.Resource.Id.text_input_layout_error_image_view = global::WelneRo.BrilaRex.Droid.Resource.Id.text_input_layout_error_image_view;
			global::WelneRo.Framework.Resource.Id.text_input_layout_error_message_text_view = global::WelneRo.BrilaRex.Droid.Resource.Id.text_input_layout_error_message_text_view;
			global::WelneRo.Framework.Resource.Id.text_input_layout_helper_text_text_view = global::WelneRo.BrilaRex.Droid.Resource.Id.text_input_layout_helper_text_text_view;
			global::WelneRo.Framework.Resource.Id.text_input_layout_title_text_view = global::WelneRo.BrilaRex.Droid.Resource.Id.text_input_layout_title_text_view;
			global::WelneRo.Framework.Resource.Id.text_input_layout_underline_view = global::WelneRo.BrilaRex.Droid.Resource.Id.text_input_layout_underline_view;
			global::WelneRo.Framework.Resource.Id.two_options_flyout_message_text_view = global::WelneRo.BrilaRex.Droid.Resource.Id.two_options_flyout_message_text_view;
			global::WelneRo.Framework.Resource.Id.two_options_flyout_option1_button = global::WelneRo.BrilaRex.Droid.Resource.Id.two_options_flyout_option1_button;
			global::WelneRo.Framework.Resource.Id.two_options_flyout_option2_button = global::WelneRo.BrilaRex.Droid.Resource.Id.two_options_flyout_option2_button;
			global::WelneRo.Framework.Resource.Id.two_options_flyout_title_text_view = global::WelneRo.BrilaRex.Droid.Resource.Id.two_options_flyout_title_text_view;
			global::WelneRo.Framework.Resource.Id.two_options_flyout_warning_image_view = global::WelneRo.BrilaRex.Droid.Resource.Id.two_options_flyout_warning_image_view;
			global::WelneRo.Framework.Resource.Id.two_options_flyout_warning_text_view = global::WelneRo.BrilaRex.Droid.Resource.Id.two_options_flyout_warning_text_view;
			global::WelneRo.Framework.Resource.Id.upsell_picker_button_stack_view = global::WelneRo.BrilaRex.Droid.Resource.Id.upsell_picker_button_stack_view;
			global::WelneRo.Framework.Resource.Id.upsell_picker_cancel_button = global::WelneRo.BrilaRex.Droid.Resource.Id.upsell_picker_cancel_button;
			global::WelneRo.Framework.Resource.Id.upsell_picker_continue_button = global::WelneRo.BrilaRex.Droid.Resource.Id.upsell_picker_continue_button;
			global::WelneRo.Framework.Resource.Id.upsell_picker_cost_and_calories_text_view = global::WelneRo.BrilaRex.Droid.Resource.Id.upsell_picker_cost_and_calories_text_view;
			global::WelneRo.Framework.Resource.Id.upsell_picker_image_view = global::WelneRo.BrilaRex.Droid.Resource.Id.upsell_picker_image_view;
			global::WelneRo.Framework.Resource.Id.upsell_picker_items_recycler_view = global::WelneRo.BrilaRex.Droid.Resource.Id.upsell_picker_items_recycler_view;
			global::WelneRo.Framework.Resource.Id.upsell_picker_name_text_view = global::WelneRo.BrilaRex.Droid.Resource.Id.upsell_picker_name_text_view;
			global::WelneRo.Framework.Resource.Id.upsell_picker_selection_icon_image_view = global::WelneRo.BrilaRex.Droid.Resource.Id.upsell_picker_selection_icon_image_view;
			global::WelneRo.Framework.Resource.Id.upsell_picker_title_text_view = global::WelneRo.BrilaRex.Droid.Resource.Id.upsell_picker_title_text_view;
			global::WelneRo.Framework.Resource.Id.web_view = global::WelneRo.BrilaRex.Droid.Resource.Id.web_view;
			global::WelneRo.Framework.Resource.Layout.activity_indicator = global::WelneRo.BrilaRex.Droid.Resource.Layout.activity_indicator;
			global::WelneRo.Framework.Resource.Layout.alert_flyout = global::WelneRo.BrilaRex.Droid.Resource.Layout.alert_flyout;
			global::WelneRo.Framework.Resource.Layout.button_stack_horizontal_end = global::WelneRo.BrilaRex.Droid.Resource.Layout.button_stack_horizontal_end;
			global::WelneRo.Framework.Resource.Layout.button_stack_vertical_fill = global::WelneRo.BrilaRex.Droid.Resource.Layout.button_stack_vertical_fill;
			global::WelneRo.Framework.Resource.Layout.confirmation_flyout = global::WelneRo.BrilaRex.Droid.Resource.Layout.confirmation_flyout;
			global::WelneRo.Framework.Resource.Layout.customer_satisfaction_survey = global::WelneRo.BrilaRex.Droid.Resource.Layout.customer_satisfaction_survey;
			global::WelneRo.Framework.Resource.Layout.empty_state = global::WelneRo.BrilaRex.Droid.Resource.Layout.empty_state;
			global::WelneRo.Framework.Resource.Layout.fee_details = global::WelneRo.BrilaRex.Droid.Resource.Layout.fee_details;
			global::WelneRo.Framework.Resource.Layout.fee_details_item = global::WelneRo.BrilaRex.Droid.Resource.Layout.fee_details_item;
			global::WelneRo.Framework.Resource.Layout.flyout = global::WelneRo.BrilaRex.Droid.Resource.Layout.flyout;
			global::WelneRo.Framework.Resource.Layout.flyout1 = global::WelneRo.BrilaRex.Droid.Resource.Layout.flyout1;
			global::WelneRo.Framework.Resource.Layout.in_app_error_notification = global::WelneRo.BrilaRex.Droid.Resource.Layout.in_app_error_notification;
			global::WelneRo.Framework.Resource.Layout.in_app_message_notification = global::WelneRo.BrilaRex.Droid.Resource.Layout.in_app_message_notification;
			global::WelneRo.Framework.Resource.Layout.maintenance = global::WelneRo.BrilaRex.Droid.Resource.Layout.maintenance;
			global::WelneRo.Framework.Resource.Layout.order_total_item = global::WelneRo.BrilaRex.Droid.Resource.Layout.order_total_item;
			global::WelneRo.Framework.Resource.Layout.scrollable_empty_state = global::WelneRo.BrilaRex.Droid.Resource.Layout.scrollable_empty_state;
			global::WelneRo.Framework.Resource.Layout.text_input_layout = global::WelneRo.BrilaRex.Droid.Resource.Layout.text_input_layout;
			global::WelneRo.Framework.Resource.Layout.two_options_flyout = global::WelneRo.BrilaRex.Droid.Resource.Layout.two_options_flyout;
			global::WelneRo.Framework.Resource.Layout.upsell_picker = global::WelneRo.BrilaRex.Droid.Resource.Layout.upsell_picker;
			global::WelneRo.Framework.Resource.Layout.upsell_picker_item = global::WelneRo.BrilaRex.Droid.Resource.Layout.upsell_picker_item;
			global::WelneRo.Framework.Resource.Style.FrameworkFlyoutDialogTheme = global::WelneRo.BrilaRex.Droid.Resource.Style.FrameworkFlyoutDialogTheme;
			global::WelneRo.Framework.Resource.Styleable.FrameworkAppBarLayout = global::WelneRo.BrilaRex.Droid.Resource.Styleable.FrameworkAppBarLayout;
			global::WelneRo.Framework.Resource.Styleable.FrameworkAppBarLayout_dropShadow = global::WelneRo.BrilaRex.Droid.Resource.Styleable.FrameworkAppBarLayout_dropShadow;
			global::WelneRo.Framework.Resource.Styleable.FrameworkTextInputLayout = global::WelneRo.BrilaRex.Droid.Resource.Styleable.FrameworkTextInputLayout;
			global::WelneRo.Framework.Resource.Styleable.FrameworkTextInputLayout_buttonDrawable = global::WelneRo.BrilaRex.Droid.Resource.Styleable.FrameworkTextInputLayout_buttonDrawable;
			global::WelneRo.Framework.Resource.Styleable.FrameworkTextInputLayout_buttonVisibility = global::WelneRo.BrilaRex.Droid.Resource.Styleable.FrameworkTextInputLayout_buttonVisibility;
			global::WelneRo.Framework.Resource.Styleable.FrameworkTextInputLayout_counterMaxLength = global::WelneRo.BrilaRex.Droid.Resource.Styleable.FrameworkTextInputLayout_counterMaxLength;
			global::WelneRo.Framework.Resource.Styleable.FrameworkTextInputLayout_errorStateColor = global::WelneRo.BrilaRex.Droid.Resource.Styleable.FrameworkTextInputLayout_errorStateColor;
			global::WelneRo.Framework.Resource.Styleable.FrameworkTextInputLayout_hint = global::WelneRo.BrilaRex.Droid.Resource.Styleable.FrameworkTextInputLayout_hint;
			global::WelneRo.Framework.Resource.Styleable.FrameworkTextInputLayout_normalStateColor = global::WelneRo.BrilaRex.Droid.Resource.Styleable.FrameworkTextInputLayout_normalStateColor;
			global::WelneRo.Framework.Resource.Styleable.FrameworkTextInputLayout_readonly = global::WelneRo.BrilaRex.Droid.Resource.Styleable.FrameworkTextInputLayout_readonly;
			global::WelneRo.Framework.Resource.Styleable.FrameworkTextInputLayout_required = global::WelneRo.BrilaRex.Droid.Resource.Styleable.FrameworkTextInputLayout_required;
			global::WelneRo.Framework.Presentation.Resource.Attribute.background = global::WelneRo.BrilaRex.Droid.Resource.Attribute.background;
			global::WelneRo.Framework.Presentation.Resource.Attribute.descriptionText = global::WelneRo.BrilaRex.Droid.Resource.Attribute.descriptionText;
			global::WelneRo.Framework.Presentation.Resource.Attribute.errorColor = global::WelneRo.BrilaRex.Droid.Resource.Attribute.errorColor;
			global::WelneRo.Framework.Presentation.Resource.Attribute.leftIcon = global::WelneRo.BrilaRex.Droid.Resource.Attribute.leftIcon;
			global::WelneRo.Framework.Presentation.Resource.Attribute.leftIconPadding = global::WelneRo.BrilaRex.Droid.Resource.Attribute.leftIconPadding;
			global::WelneRo.Framework.Presentation.Resource.Attribute.leftIconSize = global::WelneRo.BrilaRex.Droid.Resource.Attribute.leftIconSize;
			global::WelneRo.Framework.Presentation.Resource.Attribute.onBackgroundColor = global::WelneRo.BrilaRex.Droid.Resource.Attribute.onBackgroundColor;
			global::WelneRo.Framework.Presentation.Resource.Attribute.onSurfaceVariant2Color = global::WelneRo.BrilaRex.Droid.Resource.Attribute.onSurfaceVariant2Color;
			global::WelneRo.Framework.Presentation.Resource.Attribute.src = global::WelneRo.BrilaRex.Droid.Resource.Attribute.src;
			global::WelneRo.Framework.Presentation.Resource.Attribute.text = global::WelneRo.BrilaRex.Droid.Resource.Attribute.text;
			global::WelneRo.Framework.Presentation.Resource.Attribute.textColor = global::WelneRo.BrilaRex.Droid.Resource.Attribute.textColor;
			global::WelneRo.Framework.Presentation.Resource.Attribute.timeText = global::WelneRo.BrilaRex.Droid.Resource.Attribute.timeText;
			global::WelneRo.Framework.Presentation.Resource.Color.transparent = global::WelneRo.BrilaRex.Droid.Resource.Color.transparent;
			global::WelneRo.Framework.Presentation.Resource.Dimension.basket_product_cell_image_height = global::WelneRo.BrilaRex.Droid.Resource.Dimension.basket_product_cell_image_height;
			global::WelneRo.Framework.Presentation.Resource.Dimension.basket_product_cell_image_width = global::WelneRo.BrilaRex.Droid.Resource.Dimension.basket_product_cell_image_width;
			global::WelneRo.Framework.Presentation.Resource.Dimension.size13_5x = global::WelneRo.BrilaRex.Droid.Resource.Dimension.size13_5x;
			global::WelneRo.Framework.Presentation.Resource.Dimension.size20_5x = global::WelneRo.BrilaRex.Droid.Resource.Dimension.size20_5x;
			global::WelneRo.Framework.Presentation.Resource.Dimension.size5_5x = global::WelneRo.BrilaRex.Droid.Resource.Dimension.size5_5x;
			global::WelneRo.Framework.Presentation.Resource.Dimension.size8_5x = global::WelneRo.BrilaRex.Droid.Resource.Dimension.size8_5x;
			global::WelneRo.Framework.Presentation.Resource.Drawable.ic_alert_24 = global::WelneRo.BrilaRex.Droid.Resource.Drawable.ic_alert_24;
			global::WelneRo.Framework.Presentation.Resource.Drawable.ic_back_24 = global::WelneRo.BrilaRex.Droid.Resource.Drawable.ic_back_24;
			global::WelneRo.Framework.Presentation.Resource.Drawable.ic_caution_24 = global::WelneRo.BrilaRex.Droid.Resource.Drawable.ic_caution_24;
			global::WelneRo.Framework.Presentation.Resource.Drawable.ic_disclosure_indicator_small_24 = global::WelneRo.BrilaRex.Droid.Resource.Drawable.ic_disclosure_indicator_small_24;
			global::WelneRo.Framework.Presentation.Resource.Drawable.ic_edit_24 = global::WelneRo.BrilaRex.Droid.Resource.Drawable.ic_edit_24;
			global::WelneRo.Framework.Presentation.Resource.Drawable.ic_favorite_empty_24 = global::WelneRo.BrilaRex.Droid.Resource.Drawable.ic_favorite_empty_24;
			global::WelneRo.Framework.Presentation.Resource.Drawable.ic_favorite_filled_24 = global::WelneRo.BrilaRex.Droid.Resource.Drawable.ic_favorite_filled_24;
			global::WelneRo.Framework.Presentation.Resource.Drawable.ic_password_eye_closed_24 = global::WelneRo.BrilaRex.Droid.Resource.Drawable.ic_password_eye_closed_24;
			global::WelneRo.Framework.Presentation.Resource.Drawable.ic_password_eye_closed_error_24 = global::WelneRo.BrilaRex.Droid.Resource.Drawable.ic_password_eye_closed_error_24;
			global::WelneRo.Framework.Presentation.Resource.Drawable.ic_password_eye_open_24 = global::WelneRo.BrilaRex.Droid.Resource.Drawable.ic_password_eye_open_24;
			global::WelneRo.Framework.Presentation.Resource.Drawable.ic_password_eye_open_error_24 = global::WelneRo.BrilaRex.Droid.Resource.Drawable.ic_password_eye_open_error_24;
			global::WelneRo.Framework.Presentation.Resource.Drawable.ic_remove_24 = global::WelneRo.BrilaRex.Droid.Resource.Drawable.ic_remove_24;
			global::WelneRo.Framework.Presentation.Resource.Drawable.ic_remove_secondary_24 = global::WelneRo.BrilaRex.Droid.Resource.Drawable.ic_remove_secondary_24;
			global::WelneRo.Framework.Presentation.Resource.Drawable.ic_save_24 = global::WelneRo.BrilaRex.Droid.Resource.Drawable.ic_save_24;
			global::WelneRo.Framework.Presentation.Resource.Drawable.ic_search_24 = global::WelneRo.BrilaRex.Droid.Resource.Drawable.ic_search_24;
			global::WelneRo.Framework.Presentation.Resource.Drawable.ic_selector_active_24 = global::WelneRo.BrilaRex.Droid.Resource.Drawable.ic_selector_active_24;
			global::WelneRo.Framework.Presentation.Resource.Drawable.ic_selector_default_24 = global::WelneRo.BrilaRex.Droid.Resource.Drawable.ic_selector_default_24;
			global::WelneRo.Framework.Presentation.Resource.Drawable.img_credit_card_light_36 = global::WelneRo.BrilaRex.Droid.Resource.Drawable.img_credit_card_light_36;
			global::WelneRo.Framework.Presentation.Resource.Drawable.img_empty_state_dark_120 = global::WelneRo.BrilaRex.Droid.Resource.Drawable.img_empty_state_dark_120;
			global::WelneRo.Framework.Presentation.Resource.Drawable.img_empty_state_light_120 = global::WelneRo.BrilaRex.Droid.Resource.Drawable.img_empty_state_light_120;
			global::WelneRo.Framework.Presentation.Resource.Drawable.img_gift_card_36 = global::WelneRo.BrilaRex.Droid.Resource.Drawable.img_gift_card_36;
			global::WelneRo.Framework.Presentation.Resource.Drawable.img_guest_empty_state_dark_120 = global::WelneRo.BrilaRex.Droid.Resource.Drawable.img_guest_empty_state_dark_120;
			global::WelneRo.Framework.Presentation.Resource.Drawable.img_guest_empty_state_light_120 = global::WelneRo.BrilaRex.Droid.Resource.Drawable.img_guest_empty_state_light_120;
			global::WelneRo.Framework.Presentation.Resource.Drawable.img_order_type_delivery_120 = global::WelneRo.BrilaRex.Droid.Resource.Drawable.img_order_type_delivery_120;
			global::WelneRo.Framework.Presentation.Resource.Drawable.img_order_type_pickup_120 = global::WelneRo.BrilaRex.Droid.Resource.Drawable.img_order_type_pickup_120;
			global::WelneRo.Framework.Presentation.Resource.Drawable.img_order_type_table_side_120 = global::WelneRo.BrilaRex.Droid.Resource.Drawable.img_order_type_table_side_120;
			global::WelneRo.Framework.Presentation.Resource.Drawable.img_pickup_curbside_120 = global::WelneRo.BrilaRex.Droid.Resource.Drawable.img_pickup_curbside_120;
			global::WelneRo.Framework.Presentation.Resource.Drawable.img_pickup_station_120 = global::WelneRo.BrilaRex.Droid.Resource.Drawable.img_pickup_station_120;
			global::WelneRo.Framework.Presentation.Resource.Drawable.img_pickup_window_120 = global::WelneRo.BrilaRex.Droid.Resource.Drawable.img_pickup_window_120;
			global::WelneRo.Framework.Presentation.Resource.Drawable.img_pin_closed_48 = global::WelneRo.BrilaRex.Droid.Resource.Drawable.img_pin_closed_48;
			global::WelneRo.Framework.Presentation.Resource.Drawable.img_pin_opened_48 = global::WelneRo.BrilaRex.Droid.Resource.Drawable.img_pin_opened_48;
			global::WelneRo.Framework.Presentation.Resource.Id.BackToMapImageButton = global::WelneRo.BrilaRex.Droid.Resource.Id.BackToMapImageButton;
			global::WelneRo.Framework.Presentation.Resource.Id.ChangeMapModeImageButton = global::WelneRo.BrilaRex.Droid.Resource.Id.ChangeMapModeImageButton;
			global::WelneRo.Framework.Presentation.Resource.Id.LoadingLayout = global::WelneRo.BrilaRex.Droid.Resource.Id.LoadingLayout;
			global::WelneRo.Framework.Presentation.Resource.Id.SearchBar = global::WelneRo.BrilaRex.Droid.Resource.Id.SearchBar;
			global::WelneRo.Framework.Presentation.Resource.Id.StoreDetailsNoDistanceView = global::WelneRo.BrilaRex.Droid.Resource.Id.StoreDetailsNoDistanceView;
			global::WelneRo.Framework.Presentation.Resource.Id.StoreListRecyclerView = global::WelneRo.BrilaRex.Droid.Resource.Id.StoreListRecyclerView;
			global::WelneRo.Framework.Presentation.Resource.Id.action_button = global::WelneRo.BrilaRex.Droid.Resource.Id.action_button;
			global::WelneRo.Framework.Presentation.Resource.Id.activity_indicator_view = global::WelneRo.BrilaRex.Droid.Resource.Id.activity_indicator_view;
			global::WelneRo.Framework.Presentation.Resource.Id.activity_pickup_btn_continue = global::WelneRo.BrilaRex.Droid.Resource.Id.activity_pickup_btn_continue;
			global::WelneRo.Framework.Presentation.Resource.Id.activity_pickup_info = global::WelneRo.BrilaRex.Droid.Resource.Id.activity_pickup_info;
			global::WelneRo.Framework.Presentation.Resource.Id.activity_pickup_info_wrapper = global::WelneRo.BrilaRex.Droid.Resource.Id.activity_pickup_info_wrapper;
			global::WelneRo.Framework.Presentation.Resource.Id.activity_pickup_time_loading_view = global::WelneRo.BrilaRex.Droid.Resource.Id.activity_pickup_time_loading_view;
			global::WelneRo.Framework.Presentation.Resource.Id.activity_pickup_time_radio_group_mode = global::WelneRo.BrilaRex.Droid.Resource.Id.activity_pickup_time_radio_group_mode;
			global::WelneRo.Framework.Presentation.Resource.Id.activity_pickup_time_selection_change_time = global::WelneRo.BrilaRex.Droid.Resource.Id.activity_pickup_time_selection_change_time;
			global::WelneRo.Framework.Presentation.Resource.Id.activity_pickup_time_selection_container = global::WelneRo.BrilaRex.Droid.Resource.Id.activity_pickup_time_selection_container;
			global::WelneRo.Framework.Presentation.Resource.Id.activity_pickup_time_selection_header = global::WelneRo.BrilaRex.Droid.Resource.Id.activity_pickup_time_selection_header;
			global::WelneRo.Framework.Presentation.Resource.Id.activity_pickup_time_selection_time = global::WelneRo.BrilaRex.Droid.Resource.Id.activity_pickup_time_selection_time;
			global::WelneRo.Framework.Presentation.Resource.Id.activity_pickup_time_title = global::WelneRo.BrilaRex.Droid.Resource.Id.activity_pickup_time_title;
			global::WelneRo.Framework.Presentation.Resource.Id.activity_pickup_time_toolbar_main = global::WelneRo.BrilaRex.Droid.Resource.Id.activity_pickup_time_toolbar_main;
			global::WelneRo.Framework.Presentation.Resource.Id.add_credit_card_add_card_button = global::WelneRo.BrilaRex.Droid.Resource.Id.add_credit_card_add_card_button;
			global::WelneRo.Framework.Presentation.Resource.Id.add_credit_card_card_number_text_input_layout = global::WelneRo.BrilaRex.Droid.Resource.Id.add_credit_card_card_number_text_input_layout;
			global::WelneRo.Framework.Presentation.Resource.Id.add_credit_card_expiration_date_text_input_layout = global::WelneRo.BrilaRex.Droid.Resource.Id.add_credit_card_expiration_date_text_input_layout;
			global::WelneRo.Framework.Presentation.Resource.Id.add_credit_card_full_name_text_input_layout = global::WelneRo.BrilaRex.Droid.Resource.Id.add_credit_card_full_name_text_input_layout;
			global::WelneRo.Framework.Presentation.Resource.Id.add_credit_card_save_card_checkbox = global::WelneRo.BrilaRex.Droid.Resource.Id.add_credit_card_save_card_checkbox;
			global::WelneRo.Framework.Presentation.Resource.Id.add_credit_card_save_card_group = global::WelneRo.BrilaRex.Droid.Resource.Id.add_credit_card_save_card_group;
			global::WelneRo.Framework.Presentation.Resource.Id.add_credit_card_security_code_text_input_layout = global::WelneRo.BrilaRex.Droid.Resource.Id.add_credit_card_security_code_text_input_layout;
			global::WelneRo.Framework.Presentation.Resource.Id.add_credit_card_zip_code_text_input_layout = global::WelneRo.BrilaRex.Droid.Resource.Id.add_credit_card_zip_code_text_input_layout;
			global::WelneRo.Framework.Presentation.Resource.Id.alternative_screen_state_alternative_button = global::WelneRo.BrilaRex.Droid.Resource.Id.alternative_screen_state_alternative_button;
			global::WelneRo.Framework.Presentation.Resource.Id.alternative_screen_state_alternative_description_text_view = global::WelneRo.BrilaRex.Droid.Resource.Id.alternative_screen_state_alternative_description_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.alternative_screen_state_description_text_view = global::WelneRo.BrilaRex.Droid.Resource.Id.alternative_screen_state_description_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.alternative_screen_state_image_image_view = global::WelneRo.BrilaRex.Droid.Resource.Id.alternative_screen_state_image_image_view;
			global::WelneRo.Framework.Presentation.Resource.Id.alternative_screen_state_primary_button = global::WelneRo.BrilaRex.Droid.Resource.Id.alternative_screen_state_primary_button;
			global::WelneRo.Framework.Presentation.Resource.Id.alternative_screen_state_title_text_view = global::WelneRo.BrilaRex.Droid.Resource.Id.alternative_screen_state_title_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.barcode_scan_close_imagebutton = global::WelneRo.BrilaRex.Droid.Resource.Id.barcode_scan_close_imagebutton;
			global::WelneRo.Framework.Presentation.Resource.Id.basket_combo_bundle_footer_operations_view = global::WelneRo.BrilaRex.Droid.Resource.Id.basket_combo_bundle_footer_operations_view;
			global::WelneRo.Framework.Presentation.Resource.Id.basket_combo_bundle_header_favorite_button = global::WelneRo.BrilaRex.Droid.Resource.Id.basket_combo_bundle_header_favorite_button;
			global::WelneRo.Framework.Presentation.Resource.Id.basket_combo_bundle_header_name_text_view = global::WelneRo.BrilaRex.Droid.Resource.Id.basket_combo_bundle_header_name_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.basket_combo_bundle_header_price_text_view = global::WelneRo.BrilaRex.Droid.Resource.Id.basket_combo_bundle_header_price_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.basket_combo_bundle_product_custom_tag_view = global::WelneRo.BrilaRex.Droid.Resource.Id.basket_combo_bundle_product_custom_tag_view;
			global::WelneRo.Framework.Presentation.Resource.Id.basket_combo_bundle_product_customizations_text_view = global::WelneRo.BrilaRex.Droid.Resource.Id.basket_combo_bundle_product_customizations_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.basket_combo_bundle_product_favorite_state_view = global::WelneRo.BrilaRex.Droid.Resource.Id.basket_combo_bundle_product_favorite_state_view;
			global::WelneRo.Framework.Presentation.Resource.Id.basket_combo_bundle_product_image_view = global::WelneRo.BrilaRex.Droid.Resource.Id.basket_combo_bundle_product_image_view;
			global::WelneRo.Framework.Presentation.Resource.Id.basket_combo_bundle_product_size_text_view = global::WelneRo.BrilaRex.Droid.Resource.Id.basket_combo_bundle_product_size_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.basket_combo_bundle_product_title_text_view = global::WelneRo.BrilaRex.Droid.Resource.Id.basket_combo_bundle_product_title_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_nutrition_information_calories_calories_value_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.cell_nutrition_information_calories_calories_value_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_nutrition_information_calories_serving_size_value_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.cell_nutrition_information_calories_serving_size_value_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_nutrition_information_header_name_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.cell_nutrition_information_header_name_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_nutrition_information_header_nutrition_name_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.cell_nutrition_information_header_nutrition_name_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_nutrition_information_header_nutrition_percent_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.cell_nutrition_information_header_nutrition_percent_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_nutrition_information_header_nutrition_size_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.cell_nutrition_information_header_nutrition_size_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_nutrition_information_nutrition_name_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.cell_nutrition_information_nutrition_name_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_nutrition_information_nutrition_percent_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.cell_nutrition_information_nutrition_percent_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_nutrition_information_nutrition_size_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.cell_nutrition_information_nutrition_size_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_nutrition_information_products_nutritions_recyclerview = global::WelneRo.BrilaRex.Droid.Resource.Id.cell_nutrition_information_products_nutritions_recyclerview;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_nutrition_information_subnutrition_name_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.cell_nutrition_information_subnutrition_name_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_nutrition_information_subnutrition_percent_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.cell_nutrition_information_subnutrition_percent_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_nutrition_information_subnutrition_size_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.cell_nutrition_information_subnutrition_size_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_nutrition_information_subnutrition_stroke_view = global::WelneRo.BrilaRex.Droid.Resource.Id.cell_nutrition_information_subnutrition_stroke_view;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_order_confirmation_summary_item = global::WelneRo.BrilaRex.Droid.Resource.Id.cell_order_confirmation_summary_item;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_order_confirmation_summary_product = global::WelneRo.BrilaRex.Droid.Resource.Id.cell_order_confirmation_summary_product;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_order_product_favorite_button = global::WelneRo.BrilaRex.Droid.Resource.Id.cell_order_product_favorite_button;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_order_product_operations_view = global::WelneRo.BrilaRex.Droid.Resource.Id.cell_order_product_operations_view;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_order_product_price_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.cell_order_product_price_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_payment_method_balance_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.cell_payment_method_balance_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_payment_method_card_imageview = global::WelneRo.BrilaRex.Droid.Resource.Id.cell_payment_method_card_imageview;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_payment_method_header_name_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.cell_payment_method_header_name_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_payment_method_number_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.cell_payment_method_number_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_payment_method_number_textview_legacy = global::WelneRo.BrilaRex.Droid.Resource.Id.cell_payment_method_number_textview_legacy;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_payment_method_replace_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.cell_payment_method_replace_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_payment_method_replace_textview_legacy = global::WelneRo.BrilaRex.Droid.Resource.Id.cell_payment_method_replace_textview_legacy;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_payment_method_right_space_view = global::WelneRo.BrilaRex.Droid.Resource.Id.cell_payment_method_right_space_view;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_payment_method_state_imageview = global::WelneRo.BrilaRex.Droid.Resource.Id.cell_payment_method_state_imageview;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_payment_method_state_imageview_legacy = global::WelneRo.BrilaRex.Droid.Resource.Id.cell_payment_method_state_imageview_legacy;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_recent_order_date_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.cell_recent_order_date_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_recent_order_product_cost_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.cell_recent_order_product_cost_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_recent_order_product_name_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.cell_recent_order_product_name_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_recent_order_product_options_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.cell_recent_order_product_options_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_recent_order_reorder_button = global::WelneRo.BrilaRex.Droid.Resource.Id.cell_recent_order_reorder_button;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_recent_order_subtotal_cost_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.cell_recent_order_subtotal_cost_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_recents_favorites_indicator_view = global::WelneRo.BrilaRex.Droid.Resource.Id.cell_recents_favorites_indicator_view;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_recents_favorites_name_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.cell_recents_favorites_name_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_rewards_history_date_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.cell_rewards_history_date_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_rewards_history_description_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.cell_rewards_history_description_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_rewards_history_event_type_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.cell_rewards_history_event_type_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_submenu_category_name_text_view = global::WelneRo.BrilaRex.Droid.Resource.Id.cell_submenu_category_name_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_submenu_product_calories_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.cell_submenu_product_calories_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_submenu_product_cost_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.cell_submenu_product_cost_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_submenu_product_image_view = global::WelneRo.BrilaRex.Droid.Resource.Id.cell_submenu_product_image_view;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_submenu_product_name_text_view = global::WelneRo.BrilaRex.Droid.Resource.Id.cell_submenu_product_name_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_upsell_product_calories_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.cell_upsell_product_calories_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_upsell_product_cost_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.cell_upsell_product_cost_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_upsell_product_imageview = global::WelneRo.BrilaRex.Droid.Resource.Id.cell_upsell_product_imageview;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_upsell_product_name_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.cell_upsell_product_name_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.change_location_confirmation_button = global::WelneRo.BrilaRex.Droid.Resource.Id.change_location_confirmation_button;
			global::WelneRo.Framework.Presentation.Resource.Id.change_location_confirmation_location_settings_view = global::WelneRo.BrilaRex.Droid.Resource.Id.change_location_confirmation_location_settings_view;
			global::WelneRo.Framework.Presentation.Resource.Id.change_payment_method_textview_legacy = global::WelneRo.BrilaRex.Droid.Resource.Id.change_payment_method_textview_legacy;
			global::WelneRo.Framework.Presentation.Resource.Id.checkout_payment_methods_credit_card_view = global::WelneRo.BrilaRex.Droid.Resource.Id.checkout_payment_methods_credit_card_view;
			global::WelneRo.Framework.Presentation.Resource.Id.checkout_payment_methods_credit_card_view_legacy = global::WelneRo.BrilaRex.Droid.Resource.Id.checkout_payment_methods_credit_card_view_legacy;
			global::WelneRo.Framework.Presentation.Resource.Id.contact_info_email_customtextinputlayout = global::WelneRo.BrilaRex.Droid.Resource.Id.contact_info_email_customtextinputlayout;
			global::WelneRo.Framework.Presentation.Resource.Id.contact_info_error_inlineMessageView = global::WelneRo.BrilaRex.Droid.Resource.Id.contact_info_error_inlineMessageView;
			global::WelneRo.Framework.Presentation.Resource.Id.contact_info_first_name_customtextinputlayout = global::WelneRo.BrilaRex.Droid.Resource.Id.contact_info_first_name_customtextinputlayout;
			global::WelneRo.Framework.Presentation.Resource.Id.contact_info_last_name_customtextinputlayout = global::WelneRo.BrilaRex.Droid.Resource.Id.contact_info_last_name_customtextinputlayout;
			global::WelneRo.Framework.Presentation.Resource.Id.contact_info_navigationbutton = global::WelneRo.BrilaRex.Droid.Resource.Id.contact_info_navigationbutton;
			global::WelneRo.Framework.Presentation.Resource.Id.contact_info_phone_number_customtextinputlayout = global::WelneRo.BrilaRex.Droid.Resource.Id.contact_info_phone_number_customtextinputlayout;
			global::WelneRo.Framework.Presentation.Resource.Id.contact_info_save_button = global::WelneRo.BrilaRex.Droid.Resource.Id.contact_info_save_button;
			global::WelneRo.Framework.Presentation.Resource.Id.delivery_address_selection_activity_indicator_view = global::WelneRo.BrilaRex.Droid.Resource.Id.delivery_address_selection_activity_indicator_view;
			global::WelneRo.Framework.Presentation.Resource.Id.delivery_address_selection_address_description_text_view = global::WelneRo.BrilaRex.Droid.Resource.Id.delivery_address_selection_address_description_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.delivery_address_selection_address_identifier_text_view = global::WelneRo.BrilaRex.Droid.Resource.Id.delivery_address_selection_address_identifier_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.delivery_address_selection_addresses_recycler_view = global::WelneRo.BrilaRex.Droid.Resource.Id.delivery_address_selection_addresses_recycler_view;
			global::WelneRo.Framework.Presentation.Resource.Id.delivery_address_selection_empty_state_item_empty_state_view = global::WelneRo.BrilaRex.Droid.Resource.Id.delivery_address_selection_empty_state_item_empty_state_view;
			global::WelneRo.Framework.Presentation.Resource.Id.delivery_address_selection_name_text_view = global::WelneRo.BrilaRex.Droid.Resource.Id.delivery_address_selection_name_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.delivery_address_selection_search_bar_view = global::WelneRo.BrilaRex.Droid.Resource.Id.delivery_address_selection_search_bar_view;
			global::WelneRo.Framework.Presentation.Resource.Id.delivery_address_selection_section_header_title_text_view = global::WelneRo.BrilaRex.Droid.Resource.Id.delivery_address_selection_section_header_title_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.delivery_address_selection_title_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.delivery_address_selection_title_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.delivery_address_selection_toolbar = global::WelneRo.BrilaRex.Droid.Resource.Id.delivery_address_selection_toolbar;
			global::WelneRo.Framework.Presentation.Resource.Id.description_text_view = global::WelneRo.BrilaRex.Droid.Resource.Id.description_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.earn_points_activity_indicator_view = global::WelneRo.BrilaRex.Droid.Resource.Id.earn_points_activity_indicator_view;
			global::WelneRo.Framework.Presentation.Resource.Id.earn_points_place_in_store_container_view = global::WelneRo.BrilaRex.Droid.Resource.Id.earn_points_place_in_store_container_view;
			global::WelneRo.Framework.Presentation.Resource.Id.earn_points_place_in_store_scan_barcode_button = global::WelneRo.BrilaRex.Droid.Resource.Id.earn_points_place_in_store_scan_barcode_button;
			global::WelneRo.Framework.Presentation.Resource.Id.earn_points_qr_code_view = global::WelneRo.BrilaRex.Droid.Resource.Id.earn_points_qr_code_view;
			global::WelneRo.Framework.Presentation.Resource.Id.earn_points_title_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.earn_points_title_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.earn_points_toolbar = global::WelneRo.BrilaRex.Droid.Resource.Id.earn_points_toolbar;
			global::WelneRo.Framework.Presentation.Resource.Id.emptyView = global::WelneRo.BrilaRex.Droid.Resource.Id.emptyView;
			global::WelneRo.Framework.Presentation.Resource.Id.empty_scrollable_alternative_screen_state_component = global::WelneRo.BrilaRex.Droid.Resource.Id.empty_scrollable_alternative_screen_state_component;
			global::WelneRo.Framework.Presentation.Resource.Id.empty_state_item_activity_indicator_view = global::WelneRo.BrilaRex.Droid.Resource.Id.empty_state_item_activity_indicator_view;
			global::WelneRo.Framework.Presentation.Resource.Id.empty_state_item_empty_state_view = global::WelneRo.BrilaRex.Droid.Resource.Id.empty_state_item_empty_state_view;
			global::WelneRo.Framework.Presentation.Resource.Id.favoriteProductAddToBasketLayout = global::WelneRo.BrilaRex.Droid.Resource.Id.favoriteProductAddToBasketLayout;
			global::WelneRo.Framework.Presentation.Resource.Id.favoriteProductButton = global::WelneRo.BrilaRex.Droid.Resource.Id.favoriteProductButton;
			global::WelneRo.Framework.Presentation.Resource.Id.favoriteProductCustomizationTextView = global::WelneRo.BrilaRex.Droid.Resource.Id.favoriteProductCustomizationTextView;
			global::WelneRo.Framework.Presentation.Resource.Id.favoriteProductDietaryRestrictionsLayout = global::WelneRo.BrilaRex.Droid.Resource.Id.favoriteProductDietaryRestrictionsLayout;
			global::WelneRo.Framework.Presentation.Resource.Id.favoriteProductDietaryRestrictionsTextView = global::WelneRo.BrilaRex.Droid.Resource.Id.favoriteProductDietaryRestrictionsTextView;
			global::WelneRo.Framework.Presentation.Resource.Id.favoriteProductImageView = global::WelneRo.BrilaRex.Droid.Resource.Id.favoriteProductImageView;
			global::WelneRo.Framework.Presentation.Resource.Id.favoriteProductNameTextView = global::WelneRo.BrilaRex.Droid.Resource.Id.favoriteProductNameTextView;
			global::WelneRo.Framework.Presentation.Resource.Id.favoriteProductSizeTextView = global::WelneRo.BrilaRex.Droid.Resource.Id.favoriteProductSizeTextView;
			global::WelneRo.Framework.Presentation.Resource.Id.favorite_combo_bundle_action_button = global::WelneRo.BrilaRex.Droid.Resource.Id.favorite_combo_bundle_action_button;
			global::WelneRo.Framework.Presentation.Resource.Id.favorite_combo_bundle_favorite_button = global::WelneRo.BrilaRex.Droid.Resource.Id.favorite_combo_bundle_favorite_button;
			global::WelneRo.Framework.Presentation.Resource.Id.favorite_combo_bundle_name_text_view = global::WelneRo.BrilaRex.Droid.Resource.Id.favorite_combo_bundle_name_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.favorite_combo_bundle_product_image_imageview = global::WelneRo.BrilaRex.Droid.Resource.Id.favorite_combo_bundle_product_image_imageview;
			global::WelneRo.Framework.Presentation.Resource.Id.favorite_combo_bundle_product_name_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.favorite_combo_bundle_product_name_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.favorite_combo_bundle_product_options_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.favorite_combo_bundle_product_options_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.favorite_combo_bundle_product_size_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.favorite_combo_bundle_product_size_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.favorite_combo_bundle_products_recycler_view = global::WelneRo.BrilaRex.Droid.Resource.Id.favorite_combo_bundle_products_recycler_view;
			global::WelneRo.Framework.Presentation.Resource.Id.favorite_location_confirmation_address_text_view = global::WelneRo.BrilaRex.Droid.Resource.Id.favorite_location_confirmation_address_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.favorite_location_confirmation_cancel_button = global::WelneRo.BrilaRex.Droid.Resource.Id.favorite_location_confirmation_cancel_button;
			global::WelneRo.Framework.Presentation.Resource.Id.favorite_location_confirmation_name_text_view = global::WelneRo.BrilaRex.Droid.Resource.Id.favorite_location_confirmation_name_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.favorite_location_confirmation_set_as_favorite_button = global::WelneRo.BrilaRex.Droid.Resource.Id.favorite_location_confirmation_set_as_favorite_button;
			global::WelneRo.Framework.Presentation.Resource.Id.favorite_location_remove_error_submit_button = global::WelneRo.BrilaRex.Droid.Resource.Id.favorite_location_remove_error_submit_button;
			global::WelneRo.Framework.Presentation.Resource.Id.favorite_product_action_button = global::WelneRo.BrilaRex.Droid.Resource.Id.favorite_product_action_button;
			global::WelneRo.Framework.Presentation.Resource.Id.favorite_product_header_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.favorite_product_header_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.favorite_product_icon_imagebutton = global::WelneRo.BrilaRex.Droid.Resource.Id.favorite_product_icon_imagebutton;
			global::WelneRo.Framework.Presentation.Resource.Id.favorite_product_image_imageview = global::WelneRo.BrilaRex.Droid.Resource.Id.favorite_product_image_imageview;
			global::WelneRo.Framework.Presentation.Resource.Id.favorite_product_name_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.favorite_product_name_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.favorite_product_options_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.favorite_product_options_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.favorite_product_size_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.favorite_product_size_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.favorite_products_activity_indicator_view = global::WelneRo.BrilaRex.Droid.Resource.Id.favorite_products_activity_indicator_view;
			global::WelneRo.Framework.Presentation.Resource.Id.favorite_products_empty_scrollable_alternative_screen_state_component = global::WelneRo.BrilaRex.Droid.Resource.Id.favorite_products_empty_scrollable_alternative_screen_state_component;
			global::WelneRo.Framework.Presentation.Resource.Id.favorite_products_guest_scrollable_alternative_screen_state_component = global::WelneRo.BrilaRex.Droid.Resource.Id.favorite_products_guest_scrollable_alternative_screen_state_component;
			global::WelneRo.Framework.Presentation.Resource.Id.favorite_products_recycler_view = global::WelneRo.BrilaRex.Droid.Resource.Id.favorite_products_recycler_view;
			global::WelneRo.Framework.Presentation.Resource.Id.flyout_activity_indicator_view = global::WelneRo.BrilaRex.Droid.Resource.Id.flyout_activity_indicator_view;
			global::WelneRo.Framework.Presentation.Resource.Id.flyout_close_button = global::WelneRo.BrilaRex.Droid.Resource.Id.flyout_close_button;
			global::WelneRo.Framework.Presentation.Resource.Id.flyout_close_button1 = global::WelneRo.BrilaRex.Droid.Resource.Id.flyout_close_button1;
			global::WelneRo.Framework.Presentation.Resource.Id.flyout_content_container = global::WelneRo.BrilaRex.Droid.Resource.Id.flyout_content_container;
			global::WelneRo.Framework.Presentation.Resource.Id.flyout_content_container1 = global::WelneRo.BrilaRex.Droid.Resource.Id.flyout_content_container1;
			global::WelneRo.Framework.Presentation.Resource.Id.flyout_content_scrollview1 = global::WelneRo.BrilaRex.Droid.Resource.Id.flyout_content_scrollview1;
			global::WelneRo.Framework.Presentation.Resource.Id.flyout_disabling_view = global::WelneRo.BrilaRex.Droid.Resource.Id.flyout_disabling_view;
			global::WelneRo.Framework.Presentation.Resource.Id.gift_card_payment_methods_cards_recyclerView = global::WelneRo.BrilaRex.Droid.Resource.Id.gift_card_payment_methods_cards_recyclerView;
			global::WelneRo.Framework.Presentation.Resource.Id.image_card_image_view = global::WelneRo.BrilaRex.Droid.Resource.Id.image_card_image_view;
			global::WelneRo.Framework.Presentation.Resource.Id.indicator_progress_bar = global::WelneRo.BrilaRex.Droid.Resource.Id.indicator_progress_bar;
			global::WelneRo.Framework.Presentation.Resource.Id.informationview_container_viewgroup = global::WelneRo.BrilaRex.Droid.Resource.Id.informationview_container_viewgroup;
			global::WelneRo.Framework.Presentation.Resource.Id.informationview_description_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.informationview_description_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.informationview_icon_imageview = global::WelneRo.BrilaRex.Droid.Resource.Id.informationview_icon_imageview;
			global::WelneRo.Framework.Presentation.Resource.Id.inline_message_text = global::WelneRo.BrilaRex.Droid.Resource.Id.inline_message_text;
			global::WelneRo.Framework.Presentation.Resource.Id.layout_location_details_activity_indicator_view = global::WelneRo.BrilaRex.Droid.Resource.Id.layout_location_details_activity_indicator_view;
			global::WelneRo.Framework.Presentation.Resource.Id.layout_location_details_map_fragment = global::WelneRo.BrilaRex.Droid.Resource.Id.layout_location_details_map_fragment;
			global::WelneRo.Framework.Presentation.Resource.Id.layout_location_details_select_button = global::WelneRo.BrilaRex.Droid.Resource.Id.layout_location_details_select_button;
			global::WelneRo.Framework.Presentation.Resource.Id.layout_location_details_working_hours_recyclerview = global::WelneRo.BrilaRex.Droid.Resource.Id.layout_location_details_working_hours_recyclerview;
			global::WelneRo.Framework.Presentation.Resource.Id.location_confirmation_action_button = global::WelneRo.BrilaRex.Droid.Resource.Id.location_confirmation_action_button;
			global::WelneRo.Framework.Presentation.Resource.Id.location_confirmation_change_button = global::WelneRo.BrilaRex.Droid.Resource.Id.location_confirmation_change_button;
			global::WelneRo.Framework.Presentation.Resource.Id.location_confirmation_confirm_button = global::WelneRo.BrilaRex.Droid.Resource.Id.location_confirmation_confirm_button;
			global::WelneRo.Framework.Presentation.Resource.Id.location_confirmation_delivery_from_description_text_view = global::WelneRo.BrilaRex.Droid.Resource.Id.location_confirmation_delivery_from_description_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.location_confirmation_delivery_from_status_text_view = global::WelneRo.BrilaRex.Droid.Resource.Id.location_confirmation_delivery_from_status_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.location_confirmation_delivery_from_time_text_view = global::WelneRo.BrilaRex.Droid.Resource.Id.location_confirmation_delivery_from_time_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.location_confirmation_delivery_from_title_text_view = global::WelneRo.BrilaRex.Droid.Resource.Id.location_confirmation_delivery_from_title_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.location_confirmation_delivery_from_view = global::WelneRo.BrilaRex.Droid.Resource.Id.location_confirmation_delivery_from_view;
			global::WelneRo.Framework.Presentation.Resource.Id.location_confirmation_delivery_to_description_text_view = global::WelneRo.BrilaRex.Droid.Resource.Id.location_confirmation_delivery_to_description_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.location_confirmation_delivery_to_title_text_view = global::WelneRo.BrilaRex.Droid.Resource.Id.location_confirmation_delivery_to_title_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.location_confirmation_delivery_to_view = global::WelneRo.BrilaRex.Droid.Resource.Id.location_confirmation_delivery_to_view;
			global::WelneRo.Framework.Presentation.Resource.Id.location_confirmation_location_settings_view = global::WelneRo.BrilaRex.Droid.Resource.Id.location_confirmation_location_settings_view;
			global::WelneRo.Framework.Presentation.Resource.Id.location_confirmation_order_type_description_text_view = global::WelneRo.BrilaRex.Droid.Resource.Id.location_confirmation_order_type_description_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.location_confirmation_order_type_right_image_view = global::WelneRo.BrilaRex.Droid.Resource.Id.location_confirmation_order_type_right_image_view;
			global::WelneRo.Framework.Presentation.Resource.Id.location_confirmation_order_type_title_text_view = global::WelneRo.BrilaRex.Droid.Resource.Id.location_confirmation_order_type_title_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.location_confirmation_order_type_view = global::WelneRo.BrilaRex.Droid.Resource.Id.location_confirmation_order_type_view;
			global::WelneRo.Framework.Presentation.Resource.Id.location_confirmation_subtitle_text_view = global::WelneRo.BrilaRex.Droid.Resource.Id.location_confirmation_subtitle_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.location_confirmation_table_number_description_text_view = global::WelneRo.BrilaRex.Droid.Resource.Id.location_confirmation_table_number_description_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.location_confirmation_table_number_header_text_view = global::WelneRo.BrilaRex.Droid.Resource.Id.location_confirmation_table_number_header_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.location_confirmation_table_number_right_image_view = global::WelneRo.BrilaRex.Droid.Resource.Id.location_confirmation_table_number_right_image_view;
			global::WelneRo.Framework.Presentation.Resource.Id.location_confirmation_table_number_view = global::WelneRo.BrilaRex.Droid.Resource.Id.location_confirmation_table_number_view;
			global::WelneRo.Framework.Presentation.Resource.Id.location_confirmation_title_text_view = global::WelneRo.BrilaRex.Droid.Resource.Id.location_confirmation_title_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.location_details_actions_buttons = global::WelneRo.BrilaRex.Droid.Resource.Id.location_details_actions_buttons;
			global::WelneRo.Framework.Presentation.Resource.Id.location_details_call_button = global::WelneRo.BrilaRex.Droid.Resource.Id.location_details_call_button;
			global::WelneRo.Framework.Presentation.Resource.Id.location_details_distance_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.location_details_distance_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.location_details_location_info = global::WelneRo.BrilaRex.Droid.Resource.Id.location_details_location_info;
			global::WelneRo.Framework.Presentation.Resource.Id.location_details_locationinfo_view = global::WelneRo.BrilaRex.Droid.Resource.Id.location_details_locationinfo_view;
			global::WelneRo.Framework.Presentation.Resource.Id.location_details_map = global::WelneRo.BrilaRex.Droid.Resource.Id.location_details_map;
			global::WelneRo.Framework.Presentation.Resource.Id.location_details_navigate_button = global::WelneRo.BrilaRex.Droid.Resource.Id.location_details_navigate_button;
			global::WelneRo.Framework.Presentation.Resource.Id.location_details_title_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.location_details_title_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.location_details_toggle_favotite_imagebutton = global::WelneRo.BrilaRex.Droid.Resource.Id.location_details_toggle_favotite_imagebutton;
			global::WelneRo.Framework.Presentation.Resource.Id.location_details_toolbar = global::WelneRo.BrilaRex.Droid.Resource.Id.location_details_toolbar;
			global::WelneRo.Framework.Presentation.Resource.Id.location_details_working_hours_list = global::WelneRo.BrilaRex.Droid.Resource.Id.location_details_working_hours_list;
			global::WelneRo.Framework.Presentation.Resource.Id.location_info_address_text_view = global::WelneRo.BrilaRex.Droid.Resource.Id.location_info_address_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.location_info_name_text_view = global::WelneRo.BrilaRex.Droid.Resource.Id.location_info_name_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.location_info_pickup_options_text_view = global::WelneRo.BrilaRex.Droid.Resource.Id.location_info_pickup_options_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.location_info_state_text_view = global::WelneRo.BrilaRex.Droid.Resource.Id.location_info_state_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.location_info_time_text_view = global::WelneRo.BrilaRex.Droid.Resource.Id.location_info_time_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.location_info_warning_message_group = global::WelneRo.BrilaRex.Droid.Resource.Id.location_info_warning_message_group;
			global::WelneRo.Framework.Presentation.Resource.Id.location_info_warning_message_text_view = global::WelneRo.BrilaRex.Droid.Resource.Id.location_info_warning_message_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.location_list_activity_indicator_view = global::WelneRo.BrilaRex.Droid.Resource.Id.location_list_activity_indicator_view;
			global::WelneRo.Framework.Presentation.Resource.Id.location_list_item_details_image_button = global::WelneRo.BrilaRex.Droid.Resource.Id.location_list_item_details_image_button;
			global::WelneRo.Framework.Presentation.Resource.Id.location_list_item_distance_text_view = global::WelneRo.BrilaRex.Droid.Resource.Id.location_list_item_distance_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.location_list_item_location_info_view = global::WelneRo.BrilaRex.Droid.Resource.Id.location_list_item_location_info_view;
			global::WelneRo.Framework.Presentation.Resource.Id.location_list_locations_recycler_view = global::WelneRo.BrilaRex.Droid.Resource.Id.location_list_locations_recycler_view;
			global::WelneRo.Framework.Presentation.Resource.Id.location_list_recycler_view = global::WelneRo.BrilaRex.Droid.Resource.Id.location_list_recycler_view;
			global::WelneRo.Framework.Presentation.Resource.Id.location_list_search_bar_view = global::WelneRo.BrilaRex.Droid.Resource.Id.location_list_search_bar_view;
			global::WelneRo.Framework.Presentation.Resource.Id.location_map_enable_location_image_button = global::WelneRo.BrilaRex.Droid.Resource.Id.location_map_enable_location_image_button;
			global::WelneRo.Framework.Presentation.Resource.Id.location_map_frame_layout = global::WelneRo.BrilaRex.Droid.Resource.Id.location_map_frame_layout;
			global::WelneRo.Framework.Presentation.Resource.Id.location_map_loading_text_view = global::WelneRo.BrilaRex.Droid.Resource.Id.location_map_loading_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.location_map_location_info_container = global::WelneRo.BrilaRex.Droid.Resource.Id.location_map_location_info_container;
			global::WelneRo.Framework.Presentation.Resource.Id.location_map_location_info_view = global::WelneRo.BrilaRex.Droid.Resource.Id.location_map_location_info_view;
			global::WelneRo.Framework.Presentation.Resource.Id.location_map_search_in_area_button = global::WelneRo.BrilaRex.Droid.Resource.Id.location_map_search_in_area_button;
			global::WelneRo.Framework.Presentation.Resource.Id.location_map_select_store_button = global::WelneRo.BrilaRex.Droid.Resource.Id.location_map_select_store_button;
			global::WelneRo.Framework.Presentation.Resource.Id.location_map_zoom_in_image_button = global::WelneRo.BrilaRex.Droid.Resource.Id.location_map_zoom_in_image_button;
			global::WelneRo.Framework.Presentation.Resource.Id.location_map_zoom_out_image_button = global::WelneRo.BrilaRex.Droid.Resource.Id.location_map_zoom_out_image_button;
			global::WelneRo.Framework.Presentation.Resource.Id.locations_activity_indicator_view = global::WelneRo.BrilaRex.Droid.Resource.Id.locations_activity_indicator_view;
			global::WelneRo.Framework.Presentation.Resource.Id.locations_app_bar_layout = global::WelneRo.BrilaRex.Droid.Resource.Id.locations_app_bar_layout;
			global::WelneRo.Framework.Presentation.Resource.Id.locations_list_content_frame_layout = global::WelneRo.BrilaRex.Droid.Resource.Id.locations_list_content_frame_layout;
			global::WelneRo.Framework.Presentation.Resource.Id.locations_list_menu_item = global::WelneRo.BrilaRex.Droid.Resource.Id.locations_list_menu_item;
			global::WelneRo.Framework.Presentation.Resource.Id.locations_map_content_frame_layout = global::WelneRo.BrilaRex.Droid.Resource.Id.locations_map_content_frame_layout;
			global::WelneRo.Framework.Presentation.Resource.Id.locations_map_menu_item = global::WelneRo.BrilaRex.Droid.Resource.Id.locations_map_menu_item;
			global::WelneRo.Framework.Presentation.Resource.Id.locations_title_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.locations_title_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.locations_toolbar = global::WelneRo.BrilaRex.Droid.Resource.Id.locations_toolbar;
			global::WelneRo.Framework.Presentation.Resource.Id.lost_product_error_submit_button = global::WelneRo.BrilaRex.Droid.Resource.Id.lost_product_error_submit_button;
			global::WelneRo.Framework.Presentation.Resource.Id.lost_product_item = global::WelneRo.BrilaRex.Droid.Resource.Id.lost_product_item;
			global::WelneRo.Framework.Presentation.Resource.Id.lost_product_recycler_view = global::WelneRo.BrilaRex.Droid.Resource.Id.lost_product_recycler_view;
			global::WelneRo.Framework.Presentation.Resource.Id.manual_entering_reward_indicator_view = global::WelneRo.BrilaRex.Droid.Resource.Id.manual_entering_reward_indicator_view;
			global::WelneRo.Framework.Presentation.Resource.Id.manual_entering_reward_range_customtextinputlayout = global::WelneRo.BrilaRex.Droid.Resource.Id.manual_entering_reward_range_customtextinputlayout;
			global::WelneRo.Framework.Presentation.Resource.Id.manual_entering_reward_range_text_view = global::WelneRo.BrilaRex.Droid.Resource.Id.manual_entering_reward_range_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.manual_entering_reward_redeem_button = global::WelneRo.BrilaRex.Droid.Resource.Id.manual_entering_reward_redeem_button;
			global::WelneRo.Framework.Presentation.Resource.Id.messagingPreferences_pLoadingContainer = global::WelneRo.BrilaRex.Droid.Resource.Id.messagingPreferences_pLoadingContainer;
			global::WelneRo.Framework.Presentation.Resource.Id.messagingPreferences_switchEmailNotifications = global::WelneRo.BrilaRex.Droid.Resource.Id.messagingPreferences_switchEmailNotifications;
			global::WelneRo.Framework.Presentation.Resource.Id.messagingPreferences_tvSmsNotifications = global::WelneRo.BrilaRex.Droid.Resource.Id.messagingPreferences_tvSmsNotifications;
			global::WelneRo.Framework.Presentation.Resource.Id.messaging_preferences_activity_indicator_view = global::WelneRo.BrilaRex.Droid.Resource.Id.messaging_preferences_activity_indicator_view;
			global::WelneRo.Framework.Presentation.Resource.Id.messaging_preferences_email = global::WelneRo.BrilaRex.Droid.Resource.Id.messaging_preferences_email;
			global::WelneRo.Framework.Presentation.Resource.Id.messaging_preferences_item_description_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.messaging_preferences_item_description_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.messaging_preferences_item_switch = global::WelneRo.BrilaRex.Droid.Resource.Id.messaging_preferences_item_switch;
			global::WelneRo.Framework.Presentation.Resource.Id.messaging_preferences_item_title_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.messaging_preferences_item_title_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.messaging_preferences_sms = global::WelneRo.BrilaRex.Droid.Resource.Id.messaging_preferences_sms;
			global::WelneRo.Framework.Presentation.Resource.Id.messaging_preferences_title_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.messaging_preferences_title_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.messaging_preferences_toolbar = global::WelneRo.BrilaRex.Droid.Resource.Id.messaging_preferences_toolbar;
			global::WelneRo.Framework.Presentation.Resource.Id.navigation_button_description_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.navigation_button_description_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.navigation_button_right_custom_icon_imageview = global::WelneRo.BrilaRex.Droid.Resource.Id.navigation_button_right_custom_icon_imageview;
			global::WelneRo.Framework.Presentation.Resource.Id.navigation_button_subtitle_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.navigation_button_subtitle_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.navigation_button_title_button = global::WelneRo.BrilaRex.Droid.Resource.Id.navigation_button_title_button;
			global::WelneRo.Framework.Presentation.Resource.Id.none = global::WelneRo.BrilaRex.Droid.Resource.Id.none;
			global::WelneRo.Framework.Presentation.Resource.Id.nutrition_information_products_nutritions_recyclerview = global::WelneRo.BrilaRex.Droid.Resource.Id.nutrition_information_products_nutritions_recyclerview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_bar_arrow_image_view = global::WelneRo.BrilaRex.Droid.Resource.Id.order_bar_arrow_image_view;
			global::WelneRo.Framework.Presentation.Resource.Id.order_bar_basket = global::WelneRo.BrilaRex.Droid.Resource.Id.order_bar_basket;
			global::WelneRo.Framework.Presentation.Resource.Id.order_bar_location_action_text_view = global::WelneRo.BrilaRex.Droid.Resource.Id.order_bar_location_action_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.order_bar_location_address_text_view = global::WelneRo.BrilaRex.Droid.Resource.Id.order_bar_location_address_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.order_checkout_products_collapse_imagebutton = global::WelneRo.BrilaRex.Droid.Resource.Id.order_checkout_products_collapse_imagebutton;
			global::WelneRo.Framework.Presentation.Resource.Id.order_checkout_special_instructions_text_view = global::WelneRo.BrilaRex.Droid.Resource.Id.order_checkout_special_instructions_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.order_checkout_special_instructions_title_text_view = global::WelneRo.BrilaRex.Droid.Resource.Id.order_checkout_special_instructions_title_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.order_checkout_total_view = global::WelneRo.BrilaRex.Droid.Resource.Id.order_checkout_total_view;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_close_button = global::WelneRo.BrilaRex.Droid.Resource.Id.order_confirmation_close_button;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_done_button = global::WelneRo.BrilaRex.Droid.Resource.Id.order_confirmation_done_button;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_info = global::WelneRo.BrilaRex.Droid.Resource.Id.order_confirmation_info;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_info_address_header_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.order_confirmation_info_address_header_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_info_address_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.order_confirmation_info_address_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_info_call_button = global::WelneRo.BrilaRex.Droid.Resource.Id.order_confirmation_info_call_button;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_info_navigate_button = global::WelneRo.BrilaRex.Droid.Resource.Id.order_confirmation_info_navigate_button;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_info_notify_store_button = global::WelneRo.BrilaRex.Droid.Resource.Id.order_confirmation_info_notify_store_button;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_info_order_mode_description_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.order_confirmation_info_order_mode_description_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_info_order_mode_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.order_confirmation_info_order_mode_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_info_order_number_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.order_confirmation_info_order_number_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_info_time_header_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.order_confirmation_info_time_header_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_info_time_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.order_confirmation_info_time_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_info_title_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.order_confirmation_info_title_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_recent_orders_button = global::WelneRo.BrilaRex.Droid.Resource.Id.order_confirmation_recent_orders_button;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_rewards = global::WelneRo.BrilaRex.Droid.Resource.Id.order_confirmation_rewards;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_rewards_view_rewards_button = global::WelneRo.BrilaRex.Droid.Resource.Id.order_confirmation_rewards_view_rewards_button;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_scroll_view = global::WelneRo.BrilaRex.Droid.Resource.Id.order_confirmation_scroll_view;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_summary = global::WelneRo.BrilaRex.Droid.Resource.Id.order_confirmation_summary;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_summary_combo_item_footer_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.order_confirmation_summary_combo_item_footer_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_summary_combo_item_name_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.order_confirmation_summary_combo_item_name_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_summary_combo_item_price_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.order_confirmation_summary_combo_item_price_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_summary_combo_item_products_recyclerview = global::WelneRo.BrilaRex.Droid.Resource.Id.order_confirmation_summary_combo_item_products_recyclerview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_summary_item_delivery_fee_header_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.order_confirmation_summary_item_delivery_fee_header_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_summary_item_delivery_fee_value_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.order_confirmation_summary_item_delivery_fee_value_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_summary_item_discount_header_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.order_confirmation_summary_item_discount_header_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_summary_item_discount_value_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.order_confirmation_summary_item_discount_value_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_summary_item_gift_card_header_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.order_confirmation_summary_item_gift_card_header_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_summary_item_gift_card_value_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.order_confirmation_summary_item_gift_card_value_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_summary_item_subtotal_header_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.order_confirmation_summary_item_subtotal_header_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_summary_item_subtotal_value_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.order_confirmation_summary_item_subtotal_value_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_summary_item_tip_header_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.order_confirmation_summary_item_tip_header_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_summary_item_tip_value_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.order_confirmation_summary_item_tip_value_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_summary_item_total_header_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.order_confirmation_summary_item_total_header_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_summary_item_total_taxes_fees_header_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.order_confirmation_summary_item_total_taxes_fees_header_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_summary_item_total_taxes_fees_value_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.order_confirmation_summary_item_total_taxes_fees_value_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_summary_item_total_value_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.order_confirmation_summary_item_total_value_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_summary_product_description_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.order_confirmation_summary_product_description_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_summary_product_footer_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.order_confirmation_summary_product_footer_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_summary_product_header_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.order_confirmation_summary_product_header_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_summary_product_name_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.order_confirmation_summary_product_name_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_summary_product_price_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.order_confirmation_summary_product_price_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_summary_recyclerview = global::WelneRo.BrilaRex.Droid.Resource.Id.order_confirmation_summary_recyclerview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_summary_title_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.order_confirmation_summary_title_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_details_delivery_item = global::WelneRo.BrilaRex.Droid.Resource.Id.order_details_delivery_item;
			global::WelneRo.Framework.Presentation.Resource.Id.order_details_item_action_button = global::WelneRo.BrilaRex.Droid.Resource.Id.order_details_item_action_button;
			global::WelneRo.Framework.Presentation.Resource.Id.order_details_item_description_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.order_details_item_description_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_details_item_error_inlinemessage = global::WelneRo.BrilaRex.Droid.Resource.Id.order_details_item_error_inlinemessage;
			global::WelneRo.Framework.Presentation.Resource.Id.order_details_item_title_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.order_details_item_title_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_details_item_validation_imageview = global::WelneRo.BrilaRex.Droid.Resource.Id.order_details_item_validation_imageview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_details_location_item = global::WelneRo.BrilaRex.Droid.Resource.Id.order_details_location_item;
			global::WelneRo.Framework.Presentation.Resource.Id.order_details_table_number_item = global::WelneRo.BrilaRex.Droid.Resource.Id.order_details_table_number_item;
			global::WelneRo.Framework.Presentation.Resource.Id.order_details_time_item = global::WelneRo.BrilaRex.Droid.Resource.Id.order_details_time_item;
			global::WelneRo.Framework.Presentation.Resource.Id.order_details_title = global::WelneRo.BrilaRex.Droid.Resource.Id.order_details_title;
			global::WelneRo.Framework.Presentation.Resource.Id.order_details_type_item = global::WelneRo.BrilaRex.Droid.Resource.Id.order_details_type_item;
			global::WelneRo.Framework.Presentation.Resource.Id.order_product_customization_description_custom_tag_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.order_product_customization_description_custom_tag_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_product_customization_description_customization_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.order_product_customization_description_customization_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_product_customization_description_size_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.order_product_customization_description_size_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_product_customization_description_title_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.order_product_customization_description_title_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_product_operations_duplicate_button = global::WelneRo.BrilaRex.Droid.Resource.Id.order_product_operations_duplicate_button;
			global::WelneRo.Framework.Presentation.Resource.Id.order_product_operations_edit_button = global::WelneRo.BrilaRex.Droid.Resource.Id.order_product_operations_edit_button;
			global::WelneRo.Framework.Presentation.Resource.Id.order_product_operations_remove_button = global::WelneRo.BrilaRex.Droid.Resource.Id.order_product_operations_remove_button;
			global::WelneRo.Framework.Presentation.Resource.Id.order_review_add_coupon_promocodebutton = global::WelneRo.BrilaRex.Droid.Resource.Id.order_review_add_coupon_promocodebutton;
			global::WelneRo.Framework.Presentation.Resource.Id.order_review_add_items_button = global::WelneRo.BrilaRex.Droid.Resource.Id.order_review_add_items_button;
			global::WelneRo.Framework.Presentation.Resource.Id.order_review_content_scrollview = global::WelneRo.BrilaRex.Droid.Resource.Id.order_review_content_scrollview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_review_details = global::WelneRo.BrilaRex.Droid.Resource.Id.order_review_details;
			global::WelneRo.Framework.Presentation.Resource.Id.order_review_products_indicator_view = global::WelneRo.BrilaRex.Droid.Resource.Id.order_review_products_indicator_view;
			global::WelneRo.Framework.Presentation.Resource.Id.order_review_products_recyclerView = global::WelneRo.BrilaRex.Droid.Resource.Id.order_review_products_recyclerView;
			global::WelneRo.Framework.Presentation.Resource.Id.order_review_rewards_container = global::WelneRo.BrilaRex.Droid.Resource.Id.order_review_rewards_container;
			global::WelneRo.Framework.Presentation.Resource.Id.order_review_special_instructions_navigationbutton = global::WelneRo.BrilaRex.Droid.Resource.Id.order_review_special_instructions_navigationbutton;
			global::WelneRo.Framework.Presentation.Resource.Id.order_review_summary_container = global::WelneRo.BrilaRex.Droid.Resource.Id.order_review_summary_container;
			global::WelneRo.Framework.Presentation.Resource.Id.order_review_title_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.order_review_title_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_review_to_checkout_button = global::WelneRo.BrilaRex.Droid.Resource.Id.order_review_to_checkout_button;
			global::WelneRo.Framework.Presentation.Resource.Id.order_review_to_checkout_container = global::WelneRo.BrilaRex.Droid.Resource.Id.order_review_to_checkout_container;
			global::WelneRo.Framework.Presentation.Resource.Id.order_review_toolbar = global::WelneRo.BrilaRex.Droid.Resource.Id.order_review_toolbar;
			global::WelneRo.Framework.Presentation.Resource.Id.order_review_total_container = global::WelneRo.BrilaRex.Droid.Resource.Id.order_review_total_container;
			global::WelneRo.Framework.Presentation.Resource.Id.order_review_total_view = global::WelneRo.BrilaRex.Droid.Resource.Id.order_review_total_view;
			global::WelneRo.Framework.Presentation.Resource.Id.order_review_validation_inline_message_view = global::WelneRo.BrilaRex.Droid.Resource.Id.order_review_validation_inline_message_view;
			global::WelneRo.Framework.Presentation.Resource.Id.order_tip_item_name_default_button = global::WelneRo.BrilaRex.Droid.Resource.Id.order_tip_item_name_default_button;
			global::WelneRo.Framework.Presentation.Resource.Id.order_tip_item_name_selected_button = global::WelneRo.BrilaRex.Droid.Resource.Id.order_tip_item_name_selected_button;
			global::WelneRo.Framework.Presentation.Resource.Id.order_tips_recyclerView = global::WelneRo.BrilaRex.Droid.Resource.Id.order_tips_recyclerView;
			global::WelneRo.Framework.Presentation.Resource.Id.order_total_receipt_delivery_fee_amount_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.order_total_receipt_delivery_fee_amount_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_total_receipt_delivery_fee_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.order_total_receipt_delivery_fee_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_total_receipt_discount_amount_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.order_total_receipt_discount_amount_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_total_receipt_discount_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.order_total_receipt_discount_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_total_receipt_gift_card_amount_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.order_total_receipt_gift_card_amount_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_total_receipt_gift_card_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.order_total_receipt_gift_card_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_total_receipt_subtotal_amount_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.order_total_receipt_subtotal_amount_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_total_receipt_subtotal_validation_image_view = global::WelneRo.BrilaRex.Droid.Resource.Id.order_total_receipt_subtotal_validation_image_view;
			global::WelneRo.Framework.Presentation.Resource.Id.order_total_receipt_taxes_fees_item_view = global::WelneRo.BrilaRex.Droid.Resource.Id.order_total_receipt_taxes_fees_item_view;
			global::WelneRo.Framework.Presentation.Resource.Id.order_total_receipt_tip_amount_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.order_total_receipt_tip_amount_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_total_receipt_tip_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.order_total_receipt_tip_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_total_receipt_tips_viewgroup = global::WelneRo.BrilaRex.Droid.Resource.Id.order_total_receipt_tips_viewgroup;
			global::WelneRo.Framework.Presentation.Resource.Id.order_total_receipt_total_amount_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.order_total_receipt_total_amount_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_type_item_icon_image_view = global::WelneRo.BrilaRex.Droid.Resource.Id.order_type_item_icon_image_view;
			global::WelneRo.Framework.Presentation.Resource.Id.order_type_item_title_text_view = global::WelneRo.BrilaRex.Droid.Resource.Id.order_type_item_title_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.order_type_recycler_view = global::WelneRo.BrilaRex.Droid.Resource.Id.order_type_recycler_view;
			global::WelneRo.Framework.Presentation.Resource.Id.order_type_title_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.order_type_title_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_type_toolbar = global::WelneRo.BrilaRex.Droid.Resource.Id.order_type_toolbar;
			global::WelneRo.Framework.Presentation.Resource.Id.payment_details_activity_indicator = global::WelneRo.BrilaRex.Droid.Resource.Id.payment_details_activity_indicator;
			global::WelneRo.Framework.Presentation.Resource.Id.payment_details_empty_state = global::WelneRo.BrilaRex.Droid.Resource.Id.payment_details_empty_state;
			global::WelneRo.Framework.Presentation.Resource.Id.payment_details_recycler_view = global::WelneRo.BrilaRex.Droid.Resource.Id.payment_details_recycler_view;
			global::WelneRo.Framework.Presentation.Resource.Id.payment_details_title_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.payment_details_title_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.payment_details_toggle_mode_menu_item = global::WelneRo.BrilaRex.Droid.Resource.Id.payment_details_toggle_mode_menu_item;
			global::WelneRo.Framework.Presentation.Resource.Id.payment_details_toolbar = global::WelneRo.BrilaRex.Droid.Resource.Id.payment_details_toolbar;
			global::WelneRo.Framework.Presentation.Resource.Id.payment_methods_action_googlepay_navigationbutton_legacy = global::WelneRo.BrilaRex.Droid.Resource.Id.payment_methods_action_googlepay_navigationbutton_legacy;
			global::WelneRo.Framework.Presentation.Resource.Id.payment_methods_action_new_card_navigation_button = global::WelneRo.BrilaRex.Droid.Resource.Id.payment_methods_action_new_card_navigation_button;
			global::WelneRo.Framework.Presentation.Resource.Id.payment_methods_action_new_card_navigationbutton_legacy = global::WelneRo.BrilaRex.Droid.Resource.Id.payment_methods_action_new_card_navigationbutton_legacy;
			global::WelneRo.Framework.Presentation.Resource.Id.payment_methods_action_new_gift_card_navigation_button = global::WelneRo.BrilaRex.Droid.Resource.Id.payment_methods_action_new_gift_card_navigation_button;
			global::WelneRo.Framework.Presentation.Resource.Id.payment_methods_activity_indicator_view = global::WelneRo.BrilaRex.Droid.Resource.Id.payment_methods_activity_indicator_view;
			global::WelneRo.Framework.Presentation.Resource.Id.payment_methods_activity_indicator_view_legacy = global::WelneRo.BrilaRex.Droid.Resource.Id.payment_methods_activity_indicator_view_legacy;
			global::WelneRo.Framework.Presentation.Resource.Id.payment_methods_cards_recyclerView = global::WelneRo.BrilaRex.Droid.Resource.Id.payment_methods_cards_recyclerView;
			global::WelneRo.Framework.Presentation.Resource.Id.payment_methods_cards_recyclerView_legacy = global::WelneRo.BrilaRex.Droid.Resource.Id.payment_methods_cards_recyclerView_legacy;
			global::WelneRo.Framework.Presentation.Resource.Id.payment_methods_error_inlineMessageView = global::WelneRo.BrilaRex.Droid.Resource.Id.payment_methods_error_inlineMessageView;
			global::WelneRo.Framework.Presentation.Resource.Id.payment_methods_error_inlineMessageView_legacy = global::WelneRo.BrilaRex.Droid.Resource.Id.payment_methods_error_inlineMessageView_legacy;
			global::WelneRo.Framework.Presentation.Resource.Id.payment_methods_gift_cards_view = global::WelneRo.BrilaRex.Droid.Resource.Id.payment_methods_gift_cards_view;
			global::WelneRo.Framework.Presentation.Resource.Id.pickup_options_description_item_text_view = global::WelneRo.BrilaRex.Droid.Resource.Id.pickup_options_description_item_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.pickup_options_item_icon_image_view = global::WelneRo.BrilaRex.Droid.Resource.Id.pickup_options_item_icon_image_view;
			global::WelneRo.Framework.Presentation.Resource.Id.pickup_options_item_title_text_view = global::WelneRo.BrilaRex.Droid.Resource.Id.pickup_options_item_title_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.pickup_options_recycler_view = global::WelneRo.BrilaRex.Droid.Resource.Id.pickup_options_recycler_view;
			global::WelneRo.Framework.Presentation.Resource.Id.pickup_options_title_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.pickup_options_title_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.pickup_options_toolbar = global::WelneRo.BrilaRex.Droid.Resource.Id.pickup_options_toolbar;
			global::WelneRo.Framework.Presentation.Resource.Id.pickup_time_asap_error_informationview = global::WelneRo.BrilaRex.Droid.Resource.Id.pickup_time_asap_error_informationview;
			global::WelneRo.Framework.Presentation.Resource.Id.pickup_time_asap_prepare_order_timeinformationview = global::WelneRo.BrilaRex.Droid.Resource.Id.pickup_time_asap_prepare_order_timeinformationview;
			global::WelneRo.Framework.Presentation.Resource.Id.pickup_time_information_description_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.pickup_time_information_description_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.pickup_time_information_value_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.pickup_time_information_value_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.pickup_time_later_edit_button = global::WelneRo.BrilaRex.Droid.Resource.Id.pickup_time_later_edit_button;
			global::WelneRo.Framework.Presentation.Resource.Id.pickuptime_pickup_asap_radio_button = global::WelneRo.BrilaRex.Droid.Resource.Id.pickuptime_pickup_asap_radio_button;
			global::WelneRo.Framework.Presentation.Resource.Id.pickuptime_pickup_later_radio_button = global::WelneRo.BrilaRex.Droid.Resource.Id.pickuptime_pickup_later_radio_button;
			global::WelneRo.Framework.Presentation.Resource.Id.pickuptime_prepare_order_timeinformationview = global::WelneRo.BrilaRex.Droid.Resource.Id.pickuptime_prepare_order_timeinformationview;
			global::WelneRo.Framework.Presentation.Resource.Id.plus_icon_image_view = global::WelneRo.BrilaRex.Droid.Resource.Id.plus_icon_image_view;
			global::WelneRo.Framework.Presentation.Resource.Id.profile_activity_indicator_view = global::WelneRo.BrilaRex.Droid.Resource.Id.profile_activity_indicator_view;
			global::WelneRo.Framework.Presentation.Resource.Id.profile_birthdate_customtextinputlayout = global::WelneRo.BrilaRex.Droid.Resource.Id.profile_birthdate_customtextinputlayout;
			global::WelneRo.Framework.Presentation.Resource.Id.profile_cancel_button = global::WelneRo.BrilaRex.Droid.Resource.Id.profile_cancel_button;
			global::WelneRo.Framework.Presentation.Resource.Id.profile_change_password_button = global::WelneRo.BrilaRex.Droid.Resource.Id.profile_change_password_button;
			global::WelneRo.Framework.Presentation.Resource.Id.profile_content_scrollview = global::WelneRo.BrilaRex.Droid.Resource.Id.profile_content_scrollview;
			global::WelneRo.Framework.Presentation.Resource.Id.profile_copyright_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.profile_copyright_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.profile_delete_account_button = global::WelneRo.BrilaRex.Droid.Resource.Id.profile_delete_account_button;
			global::WelneRo.Framework.Presentation.Resource.Id.profile_edit_button = global::WelneRo.BrilaRex.Droid.Resource.Id.profile_edit_button;
			global::WelneRo.Framework.Presentation.Resource.Id.profile_email_customtextinputlayout = global::WelneRo.BrilaRex.Droid.Resource.Id.profile_email_customtextinputlayout;
			global::WelneRo.Framework.Presentation.Resource.Id.profile_empty_state_scroll_container = global::WelneRo.BrilaRex.Droid.Resource.Id.profile_empty_state_scroll_container;
			global::WelneRo.Framework.Presentation.Resource.Id.profile_first_name_customtextinputlayout = global::WelneRo.BrilaRex.Droid.Resource.Id.profile_first_name_customtextinputlayout;
			global::WelneRo.Framework.Presentation.Resource.Id.profile_guest_copyright_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.profile_guest_copyright_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.profile_guest_version_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.profile_guest_version_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.profile_indicator_view = global::WelneRo.BrilaRex.Droid.Resource.Id.profile_indicator_view;
			global::WelneRo.Framework.Presentation.Resource.Id.profile_last_name_customtextinputlayout = global::WelneRo.BrilaRex.Droid.Resource.Id.profile_last_name_customtextinputlayout;
			global::WelneRo.Framework.Presentation.Resource.Id.profile_messaging_preferences_navigationbutton = global::WelneRo.BrilaRex.Droid.Resource.Id.profile_messaging_preferences_navigationbutton;
			global::WelneRo.Framework.Presentation.Resource.Id.profile_payment_details_navigationbutton = global::WelneRo.BrilaRex.Droid.Resource.Id.profile_payment_details_navigationbutton;
			global::WelneRo.Framework.Presentation.Resource.Id.profile_phone_number_customtextinputlayout = global::WelneRo.BrilaRex.Droid.Resource.Id.profile_phone_number_customtextinputlayout;
			global::WelneRo.Framework.Presentation.Resource.Id.profile_profile_info_container = global::WelneRo.BrilaRex.Droid.Resource.Id.profile_profile_info_container;
			global::WelneRo.Framework.Presentation.Resource.Id.profile_profile_settings_navigation_container = global::WelneRo.BrilaRex.Droid.Resource.Id.profile_profile_settings_navigation_container;
			global::WelneRo.Framework.Presentation.Resource.Id.profile_save_button = global::WelneRo.BrilaRex.Droid.Resource.Id.profile_save_button;
			global::WelneRo.Framework.Presentation.Resource.Id.profile_sign_out_button = global::WelneRo.BrilaRex.Droid.Resource.Id.profile_sign_out_button;
			global::WelneRo.Framework.Presentation.Resource.Id.profile_title_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.profile_title_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.profile_toolbar = global::WelneRo.BrilaRex.Droid.Resource.Id.profile_toolbar;
			global::WelneRo.Framework.Presentation.Resource.Id.profile_version_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.profile_version_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.promo_code_button_add_promocode_title_button = global::WelneRo.BrilaRex.Droid.Resource.Id.promo_code_button_add_promocode_title_button;
			global::WelneRo.Framework.Presentation.Resource.Id.promo_code_button_applied_promocode_title_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.promo_code_button_applied_promocode_title_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.promo_code_button_promocode_description_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.promo_code_button_promocode_description_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.promo_code_button_right_icon_imageview = global::WelneRo.BrilaRex.Droid.Resource.Id.promo_code_button_right_icon_imageview;
			global::WelneRo.Framework.Presentation.Resource.Id.prompt_confirm_button = global::WelneRo.BrilaRex.Droid.Resource.Id.prompt_confirm_button;
			global::WelneRo.Framework.Presentation.Resource.Id.prompt_customtextinputlayout = global::WelneRo.BrilaRex.Droid.Resource.Id.prompt_customtextinputlayout;
			global::WelneRo.Framework.Presentation.Resource.Id.prompt_title_text_view = global::WelneRo.BrilaRex.Droid.Resource.Id.prompt_title_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.recent_orders_activity_indicator_view = global::WelneRo.BrilaRex.Droid.Resource.Id.recent_orders_activity_indicator_view;
			global::WelneRo.Framework.Presentation.Resource.Id.recent_orders_empty_scrollable_alternative_screen_state_component = global::WelneRo.BrilaRex.Droid.Resource.Id.recent_orders_empty_scrollable_alternative_screen_state_component;
			global::WelneRo.Framework.Presentation.Resource.Id.recent_orders_guest_scrollable_alternative_screen_state_component = global::WelneRo.BrilaRex.Droid.Resource.Id.recent_orders_guest_scrollable_alternative_screen_state_component;
			global::WelneRo.Framework.Presentation.Resource.Id.recent_orders_recycler_view = global::WelneRo.BrilaRex.Droid.Resource.Id.recent_orders_recycler_view;
			global::WelneRo.Framework.Presentation.Resource.Id.recents_favorites_location_bar = global::WelneRo.BrilaRex.Droid.Resource.Id.recents_favorites_location_bar;
			global::WelneRo.Framework.Presentation.Resource.Id.recents_favorites_tabs_recycler_view = global::WelneRo.BrilaRex.Droid.Resource.Id.recents_favorites_tabs_recycler_view;
			global::WelneRo.Framework.Presentation.Resource.Id.recents_favorites_title_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.recents_favorites_title_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.recents_favorites_toolbar = global::WelneRo.BrilaRex.Droid.Resource.Id.recents_favorites_toolbar;
			global::WelneRo.Framework.Presentation.Resource.Id.recents_favorites_view_pager = global::WelneRo.BrilaRex.Droid.Resource.Id.recents_favorites_view_pager;
			global::WelneRo.Framework.Presentation.Resource.Id.redeem_in_store_activity_indicator_view = global::WelneRo.BrilaRex.Droid.Resource.Id.redeem_in_store_activity_indicator_view;
			global::WelneRo.Framework.Presentation.Resource.Id.redeem_in_store_header_text_view = global::WelneRo.BrilaRex.Droid.Resource.Id.redeem_in_store_header_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.redeem_in_store_learn_more_button = global::WelneRo.BrilaRex.Droid.Resource.Id.redeem_in_store_learn_more_button;
			global::WelneRo.Framework.Presentation.Resource.Id.redeem_in_store_qr_code_view = global::WelneRo.BrilaRex.Droid.Resource.Id.redeem_in_store_qr_code_view;
			global::WelneRo.Framework.Presentation.Resource.Id.redeem_in_store_subheader_text_view = global::WelneRo.BrilaRex.Droid.Resource.Id.redeem_in_store_subheader_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.redeem_in_store_time_remaining_text_view = global::WelneRo.BrilaRex.Droid.Resource.Id.redeem_in_store_time_remaining_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.redeem_in_store_title_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.redeem_in_store_title_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.redeem_in_store_toolbar = global::WelneRo.BrilaRex.Droid.Resource.Id.redeem_in_store_toolbar;
			global::WelneRo.Framework.Presentation.Resource.Id.redeem_in_store_tracking_code_text_view = global::WelneRo.BrilaRex.Droid.Resource.Id.redeem_in_store_tracking_code_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.redeem_reward_container = global::WelneRo.BrilaRex.Droid.Resource.Id.redeem_reward_container;
			global::WelneRo.Framework.Presentation.Resource.Id.redeem_reward_title_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.redeem_reward_title_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.redeem_reward_toolbar = global::WelneRo.BrilaRex.Droid.Resource.Id.redeem_reward_toolbar;
			global::WelneRo.Framework.Presentation.Resource.Id.refer_friend_activity_indicator_view = global::WelneRo.BrilaRex.Droid.Resource.Id.refer_friend_activity_indicator_view;
			global::WelneRo.Framework.Presentation.Resource.Id.refer_friend_referral_code_text_view = global::WelneRo.BrilaRex.Droid.Resource.Id.refer_friend_referral_code_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.refer_friend_share_referral_code_button = global::WelneRo.BrilaRex.Droid.Resource.Id.refer_friend_share_referral_code_button;
			global::WelneRo.Framework.Presentation.Resource.Id.refer_friend_title_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.refer_friend_title_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.refer_friend_toolbar = global::WelneRo.BrilaRex.Droid.Resource.Id.refer_friend_toolbar;
			global::WelneRo.Framework.Presentation.Resource.Id.reward_details_activity_indicator_view = global::WelneRo.BrilaRex.Droid.Resource.Id.reward_details_activity_indicator_view;
			global::WelneRo.Framework.Presentation.Resource.Id.reward_details_cost_text_view = global::WelneRo.BrilaRex.Droid.Resource.Id.reward_details_cost_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.reward_details_description_text_view = global::WelneRo.BrilaRex.Droid.Resource.Id.reward_details_description_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.reward_details_expires_on_text_view = global::WelneRo.BrilaRex.Droid.Resource.Id.reward_details_expires_on_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.reward_details_name_text_view = global::WelneRo.BrilaRex.Droid.Resource.Id.reward_details_name_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.reward_details_redeem_in_app_button = global::WelneRo.BrilaRex.Droid.Resource.Id.reward_details_redeem_in_app_button;
			global::WelneRo.Framework.Presentation.Resource.Id.reward_details_redeem_in_store_button = global::WelneRo.BrilaRex.Droid.Resource.Id.reward_details_redeem_in_store_button;
			global::WelneRo.Framework.Presentation.Resource.Id.reward_details_reward_image_card_view = global::WelneRo.BrilaRex.Droid.Resource.Id.reward_details_reward_image_card_view;
			global::WelneRo.Framework.Presentation.Resource.Id.reward_details_title_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.reward_details_title_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.reward_details_toolbar = global::WelneRo.BrilaRex.Droid.Resource.Id.reward_details_toolbar;
			global::WelneRo.Framework.Presentation.Resource.Id.reward_qr_code_header_text_view = global::WelneRo.BrilaRex.Droid.Resource.Id.reward_qr_code_header_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.reward_qr_code_learn_more_button = global::WelneRo.BrilaRex.Droid.Resource.Id.reward_qr_code_learn_more_button;
			global::WelneRo.Framework.Presentation.Resource.Id.reward_qr_code_qr_code_view = global::WelneRo.BrilaRex.Droid.Resource.Id.reward_qr_code_qr_code_view;
			global::WelneRo.Framework.Presentation.Resource.Id.reward_qr_code_time_remaining_text_view = global::WelneRo.BrilaRex.Droid.Resource.Id.reward_qr_code_time_remaining_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.reward_qr_code_tracking_code_text_view = global::WelneRo.BrilaRex.Droid.Resource.Id.reward_qr_code_tracking_code_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.rewards_history_activity_indicator_view = global::WelneRo.BrilaRex.Droid.Resource.Id.rewards_history_activity_indicator_view;
			global::WelneRo.Framework.Presentation.Resource.Id.rewards_history_alternative_screen_state_component = global::WelneRo.BrilaRex.Droid.Resource.Id.rewards_history_alternative_screen_state_component;
			global::WelneRo.Framework.Presentation.Resource.Id.rewards_history_events_recyclerview = global::WelneRo.BrilaRex.Droid.Resource.Id.rewards_history_events_recyclerview;
			global::WelneRo.Framework.Presentation.Resource.Id.rewards_history_title_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.rewards_history_title_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.rewards_history_toolbar = global::WelneRo.BrilaRex.Droid.Resource.Id.rewards_history_toolbar;
			global::WelneRo.Framework.Presentation.Resource.Id.scan_barcode_activity_indicator_view = global::WelneRo.BrilaRex.Droid.Resource.Id.scan_barcode_activity_indicator_view;
			global::WelneRo.Framework.Presentation.Resource.Id.scan_barcode_barcode_text_input_layout = global::WelneRo.BrilaRex.Droid.Resource.Id.scan_barcode_barcode_text_input_layout;
			global::WelneRo.Framework.Presentation.Resource.Id.scan_barcode_continue_button = global::WelneRo.BrilaRex.Droid.Resource.Id.scan_barcode_continue_button;
			global::WelneRo.Framework.Presentation.Resource.Id.scan_barcode_title_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.scan_barcode_title_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.scan_barcode_toolbar = global::WelneRo.BrilaRex.Droid.Resource.Id.scan_barcode_toolbar;
			global::WelneRo.Framework.Presentation.Resource.Id.scrollable_alternative_screen_state_component_content_alternative_screen_state_component = global::WelneRo.BrilaRex.Droid.Resource.Id.scrollable_alternative_screen_state_component_content_alternative_screen_state_component;
			global::WelneRo.Framework.Presentation.Resource.Id.select_location_title_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.select_location_title_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.select_location_toolbar = global::WelneRo.BrilaRex.Droid.Resource.Id.select_location_toolbar;
			global::WelneRo.Framework.Presentation.Resource.Id.settingsnavigationbutton_title_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.settingsnavigationbutton_title_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.submenu_activity_indicator_view = global::WelneRo.BrilaRex.Droid.Resource.Id.submenu_activity_indicator_view;
			global::WelneRo.Framework.Presentation.Resource.Id.submenu_location_bar = global::WelneRo.BrilaRex.Droid.Resource.Id.submenu_location_bar;
			global::WelneRo.Framework.Presentation.Resource.Id.submenu_recycler_view = global::WelneRo.BrilaRex.Droid.Resource.Id.submenu_recycler_view;
			global::WelneRo.Framework.Presentation.Resource.Id.submenu_title_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.submenu_title_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.submenu_toolbar = global::WelneRo.BrilaRex.Droid.Resource.Id.submenu_toolbar;
			global::WelneRo.Framework.Presentation.Resource.Id.subtitle_text_view = global::WelneRo.BrilaRex.Droid.Resource.Id.subtitle_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.table_side_location_info_address_text_view = global::WelneRo.BrilaRex.Droid.Resource.Id.table_side_location_info_address_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.table_side_location_info_status_text_view = global::WelneRo.BrilaRex.Droid.Resource.Id.table_side_location_info_status_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.table_side_location_info_time_text_view = global::WelneRo.BrilaRex.Droid.Resource.Id.table_side_location_info_time_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.table_side_location_info_title_text_view = global::WelneRo.BrilaRex.Droid.Resource.Id.table_side_location_info_title_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.table_side_number_activity_indicator_view = global::WelneRo.BrilaRex.Droid.Resource.Id.table_side_number_activity_indicator_view;
			global::WelneRo.Framework.Presentation.Resource.Id.table_side_number_continue_button = global::WelneRo.BrilaRex.Droid.Resource.Id.table_side_number_continue_button;
			global::WelneRo.Framework.Presentation.Resource.Id.table_side_number_description_text_view = global::WelneRo.BrilaRex.Droid.Resource.Id.table_side_number_description_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.table_side_number_header_text_view = global::WelneRo.BrilaRex.Droid.Resource.Id.table_side_number_header_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.table_side_number_location_info_view = global::WelneRo.BrilaRex.Droid.Resource.Id.table_side_number_location_info_view;
			global::WelneRo.Framework.Presentation.Resource.Id.table_side_number_text_input_layout = global::WelneRo.BrilaRex.Droid.Resource.Id.table_side_number_text_input_layout;
			global::WelneRo.Framework.Presentation.Resource.Id.table_side_number_title_textview = global::WelneRo.BrilaRex.Droid.Resource.Id.table_side_number_title_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.table_side_number_toolbar = global::WelneRo.BrilaRex.Droid.Resource.Id.table_side_number_toolbar;
			global::WelneRo.Framework.Presentation.Resource.Id.thumbnail_image_view = global::WelneRo.BrilaRex.Droid.Resource.Id.thumbnail_image_view;
			global::WelneRo.Framework.Presentation.Resource.Id.title_text_view = global::WelneRo.BrilaRex.Droid.Resource.Id.title_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.unauthorized_sign_in_button = global::WelneRo.BrilaRex.Droid.Resource.Id.unauthorized_sign_in_button;
			global::WelneRo.Framework.Presentation.Resource.Id.update_required_open_app_store_page_button = global::WelneRo.BrilaRex.Droid.Resource.Id.update_required_open_app_store_page_button;
			global::WelneRo.Framework.Presentation.Resource.Id.upsell_selection_cancel_button = global::WelneRo.BrilaRex.Droid.Resource.Id.upsell_selection_cancel_button;
			global::WelneRo.Framework.Presentation.Resource.Id.upsell_selection_recyclerview = global::WelneRo.BrilaRex.Droid.Resource.Id.upsell_selection_recyclerview;
			global::WelneRo.Framework.Presentation.Resource.Id.working_hours_days_text = global::WelneRo.BrilaRex.Droid.Resource.Id.working_hours_days_text;
			global::WelneRo.Framework.Presentation.Resource.Id.working_hours_time_text = global::WelneRo.BrilaRex.Droid.Resource.Id.working_hours_time_text;
			global::WelneRo.Framework.Presentation.Resource.Layout.activity_delivery_from_location_selection = global::WelneRo.BrilaRex.Droid.Resource.Layout.activity_delivery_from_location_selection;
			global::WelneRo.Framework.Presentation.Resource.Layout.activity_locations = global::WelneRo.BrilaRex.Droid.Resource.Layout.activity_locations;
			global::WelneRo.Framework.Presentation.Resource.Layout.activity_messaging_preferences = global::WelneRo.BrilaRex.Droid.Resource.Layout.activity_messaging_preferences;
			global::WelneRo.Framework.Presentation.Resource.Layout.activity_order_review = global::WelneRo.BrilaRex.Droid.Resource.Layout.activity_order_review;
			global::WelneRo.Framework.Presentation.Resource.Layout.activity_pickup_time = global::WelneRo.BrilaRex.Droid.Resource.Layout.activity_pickup_time;
			global::WelneRo.Framework.Presentation.Resource.Layout.activity_unauthorized = global::WelneRo.BrilaRex.Droid.Resource.Layout.activity_unauthorized;
			global::WelneRo.Framework.Presentation.Resource.Layout.activity_update_required = global::WelneRo.BrilaRex.Droid.Resource.Layout.activity_update_required;
			global::WelneRo.Framework.Presentation.Resource.Layout.cell_basket_combo_bundle_footer = global::WelneRo.BrilaRex.Droid.Resource.Layout.cell_basket_combo_bundle_footer;
			global::WelneRo.Framework.Presentation.Resource.Layout.cell_basket_combo_bundle_header = global::WelneRo.BrilaRex.Droid.Resource.Layout.cell_basket_combo_bundle_header;
			global::WelneRo.Framework.Presentation.Resource.Layout.cell_basket_combo_bundle_product = global::WelneRo.BrilaRex.Droid.Resource.Layout.cell_basket_combo_bundle_product;
			global::WelneRo.Framework.Presentation.Resource.Layout.cell_credit_card_payment_method = global::WelneRo.BrilaRex.Droid.Resource.Layout.cell_credit_card_payment_method;
			global::WelneRo.Framework.Presentation.Resource.Layout.cell_favorite_combo_bundle_item = global::WelneRo.BrilaRex.Droid.Resource.Layout.cell_favorite_combo_bundle_item;
			global::WelneRo.Framework.Presentation.Resource.Layout.cell_favorite_combo_bundle_product_item = global::WelneRo.BrilaRex.Droid.Resource.Layout.cell_favorite_combo_bundle_product_item;
			global::WelneRo.Framework.Presentation.Resource.Layout.cell_favorite_product_header = global::WelneRo.BrilaRex.Droid.Resource.Layout.cell_favorite_product_header;
			global::WelneRo.Framework.Presentation.Resource.Layout.cell_favorite_product_item = global::WelneRo.BrilaRex.Droid.Resource.Layout.cell_favorite_product_item;
			global::WelneRo.Framework.Presentation.Resource.Layout.cell_gift_card_payment_method = global::WelneRo.BrilaRex.Droid.Resource.Layout.cell_gift_card_payment_method;
			global::WelneRo.Framework.Presentation.Resource.Layout.cell_location_list_empty_state_item = global::WelneRo.BrilaRex.Droid.Resource.Layout.cell_location_list_empty_state_item;
			global::WelneRo.Framework.Presentation.Resource.Layout.cell_location_list_item = global::WelneRo.BrilaRex.Droid.Resource.Layout.cell_location_list_item;
			global::WelneRo.Framework.Presentation.Resource.Layout.cell_location_list_section_header = global::WelneRo.BrilaRex.Droid.Resource.Layout.cell_location_list_section_header;
			global::WelneRo.Framework.Presentation.Resource.Layout.cell_lost_product = global::WelneRo.BrilaRex.Droid.Resource.Layout.cell_lost_product;
			global::WelneRo.Framework.Presentation.Resource.Layout.cell_nutrition_information_calories_item = global::WelneRo.BrilaRex.Droid.Resource.Layout.cell_nutrition_information_calories_item;
			global::WelneRo.Framework.Presentation.Resource.Layout.cell_nutrition_information_header_item = global::WelneRo.BrilaRex.Droid.Resource.Layout.cell_nutrition_information_header_item;
			global::WelneRo.Framework.Presentation.Resource.Layout.cell_nutrition_information_header_nutrition_item = global::WelneRo.BrilaRex.Droid.Resource.Layout.cell_nutrition_information_header_nutrition_item;
			global::WelneRo.Framework.Presentation.Resource.Layout.cell_nutrition_information_nutrition_facts_item = global::WelneRo.BrilaRex.Droid.Resource.Layout.cell_nutrition_information_nutrition_facts_item;
			global::WelneRo.Framework.Presentation.Resource.Layout.cell_nutrition_information_nutrition_item = global::WelneRo.BrilaRex.Droid.Resource.Layout.cell_nutrition_information_nutrition_item;
			global::WelneRo.Framework.Presentation.Resource.Layout.cell_nutrition_information_separator_item = global::WelneRo.BrilaRex.Droid.Resource.Layout.cell_nutrition_information_separator_item;
			global::WelneRo.Framework.Presentation.Resource.Layout.cell_nutrition_information_subnutrition_item = global::WelneRo.BrilaRex.Droid.Resource.Layout.cell_nutrition_information_subnutrition_item;
			global::WelneRo.Framework.Presentation.Resource.Layout.cell_order_confirmation_summary_combo_item = global::WelneRo.BrilaRex.Droid.Resource.Layout.cell_order_confirmation_summary_combo_item;
			global::WelneRo.Framework.Presentation.Resource.Layout.cell_order_confirmation_summary_item = global::WelneRo.BrilaRex.Droid.Resource.Layout.cell_order_confirmation_summary_item;
			global::WelneRo.Framework.Presentation.Resource.Layout.cell_order_confirmation_summary_product = global::WelneRo.BrilaRex.Droid.Resource.Layout.cell_order_confirmation_summary_product;
			global::WelneRo.Framework.Presentation.Resource.Layout.cell_order_product = global::WelneRo.BrilaRex.Droid.Resource.Layout.cell_order_product;
			global::WelneRo.Framework.Presentation.Resource.Layout.cell_payment_method = global::WelneRo.BrilaRex.Droid.Resource.Layout.cell_payment_method;
			global::WelneRo.Framework.Presentation.Resource.Layout.cell_payment_method_header = global::WelneRo.BrilaRex.Droid.Resource.Layout.cell_payment_method_header;
			global::WelneRo.Framework.Presentation.Resource.Layout.cell_recent_order_product_item = global::WelneRo.BrilaRex.Droid.Resource.Layout.cell_recent_order_product_item;
			global::WelneRo.Framework.Presentation.Resource.Layout.cell_recent_order_section_footer = global::WelneRo.BrilaRex.Droid.Resource.Layout.cell_recent_order_section_footer;
			global::WelneRo.Framework.Presentation.Resource.Layout.cell_recent_order_section_header = global::WelneRo.BrilaRex.Droid.Resource.Layout.cell_recent_order_section_header;
			global::WelneRo.Framework.Presentation.Resource.Layout.cell_recents_favorites_tabs_item = global::WelneRo.BrilaRex.Droid.Resource.Layout.cell_recents_favorites_tabs_item;
			global::WelneRo.Framework.Presentation.Resource.Layout.cell_rewards_history_event_item = global::WelneRo.BrilaRex.Droid.Resource.Layout.cell_rewards_history_event_item;
			global::WelneRo.Framework.Presentation.Resource.Layout.cell_submenu_category_item = global::WelneRo.BrilaRex.Droid.Resource.Layout.cell_submenu_category_item;
			global::WelneRo.Framework.Presentation.Resource.Layout.cell_submenu_product_item = global::WelneRo.BrilaRex.Droid.Resource.Layout.cell_submenu_product_item;
			global::WelneRo.Framework.Presentation.Resource.Layout.cell_upsell_product_item = global::WelneRo.BrilaRex.Droid.Resource.Layout.cell_upsell_product_item;
			global::WelneRo.Framework.Presentation.Resource.Layout.cell_working_hours = global::WelneRo.BrilaRex.Droid.Resource.Layout.cell_working_hours;
			global::WelneRo.Framework.Presentation.Resource.Layout.delivery_address_selection = global::WelneRo.BrilaRex.Droid.Resource.Layout.delivery_address_selection;
			global::WelneRo.Framework.Presentation.Resource.Layout.delivery_address_selection_address_item = global::WelneRo.BrilaRex.Droid.Resource.Layout.delivery_address_selection_address_item;
			global::WelneRo.Framework.Presentation.Resource.Layout.delivery_address_selection_empty_state_item = global::WelneRo.BrilaRex.Droid.Resource.Layout.delivery_address_selection_empty_state_item;
			global::WelneRo.Framework.Presentation.Resource.Layout.delivery_address_selection_section_header_item = global::WelneRo.BrilaRex.Droid.Resource.Layout.delivery_address_selection_section_header_item;
			global::WelneRo.Framework.Presentation.Resource.Layout.dialog_add_credit_card = global::WelneRo.BrilaRex.Droid.Resource.Layout.dialog_add_credit_card;
			global::WelneRo.Framework.Presentation.Resource.Layout.dialog_basket_contact_info = global::WelneRo.BrilaRex.Droid.Resource.Layout.dialog_basket_contact_info;
			global::WelneRo.Framework.Presentation.Resource.Layout.dialog_change_location_confirmation = global::WelneRo.BrilaRex.Droid.Resource.Layout.dialog_change_location_confirmation;
			global::WelneRo.Framework.Presentation.Resource.Layout.dialog_favorite_location_confirmation = global::WelneRo.BrilaRex.Droid.Resource.Layout.dialog_favorite_location_confirmation;
			global::WelneRo.Framework.Presentation.Resource.Layout.dialog_favorite_location_remove_error = global::WelneRo.BrilaRex.Droid.Resource.Layout.dialog_favorite_location_remove_error;
			global::WelneRo.Framework.Presentation.Resource.Layout.dialog_location_confirmation = global::WelneRo.BrilaRex.Droid.Resource.Layout.dialog_location_confirmation;
			global::WelneRo.Framework.Presentation.Resource.Layout.dialog_location_settings_confirmation = global::WelneRo.BrilaRex.Droid.Resource.Layout.dialog_location_settings_confirmation;
			global::WelneRo.Framework.Presentation.Resource.Layout.dialog_lost_products = global::WelneRo.BrilaRex.Droid.Resource.Layout.dialog_lost_products;
			global::WelneRo.Framework.Presentation.Resource.Layout.dialog_nutrition_information = global::WelneRo.BrilaRex.Droid.Resource.Layout.dialog_nutrition_information;
			global::WelneRo.Framework.Presentation.Resource.Layout.dialog_upsell_selection = global::WelneRo.BrilaRex.Droid.Resource.Layout.dialog_upsell_selection;
			global::WelneRo.Framework.Presentation.Resource.Layout.earn_points = global::WelneRo.BrilaRex.Droid.Resource.Layout.earn_points;
			global::WelneRo.Framework.Presentation.Resource.Layout.empty_state_item = global::WelneRo.BrilaRex.Droid.Resource.Layout.empty_state_item;
			global::WelneRo.Framework.Presentation.Resource.Layout.flyout2 = global::WelneRo.BrilaRex.Droid.Resource.Layout.flyout2;
			global::WelneRo.Framework.Presentation.Resource.Layout.fragment_favorite_products = global::WelneRo.BrilaRex.Droid.Resource.Layout.fragment_favorite_products;
			global::WelneRo.Framework.Presentation.Resource.Layout.fragment_location_list = global::WelneRo.BrilaRex.Droid.Resource.Layout.fragment_location_list;
			global::WelneRo.Framework.Presentation.Resource.Layout.fragment_location_map = global::WelneRo.BrilaRex.Droid.Resource.Layout.fragment_location_map;
			global::WelneRo.Framework.Presentation.Resource.Layout.fragment_profile = global::WelneRo.BrilaRex.Droid.Resource.Layout.fragment_profile;
			global::WelneRo.Framework.Presentation.Resource.Layout.fragment_recent_orders = global::WelneRo.BrilaRex.Droid.Resource.Layout.fragment_recent_orders;
			global::WelneRo.Framework.Presentation.Resource.Layout.fragment_recents_favorites = global::WelneRo.BrilaRex.Droid.Resource.Layout.fragment_recents_favorites;
			global::WelneRo.Framework.Presentation.Resource.Layout.fragment_submenu = global::WelneRo.BrilaRex.Droid.Resource.Layout.fragment_submenu;
			global::WelneRo.Framework.Presentation.Resource.Layout.image_card = global::WelneRo.BrilaRex.Droid.Resource.Layout.image_card;
			global::WelneRo.Framework.Presentation.Resource.Layout.inline_message = global::WelneRo.BrilaRex.Droid.Resource.Layout.inline_message;
			global::WelneRo.Framework.Presentation.Resource.Layout.layout_alternative_screen_state_component = global::WelneRo.BrilaRex.Droid.Resource.Layout.layout_alternative_screen_state_component;
			global::WelneRo.Framework.Presentation.Resource.Layout.layout_clearable_edit_text = global::WelneRo.BrilaRex.Droid.Resource.Layout.layout_clearable_edit_text;
			global::WelneRo.Framework.Presentation.Resource.Layout.layout_divider = global::WelneRo.BrilaRex.Droid.Resource.Layout.layout_divider;
			global::WelneRo.Framework.Presentation.Resource.Layout.layout_empty_state = global::WelneRo.BrilaRex.Droid.Resource.Layout.layout_empty_state;
			global::WelneRo.Framework.Presentation.Resource.Layout.layout_information_view = global::WelneRo.BrilaRex.Droid.Resource.Layout.layout_information_view;
			global::WelneRo.Framework.Presentation.Resource.Layout.layout_location_details_map = global::WelneRo.BrilaRex.Droid.Resource.Layout.layout_location_details_map;
			global::WelneRo.Framework.Presentation.Resource.Layout.layout_pickup_time_information = global::WelneRo.BrilaRex.Droid.Resource.Layout.layout_pickup_time_information;
			global::WelneRo.Framework.Presentation.Resource.Layout.layout_scrollable_alternative_screen_state_component = global::WelneRo.BrilaRex.Droid.Resource.Layout.layout_scrollable_alternative_screen_state_component;
			global::WelneRo.Framework.Presentation.Resource.Layout.layout_search_bar = global::WelneRo.BrilaRex.Droid.Resource.Layout.layout_search_bar;
			global::WelneRo.Framework.Presentation.Resource.Layout.layout_settings_navigation_button = global::WelneRo.BrilaRex.Droid.Resource.Layout.layout_settings_navigation_button;
			global::WelneRo.Framework.Presentation.Resource.Layout.location_details = global::WelneRo.BrilaRex.Droid.Resource.Layout.location_details;
			global::WelneRo.Framework.Presentation.Resource.Layout.manual_entering_reward = global::WelneRo.BrilaRex.Droid.Resource.Layout.manual_entering_reward;
			global::WelneRo.Framework.Presentation.Resource.Layout.navigation_button = global::WelneRo.BrilaRex.Droid.Resource.Layout.navigation_button;
			global::WelneRo.Framework.Presentation.Resource.Layout.order_confirmation = global::WelneRo.BrilaRex.Droid.Resource.Layout.order_confirmation;
			global::WelneRo.Framework.Presentation.Resource.Layout.order_confirmation_info = global::WelneRo.BrilaRex.Droid.Resource.Layout.order_confirmation_info;
			global::WelneRo.Framework.Presentation.Resource.Layout.order_confirmation_rewards = global::WelneRo.BrilaRex.Droid.Resource.Layout.order_confirmation_rewards;
			global::WelneRo.Framework.Presentation.Resource.Layout.order_confirmation_summary = global::WelneRo.BrilaRex.Droid.Resource.Layout.order_confirmation_summary;
			global::WelneRo.Framework.Presentation.Resource.Layout.order_confirmation_summary_item = global::WelneRo.BrilaRex.Droid.Resource.Layout.order_confirmation_summary_item;
			global::WelneRo.Framework.Presentation.Resource.Layout.order_confirmation_summary_product = global::WelneRo.BrilaRex.Droid.Resource.Layout.order_confirmation_summary_product;
			global::WelneRo.Framework.Presentation.Resource.Layout.order_promo_code = global::WelneRo.BrilaRex.Droid.Resource.Layout.order_promo_code;
			global::WelneRo.Framework.Presentation.Resource.Layout.order_tip_item = global::WelneRo.BrilaRex.Droid.Resource.Layout.order_tip_item;
			global::WelneRo.Framework.Presentation.Resource.Layout.order_type = global::WelneRo.BrilaRex.Droid.Resource.Layout.order_type;
			global::WelneRo.Framework.Presentation.Resource.Layout.order_type_item = global::WelneRo.BrilaRex.Droid.Resource.Layout.order_type_item;
			global::WelneRo.Framework.Presentation.Resource.Layout.payment_details = global::WelneRo.BrilaRex.Droid.Resource.Layout.payment_details;
			global::WelneRo.Framework.Presentation.Resource.Layout.pickup_options = global::WelneRo.BrilaRex.Droid.Resource.Layout.pickup_options;
			global::WelneRo.Framework.Presentation.Resource.Layout.pickup_options_description_item = global::WelneRo.BrilaRex.Droid.Resource.Layout.pickup_options_description_item;
			global::WelneRo.Framework.Presentation.Resource.Layout.pickup_options_item = global::WelneRo.BrilaRex.Droid.Resource.Layout.pickup_options_item;
			global::WelneRo.Framework.Presentation.Resource.Layout.prompt = global::WelneRo.BrilaRex.Droid.Resource.Layout.prompt;
			global::WelneRo.Framework.Presentation.Resource.Layout.redeem_in_store = global::WelneRo.BrilaRex.Droid.Resource.Layout.redeem_in_store;
			global::WelneRo.Framework.Presentation.Resource.Layout.redeem_reward = global::WelneRo.BrilaRex.Droid.Resource.Layout.redeem_reward;
			global::WelneRo.Framework.Presentation.Resource.Layout.refer_friend = global::WelneRo.BrilaRex.Droid.Resource.Layout.refer_friend;
			global::WelneRo.Framework.Presentation.Resource.Layout.reward_details = global::WelneRo.BrilaRex.Droid.Resource.Layout.reward_details;
			global::WelneRo.Framework.Presentation.Resource.Layout.reward_qr_code = global::WelneRo.BrilaRex.Droid.Resource.Layout.reward_qr_code;
			global::WelneRo.Framework.Presentation.Resource.Layout.rewards_history = global::WelneRo.BrilaRex.Droid.Resource.Layout.rewards_history;
			global::WelneRo.Framework.Presentation.Resource.Layout.scan_barcode = global::WelneRo.BrilaRex.Droid.Resource.Layout.scan_barcode;
			global::WelneRo.Framework.Presentation.Resource.Layout.scan_barcode_overlay = global::WelneRo.BrilaRex.Droid.Resource.Layout.scan_barcode_overlay;
			global::WelneRo.Framework.Presentation.Resource.Layout.select_car_item = global::WelneRo.BrilaRex.Droid.Resource.Layout.select_car_item;
			global::WelneRo.Framework.Presentation.Resource.Layout.table_side_number = global::WelneRo.BrilaRex.Droid.Resource.Layout.table_side_number;
			global::WelneRo.Framework.Presentation.Resource.String.promo_code_save = global::WelneRo.BrilaRex.Droid.Resource.String.promo_code_save;
			global::WelneRo.Framework.Presentation.Resource.String.special_instructions_confirm = global::WelneRo.BrilaRex.Droid.Resource.String.special_instructions_confirm;
			global::WelneRo.Framework.Presentation.Resource.String.special_instructions_title = global::WelneRo.BrilaRex.Droid.Resource.String.special_instructions_title;
			global::WelneRo.Framework.Presentation.Resource.String.tips_add_custom_save = global::WelneRo.BrilaRex.Droid.Resource.String.tips_add_custom_save;
			global::WelneRo.Framework.Presentation.Resource.String.tips_add_custom_title = global::WelneRo.BrilaRex.Droid.Resource.String.tips_add_custom_title;
			global::WelneRo.Framework.Presentation.Resource.Style.FrameworkFlyoutDialogTheme = global::WelneRo.BrilaRex.Droid.Resource.Style.FrameworkFlyoutDialogTheme;
			global::WelneRo.Framework.Presentation.Resource.Styleable.ClearableEditText = global::WelneRo.BrilaRex.Droid.Resource.Styleable.ClearableEditText;
			global::WelneRo.Framework.Presentation.Resource.Styleable.ClearableEditText_android_hint = global::WelneRo.BrilaRex.Droid.Resource.Styleable.ClearableEditText_android_hint;
			global::WelneRo.Framework.Presentation.Resource.Styleable.ClearableEditText_android_imeOptions = global::WelneRo.BrilaRex.Droid.Resource.Styleable.ClearableEditText_android_imeOptions;
			global::WelneRo.Framework.Presentation.Resource.Styleable.ClearableEditText_android_inputType = global::WelneRo.BrilaRex.Droid.Resource.Styleable.ClearableEditText_android_inputType;
			global::WelneRo.Framework.Presentation.Resource.Styleable.ClearableEditText_android_nextFocusDown = global::WelneRo.BrilaRex.Droid.Resource.Styleable.ClearableEditText_android_nextFocusDown;
			global::WelneRo.Framework.Presentation.Resource.Styleable.IconButton = global::WelneRo.BrilaRex.Droid.Resource.Styleable.IconButton;
			global::WelneRo.Framework.Presentation.Resource.Styleable.InformationView = global::WelneRo.BrilaRex.Droid.Resource.Styleable.InformationView;
			global::WelneRo.Framework.Presentation.Resource.Styleable.InformationView_background = global::WelneRo.BrilaRex.Droid.Resource.Styleable.InformationView_background;
			global::WelneRo.Framework.Presentation.Resource.Styleable.InformationView_src = global::WelneRo.BrilaRex.Droid.Resource.Styleable.InformationView_src;
			global::WelneRo.Framework.Presentation.Resource.Styleable.InformationView_text = global::WelneRo.BrilaRex.Droid.Resource.Styleable.InformationView_text;
			global::WelneRo.Framework.Presentation.Resource.Styleable.InformationView_textColor = global::WelneRo.BrilaRex.Droid.Resource.Styleable.InformationView_textColor;
			global::WelneRo.Framework.Presentation.Resource.Styleable.SearchBar = global::WelneRo.BrilaRex.Droid.Resource.Styleable.SearchBar;
			global::WelneRo.Framework.Presentation.Resource.Styleable.SearchBar_android_hint = global::WelneRo.BrilaRex.Droid.Resource.Styleable.SearchBar_android_hint;
			global::WelneRo.Framework.Presentation.Resource.Styleable.SettingsNavigationButton = global::WelneRo.BrilaRex.Droid.Resource.Styleable.SettingsNavigationButton;
			global::WelneRo.Framework.Presentation.Resource.Styleable.SettingsNavigationButton_android_text = global::WelneRo.BrilaRex.Droid.Resource.Styleable.SettingsNavigationButton_android_text;
			global::WelneRo.Framework.Presentation.Resource.Styleable.TimeInformationView = global::WelneRo.BrilaRex.Droid.Resource.Styleable.TimeInformationView;
			global::WelneRo.Framework.Presentation.Resource.Styleable.TimeInformationView_descriptionText = global::WelneRo.BrilaRex.Droid.Resource.Styleable.TimeInformationView_descriptionText;
			global::WelneRo.Framework.Presentation.Resource.Styleable.TimeInformationView_timeText = global::WelneRo.BrilaRex.Droid.Resource.Styleable.TimeInformationView_timeText;
			global::WelneRo.Framework.Theme.Resource.Xml.image_share_filepaths = global::WelneRo.BrilaRex.Droid.Resource.Xml.image_share_filepaths;
			global::WelneRo.Framework.Theme.Resource.Xml.xamarin_essentials_fileprovider_file_paths = global::WelneRo.BrilaRex.Droid.Resource.Xml.xamarin_essentials_fileprovider_file_paths;
			global::WelneRo.Framework.Theme.Resource.Attribute.actionBarDivider = global::WelneRo.BrilaRex.Droid.Resource.Attribute.actionBarDivider;
			global::WelneRo.Framework.Theme.Resource.Attribute.actionBarItemBackground = global::WelneRo.BrilaRex.Droid.Resource.Attribute.actionBarItemBackground;
			global::WelneRo.Framework.Theme.Resource.Attribute.actionBarPopupTheme = global::WelneRo.BrilaRex.Droid.Resource.Attribute.actionBarPopupTheme;
			global::WelneRo.Framework.Theme.Resource.Attribute.actionBarSize = global::WelneRo.BrilaRex.Droid.Resource.Attribute.actionBarSize;
			global::WelneRo.Framework.Theme.Resource.Attribute.actionBarSplitStyle = global::WelneRo.BrilaRex.Droid.Resource.Attribute.actionBarSplitStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.actionBarStyle = global::WelneRo.BrilaRex.Droid.Resource.Attribute.actionBarStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.actionBarTabBarStyle = global::WelneRo.BrilaRex.Droid.Resource.Attribute.actionBarTabBarStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.actionBarTabStyle = global::WelneRo.BrilaRex.Droid.Resource.Attribute.actionBarTabStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.actionBarTabTextStyle = global::WelneRo.BrilaRex.Droid.Resource.Attribute.actionBarTabTextStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.actionBarTheme = global::WelneRo.BrilaRex.Droid.Resource.Attribute.actionBarTheme;
			global::WelneRo.Framework.Theme.Resource.Attribute.actionBarWidgetTheme = global::WelneRo.BrilaRex.Droid.Resource.Attribute.actionBarWidgetTheme;
			global::WelneRo.Framework.Theme.Resource.Attribute.actionButtonStyle = global::WelneRo.BrilaRex.Droid.Resource.Attribute.actionButtonStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.actionDropDownStyle = global::WelneRo.BrilaRex.Droid.Resource.Attribute.actionDropDownStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.actionLayout = global::WelneRo.BrilaRex.Droid.Resource.Attribute.actionLayout;
			global::WelneRo.Framework.Theme.Resource.Attribute.actionMenuTextAppearance = global::WelneRo.BrilaRex.Droid.Resource.Attribute.actionMenuTextAppearance;
			global::WelneRo.Framework.Theme.Resource.Attribute.actionMenuTextColor = global::WelneRo.BrilaRex.Droid.Resource.Attribute.actionMenuTextColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.actionModeBackground = global::WelneRo.BrilaRex.Droid.Resource.Attribute.actionModeBackground;
			global::WelneRo.Framework.Theme.Resource.Attribute.actionModeCloseButtonStyle = global::WelneRo.BrilaRex.Droid.Resource.Attribute.actionModeCloseButtonStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.actionModeCloseDrawable = global::WelneRo.BrilaRex.Droid.Resource.Attribute.actionModeCloseDrawable;
			global::WelneRo.Framework.Theme.Resource.Attribute.actionModeCopyDrawable = global::WelneRo.BrilaRex.Droid.Resource.Attribute.actionModeCopyDrawable;
			global::WelneRo.Framework.Theme.Resource.Attribute.actionModeCutDrawable = global::WelneRo.BrilaRex.Droid.Resource.Attribute.actionModeCutDrawable;
			global::WelneRo.Framework.Theme.Resource.Attribute.actionModeFindDrawable = global::WelneRo.BrilaRex.Droid.Resource.Attribute.actionModeFindDrawable;
			global::WelneRo.Framework.Theme.Resource.Attribute.actionModePasteDrawable = global::WelneRo.BrilaRex.Droid.Resource.Attribute.actionModePasteDrawable;
			global::WelneRo.Framework.Theme.Resource.Attribute.actionModePopupWindowStyle = global::WelneRo.BrilaRex.Droid.Resource.Attribute.actionModePopupWindowStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.actionModeSelectAllDrawable = global::WelneRo.BrilaRex.Droid.Resource.Attribute.actionModeSelectAllDrawable;
			global::WelneRo.Framework.Theme.Resource.Attribute.actionModeShareDrawable = global::WelneRo.BrilaRex.Droid.Resource.Attribute.actionModeShareDrawable;
			global::WelneRo.Framework.Theme.Resource.Attribute.actionModeSplitBackground = global::WelneRo.BrilaRex.Droid.Resource.Attribute.actionModeSplitBackground;
			global::WelneRo.Framework.Theme.Resource.Attribute.actionModeStyle = global::WelneRo.BrilaRex.Droid.Resource.Attribute.actionModeStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.actionModeWebSearchDrawable = global::WelneRo.BrilaRex.Droid.Resource.Attribute.actionModeWebSearchDrawable;
			global::WelneRo.Framework.Theme.Resource.Attribute.actionOverflowButtonStyle = global::WelneRo.BrilaRex.Droid.Resource.Attribute.actionOverflowButtonStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.actionOverflowMenuStyle = global::WelneRo.BrilaRex.Droid.Resource.Attribute.actionOverflowMenuStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.actionProviderClass = global::WelneRo.BrilaRex.Droid.Resource.Attribute.actionProviderClass;
			global::WelneRo.Framework.Theme.Resource.Attribute.actionViewClass = global::WelneRo.BrilaRex.Droid.Resource.Attribute.actionViewClass;
			global::WelneRo.Framework.Theme.Resource.Attribute.activityChooserViewStyle = global::WelneRo.BrilaRex.Droid.Resource.Attribute.activityChooserViewStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.alertDialogButtonGroupStyle = global::WelneRo.BrilaRex.Droid.Resource.Attribute.alertDialogButtonGroupStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.alertDialogCenterButtons = global::WelneRo.BrilaRex.Droid.Resource.Attribute.alertDialogCenterButtons;
			global::WelneRo.Framework.Theme.Resource.Attribute.alertDialogStyle = global::WelneRo.BrilaRex.Droid.Resource.Attribute.alertDialogStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.alertDialogTheme = global::WelneRo.BrilaRex.Droid.Resource.Attribute.alertDialogTheme;
			global::WelneRo.Framework.Theme.Resource.Attribute.allowStacking = global::WelneRo.BrilaRex.Droid.Resource.Attribute.allowStacking;
			global::WelneRo.Framework.Theme.Resource.Attribute.alpha = global::WelneRo.BrilaRex.Droid.Resource.Attribute.alpha;
			global::WelneRo.Framework.Theme.Resource.Attribute.alphabeticModifiers = global::WelneRo.BrilaRex.Droid.Resource.Attribute.alphabeticModifiers;
			global::WelneRo.Framework.Theme.Resource.Attribute.arrowHeadLength = global::WelneRo.BrilaRex.Droid.Resource.Attribute.arrowHeadLength;
			global::WelneRo.Framework.Theme.Resource.Attribute.arrowShaftLength = global::WelneRo.BrilaRex.Droid.Resource.Attribute.arrowShaftLength;
			global::WelneRo.Framework.Theme.Resource.Attribute.autoCompleteTextViewStyle = global::WelneRo.BrilaRex.Droid.Resource.Attribute.autoCompleteTextViewStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.autoSizeMaxTextSize = global::WelneRo.BrilaRex.Droid.Resource.Attribute.autoSizeMaxTextSize;
			global::WelneRo.Framework.Theme.Resource.Attribute.autoSizeMinTextSize = global::WelneRo.BrilaRex.Droid.Resource.Attribute.autoSizeMinTextSize;
			global::WelneRo.Framework.Theme.Resource.Attribute.autoSizePresetSizes = global::WelneRo.BrilaRex.Droid.Resource.Attribute.autoSizePresetSizes;
			global::WelneRo.Framework.Theme.Resource.Attribute.autoSizeStepGranularity = global::WelneRo.BrilaRex.Droid.Resource.Attribute.autoSizeStepGranularity;
			global::WelneRo.Framework.Theme.Resource.Attribute.autoSizeTextType = global::WelneRo.BrilaRex.Droid.Resource.Attribute.autoSizeTextType;
			global::WelneRo.Framework.Theme.Resource.Attribute.background = global::WelneRo.BrilaRex.Droid.Resource.Attribute.background;
			global::WelneRo.Framework.Theme.Resource.Attribute.backgroundColor = global::WelneRo.BrilaRex.Droid.Resource.Attribute.backgroundColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.backgroundSplit = global::WelneRo.BrilaRex.Droid.Resource.Attribute.backgroundSplit;
			global::WelneRo.Framework.Theme.Resource.Attribute.backgroundStacked = global::WelneRo.BrilaRex.Droid.Resource.Attribute.backgroundStacked;
			global::WelneRo.Framework.Theme.Resource.Attribute.backgroundTint = global::WelneRo.BrilaRex.Droid.Resource.Attribute.backgroundTint;
			global::WelneRo.Framework.Theme.Resource.Attribute.backgroundTintMode = global::WelneRo.BrilaRex.Droid.Resource.Attribute.backgroundTintMode;
			global::WelneRo.Framework.Theme.Resource.Attribute.backgroundVariant1Color = global::WelneRo.BrilaRex.Droid.Resource.Attribute.backgroundVariant1Color;
			global::WelneRo.Framework.Theme.Resource.Attribute.backgroundVariant2Color = global::WelneRo.BrilaRex.Droid.Resource.Attribute.backgroundVariant2Color;
			global::WelneRo.Framework.Theme.Resource.Attribute.backgroundVariant3Color = global::WelneRo.BrilaRex.Droid.Resource.Attribute.backgroundVariant3Color;
			global::WelneRo.Framework.Theme.Resource.Attribute.backgroundVariant4Color = global::WelneRo.BrilaRex.Droid.Resource.Attribute.backgroundVariant4Color;
			global::WelneRo.Framework.Theme.Resource.Attribute.barLength = global::WelneRo.BrilaRex.Droid.Resource.Attribute.barLength;
			global::WelneRo.Framework.Theme.Resource.Attribute.behavior_autoHide = global::WelneRo.BrilaRex.Droid.Resource.Attribute.behavior_autoHide;
			global::WelneRo.Framework.Theme.Resource.Attribute.behavior_fitToContents = global::WelneRo.BrilaRex.Droid.Resource.Attribute.behavior_fitToContents;
			global::WelneRo.Framework.Theme.Resource.Attribute.behavior_hideable = global::WelneRo.BrilaRex.Droid.Resource.Attribute.behavior_hideable;
			global::WelneRo.Framework.Theme.Resource.Attribute.behavior_overlapTop = global::WelneRo.BrilaRex.Droid.Resource.Attribute.behavior_overlapTop;
			global::WelneRo.Framework.Theme.Resource.Attribute.behavior_peekHeight = global::WelneRo.BrilaRex.Droid.Resource.Attribute.behavior_peekHeight;
			global::WelneRo.Framework.Theme.Resource.Attribute.behavior_skipCollapsed = global::WelneRo.BrilaRex.Droid.Resource.Attribute.behavior_skipCollapsed;
			global::WelneRo.Framework.Theme.Resource.Attribute.borderWidth = global::WelneRo.BrilaRex.Droid.Resource.Attribute.borderWidth;
			global::WelneRo.Framework.Theme.Resource.Attribute.borderlessButtonForegroundColor = global::WelneRo.BrilaRex.Droid.Resource.Attribute.borderlessButtonForegroundColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.borderlessButtonStyle = global::WelneRo.BrilaRex.Droid.Resource.Attribute.borderlessButtonStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.bottomAppBarStyle = global::WelneRo.BrilaRex.Droid.Resource.Attribute.bottomAppBarStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.bottomNavigationStyle = global::WelneRo.BrilaRex.Droid.Resource.Attribute.bottomNavigationStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.bottomSheetDialogTheme = global::WelneRo.BrilaRex.Droid.Resource.Attribute.bottomSheetDialogTheme;
			global::WelneRo.Framework.Theme.Resource.Attribute.bottomSheetStyle = global::WelneRo.BrilaRex.Droid.Resource.Attribute.bottomSheetStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.boxBackgroundColor = global::WelneRo.BrilaRex.Droid.Resource.Attribute.boxBackgroundColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.boxBackgroundMode = global::WelneRo.BrilaRex.Droid.Resource.Attribute.boxBackgroundMode;
			global::WelneRo.Framework.Theme.Resource.Attribute.boxCollapsedPaddingTop = global::WelneRo.BrilaRex.Droid.Resource.Attribute.boxCollapsedPaddingTop;
			global::WelneRo.Framework.Theme.Resource.Attribute.boxCornerRadiusBottomEnd = global::WelneRo.BrilaRex.Droid.Resource.Attribute.boxCornerRadiusBottomEnd;
			global::WelneRo.Framework.Theme.Resource.Attribute.boxCornerRadiusBottomStart = global::WelneRo.BrilaRex.Droid.Resource.Attribute.boxCornerRadiusBottomStart;
			global::WelneRo.Framework.Theme.Resource.Attribute.boxCornerRadiusTopEnd = global::WelneRo.BrilaRex.Droid.Resource.Attribute.boxCornerRadiusTopEnd;
			global::WelneRo.Framework.Theme.Resource.Attribute.boxCornerRadiusTopStart = global::WelneRo.BrilaRex.Droid.Resource.Attribute.boxCornerRadiusTopStart;
			global::WelneRo.Framework.Theme.Resource.Attribute.boxStrokeColor = global::WelneRo.BrilaRex.Droid.Resource.Attribute.boxStrokeColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.boxStrokeWidth = global::WelneRo.BrilaRex.Droid.Resource.Attribute.boxStrokeWidth;
			global::WelneRo.Framework.Theme.Resource.Attribute.buttonBarButtonStyle = global::WelneRo.BrilaRex.Droid.Resource.Attribute.buttonBarButtonStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.buttonBarNegativeButtonStyle = global::WelneRo.BrilaRex.Droid.Resource.Attribute.buttonBarNegativeButtonStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.buttonBarNeutralButtonStyle = global::WelneRo.BrilaRex.Droid.Resource.Attribute.buttonBarNeutralButtonStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.buttonBarPositiveButtonStyle = global::WelneRo.BrilaRex.Droid.Resource.Attribute.buttonBarPositiveButtonStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.buttonBarStyle = global::WelneRo.BrilaRex.Droid.Resource.Attribute.buttonBarStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.buttonCompat = global::WelneRo.BrilaRex.Droid.Resource.Attribute.buttonCompat;
			global::WelneRo.Framework.Theme.Resource.Attribute.buttonGravity = global::WelneRo.BrilaRex.Droid.Resource.Attribute.buttonGravity;
			global::WelneRo.Framework.Theme.Resource.Attribute.buttonIconDimen = global::WelneRo.BrilaRex.Droid.Resource.Attribute.buttonIconDimen;
			global::WelneRo.Framework.Theme.Resource.Attribute.buttonPanelSideLayout = global::WelneRo.BrilaRex.Droid.Resource.Attribute.buttonPanelSideLayout;
			global::WelneRo.Framework.Theme.Resource.Attribute.buttonStackButtonAlignment = global::WelneRo.BrilaRex.Droid.Resource.Attribute.buttonStackButtonAlignment;
			global::WelneRo.Framework.Theme.Resource.Attribute.buttonStyle = global::WelneRo.BrilaRex.Droid.Resource.Attribute.buttonStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.buttonStyleSmall = global::WelneRo.BrilaRex.Droid.Resource.Attribute.buttonStyleSmall;
			global::WelneRo.Framework.Theme.Resource.Attribute.buttonTint = global::WelneRo.BrilaRex.Droid.Resource.Attribute.buttonTint;
			global::WelneRo.Framework.Theme.Resource.Attribute.buttonTintMode = global::WelneRo.BrilaRex.Droid.Resource.Attribute.buttonTintMode;
			global::WelneRo.Framework.Theme.Resource.Attribute.cardBackgroundColor = global::WelneRo.BrilaRex.Droid.Resource.Attribute.cardBackgroundColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.cardCornerRadius = global::WelneRo.BrilaRex.Droid.Resource.Attribute.cardCornerRadius;
			global::WelneRo.Framework.Theme.Resource.Attribute.cardElevation = global::WelneRo.BrilaRex.Droid.Resource.Attribute.cardElevation;
			global::WelneRo.Framework.Theme.Resource.Attribute.cardMaxElevation = global::WelneRo.BrilaRex.Droid.Resource.Attribute.cardMaxElevation;
			global::WelneRo.Framework.Theme.Resource.Attribute.cardPreventCornerOverlap = global::WelneRo.BrilaRex.Droid.Resource.Attribute.cardPreventCornerOverlap;
			global::WelneRo.Framework.Theme.Resource.Attribute.cardUseCompatPadding = global::WelneRo.BrilaRex.Droid.Resource.Attribute.cardUseCompatPadding;
			global::WelneRo.Framework.Theme.Resource.Attribute.cardViewStyle = global::WelneRo.BrilaRex.Droid.Resource.Attribute.cardViewStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.checkboxStyle = global::WelneRo.BrilaRex.Droid.Resource.Attribute.checkboxStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.checkedChip = global::WelneRo.BrilaRex.Droid.Resource.Attribute.checkedChip;
			global::WelneRo.Framework.Theme.Resource.Attribute.checkedIcon = global::WelneRo.BrilaRex.Droid.Resource.Attribute.checkedIcon;
			global::WelneRo.Framework.Theme.Resource.Attribute.checkedIconEnabled = global::WelneRo.BrilaRex.Droid.Resource.Attribute.checkedIconEnabled;
			global::WelneRo.Framework.Theme.Resource.Attribute.checkedIconVisible = global::WelneRo.BrilaRex.Droid.Resource.Attribute.checkedIconVisible;
			global::WelneRo.Framework.Theme.Resource.Attribute.checkedTextViewStyle = global::WelneRo.BrilaRex.Droid.Resource.Attribute.checkedTextViewStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.chipBackgroundColor = global::WelneRo.BrilaRex.Droid.Resource.Attribute.chipBackgroundColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.chipCornerRadius = global::WelneRo.BrilaRex.Droid.Resource.Attribute.chipCornerRadius;
			global::WelneRo.Framework.Theme.Resource.Attribute.chipEndPadding = global::WelneRo.BrilaRex.Droid.Resource.Attribute.chipEndPadding;
			global::WelneRo.Framework.Theme.Resource.Attribute.chipGroupStyle = global::WelneRo.BrilaRex.Droid.Resource.Attribute.chipGroupStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.chipIcon = global::WelneRo.BrilaRex.Droid.Resource.Attribute.chipIcon;
			global::WelneRo.Framework.Theme.Resource.Attribute.chipIconEnabled = global::WelneRo.BrilaRex.Droid.Resource.Attribute.chipIconEnabled;
			global::WelneRo.Framework.Theme.Resource.Attribute.chipIconSize = global::WelneRo.BrilaRex.Droid.Resource.Attribute.chipIconSize;
			global::WelneRo.Framework.Theme.Resource.Attribute.chipIconTint = global::WelneRo.BrilaRex.Droid.Resource.Attribute.chipIconTint;
			global::WelneRo.Framework.Theme.Resource.Attribute.chipIconVisible = global::WelneRo.BrilaRex.Droid.Resource.Attribute.chipIconVisible;
			global::WelneRo.Framework.Theme.Resource.Attribute.chipMinHeight = global::WelneRo.BrilaRex.Droid.Resource.Attribute.chipMinHeight;
			global::WelneRo.Framework.Theme.Resource.Attribute.chipSpacing = global::WelneRo.BrilaRex.Droid.Resource.Attribute.chipSpacing;
			global::WelneRo.Framework.Theme.Resource.Attribute.chipSpacingHorizontal = global::WelneRo.BrilaRex.Droid.Resource.Attribute.chipSpacingHorizontal;
			global::WelneRo.Framework.Theme.Resource.Attribute.chipSpacingVertical = global::WelneRo.BrilaRex.Droid.Resource.Attribute.chipSpacingVertical;
			global::WelneRo.Framework.Theme.Resource.Attribute.chipStandaloneStyle = global::WelneRo.BrilaRex.Droid.Resource.Attribute.chipStandaloneStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.chipStartPadding = global::WelneRo.BrilaRex.Droid.Resource.Attribute.chipStartPadding;
			global::WelneRo.Framework.Theme.Resource.Attribute.chipStrokeColor = global::WelneRo.BrilaRex.Droid.Resource.Attribute.chipStrokeColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.chipStrokeWidth = global::WelneRo.BrilaRex.Droid.Resource.Attribute.chipStrokeWidth;
			global::WelneRo.Framework.Theme.Resource.Attribute.chipStyle = global::WelneRo.BrilaRex.Droid.Resource.Attribute.chipStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.closeIcon = global::WelneRo.BrilaRex.Droid.Resource.Attribute.closeIcon;
			global::WelneRo.Framework.Theme.Resource.Attribute.closeIconEnabled = global::WelneRo.BrilaRex.Droid.Resource.Attribute.closeIconEnabled;
			global::WelneRo.Framework.Theme.Resource.Attribute.closeIconEndPadding = global::WelneRo.BrilaRex.Droid.Resource.Attribute.closeIconEndPadding;
			global::WelneRo.Framework.Theme.Resource.Attribute.closeIconSize = global::WelneRo.BrilaRex.Droid.Resource.Attribute.closeIconSize;
			global::WelneRo.Framework.Theme.Resource.Attribute.closeIconStartPadding = global::WelneRo.BrilaRex.Droid.Resource.Attribute.closeIconStartPadding;
			global::WelneRo.Framework.Theme.Resource.Attribute.closeIconTint = global::WelneRo.BrilaRex.Droid.Resource.Attribute.closeIconTint;
			global::WelneRo.Framework.Theme.Resource.Attribute.closeIconVisible = global::WelneRo.BrilaRex.Droid.Resource.Attribute.closeIconVisible;
			global::WelneRo.Framework.Theme.Resource.Attribute.closeItemLayout = global::WelneRo.BrilaRex.Droid.Resource.Attribute.closeItemLayout;
			global::WelneRo.Framework.Theme.Resource.Attribute.collapseContentDescription = global::WelneRo.BrilaRex.Droid.Resource.Attribute.collapseContentDescription;
			global::WelneRo.Framework.Theme.Resource.Attribute.collapseIcon = global::WelneRo.BrilaRex.Droid.Resource.Attribute.collapseIcon;
			global::WelneRo.Framework.Theme.Resource.Attribute.collapsedTitleGravity = global::WelneRo.BrilaRex.Droid.Resource.Attribute.collapsedTitleGravity;
			global::WelneRo.Framework.Theme.Resource.Attribute.collapsedTitleTextAppearance = global::WelneRo.BrilaRex.Droid.Resource.Attribute.collapsedTitleTextAppearance;
			global::WelneRo.Framework.Theme.Resource.Attribute.color = global::WelneRo.BrilaRex.Droid.Resource.Attribute.color;
			global::WelneRo.Framework.Theme.Resource.Attribute.colorAccent = global::WelneRo.BrilaRex.Droid.Resource.Attribute.colorAccent;
			global::WelneRo.Framework.Theme.Resource.Attribute.colorBackgroundFloating = global::WelneRo.BrilaRex.Droid.Resource.Attribute.colorBackgroundFloating;
			global::WelneRo.Framework.Theme.Resource.Attribute.colorButtonNormal = global::WelneRo.BrilaRex.Droid.Resource.Attribute.colorButtonNormal;
			global::WelneRo.Framework.Theme.Resource.Attribute.colorControlActivated = global::WelneRo.BrilaRex.Droid.Resource.Attribute.colorControlActivated;
			global::WelneRo.Framework.Theme.Resource.Attribute.colorControlHighlight = global::WelneRo.BrilaRex.Droid.Resource.Attribute.colorControlHighlight;
			global::WelneRo.Framework.Theme.Resource.Attribute.colorControlNormal = global::WelneRo.BrilaRex.Droid.Resource.Attribute.colorControlNormal;
			global::WelneRo.Framework.Theme.Resource.Attribute.colorError = global::WelneRo.BrilaRex.Droid.Resource.Attribute.colorError;
			global::WelneRo.Framework.Theme.Resource.Attribute.colorPrimary = global::WelneRo.BrilaRex.Droid.Resource.Attribute.colorPrimary;
			global::WelneRo.Framework.Theme.Resource.Attribute.colorPrimaryDark = global::WelneRo.BrilaRex.Droid.Resource.Attribute.colorPrimaryDark;
			global::WelneRo.Framework.Theme.Resource.Attribute.colorSecondary = global::WelneRo.BrilaRex.Droid.Resource.Attribute.colorSecondary;
			global::WelneRo.Framework.Theme.Resource.Attribute.colorSwitchThumbNormal = global::WelneRo.BrilaRex.Droid.Resource.Attribute.colorSwitchThumbNormal;
			global::WelneRo.Framework.Theme.Resource.Attribute.commitIcon = global::WelneRo.BrilaRex.Droid.Resource.Attribute.commitIcon;
			global::WelneRo.Framework.Theme.Resource.Attribute.containerCardCornerRadius = global::WelneRo.BrilaRex.Droid.Resource.Attribute.containerCardCornerRadius;
			global::WelneRo.Framework.Theme.Resource.Attribute.containerCardDropShadow = global::WelneRo.BrilaRex.Droid.Resource.Attribute.containerCardDropShadow;
			global::WelneRo.Framework.Theme.Resource.Attribute.containerCardMarginBottom = global::WelneRo.BrilaRex.Droid.Resource.Attribute.containerCardMarginBottom;
			global::WelneRo.Framework.Theme.Resource.Attribute.containerCardMarginEnd = global::WelneRo.BrilaRex.Droid.Resource.Attribute.containerCardMarginEnd;
			global::WelneRo.Framework.Theme.Resource.Attribute.containerCardMarginStart = global::WelneRo.BrilaRex.Droid.Resource.Attribute.containerCardMarginStart;
			global::WelneRo.Framework.Theme.Resource.Attribute.containerCardPreferredWidth = global::WelneRo.BrilaRex.Droid.Resource.Attribute.containerCardPreferredWidth;
			global::WelneRo.Framework.Theme.Resource.Attribute.containerCardShouldBeAlignedToBottom = global::WelneRo.BrilaRex.Droid.Resource.Attribute.containerCardShouldBeAlignedToBottom;
			global::WelneRo.Framework.Theme.Resource.Attribute.containerCardTopBorderImage = global::WelneRo.BrilaRex.Droid.Resource.Attribute.containerCardTopBorderImage;
			global::WelneRo.Framework.Theme.Resource.Attribute.contentBackground = global::WelneRo.BrilaRex.Droid.Resource.Attribute.contentBackground;
			global::WelneRo.Framework.Theme.Resource.Attribute.contentDescription = global::WelneRo.BrilaRex.Droid.Resource.Attribute.contentDescription;
			global::WelneRo.Framework.Theme.Resource.Attribute.contentInsetEnd = global::WelneRo.BrilaRex.Droid.Resource.Attribute.contentInsetEnd;
			global::WelneRo.Framework.Theme.Resource.Attribute.contentInsetEndWithActions = global::WelneRo.BrilaRex.Droid.Resource.Attribute.contentInsetEndWithActions;
			global::WelneRo.Framework.Theme.Resource.Attribute.contentInsetLeft = global::WelneRo.BrilaRex.Droid.Resource.Attribute.contentInsetLeft;
			global::WelneRo.Framework.Theme.Resource.Attribute.contentInsetRight = global::WelneRo.BrilaRex.Droid.Resource.Attribute.contentInsetRight;
			global::WelneRo.Framework.Theme.Resource.Attribute.contentInsetStart = global::WelneRo.BrilaRex.Droid.Resource.Attribute.contentInsetStart;
			global::WelneRo.Framework.Theme.Resource.Attribute.contentInsetStartWithNavigation = global::WelneRo.BrilaRex.Droid.Resource.Attribute.contentInsetStartWithNavigation;
			global::WelneRo.Framework.Theme.Resource.Attribute.contentPadding = global::WelneRo.BrilaRex.Droid.Resource.Attribute.contentPadding;
			global::WelneRo.Framework.Theme.Resource.Attribute.contentPaddingBottom = global::WelneRo.BrilaRex.Droid.Resource.Attribute.contentPaddingBottom;
			global::WelneRo.Framework.Theme.Resource.Attribute.contentPaddingEnd = global::WelneRo.BrilaRex.Droid.Resource.Attribute.contentPaddingEnd;
			global::WelneRo.Framework.Theme.Resource.Attribute.contentPaddingLeft = global::WelneRo.BrilaRex.Droid.Resource.Attribute.contentPaddingLeft;
			global::WelneRo.Framework.Theme.Resource.Attribute.contentPaddingRight = global::WelneRo.BrilaRex.Droid.Resource.Attribute.contentPaddingRight;
			global::WelneRo.Framework.Theme.Resource.Attribute.contentPaddingStart = global::WelneRo.BrilaRex.Droid.Resource.Attribute.contentPaddingStart;
			global::WelneRo.Framework.Theme.Resource.Attribute.contentPaddingTop = global::WelneRo.BrilaRex.Droid.Resource.Attribute.contentPaddingTop;
			global::WelneRo.Framework.Theme.Resource.Attribute.contentPreferredWidth = global::WelneRo.BrilaRex.Droid.Resource.Attribute.contentPreferredWidth;
			global::WelneRo.Framework.Theme.Resource.Attribute.contentScrim = global::WelneRo.BrilaRex.Droid.Resource.Attribute.contentScrim;
			global::WelneRo.Framework.Theme.Resource.Attribute.controlBackground = global::WelneRo.BrilaRex.Droid.Resource.Attribute.controlBackground;
			global::WelneRo.Framework.Theme.Resource.Attribute.coordinatorLayoutStyle = global::WelneRo.BrilaRex.Droid.Resource.Attribute.coordinatorLayoutStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.cornerRadius = global::WelneRo.BrilaRex.Droid.Resource.Attribute.cornerRadius;
			global::WelneRo.Framework.Theme.Resource.Attribute.counterEnabled = global::WelneRo.BrilaRex.Droid.Resource.Attribute.counterEnabled;
			global::WelneRo.Framework.Theme.Resource.Attribute.counterMaxLength = global::WelneRo.BrilaRex.Droid.Resource.Attribute.counterMaxLength;
			global::WelneRo.Framework.Theme.Resource.Attribute.counterOverflowTextAppearance = global::WelneRo.BrilaRex.Droid.Resource.Attribute.counterOverflowTextAppearance;
			global::WelneRo.Framework.Theme.Resource.Attribute.counterTextAppearance = global::WelneRo.BrilaRex.Droid.Resource.Attribute.counterTextAppearance;
			global::WelneRo.Framework.Theme.Resource.Attribute.customNavigationLayout = global::WelneRo.BrilaRex.Droid.Resource.Attribute.customNavigationLayout;
			global::WelneRo.Framework.Theme.Resource.Attribute.defaultQueryHint = global::WelneRo.BrilaRex.Droid.Resource.Attribute.defaultQueryHint;
			global::WelneRo.Framework.Theme.Resource.Attribute.dialogCornerRadius = global::WelneRo.BrilaRex.Droid.Resource.Attribute.dialogCornerRadius;
			global::WelneRo.Framework.Theme.Resource.Attribute.dialogPreferredPadding = global::WelneRo.BrilaRex.Droid.Resource.Attribute.dialogPreferredPadding;
			global::WelneRo.Framework.Theme.Resource.Attribute.dialogTheme = global::WelneRo.BrilaRex.Droid.Resource.Attribute.dialogTheme;
			global::WelneRo.Framework.Theme.Resource.Attribute.disablingColor = global::WelneRo.BrilaRex.Droid.Resource.Attribute.disablingColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.displayOptions = global::WelneRo.BrilaRex.Droid.Resource.Attribute.displayOptions;
			global::WelneRo.Framework.Theme.Resource.Attribute.divider = global::WelneRo.BrilaRex.Droid.Resource.Attribute.divider;
			global::WelneRo.Framework.Theme.Resource.Attribute.dividerHorizontal = global::WelneRo.BrilaRex.Droid.Resource.Attribute.dividerHorizontal;
			global::WelneRo.Framework.Theme.Resource.Attribute.dividerPadding = global::WelneRo.BrilaRex.Droid.Resource.Attribute.dividerPadding;
			global::WelneRo.Framework.Theme.Resource.Attribute.dividerVertical = global::WelneRo.BrilaRex.Droid.Resource.Attribute.dividerVertical;
			global::WelneRo.Framework.Theme.Resource.Attribute.drawableBottomCompat = global::WelneRo.BrilaRex.Droid.Resource.Attribute.drawableBottomCompat;
			global::WelneRo.Framework.Theme.Resource.Attribute.drawableEndCompat = global::WelneRo.BrilaRex.Droid.Resource.Attribute.drawableEndCompat;
			global::WelneRo.Framework.Theme.Resource.Attribute.drawableLeftCompat = global::WelneRo.BrilaRex.Droid.Resource.Attribute.drawableLeftCompat;
			global::WelneRo.Framework.Theme.Resource.Attribute.drawableRightCompat = global::WelneRo.BrilaRex.Droid.Resource.Attribute.drawableRightCompat;
			global::WelneRo.Framework.Theme.Resource.Attribute.drawableSize = global::WelneRo.BrilaRex.Droid.Resource.Attribute.drawableSize;
			global::WelneRo.Framework.Theme.Resource.Attribute.drawableStartCompat = global::WelneRo.BrilaRex.Droid.Resource.Attribute.drawableStartCompat;
			global::WelneRo.Framework.Theme.Resource.Attribute.drawableTint = global::WelneRo.BrilaRex.Droid.Resource.Attribute.drawableTint;
			global::WelneRo.Framework.Theme.Resource.Attribute.drawableTintMode = global::WelneRo.BrilaRex.Droid.Resource.Attribute.drawableTintMode;
			global::WelneRo.Framework.Theme.Resource.Attribute.drawableTopCompat = global::WelneRo.BrilaRex.Droid.Resource.Attribute.drawableTopCompat;
			global::WelneRo.Framework.Theme.Resource.Attribute.drawerArrowStyle = global::WelneRo.BrilaRex.Droid.Resource.Attribute.drawerArrowStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.dropDownListViewStyle = global::WelneRo.BrilaRex.Droid.Resource.Attribute.dropDownListViewStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.dropShadow = global::WelneRo.BrilaRex.Droid.Resource.Attribute.dropShadow;
			global::WelneRo.Framework.Theme.Resource.Attribute.dropdownListPreferredItemHeight = global::WelneRo.BrilaRex.Droid.Resource.Attribute.dropdownListPreferredItemHeight;
			global::WelneRo.Framework.Theme.Resource.Attribute.editTextBackground = global::WelneRo.BrilaRex.Droid.Resource.Attribute.editTextBackground;
			global::WelneRo.Framework.Theme.Resource.Attribute.editTextColor = global::WelneRo.BrilaRex.Droid.Resource.Attribute.editTextColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.editTextStyle = global::WelneRo.BrilaRex.Droid.Resource.Attribute.editTextStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.elevation = global::WelneRo.BrilaRex.Droid.Resource.Attribute.elevation;
			global::WelneRo.Framework.Theme.Resource.Attribute.enforceMaterialTheme = global::WelneRo.BrilaRex.Droid.Resource.Attribute.enforceMaterialTheme;
			global::WelneRo.Framework.Theme.Resource.Attribute.enforceTextAppearance = global::WelneRo.BrilaRex.Droid.Resource.Attribute.enforceTextAppearance;
			global::WelneRo.Framework.Theme.Resource.Attribute.errorColor = global::WelneRo.BrilaRex.Droid.Resource.Attribute.errorColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.errorEnabled = global::WelneRo.BrilaRex.Droid.Resource.Attribute.errorEnabled;
			global::WelneRo.Framework.Theme.Resource.Attribute.errorTextAppearance = global::WelneRo.BrilaRex.Droid.Resource.Attribute.errorTextAppearance;
			global::WelneRo.Framework.Theme.Resource.Attribute.expandActivityOverflowButtonDrawable = global::WelneRo.BrilaRex.Droid.Resource.Attribute.expandActivityOverflowButtonDrawable;
			global::WelneRo.Framework.Theme.Resource.Attribute.expanded = global::WelneRo.BrilaRex.Droid.Resource.Attribute.expanded;
			global::WelneRo.Framework.Theme.Resource.Attribute.expandedTitleGravity = global::WelneRo.BrilaRex.Droid.Resource.Attribute.expandedTitleGravity;
			global::WelneRo.Framework.Theme.Resource.Attribute.expandedTitleMargin = global::WelneRo.BrilaRex.Droid.Resource.Attribute.expandedTitleMargin;
			global::WelneRo.Framework.Theme.Resource.Attribute.expandedTitleMarginBottom = global::WelneRo.BrilaRex.Droid.Resource.Attribute.expandedTitleMarginBottom;
			global::WelneRo.Framework.Theme.Resource.Attribute.expandedTitleMarginEnd = global::WelneRo.BrilaRex.Droid.Resource.Attribute.expandedTitleMarginEnd;
			global::WelneRo.Framework.Theme.Resource.Attribute.expandedTitleMarginStart = global::WelneRo.BrilaRex.Droid.Resource.Attribute.expandedTitleMarginStart;
			global::WelneRo.Framework.Theme.Resource.Attribute.expandedTitleMarginTop = global::WelneRo.BrilaRex.Droid.Resource.Attribute.expandedTitleMarginTop;
			global::WelneRo.Framework.Theme.Resource.Attribute.expandedTitleTextAppearance = global::WelneRo.BrilaRex.Droid.Resource.Attribute.expandedTitleTextAppearance;
			global::WelneRo.Framework.Theme.Resource.Attribute.fabAlignmentMode = global::WelneRo.BrilaRex.Droid.Resource.Attribute.fabAlignmentMode;
			global::WelneRo.Framework.Theme.Resource.Attribute.fabCradleMargin = global::WelneRo.BrilaRex.Droid.Resource.Attribute.fabCradleMargin;
			global::WelneRo.Framework.Theme.Resource.Attribute.fabCradleRoundedCornerRadius = global::WelneRo.BrilaRex.Droid.Resource.Attribute.fabCradleRoundedCornerRadius;
			global::WelneRo.Framework.Theme.Resource.Attribute.fabCradleVerticalOffset = global::WelneRo.BrilaRex.Droid.Resource.Attribute.fabCradleVerticalOffset;
			global::WelneRo.Framework.Theme.Resource.Attribute.fabCustomSize = global::WelneRo.BrilaRex.Droid.Resource.Attribute.fabCustomSize;
			global::WelneRo.Framework.Theme.Resource.Attribute.fabSize = global::WelneRo.BrilaRex.Droid.Resource.Attribute.fabSize;
			global::WelneRo.Framework.Theme.Resource.Attribute.fastScrollEnabled = global::WelneRo.BrilaRex.Droid.Resource.Attribute.fastScrollEnabled;
			global::WelneRo.Framework.Theme.Resource.Attribute.fastScrollHorizontalThumbDrawable = global::WelneRo.BrilaRex.Droid.Resource.Attribute.fastScrollHorizontalThumbDrawable;
			global::WelneRo.Framework.Theme.Resource.Attribute.fastScrollHorizontalTrackDrawable = global::WelneRo.BrilaRex.Droid.Resource.Attribute.fastScrollHorizontalTrackDrawable;
			global::WelneRo.Framework.Theme.Resource.Attribute.fastScrollVerticalThumbDrawable = global::WelneRo.BrilaRex.Droid.Resource.Attribute.fastScrollVerticalThumbDrawable;
			global::WelneRo.Framework.Theme.Resource.Attribute.fastScrollVerticalTrackDrawable = global::WelneRo.BrilaRex.Droid.Resource.Attribute.fastScrollVerticalTrackDrawable;
			global::WelneRo.Framework.Theme.Resource.Attribute.firstBaselineToTopHeight = global::WelneRo.BrilaRex.Droid.Resource.Attribute.firstBaselineToTopHeight;
			global::WelneRo.Framework.Theme.Resource.Attribute.floatingActionButtonStyle = global::WelneRo.BrilaRex.Droid.Resource.Attribute.floatingActionButtonStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.flyoutCornerRadiusTop = global::WelneRo.BrilaRex.Droid.Resource.Attribute.flyoutCornerRadiusTop;
			global::WelneRo.Framework.Theme.Resource.Attribute.font = global::WelneRo.BrilaRex.Droid.Resource.Attribute.font;
			global::WelneRo.Framework.Theme.Resource.Attribute.fontFamily = global::WelneRo.BrilaRex.Droid.Resource.Attribute.fontFamily;
			global::WelneRo.Framework.Theme.Resource.Attribute.fontProviderAuthority = global::WelneRo.BrilaRex.Droid.Resource.Attribute.fontProviderAuthority;
			global::WelneRo.Framework.Theme.Resource.Attribute.fontProviderCerts = global::WelneRo.BrilaRex.Droid.Resource.Attribute.fontProviderCerts;
			global::WelneRo.Framework.Theme.Resource.Attribute.fontProviderFetchStrategy = global::WelneRo.BrilaRex.Droid.Resource.Attribute.fontProviderFetchStrategy;
			global::WelneRo.Framework.Theme.Resource.Attribute.fontProviderFetchTimeout = global::WelneRo.BrilaRex.Droid.Resource.Attribute.fontProviderFetchTimeout;
			global::WelneRo.Framework.Theme.Resource.Attribute.fontProviderPackage = global::WelneRo.BrilaRex.Droid.Resource.Attribute.fontProviderPackage;
			global::WelneRo.Framework.Theme.Resource.Attribute.fontProviderQuery = global::WelneRo.BrilaRex.Droid.Resource.Attribute.fontProviderQuery;
			global::WelneRo.Framework.Theme.Resource.Attribute.fontStyle = global::WelneRo.BrilaRex.Droid.Resource.Attribute.fontStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.fontVariationSettings = global::WelneRo.BrilaRex.Droid.Resource.Attribute.fontVariationSettings;
			global::WelneRo.Framework.Theme.Resource.Attribute.fontWeight = global::WelneRo.BrilaRex.Droid.Resource.Attribute.fontWeight;
			global::WelneRo.Framework.Theme.Resource.Attribute.foregroundInsidePadding = global::WelneRo.BrilaRex.Droid.Resource.Attribute.foregroundInsidePadding;
			global::WelneRo.Framework.Theme.Resource.Attribute.gapBetweenBars = global::WelneRo.BrilaRex.Droid.Resource.Attribute.gapBetweenBars;
			global::WelneRo.Framework.Theme.Resource.Attribute.goIcon = global::WelneRo.BrilaRex.Droid.Resource.Attribute.goIcon;
			global::WelneRo.Framework.Theme.Resource.Attribute.headerLayout = global::WelneRo.BrilaRex.Droid.Resource.Attribute.headerLayout;
			global::WelneRo.Framework.Theme.Resource.Attribute.height = global::WelneRo.BrilaRex.Droid.Resource.Attribute.height;
			global::WelneRo.Framework.Theme.Resource.Attribute.helperText = global::WelneRo.BrilaRex.Droid.Resource.Attribute.helperText;
			global::WelneRo.Framework.Theme.Resource.Attribute.helperTextEnabled = global::WelneRo.BrilaRex.Droid.Resource.Attribute.helperTextEnabled;
			global::WelneRo.Framework.Theme.Resource.Attribute.helperTextTextAppearance = global::WelneRo.BrilaRex.Droid.Resource.Attribute.helperTextTextAppearance;
			global::WelneRo.Framework.Theme.Resource.Attribute.heroButtonBackgroundColor = global::WelneRo.BrilaRex.Droid.Resource.Attribute.heroButtonBackgroundColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.heroButtonBorderColor = global::WelneRo.BrilaRex.Droid.Resource.Attribute.heroButtonBorderColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.heroButtonBorderWidth = global::WelneRo.BrilaRex.Droid.Resource.Attribute.heroButtonBorderWidth;
			global::WelneRo.Framework.Theme.Resource.Attribute.heroButtonCornerRadius = global::WelneRo.BrilaRex.Droid.Resource.Attribute.heroButtonCornerRadius;
			global::WelneRo.Framework.Theme.Resource.Attribute.heroButtonDropShadow = global::WelneRo.BrilaRex.Droid.Resource.Attribute.heroButtonDropShadow;
			global::WelneRo.Framework.Theme.Resource.Attribute.heroButtonForegroundColor = global::WelneRo.BrilaRex.Droid.Resource.Attribute.heroButtonForegroundColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.heroButtonPreferredWidth = global::WelneRo.BrilaRex.Droid.Resource.Attribute.heroButtonPreferredWidth;
			global::WelneRo.Framework.Theme.Resource.Attribute.heroColor = global::WelneRo.BrilaRex.Droid.Resource.Attribute.heroColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.hideMotionSpec = global::WelneRo.BrilaRex.Droid.Resource.Attribute.hideMotionSpec;
			global::WelneRo.Framework.Theme.Resource.Attribute.hideOnContentScroll = global::WelneRo.BrilaRex.Droid.Resource.Attribute.hideOnContentScroll;
			global::WelneRo.Framework.Theme.Resource.Attribute.hideOnScroll = global::WelneRo.BrilaRex.Droid.Resource.Attribute.hideOnScroll;
			global::WelneRo.Framework.Theme.Resource.Attribute.hintAnimationEnabled = global::WelneRo.BrilaRex.Droid.Resource.Attribute.hintAnimationEnabled;
			global::WelneRo.Framework.Theme.Resource.Attribute.hintEnabled = global::WelneRo.BrilaRex.Droid.Resource.Attribute.hintEnabled;
			global::WelneRo.Framework.Theme.Resource.Attribute.hintTextAppearance = global::WelneRo.BrilaRex.Droid.Resource.Attribute.hintTextAppearance;
			global::WelneRo.Framework.Theme.Resource.Attribute.homeAsUpIndicator = global::WelneRo.BrilaRex.Droid.Resource.Attribute.homeAsUpIndicator;
			global::WelneRo.Framework.Theme.Resource.Attribute.homeLayout = global::WelneRo.BrilaRex.Droid.Resource.Attribute.homeLayout;
			global::WelneRo.Framework.Theme.Resource.Attribute.hoveredFocusedTranslationZ = global::WelneRo.BrilaRex.Droid.Resource.Attribute.hoveredFocusedTranslationZ;
			global::WelneRo.Framework.Theme.Resource.Attribute.icon = global::WelneRo.BrilaRex.Droid.Resource.Attribute.icon;
			global::WelneRo.Framework.Theme.Resource.Attribute.iconEndPadding = global::WelneRo.BrilaRex.Droid.Resource.Attribute.iconEndPadding;
			global::WelneRo.Framework.Theme.Resource.Attribute.iconGravity = global::WelneRo.BrilaRex.Droid.Resource.Attribute.iconGravity;
			global::WelneRo.Framework.Theme.Resource.Attribute.iconPadding = global::WelneRo.BrilaRex.Droid.Resource.Attribute.iconPadding;
			global::WelneRo.Framework.Theme.Resource.Attribute.iconSize = global::WelneRo.BrilaRex.Droid.Resource.Attribute.iconSize;
			global::WelneRo.Framework.Theme.Resource.Attribute.iconStartPadding = global::WelneRo.BrilaRex.Droid.Resource.Attribute.iconStartPadding;
			global::WelneRo.Framework.Theme.Resource.Attribute.iconTint = global::WelneRo.BrilaRex.Droid.Resource.Attribute.iconTint;
			global::WelneRo.Framework.Theme.Resource.Attribute.iconTintMode = global::WelneRo.BrilaRex.Droid.Resource.Attribute.iconTintMode;
			global::WelneRo.Framework.Theme.Resource.Attribute.iconifiedByDefault = global::WelneRo.BrilaRex.Droid.Resource.Attribute.iconifiedByDefault;
			global::WelneRo.Framework.Theme.Resource.Attribute.imageButtonStyle = global::WelneRo.BrilaRex.Droid.Resource.Attribute.imageButtonStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.imageCardMarginEnd = global::WelneRo.BrilaRex.Droid.Resource.Attribute.imageCardMarginEnd;
			global::WelneRo.Framework.Theme.Resource.Attribute.imageCardMarginStart = global::WelneRo.BrilaRex.Droid.Resource.Attribute.imageCardMarginStart;
			global::WelneRo.Framework.Theme.Resource.Attribute.imageCardMarginTop = global::WelneRo.BrilaRex.Droid.Resource.Attribute.imageCardMarginTop;
			global::WelneRo.Framework.Theme.Resource.Attribute.inAppNotificationCornerRadius = global::WelneRo.BrilaRex.Droid.Resource.Attribute.inAppNotificationCornerRadius;
			global::WelneRo.Framework.Theme.Resource.Attribute.inAppNotificationMaxLines = global::WelneRo.BrilaRex.Droid.Resource.Attribute.inAppNotificationMaxLines;
			global::WelneRo.Framework.Theme.Resource.Attribute.inAppNotificationMinHeight = global::WelneRo.BrilaRex.Droid.Resource.Attribute.inAppNotificationMinHeight;
			global::WelneRo.Framework.Theme.Resource.Attribute.inAppNotificationPreferredWidth = global::WelneRo.BrilaRex.Droid.Resource.Attribute.inAppNotificationPreferredWidth;
			global::WelneRo.Framework.Theme.Resource.Attribute.indeterminateProgressStyle = global::WelneRo.BrilaRex.Droid.Resource.Attribute.indeterminateProgressStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.initialActivityCount = global::WelneRo.BrilaRex.Droid.Resource.Attribute.initialActivityCount;
			global::WelneRo.Framework.Theme.Resource.Attribute.insetForeground = global::WelneRo.BrilaRex.Droid.Resource.Attribute.insetForeground;
			global::WelneRo.Framework.Theme.Resource.Attribute.isLightTheme = global::WelneRo.BrilaRex.Droid.Resource.Attribute.isLightTheme;
			global::WelneRo.Framework.Theme.Resource.Attribute.itemBackground = global::WelneRo.BrilaRex.Droid.Resource.Attribute.itemBackground;
			global::WelneRo.Framework.Theme.Resource.Attribute.itemHorizontalPadding = global::WelneRo.BrilaRex.Droid.Resource.Attribute.itemHorizontalPadding;
			global::WelneRo.Framework.Theme.Resource.Attribute.itemHorizontalTranslationEnabled = global::WelneRo.BrilaRex.Droid.Resource.Attribute.itemHorizontalTranslationEnabled;
			global::WelneRo.Framework.Theme.Resource.Attribute.itemIconPadding = global::WelneRo.BrilaRex.Droid.Resource.Attribute.itemIconPadding;
			global::WelneRo.Framework.Theme.Resource.Attribute.itemIconSize = global::WelneRo.BrilaRex.Droid.Resource.Attribute.itemIconSize;
			global::WelneRo.Framework.Theme.Resource.Attribute.itemIconTint = global::WelneRo.BrilaRex.Droid.Resource.Attribute.itemIconTint;
			global::WelneRo.Framework.Theme.Resource.Attribute.itemPadding = global::WelneRo.BrilaRex.Droid.Resource.Attribute.itemPadding;
			global::WelneRo.Framework.Theme.Resource.Attribute.itemSpacing = global::WelneRo.BrilaRex.Droid.Resource.Attribute.itemSpacing;
			global::WelneRo.Framework.Theme.Resource.Attribute.itemTextAppearance = global::WelneRo.BrilaRex.Droid.Resource.Attribute.itemTextAppearance;
			global::WelneRo.Framework.Theme.Resource.Attribute.itemTextAppearanceActive = global::WelneRo.BrilaRex.Droid.Resource.Attribute.itemTextAppearanceActive;
			global::WelneRo.Framework.Theme.Resource.Attribute.itemTextAppearanceInactive = global::WelneRo.BrilaRex.Droid.Resource.Attribute.itemTextAppearanceInactive;
			global::WelneRo.Framework.Theme.Resource.Attribute.itemTextColor = global::WelneRo.BrilaRex.Droid.Resource.Attribute.itemTextColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.keylines = global::WelneRo.BrilaRex.Droid.Resource.Attribute.keylines;
			global::WelneRo.Framework.Theme.Resource.Attribute.labelVisibilityMode = global::WelneRo.BrilaRex.Droid.Resource.Attribute.labelVisibilityMode;
			global::WelneRo.Framework.Theme.Resource.Attribute.lastBaselineToBottomHeight = global::WelneRo.BrilaRex.Droid.Resource.Attribute.lastBaselineToBottomHeight;
			global::WelneRo.Framework.Theme.Resource.Attribute.layout = global::WelneRo.BrilaRex.Droid.Resource.Attribute.layout;
			global::WelneRo.Framework.Theme.Resource.Attribute.layoutManager = global::WelneRo.BrilaRex.Droid.Resource.Attribute.layoutManager;
			global::WelneRo.Framework.Theme.Resource.Attribute.layout_anchor = global::WelneRo.BrilaRex.Droid.Resource.Attribute.layout_anchor;
			global::WelneRo.Framework.Theme.Resource.Attribute.layout_anchorGravity = global::WelneRo.BrilaRex.Droid.Resource.Attribute.layout_anchorGravity;
			global::WelneRo.Framework.Theme.Resource.Attribute.layout_behavior = global::WelneRo.BrilaRex.Droid.Resource.Attribute.layout_behavior;
			global::WelneRo.Framework.Theme.Resource.Attribute.layout_collapseMode = global::WelneRo.BrilaRex.Droid.Resource.Attribute.layout_collapseMode;
			global::WelneRo.Framework.Theme.Resource.Attribute.layout_collapseParallaxMultiplier = global::WelneRo.BrilaRex.Droid.Resource.Attribute.layout_collapseParallaxMultiplier;
			global::WelneRo.Framework.Theme.Resource.Attribute.layout_dodgeInsetEdges = global::WelneRo.BrilaRex.Droid.Resource.Attribute.layout_dodgeInsetEdges;
			global::WelneRo.Framework.Theme.Resource.Attribute.layout_insetEdge = global::WelneRo.BrilaRex.Droid.Resource.Attribute.layout_insetEdge;
			global::WelneRo.Framework.Theme.Resource.Attribute.layout_keyline = global::WelneRo.BrilaRex.Droid.Resource.Attribute.layout_keyline;
			global::WelneRo.Framework.Theme.Resource.Attribute.layout_scrollFlags = global::WelneRo.BrilaRex.Droid.Resource.Attribute.layout_scrollFlags;
			global::WelneRo.Framework.Theme.Resource.Attribute.layout_scrollInterpolator = global::WelneRo.BrilaRex.Droid.Resource.Attribute.layout_scrollInterpolator;
			global::WelneRo.Framework.Theme.Resource.Attribute.liftOnScroll = global::WelneRo.BrilaRex.Droid.Resource.Attribute.liftOnScroll;
			global::WelneRo.Framework.Theme.Resource.Attribute.lineHeight = global::WelneRo.BrilaRex.Droid.Resource.Attribute.lineHeight;
			global::WelneRo.Framework.Theme.Resource.Attribute.lineSpacing = global::WelneRo.BrilaRex.Droid.Resource.Attribute.lineSpacing;
			global::WelneRo.Framework.Theme.Resource.Attribute.linkButtonForegroundColor = global::WelneRo.BrilaRex.Droid.Resource.Attribute.linkButtonForegroundColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.listChoiceBackgroundIndicator = global::WelneRo.BrilaRex.Droid.Resource.Attribute.listChoiceBackgroundIndicator;
			global::WelneRo.Framework.Theme.Resource.Attribute.listChoiceIndicatorMultipleAnimated = global::WelneRo.BrilaRex.Droid.Resource.Attribute.listChoiceIndicatorMultipleAnimated;
			global::WelneRo.Framework.Theme.Resource.Attribute.listChoiceIndicatorSingleAnimated = global::WelneRo.BrilaRex.Droid.Resource.Attribute.listChoiceIndicatorSingleAnimated;
			global::WelneRo.Framework.Theme.Resource.Attribute.listDividerAlertDialog = global::WelneRo.BrilaRex.Droid.Resource.Attribute.listDividerAlertDialog;
			global::WelneRo.Framework.Theme.Resource.Attribute.listItemLayout = global::WelneRo.BrilaRex.Droid.Resource.Attribute.listItemLayout;
			global::WelneRo.Framework.Theme.Resource.Attribute.listLayout = global::WelneRo.BrilaRex.Droid.Resource.Attribute.listLayout;
			global::WelneRo.Framework.Theme.Resource.Attribute.listMenuViewStyle = global::WelneRo.BrilaRex.Droid.Resource.Attribute.listMenuViewStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.listPopupWindowStyle = global::WelneRo.BrilaRex.Droid.Resource.Attribute.listPopupWindowStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.listPreferredItemHeight = global::WelneRo.BrilaRex.Droid.Resource.Attribute.listPreferredItemHeight;
			global::WelneRo.Framework.Theme.Resource.Attribute.listPreferredItemHeightLarge = global::WelneRo.BrilaRex.Droid.Resource.Attribute.listPreferredItemHeightLarge;
			global::WelneRo.Framework.Theme.Resource.Attribute.listPreferredItemHeightSmall = global::WelneRo.BrilaRex.Droid.Resource.Attribute.listPreferredItemHeightSmall;
			global::WelneRo.Framework.Theme.Resource.Attribute.listPreferredItemPaddingEnd = global::WelneRo.BrilaRex.Droid.Resource.Attribute.listPreferredItemPaddingEnd;
			global::WelneRo.Framework.Theme.Resource.Attribute.listPreferredItemPaddingLeft = global::WelneRo.BrilaRex.Droid.Resource.Attribute.listPreferredItemPaddingLeft;
			global::WelneRo.Framework.Theme.Resource.Attribute.listPreferredItemPaddingRight = global::WelneRo.BrilaRex.Droid.Resource.Attribute.listPreferredItemPaddingRight;
			global::WelneRo.Framework.Theme.Resource.Attribute.listPreferredItemPaddingStart = global::WelneRo.BrilaRex.Droid.Resource.Attribute.listPreferredItemPaddingStart;
			global::WelneRo.Framework.Theme.Resource.Attribute.logo = global::WelneRo.BrilaRex.Droid.Resource.Attribute.logo;
			global::WelneRo.Framework.Theme.Resource.Attribute.logoDescription = global::WelneRo.BrilaRex.Droid.Resource.Attribute.logoDescription;
			global::WelneRo.Framework.Theme.Resource.Attribute.materialButtonStyle = global::WelneRo.BrilaRex.Droid.Resource.Attribute.materialButtonStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.materialCardViewStyle = global::WelneRo.BrilaRex.Droid.Resource.Attribute.materialCardViewStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.maxActionInlineWidth = global::WelneRo.BrilaRex.Droid.Resource.Attribute.maxActionInlineWidth;
			global::WelneRo.Framework.Theme.Resource.Attribute.maxButtonHeight = global::WelneRo.BrilaRex.Droid.Resource.Attribute.maxButtonHeight;
			global::WelneRo.Framework.Theme.Resource.Attribute.maxImageSize = global::WelneRo.BrilaRex.Droid.Resource.Attribute.maxImageSize;
			global::WelneRo.Framework.Theme.Resource.Attribute.measureWithLargestChild = global::WelneRo.BrilaRex.Droid.Resource.Attribute.measureWithLargestChild;
			global::WelneRo.Framework.Theme.Resource.Attribute.menu = global::WelneRo.BrilaRex.Droid.Resource.Attribute.menu;
			global::WelneRo.Framework.Theme.Resource.Attribute.miscColor = global::WelneRo.BrilaRex.Droid.Resource.Attribute.miscColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.miscVariant1Color = global::WelneRo.BrilaRex.Droid.Resource.Attribute.miscVariant1Color;
			global::WelneRo.Framework.Theme.Resource.Attribute.multiChoiceItemLayout = global::WelneRo.BrilaRex.Droid.Resource.Attribute.multiChoiceItemLayout;
			global::WelneRo.Framework.Theme.Resource.Attribute.navigationContentDescription = global::WelneRo.BrilaRex.Droid.Resource.Attribute.navigationContentDescription;
			global::WelneRo.Framework.Theme.Resource.Attribute.navigationIcon = global::WelneRo.BrilaRex.Droid.Resource.Attribute.navigationIcon;
			global::WelneRo.Framework.Theme.Resource.Attribute.navigationMode = global::WelneRo.BrilaRex.Droid.Resource.Attribute.navigationMode;
			global::WelneRo.Framework.Theme.Resource.Attribute.navigationViewStyle = global::WelneRo.BrilaRex.Droid.Resource.Attribute.navigationViewStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.numericModifiers = global::WelneRo.BrilaRex.Droid.Resource.Attribute.numericModifiers;
			global::WelneRo.Framework.Theme.Resource.Attribute.onBackgroundColor = global::WelneRo.BrilaRex.Droid.Resource.Attribute.onBackgroundColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.onBackgroundVariant1Color = global::WelneRo.BrilaRex.Droid.Resource.Attribute.onBackgroundVariant1Color;
			global::WelneRo.Framework.Theme.Resource.Attribute.onBackgroundVariant2Color = global::WelneRo.BrilaRex.Droid.Resource.Attribute.onBackgroundVariant2Color;
			global::WelneRo.Framework.Theme.Resource.Attribute.onBackgroundVariant3Color = global::WelneRo.BrilaRex.Droid.Resource.Attribute.onBackgroundVariant3Color;
			global::WelneRo.Framework.Theme.Resource.Attribute.onBackgroundVariant4Color = global::WelneRo.BrilaRex.Droid.Resource.Attribute.onBackgroundVariant4Color;
			global::WelneRo.Framework.Theme.Resource.Attribute.onDisablingColor = global::WelneRo.BrilaRex.Droid.Resource.Attribute.onDisablingColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.onErrorColor = global::WelneRo.BrilaRex.Droid.Resource.Attribute.onErrorColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.onHeroColor = global::WelneRo.BrilaRex.Droid.Resource.Attribute.onHeroColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.onMiscColor = global::WelneRo.BrilaRex.Droid.Resource.Attribute.onMiscColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.onMiscVariant1Color = global::WelneRo.BrilaRex.Droid.Resource.Attribute.onMiscVariant1Color;
			global::WelneRo.Framework.Theme.Resource.Attribute.onPrimaryColor = global::WelneRo.BrilaRex.Droid.Resource.Attribute.onPrimaryColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.onPrimaryVariantColor = global::WelneRo.BrilaRex.Droid.Resource.Attribute.onPrimaryVariantColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.onSecondaryColor = global::WelneRo.BrilaRex.Droid.Resource.Attribute.onSecondaryColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.onSuccessColor = global::WelneRo.BrilaRex.Droid.Resource.Attribute.onSuccessColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.onSurfaceColor = global::WelneRo.BrilaRex.Droid.Resource.Attribute.onSurfaceColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.onSurfaceVariant11Color = global::WelneRo.BrilaRex.Droid.Resource.Attribute.onSurfaceVariant11Color;
			global::WelneRo.Framework.Theme.Resource.Attribute.onSurfaceVariant1Color = global::WelneRo.BrilaRex.Droid.Resource.Attribute.onSurfaceVariant1Color;
			global::WelneRo.Framework.Theme.Resource.Attribute.onSurfaceVariant2Color = global::WelneRo.BrilaRex.Droid.Resource.Attribute.onSurfaceVariant2Color;
			global::WelneRo.Framework.Theme.Resource.Attribute.onSurfaceVariant3Color = global::WelneRo.BrilaRex.Droid.Resource.Attribute.onSurfaceVariant3Color;
			global::WelneRo.Framework.Theme.Resource.Attribute.onSurfaceVariant4Color = global::WelneRo.BrilaRex.Droid.Resource.Attribute.onSurfaceVariant4Color;
			global::WelneRo.Framework.Theme.Resource.Attribute.onSurfaceVariant5Color = global::WelneRo.BrilaRex.Droid.Resource.Attribute.onSurfaceVariant5Color;
			global::WelneRo.Framework.Theme.Resource.Attribute.onSurfaceVariant6Color = global::WelneRo.BrilaRex.Droid.Resource.Attribute.onSurfaceVariant6Color;
			global::WelneRo.Framework.Theme.Resource.Attribute.onSurfaceVariant7Color = global::WelneRo.BrilaRex.Droid.Resource.Attribute.onSurfaceVariant7Color;
			global::WelneRo.Framework.Theme.Resource.Attribute.onSurfaceVariant8Color = global::WelneRo.BrilaRex.Droid.Resource.Attribute.onSurfaceVariant8Color;
			global::WelneRo.Framework.Theme.Resource.Attribute.onSurfaceVariant9Color = global::WelneRo.BrilaRex.Droid.Resource.Attribute.onSurfaceVariant9Color;
			global::WelneRo.Framework.Theme.Resource.Attribute.onTertiaryColor = global::WelneRo.BrilaRex.Droid.Resource.Attribute.onTertiaryColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.orderBarDropShadow = global::WelneRo.BrilaRex.Droid.Resource.Attribute.orderBarDropShadow;
			global::WelneRo.Framework.Theme.Resource.Attribute.overlapAnchor = global::WelneRo.BrilaRex.Droid.Resource.Attribute.overlapAnchor;
			global::WelneRo.Framework.Theme.Resource.Attribute.paddingBottomNoButtons = global::WelneRo.BrilaRex.Droid.Resource.Attribute.paddingBottomNoButtons;
			global::WelneRo.Framework.Theme.Resource.Attribute.paddingEnd = global::WelneRo.BrilaRex.Droid.Resource.Attribute.paddingEnd;
			global::WelneRo.Framework.Theme.Resource.Attribute.paddingStart = global::WelneRo.BrilaRex.Droid.Resource.Attribute.paddingStart;
			global::WelneRo.Framework.Theme.Resource.Attribute.paddingTopNoTitle = global::WelneRo.BrilaRex.Droid.Resource.Attribute.paddingTopNoTitle;
			global::WelneRo.Framework.Theme.Resource.Attribute.panelBackground = global::WelneRo.BrilaRex.Droid.Resource.Attribute.panelBackground;
			global::WelneRo.Framework.Theme.Resource.Attribute.panelMenuListTheme = global::WelneRo.BrilaRex.Droid.Resource.Attribute.panelMenuListTheme;
			global::WelneRo.Framework.Theme.Resource.Attribute.panelMenuListWidth = global::WelneRo.BrilaRex.Droid.Resource.Attribute.panelMenuListWidth;
			global::WelneRo.Framework.Theme.Resource.Attribute.passwordToggleContentDescription = global::WelneRo.BrilaRex.Droid.Resource.Attribute.passwordToggleContentDescription;
			global::WelneRo.Framework.Theme.Resource.Attribute.passwordToggleDrawable = global::WelneRo.BrilaRex.Droid.Resource.Attribute.passwordToggleDrawable;
			global::WelneRo.Framework.Theme.Resource.Attribute.passwordToggleEnabled = global::WelneRo.BrilaRex.Droid.Resource.Attribute.passwordToggleEnabled;
			global::WelneRo.Framework.Theme.Resource.Attribute.passwordToggleTint = global::WelneRo.BrilaRex.Droid.Resource.Attribute.passwordToggleTint;
			global::WelneRo.Framework.Theme.Resource.Attribute.passwordToggleTintMode = global::WelneRo.BrilaRex.Droid.Resource.Attribute.passwordToggleTintMode;
			global::WelneRo.Framework.Theme.Resource.Attribute.popupMenuStyle = global::WelneRo.BrilaRex.Droid.Resource.Attribute.popupMenuStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.popupTheme = global::WelneRo.BrilaRex.Droid.Resource.Attribute.popupTheme;
			global::WelneRo.Framework.Theme.Resource.Attribute.popupWindowStyle = global::WelneRo.BrilaRex.Droid.Resource.Attribute.popupWindowStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.preserveIconSpacing = global::WelneRo.BrilaRex.Droid.Resource.Attribute.preserveIconSpacing;
			global::WelneRo.Framework.Theme.Resource.Attribute.pressedTranslationZ = global::WelneRo.BrilaRex.Droid.Resource.Attribute.pressedTranslationZ;
			global::WelneRo.Framework.Theme.Resource.Attribute.primaryButtonBackgroundColor = global::WelneRo.BrilaRex.Droid.Resource.Attribute.primaryButtonBackgroundColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.primaryButtonBorderColor = global::WelneRo.BrilaRex.Droid.Resource.Attribute.primaryButtonBorderColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.primaryButtonBorderWidth = global::WelneRo.BrilaRex.Droid.Resource.Attribute.primaryButtonBorderWidth;
			global::WelneRo.Framework.Theme.Resource.Attribute.primaryButtonCornerRadius = global::WelneRo.BrilaRex.Droid.Resource.Attribute.primaryButtonCornerRadius;
			global::WelneRo.Framework.Theme.Resource.Attribute.primaryButtonDisabledBackgroundColor = global::WelneRo.BrilaRex.Droid.Resource.Attribute.primaryButtonDisabledBackgroundColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.primaryButtonDropShadow = global::WelneRo.BrilaRex.Droid.Resource.Attribute.primaryButtonDropShadow;
			global::WelneRo.Framework.Theme.Resource.Attribute.primaryButtonForegroundColor = global::WelneRo.BrilaRex.Droid.Resource.Attribute.primaryButtonForegroundColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.primaryButtonPreferredWidth = global::WelneRo.BrilaRex.Droid.Resource.Attribute.primaryButtonPreferredWidth;
			global::WelneRo.Framework.Theme.Resource.Attribute.primaryColor = global::WelneRo.BrilaRex.Droid.Resource.Attribute.primaryColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.primaryVariantColor = global::WelneRo.BrilaRex.Droid.Resource.Attribute.primaryVariantColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.progressBarPadding = global::WelneRo.BrilaRex.Droid.Resource.Attribute.progressBarPadding;
			global::WelneRo.Framework.Theme.Resource.Attribute.progressBarStyle = global::WelneRo.BrilaRex.Droid.Resource.Attribute.progressBarStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.queryBackground = global::WelneRo.BrilaRex.Droid.Resource.Attribute.queryBackground;
			global::WelneRo.Framework.Theme.Resource.Attribute.queryHint = global::WelneRo.BrilaRex.Droid.Resource.Attribute.queryHint;
			global::WelneRo.Framework.Theme.Resource.Attribute.radioButtonStyle = global::WelneRo.BrilaRex.Droid.Resource.Attribute.radioButtonStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.ratingBarStyle = global::WelneRo.BrilaRex.Droid.Resource.Attribute.ratingBarStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.ratingBarStyleIndicator = global::WelneRo.BrilaRex.Droid.Resource.Attribute.ratingBarStyleIndicator;
			global::WelneRo.Framework.Theme.Resource.Attribute.ratingBarStyleSmall = global::WelneRo.BrilaRex.Droid.Resource.Attribute.ratingBarStyleSmall;
			global::WelneRo.Framework.Theme.Resource.Attribute.recyclerViewStyle = global::WelneRo.BrilaRex.Droid.Resource.Attribute.recyclerViewStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.reverseLayout = global::WelneRo.BrilaRex.Droid.Resource.Attribute.reverseLayout;
			global::WelneRo.Framework.Theme.Resource.Attribute.rippleColor = global::WelneRo.BrilaRex.Droid.Resource.Attribute.rippleColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.scrimAnimationDuration = global::WelneRo.BrilaRex.Droid.Resource.Attribute.scrimAnimationDuration;
			global::WelneRo.Framework.Theme.Resource.Attribute.scrimBackground = global::WelneRo.BrilaRex.Droid.Resource.Attribute.scrimBackground;
			global::WelneRo.Framework.Theme.Resource.Attribute.scrimVisibleHeightTrigger = global::WelneRo.BrilaRex.Droid.Resource.Attribute.scrimVisibleHeightTrigger;
			global::WelneRo.Framework.Theme.Resource.Attribute.searchHintIcon = global::WelneRo.BrilaRex.Droid.Resource.Attribute.searchHintIcon;
			global::WelneRo.Framework.Theme.Resource.Attribute.searchIcon = global::WelneRo.BrilaRex.Droid.Resource.Attribute.searchIcon;
			global::WelneRo.Framework.Theme.Resource.Attribute.searchViewStyle = global::WelneRo.BrilaRex.Droid.Resource.Attribute.searchViewStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.secondaryButtonBackgroundColor = global::WelneRo.BrilaRex.Droid.Resource.Attribute.secondaryButtonBackgroundColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.secondaryButtonBorderColor = global::WelneRo.BrilaRex.Droid.Resource.Attribute.secondaryButtonBorderColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.secondaryButtonBorderWidth = global::WelneRo.BrilaRex.Droid.Resource.Attribute.secondaryButtonBorderWidth;
			global::WelneRo.Framework.Theme.Resource.Attribute.secondaryButtonCornerRadius = global::WelneRo.BrilaRex.Droid.Resource.Attribute.secondaryButtonCornerRadius;
			global::WelneRo.Framework.Theme.Resource.Attribute.secondaryButtonDropShadow = global::WelneRo.BrilaRex.Droid.Resource.Attribute.secondaryButtonDropShadow;
			global::WelneRo.Framework.Theme.Resource.Attribute.secondaryButtonForegroundColor = global::WelneRo.BrilaRex.Droid.Resource.Attribute.secondaryButtonForegroundColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.secondaryButtonPreferredWidth = global::WelneRo.BrilaRex.Droid.Resource.Attribute.secondaryButtonPreferredWidth;
			global::WelneRo.Framework.Theme.Resource.Attribute.secondaryColor = global::WelneRo.BrilaRex.Droid.Resource.Attribute.secondaryColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.seekBarStyle = global::WelneRo.BrilaRex.Droid.Resource.Attribute.seekBarStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.selectableItemBackground = global::WelneRo.BrilaRex.Droid.Resource.Attribute.selectableItemBackground;
			global::WelneRo.Framework.Theme.Resource.Attribute.selectableItemBackgroundBorderless = global::WelneRo.BrilaRex.Droid.Resource.Attribute.selectableItemBackgroundBorderless;
			global::WelneRo.Framework.Theme.Resource.Attribute.showAsAction = global::WelneRo.BrilaRex.Droid.Resource.Attribute.showAsAction;
			global::WelneRo.Framework.Theme.Resource.Attribute.showDividers = global::WelneRo.BrilaRex.Droid.Resource.Attribute.showDividers;
			global::WelneRo.Framework.Theme.Resource.Attribute.showMotionSpec = global::WelneRo.BrilaRex.Droid.Resource.Attribute.showMotionSpec;
			global::WelneRo.Framework.Theme.Resource.Attribute.showText = global::WelneRo.BrilaRex.Droid.Resource.Attribute.showText;
			global::WelneRo.Framework.Theme.Resource.Attribute.showTitle = global::WelneRo.BrilaRex.Droid.Resource.Attribute.showTitle;
			global::WelneRo.Framework.Theme.Resource.Attribute.singleChoiceItemLayout = global::WelneRo.BrilaRex.Droid.Resource.Attribute.singleChoiceItemLayout;
			global::WelneRo.Framework.Theme.Resource.Attribute.singleLine = global::WelneRo.BrilaRex.Droid.Resource.Attribute.singleLine;
			global::WelneRo.Framework.Theme.Resource.Attribute.singleSelection = global::WelneRo.BrilaRex.Droid.Resource.Attribute.singleSelection;
			global::WelneRo.Framework.Theme.Resource.Attribute.snackbarButtonStyle = global::WelneRo.BrilaRex.Droid.Resource.Attribute.snackbarButtonStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.snackbarStyle = global::WelneRo.BrilaRex.Droid.Resource.Attribute.snackbarStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.spanCount = global::WelneRo.BrilaRex.Droid.Resource.Attribute.spanCount;
			global::WelneRo.Framework.Theme.Resource.Attribute.specialOfferCardButtonsDividerWidth = global::WelneRo.BrilaRex.Droid.Resource.Attribute.specialOfferCardButtonsDividerWidth;
			global::WelneRo.Framework.Theme.Resource.Attribute.specialOfferCardCornerRadius = global::WelneRo.BrilaRex.Droid.Resource.Attribute.specialOfferCardCornerRadius;
			global::WelneRo.Framework.Theme.Resource.Attribute.specialOfferCardDropShadow = global::WelneRo.BrilaRex.Droid.Resource.Attribute.specialOfferCardDropShadow;
			global::WelneRo.Framework.Theme.Resource.Attribute.specialOfferCardOutlineWidth = global::WelneRo.BrilaRex.Droid.Resource.Attribute.specialOfferCardOutlineWidth;
			global::WelneRo.Framework.Theme.Resource.Attribute.spinBars = global::WelneRo.BrilaRex.Droid.Resource.Attribute.spinBars;
			global::WelneRo.Framework.Theme.Resource.Attribute.spinnerDropDownItemStyle = global::WelneRo.BrilaRex.Droid.Resource.Attribute.spinnerDropDownItemStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.spinnerStyle = global::WelneRo.BrilaRex.Droid.Resource.Attribute.spinnerStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.splitTrack = global::WelneRo.BrilaRex.Droid.Resource.Attribute.splitTrack;
			global::WelneRo.Framework.Theme.Resource.Attribute.srcCompat = global::WelneRo.BrilaRex.Droid.Resource.Attribute.srcCompat;
			global::WelneRo.Framework.Theme.Resource.Attribute.stackFromEnd = global::WelneRo.BrilaRex.Droid.Resource.Attribute.stackFromEnd;
			global::WelneRo.Framework.Theme.Resource.Attribute.state_above_anchor = global::WelneRo.BrilaRex.Droid.Resource.Attribute.state_above_anchor;
			global::WelneRo.Framework.Theme.Resource.Attribute.state_collapsed = global::WelneRo.BrilaRex.Droid.Resource.Attribute.state_collapsed;
			global::WelneRo.Framework.Theme.Resource.Attribute.state_collapsible = global::WelneRo.BrilaRex.Droid.Resource.Attribute.state_collapsible;
			global::WelneRo.Framework.Theme.Resource.Attribute.state_liftable = global::WelneRo.BrilaRex.Droid.Resource.Attribute.state_liftable;
			global::WelneRo.Framework.Theme.Resource.Attribute.state_lifted = global::WelneRo.BrilaRex.Droid.Resource.Attribute.state_lifted;
			global::WelneRo.Framework.Theme.Resource.Attribute.statusBarBackground = global::WelneRo.BrilaRex.Droid.Resource.Attribute.statusBarBackground;
			global::WelneRo.Framework.Theme.Resource.Attribute.statusBarScrim = global::WelneRo.BrilaRex.Droid.Resource.Attribute.statusBarScrim;
			global::WelneRo.Framework.Theme.Resource.Attribute.strokeColor = global::WelneRo.BrilaRex.Droid.Resource.Attribute.strokeColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.strokeWidth = global::WelneRo.BrilaRex.Droid.Resource.Attribute.strokeWidth;
			global::WelneRo.Framework.Theme.Resource.Attribute.subMenuArrow = global::WelneRo.BrilaRex.Droid.Resource.Attribute.subMenuArrow;
			global::WelneRo.Framework.Theme.Resource.Attribute.submitBackground = global::WelneRo.BrilaRex.Droid.Resource.Attribute.submitBackground;
			global::WelneRo.Framework.Theme.Resource.Attribute.subtitle = global::WelneRo.BrilaRex.Droid.Resource.Attribute.subtitle;
			global::WelneRo.Framework.Theme.Resource.Attribute.subtitleTextAppearance = global::WelneRo.BrilaRex.Droid.Resource.Attribute.subtitleTextAppearance;
			global::WelneRo.Framework.Theme.Resource.Attribute.subtitleTextColor = global::WelneRo.BrilaRex.Droid.Resource.Attribute.subtitleTextColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.subtitleTextStyle = global::WelneRo.BrilaRex.Droid.Resource.Attribute.subtitleTextStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.successColor = global::WelneRo.BrilaRex.Droid.Resource.Attribute.successColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.suggestionRowLayout = global::WelneRo.BrilaRex.Droid.Resource.Attribute.suggestionRowLayout;
			global::WelneRo.Framework.Theme.Resource.Attribute.surfaceColor = global::WelneRo.BrilaRex.Droid.Resource.Attribute.surfaceColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.surfaceVariant11Color = global::WelneRo.BrilaRex.Droid.Resource.Attribute.surfaceVariant11Color;
			global::WelneRo.Framework.Theme.Resource.Attribute.surfaceVariant1Color = global::WelneRo.BrilaRex.Droid.Resource.Attribute.surfaceVariant1Color;
			global::WelneRo.Framework.Theme.Resource.Attribute.surfaceVariant2Color = global::WelneRo.BrilaRex.Droid.Resource.Attribute.surfaceVariant2Color;
			global::WelneRo.Framework.Theme.Resource.Attribute.surfaceVariant3Color = global::WelneRo.BrilaRex.Droid.Resource.Attribute.surfaceVariant3Color;
			global::WelneRo.Framework.Theme.Resource.Attribute.surfaceVariant4Color = global::WelneRo.BrilaRex.Droid.Resource.Attribute.surfaceVariant4Color;
			global::WelneRo.Framework.Theme.Resource.Attribute.surfaceVariant5Color = global::WelneRo.BrilaRex.Droid.Resource.Attribute.surfaceVariant5Color;
			global::WelneRo.Framework.Theme.Resource.Attribute.surfaceVariant6Color = global::WelneRo.BrilaRex.Droid.Resource.Attribute.surfaceVariant6Color;
			global::WelneRo.Framework.Theme.Resource.Attribute.surfaceVariant7Color = global::WelneRo.BrilaRex.Droid.Resource.Attribute.surfaceVariant7Color;
			global::WelneRo.Framework.Theme.Resource.Attribute.surfaceVariant8Color = global::WelneRo.BrilaRex.Droid.Resource.Attribute.surfaceVariant8Color;
			global::WelneRo.Framework.Theme.Resource.Attribute.surfaceVariant9Color = global::WelneRo.BrilaRex.Droid.Resource.Attribute.surfaceVariant9Color;
			global::WelneRo.Framework.Theme.Resource.Attribute.switchMinWidth = global::WelneRo.BrilaRex.Droid.Resource.Attribute.switchMinWidth;
			global::WelneRo.Framework.Theme.Resource.Attribute.switchPadding = global::WelneRo.BrilaRex.Droid.Resource.Attribute.switchPadding;
			global::WelneRo.Framework.Theme.Resource.Attribute.switchStyle = global::WelneRo.BrilaRex.Droid.Resource.Attribute.switchStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.switchTextAppearance = global::WelneRo.BrilaRex.Droid.Resource.Attribute.switchTextAppearance;
			global::WelneRo.Framework.Theme.Resource.Attribute.tabBackground = global::WelneRo.BrilaRex.Droid.Resource.Attribute.tabBackground;
			global::WelneRo.Framework.Theme.Resource.Attribute.tabContentStart = global::WelneRo.BrilaRex.Droid.Resource.Attribute.tabContentStart;
			global::WelneRo.Framework.Theme.Resource.Attribute.tabGravity = global::WelneRo.BrilaRex.Droid.Resource.Attribute.tabGravity;
			global::WelneRo.Framework.Theme.Resource.Attribute.tabIconTint = global::WelneRo.BrilaRex.Droid.Resource.Attribute.tabIconTint;
			global::WelneRo.Framework.Theme.Resource.Attribute.tabIconTintMode = global::WelneRo.BrilaRex.Droid.Resource.Attribute.tabIconTintMode;
			global::WelneRo.Framework.Theme.Resource.Attribute.tabIndicator = global::WelneRo.BrilaRex.Droid.Resource.Attribute.tabIndicator;
			global::WelneRo.Framework.Theme.Resource.Attribute.tabIndicatorAnimationDuration = global::WelneRo.BrilaRex.Droid.Resource.Attribute.tabIndicatorAnimationDuration;
			global::WelneRo.Framework.Theme.Resource.Attribute.tabIndicatorColor = global::WelneRo.BrilaRex.Droid.Resource.Attribute.tabIndicatorColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.tabIndicatorFullWidth = global::WelneRo.BrilaRex.Droid.Resource.Attribute.tabIndicatorFullWidth;
			global::WelneRo.Framework.Theme.Resource.Attribute.tabIndicatorGravity = global::WelneRo.BrilaRex.Droid.Resource.Attribute.tabIndicatorGravity;
			global::WelneRo.Framework.Theme.Resource.Attribute.tabIndicatorHeight = global::WelneRo.BrilaRex.Droid.Resource.Attribute.tabIndicatorHeight;
			global::WelneRo.Framework.Theme.Resource.Attribute.tabInlineLabel = global::WelneRo.BrilaRex.Droid.Resource.Attribute.tabInlineLabel;
			global::WelneRo.Framework.Theme.Resource.Attribute.tabMaxWidth = global::WelneRo.BrilaRex.Droid.Resource.Attribute.tabMaxWidth;
			global::WelneRo.Framework.Theme.Resource.Attribute.tabMinWidth = global::WelneRo.BrilaRex.Droid.Resource.Attribute.tabMinWidth;
			global::WelneRo.Framework.Theme.Resource.Attribute.tabMode = global::WelneRo.BrilaRex.Droid.Resource.Attribute.tabMode;
			global::WelneRo.Framework.Theme.Resource.Attribute.tabPadding = global::WelneRo.BrilaRex.Droid.Resource.Attribute.tabPadding;
			global::WelneRo.Framework.Theme.Resource.Attribute.tabPaddingBottom = global::WelneRo.BrilaRex.Droid.Resource.Attribute.tabPaddingBottom;
			global::WelneRo.Framework.Theme.Resource.Attribute.tabPaddingEnd = global::WelneRo.BrilaRex.Droid.Resource.Attribute.tabPaddingEnd;
			global::WelneRo.Framework.Theme.Resource.Attribute.tabPaddingStart = global::WelneRo.BrilaRex.Droid.Resource.Attribute.tabPaddingStart;
			global::WelneRo.Framework.Theme.Resource.Attribute.tabPaddingTop = global::WelneRo.BrilaRex.Droid.Resource.Attribute.tabPaddingTop;
			global::WelneRo.Framework.Theme.Resource.Attribute.tabRippleColor = global::WelneRo.BrilaRex.Droid.Resource.Attribute.tabRippleColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.tabSelectedTextColor = global::WelneRo.BrilaRex.Droid.Resource.Attribute.tabSelectedTextColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.tabStyle = global::WelneRo.BrilaRex.Droid.Resource.Attribute.tabStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.tabTextAppearance = global::WelneRo.BrilaRex.Droid.Resource.Attribute.tabTextAppearance;
			global::WelneRo.Framework.Theme.Resource.Attribute.tabTextColor = global::WelneRo.BrilaRex.Droid.Resource.Attribute.tabTextColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.tabUnboundedRipple = global::WelneRo.BrilaRex.Droid.Resource.Attribute.tabUnboundedRipple;
			global::WelneRo.Framework.Theme.Resource.Attribute.tertiaryButtonBackgroundColor = global::WelneRo.BrilaRex.Droid.Resource.Attribute.tertiaryButtonBackgroundColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.tertiaryButtonBorderColor = global::WelneRo.BrilaRex.Droid.Resource.Attribute.tertiaryButtonBorderColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.tertiaryButtonBorderWidth = global::WelneRo.BrilaRex.Droid.Resource.Attribute.tertiaryButtonBorderWidth;
			global::WelneRo.Framework.Theme.Resource.Attribute.tertiaryButtonCornerRadius = global::WelneRo.BrilaRex.Droid.Resource.Attribute.tertiaryButtonCornerRadius;
			global::WelneRo.Framework.Theme.Resource.Attribute.tertiaryButtonDropShadow = global::WelneRo.BrilaRex.Droid.Resource.Attribute.tertiaryButtonDropShadow;
			global::WelneRo.Framework.Theme.Resource.Attribute.tertiaryButtonForegroundColor = global::WelneRo.BrilaRex.Droid.Resource.Attribute.tertiaryButtonForegroundColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.tertiaryButtonPreferredWidth = global::WelneRo.BrilaRex.Droid.Resource.Attribute.tertiaryButtonPreferredWidth;
			global::WelneRo.Framework.Theme.Resource.Attribute.tertiaryColor = global::WelneRo.BrilaRex.Droid.Resource.Attribute.tertiaryColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.textAllCaps = global::WelneRo.BrilaRex.Droid.Resource.Attribute.textAllCaps;
			global::WelneRo.Framework.Theme.Resource.Attribute.textAppearanceBody1 = global::WelneRo.BrilaRex.Droid.Resource.Attribute.textAppearanceBody1;
			global::WelneRo.Framework.Theme.Resource.Attribute.textAppearanceBody2 = global::WelneRo.BrilaRex.Droid.Resource.Attribute.textAppearanceBody2;
			global::WelneRo.Framework.Theme.Resource.Attribute.textAppearanceButton = global::WelneRo.BrilaRex.Droid.Resource.Attribute.textAppearanceButton;
			global::WelneRo.Framework.Theme.Resource.Attribute.textAppearanceCaption = global::WelneRo.BrilaRex.Droid.Resource.Attribute.textAppearanceCaption;
			global::WelneRo.Framework.Theme.Resource.Attribute.textAppearanceHeadline1 = global::WelneRo.BrilaRex.Droid.Resource.Attribute.textAppearanceHeadline1;
			global::WelneRo.Framework.Theme.Resource.Attribute.textAppearanceHeadline2 = global::WelneRo.BrilaRex.Droid.Resource.Attribute.textAppearanceHeadline2;
			global::WelneRo.Framework.Theme.Resource.Attribute.textAppearanceHeadline3 = global::WelneRo.BrilaRex.Droid.Resource.Attribute.textAppearanceHeadline3;
			global::WelneRo.Framework.Theme.Resource.Attribute.textAppearanceHeadline4 = global::WelneRo.BrilaRex.Droid.Resource.Attribute.textAppearanceHeadline4;
			global::WelneRo.Framework.Theme.Resource.Attribute.textAppearanceHeadline5 = global::WelneRo.BrilaRex.Droid.Resource.Attribute.textAppearanceHeadline5;
			global::WelneRo.Framework.Theme.Resource.Attribute.textAppearanceHeadline6 = global::WelneRo.BrilaRex.Droid.Resource.Attribute.textAppearanceHeadline6;
			global::WelneRo.Framework.Theme.Resource.Attribute.textAppearanceLargePopupMenu = global::WelneRo.BrilaRex.Droid.Resource.Attribute.textAppearanceLargePopupMenu;
			global::WelneRo.Framework.Theme.Resource.Attribute.textAppearanceListItem = global::WelneRo.BrilaRex.Droid.Resource.Attribute.textAppearanceListItem;
			global::WelneRo.Framework.Theme.Resource.Attribute.textAppearanceListItemSecondary = global::WelneRo.BrilaRex.Droid.Resource.Attribute.textAppearanceListItemSecondary;
			global::WelneRo.Framework.Theme.Resource.Attribute.textAppearanceListItemSmall = global::WelneRo.BrilaRex.Droid.Resource.Attribute.textAppearanceListItemSmall;
			global::WelneRo.Framework.Theme.Resource.Attribute.textAppearanceOverline = global::WelneRo.BrilaRex.Droid.Resource.Attribute.textAppearanceOverline;
			global::WelneRo.Framework.Theme.Resource.Attribute.textAppearancePopupMenuHeader = global::WelneRo.BrilaRex.Droid.Resource.Attribute.textAppearancePopupMenuHeader;
			global::WelneRo.Framework.Theme.Resource.Attribute.textAppearanceSearchResultSubtitle = global::WelneRo.BrilaRex.Droid.Resource.Attribute.textAppearanceSearchResultSubtitle;
			global::WelneRo.Framework.Theme.Resource.Attribute.textAppearanceSearchResultTitle = global::WelneRo.BrilaRex.Droid.Resource.Attribute.textAppearanceSearchResultTitle;
			global::WelneRo.Framework.Theme.Resource.Attribute.textAppearanceSmallPopupMenu = global::WelneRo.BrilaRex.Droid.Resource.Attribute.textAppearanceSmallPopupMenu;
			global::WelneRo.Framework.Theme.Resource.Attribute.textAppearanceSubtitle1 = global::WelneRo.BrilaRex.Droid.Resource.Attribute.textAppearanceSubtitle1;
			global::WelneRo.Framework.Theme.Resource.Attribute.textAppearanceSubtitle2 = global::WelneRo.BrilaRex.Droid.Resource.Attribute.textAppearanceSubtitle2;
			global::WelneRo.Framework.Theme.Resource.Attribute.textColorAlertDialogListItem = global::WelneRo.BrilaRex.Droid.Resource.Attribute.textColorAlertDialogListItem;
			global::WelneRo.Framework.Theme.Resource.Attribute.textColorSearchUrl = global::WelneRo.BrilaRex.Droid.Resource.Attribute.textColorSearchUrl;
			global::WelneRo.Framework.Theme.Resource.Attribute.textEndPadding = global::WelneRo.BrilaRex.Droid.Resource.Attribute.textEndPadding;
			global::WelneRo.Framework.Theme.Resource.Attribute.textInputStyle = global::WelneRo.BrilaRex.Droid.Resource.Attribute.textInputStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.textLocale = global::WelneRo.BrilaRex.Droid.Resource.Attribute.textLocale;
			global::WelneRo.Framework.Theme.Resource.Attribute.textStartPadding = global::WelneRo.BrilaRex.Droid.Resource.Attribute.textStartPadding;
			global::WelneRo.Framework.Theme.Resource.Attribute.theme = global::WelneRo.BrilaRex.Droid.Resource.Attribute.theme;
			global::WelneRo.Framework.Theme.Resource.Attribute.thickness = global::WelneRo.BrilaRex.Droid.Resource.Attribute.thickness;
			global::WelneRo.Framework.Theme.Resource.Attribute.thumbTextPadding = global::WelneRo.BrilaRex.Droid.Resource.Attribute.thumbTextPadding;
			global::WelneRo.Framework.Theme.Resource.Attribute.thumbTint = global::WelneRo.BrilaRex.Droid.Resource.Attribute.thumbTint;
			global::WelneRo.Framework.Theme.Resource.Attribute.thumbTintMode = global::WelneRo.BrilaRex.Droid.Resource.Attribute.thumbTintMode;
			global::WelneRo.Framework.Theme.Resource.Attribute.tickMark = global::WelneRo.BrilaRex.Droid.Resource.Attribute.tickMark;
			global::WelneRo.Framework.Theme.Resource.Attribute.tickMarkTint = global::WelneRo.BrilaRex.Droid.Resource.Attribute.tickMarkTint;
			global::WelneRo.Framework.Theme.Resource.Attribute.tickMarkTintMode = global::WelneRo.BrilaRex.Droid.Resource.Attribute.tickMarkTintMode;
			global::WelneRo.Framework.Theme.Resource.Attribute.tint = global::WelneRo.BrilaRex.Droid.Resource.Attribute.tint;
			global::WelneRo.Framework.Theme.Resource.Attribute.tintMode = global::WelneRo.BrilaRex.Droid.Resource.Attribute.tintMode;
			global::WelneRo.Framework.Theme.Resource.Attribute.title = global::WelneRo.BrilaRex.Droid.Resource.Attribute.title;
			global::WelneRo.Framework.Theme.Resource.Attribute.titleEnabled = global::WelneRo.BrilaRex.Droid.Resource.Attribute.titleEnabled;
			global::WelneRo.Framework.Theme.Resource.Attribute.titleMargin = global::WelneRo.BrilaRex.Droid.Resource.Attribute.titleMargin;
			global::WelneRo.Framework.Theme.Resource.Attribute.titleMarginBottom = global::WelneRo.BrilaRex.Droid.Resource.Attribute.titleMarginBottom;
			global::WelneRo.Framework.Theme.Resource.Attribute.titleMarginEnd = global::WelneRo.BrilaRex.Droid.Resource.Attribute.titleMarginEnd;
			global::WelneRo.Framework.Theme.Resource.Attribute.titleMarginStart = global::WelneRo.BrilaRex.Droid.Resource.Attribute.titleMarginStart;
			global::WelneRo.Framework.Theme.Resource.Attribute.titleMarginTop = global::WelneRo.BrilaRex.Droid.Resource.Attribute.titleMarginTop;
			global::WelneRo.Framework.Theme.Resource.Attribute.titleMargins = global::WelneRo.BrilaRex.Droid.Resource.Attribute.titleMargins;
			global::WelneRo.Framework.Theme.Resource.Attribute.titleTextAppearance = global::WelneRo.BrilaRex.Droid.Resource.Attribute.titleTextAppearance;
			global::WelneRo.Framework.Theme.Resource.Attribute.titleTextColor = global::WelneRo.BrilaRex.Droid.Resource.Attribute.titleTextColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.titleTextStyle = global::WelneRo.BrilaRex.Droid.Resource.Attribute.titleTextStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.toolbarId = global::WelneRo.BrilaRex.Droid.Resource.Attribute.toolbarId;
			global::WelneRo.Framework.Theme.Resource.Attribute.toolbarNavigationButtonStyle = global::WelneRo.BrilaRex.Droid.Resource.Attribute.toolbarNavigationButtonStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.toolbarStyle = global::WelneRo.BrilaRex.Droid.Resource.Attribute.toolbarStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.tooltipForegroundColor = global::WelneRo.BrilaRex.Droid.Resource.Attribute.tooltipForegroundColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.tooltipFrameBackground = global::WelneRo.BrilaRex.Droid.Resource.Attribute.tooltipFrameBackground;
			global::WelneRo.Framework.Theme.Resource.Attribute.tooltipText = global::WelneRo.BrilaRex.Droid.Resource.Attribute.tooltipText;
			global::WelneRo.Framework.Theme.Resource.Attribute.topBarShadow = global::WelneRo.BrilaRex.Droid.Resource.Attribute.topBarShadow;
			global::WelneRo.Framework.Theme.Resource.Attribute.track = global::WelneRo.BrilaRex.Droid.Resource.Attribute.track;
			global::WelneRo.Framework.Theme.Resource.Attribute.trackTint = global::WelneRo.BrilaRex.Droid.Resource.Attribute.trackTint;
			global::WelneRo.Framework.Theme.Resource.Attribute.trackTintMode = global::WelneRo.BrilaRex.Droid.Resource.Attribute.trackTintMode;
			global::WelneRo.Framework.Theme.Resource.Attribute.ttcIndex = global::WelneRo.BrilaRex.Droid.Resource.Attribute.ttcIndex;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleBody1AllCaps = global::WelneRo.BrilaRex.Droid.Resource.Attribute.typeScaleStyleBody1AllCaps;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleBody1Font = global::WelneRo.BrilaRex.Droid.Resource.Attribute.typeScaleStyleBody1Font;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleBody1FontSize = global::WelneRo.BrilaRex.Droid.Resource.Attribute.typeScaleStyleBody1FontSize;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleBody1LetterSpacing = global::WelneRo.BrilaRex.Droid.Resource.Attribute.typeScaleStyleBody1LetterSpacing;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleBody1LineHeightMultiplier = global::WelneRo.BrilaRex.Droid.Resource.Attribute.typeScaleStyleBody1LineHeightMultiplier;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleBody2AllCaps = global::WelneRo.BrilaRex.Droid.Resource.Attribute.typeScaleStyleBody2AllCaps;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleBody2Font = global::WelneRo.BrilaRex.Droid.Resource.Attribute.typeScaleStyleBody2Font;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleBody2FontSize = global::WelneRo.BrilaRex.Droid.Resource.Attribute.typeScaleStyleBody2FontSize;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleBody2LetterSpacing = global::WelneRo.BrilaRex.Droid.Resource.Attribute.typeScaleStyleBody2LetterSpacing;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleBody2LineHeightMultiplier = global::WelneRo.BrilaRex.Droid.Resource.Attribute.typeScaleStyleBody2LineHeightMultiplier;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleButtonAllCaps = global::WelneRo.BrilaRex.Droid.Resource.Attribute.typeScaleStyleButtonAllCaps;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleButtonFont = global::WelneRo.BrilaRex.Droid.Resource.Attribute.typeScaleStyleButtonFont;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleButtonFontSize = global::WelneRo.BrilaRex.Droid.Resource.Attribute.typeScaleStyleButtonFontSize;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleButtonLetterSpacing = global::WelneRo.BrilaRex.Droid.Resource.Attribute.typeScaleStyleButtonLetterSpacing;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleButtonLineHeightMultiplier = global::WelneRo.BrilaRex.Droid.Resource.Attribute.typeScaleStyleButtonLineHeightMultiplier;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleCaptionAllCaps = global::WelneRo.BrilaRex.Droid.Resource.Attribute.typeScaleStyleCaptionAllCaps;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleCaptionFont = global::WelneRo.BrilaRex.Droid.Resource.Attribute.typeScaleStyleCaptionFont;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleCaptionFontSize = global::WelneRo.BrilaRex.Droid.Resource.Attribute.typeScaleStyleCaptionFontSize;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleCaptionLetterSpacing = global::WelneRo.BrilaRex.Droid.Resource.Attribute.typeScaleStyleCaptionLetterSpacing;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleCaptionLineHeightMultiplier = global::WelneRo.BrilaRex.Droid.Resource.Attribute.typeScaleStyleCaptionLineHeightMultiplier;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleH1HeadlineAllCaps = global::WelneRo.BrilaRex.Droid.Resource.Attribute.typeScaleStyleH1HeadlineAllCaps;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleH1HeadlineFont = global::WelneRo.BrilaRex.Droid.Resource.Attribute.typeScaleStyleH1HeadlineFont;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleH1HeadlineFontSize = global::WelneRo.BrilaRex.Droid.Resource.Attribute.typeScaleStyleH1HeadlineFontSize;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleH1HeadlineLetterSpacing = global::WelneRo.BrilaRex.Droid.Resource.Attribute.typeScaleStyleH1HeadlineLetterSpacing;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleH1HeadlineLineHeightMultiplier = global::WelneRo.BrilaRex.Droid.Resource.Attribute.typeScaleStyleH1HeadlineLineHeightMultiplier;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleH2HeadlineAllCaps = global::WelneRo.BrilaRex.Droid.Resource.Attribute.typeScaleStyleH2HeadlineAllCaps;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleH2HeadlineFont = global::WelneRo.BrilaRex.Droid.Resource.Attribute.typeScaleStyleH2HeadlineFont;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleH2HeadlineFontSize = global::WelneRo.BrilaRex.Droid.Resource.Attribute.typeScaleStyleH2HeadlineFontSize;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleH2HeadlineLetterSpacing = global::WelneRo.BrilaRex.Droid.Resource.Attribute.typeScaleStyleH2HeadlineLetterSpacing;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleH2HeadlineLineHeightMultiplier = global::WelneRo.BrilaRex.Droid.Resource.Attribute.typeScaleStyleH2HeadlineLineHeightMultiplier;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleH3HeadlineAllCaps = global::WelneRo.BrilaRex.Droid.Resource.Attribute.typeScaleStyleH3HeadlineAllCaps;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleH3HeadlineFont = global::WelneRo.BrilaRex.Droid.Resource.Attribute.typeScaleStyleH3HeadlineFont;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleH3HeadlineFontSize = global::WelneRo.BrilaRex.Droid.Resource.Attribute.typeScaleStyleH3HeadlineFontSize;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleH3HeadlineLetterSpacing = global::WelneRo.BrilaRex.Droid.Resource.Attribute.typeScaleStyleH3HeadlineLetterSpacing;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleH3HeadlineLineHeightMultiplier = global::WelneRo.BrilaRex.Droid.Resource.Attribute.typeScaleStyleH3HeadlineLineHeightMultiplier;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleH4HeadlineAllCaps = global::WelneRo.BrilaRex.Droid.Resource.Attribute.typeScaleStyleH4HeadlineAllCaps;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleH4HeadlineFont = global::WelneRo.BrilaRex.Droid.Resource.Attribute.typeScaleStyleH4HeadlineFont;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleH4HeadlineFontSize = global::WelneRo.BrilaRex.Droid.Resource.Attribute.typeScaleStyleH4HeadlineFontSize;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleH4HeadlineLetterSpacing = global::WelneRo.BrilaRex.Droid.Resource.Attribute.typeScaleStyleH4HeadlineLetterSpacing;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleH4HeadlineLineHeightMultiplier = global::WelneRo.BrilaRex.Droid.Resource.Attribute.typeScaleStyleH4HeadlineLineHeightMultiplier;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleH5HeadlineAllCaps = global::WelneRo.BrilaRex.Droid.Resource.Attribute.typeScaleStyleH5HeadlineAllCaps;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleH5HeadlineFont = global::WelneRo.BrilaRex.Droid.Resource.Attribute.typeScaleStyleH5HeadlineFont;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleH5HeadlineFontSize = global::WelneRo.BrilaRex.Droid.Resource.Attribute.typeScaleStyleH5HeadlineFontSize;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleH5HeadlineLetterSpacing = global::WelneRo.BrilaRex.Droid.Resource.Attribute.typeScaleStyleH5HeadlineLetterSpacing;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleH5HeadlineLineHeightMultiplier = global::WelneRo.BrilaRex.Droid.Resource.Attribute.typeScaleStyleH5HeadlineLineHeightMultiplier;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleH6HeadlineAllCaps = global::WelneRo.BrilaRex.Droid.Resource.Attribute.typeScaleStyleH6HeadlineAllCaps;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleH6HeadlineFont = global::WelneRo.BrilaRex.Droid.Resource.Attribute.typeScaleStyleH6HeadlineFont;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleH6HeadlineFontSize = global::WelneRo.BrilaRex.Droid.Resource.Attribute.typeScaleStyleH6HeadlineFontSize;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleH6HeadlineLetterSpacing = global::WelneRo.BrilaRex.Droid.Resource.Attribute.typeScaleStyleH6HeadlineLetterSpacing;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleH6HeadlineLineHeightMultiplier = global::WelneRo.BrilaRex.Droid.Resource.Attribute.typeScaleStyleH6HeadlineLineHeightMultiplier;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleOverline1AllCaps = global::WelneRo.BrilaRex.Droid.Resource.Attribute.typeScaleStyleOverline1AllCaps;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleOverline1Font = global::WelneRo.BrilaRex.Droid.Resource.Attribute.typeScaleStyleOverline1Font;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleOverline1FontSize = global::WelneRo.BrilaRex.Droid.Resource.Attribute.typeScaleStyleOverline1FontSize;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleOverline1LetterSpacing = global::WelneRo.BrilaRex.Droid.Resource.Attribute.typeScaleStyleOverline1LetterSpacing;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleOverline1LineHeightMultiplier = global::WelneRo.BrilaRex.Droid.Resource.Attribute.typeScaleStyleOverline1LineHeightMultiplier;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleOverline2AllCaps = global::WelneRo.BrilaRex.Droid.Resource.Attribute.typeScaleStyleOverline2AllCaps;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleOverline2Font = global::WelneRo.BrilaRex.Droid.Resource.Attribute.typeScaleStyleOverline2Font;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleOverline2FontSize = global::WelneRo.BrilaRex.Droid.Resource.Attribute.typeScaleStyleOverline2FontSize;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleOverline2LetterSpacing = global::WelneRo.BrilaRex.Droid.Resource.Attribute.typeScaleStyleOverline2LetterSpacing;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleOverline2LineHeightMultiplier = global::WelneRo.BrilaRex.Droid.Resource.Attribute.typeScaleStyleOverline2LineHeightMultiplier;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleStylizedHeadlineAllCaps = global::WelneRo.BrilaRex.Droid.Resource.Attribute.typeScaleStyleStylizedHeadlineAllCaps;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleStylizedHeadlineFont = global::WelneRo.BrilaRex.Droid.Resource.Attribute.typeScaleStyleStylizedHeadlineFont;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleStylizedHeadlineFontSize = global::WelneRo.BrilaRex.Droid.Resource.Attribute.typeScaleStyleStylizedHeadlineFontSize;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleStylizedHeadlineLetterSpacing = global::WelneRo.BrilaRex.Droid.Resource.Attribute.typeScaleStyleStylizedHeadlineLetterSpacing;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleStylizedHeadlineLineHeightMultiplier = global::WelneRo.BrilaRex.Droid.Resource.Attribute.typeScaleStyleStylizedHeadlineLineHeightMultiplier;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleSubtitle1AllCaps = global::WelneRo.BrilaRex.Droid.Resource.Attribute.typeScaleStyleSubtitle1AllCaps;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleSubtitle1Font = global::WelneRo.BrilaRex.Droid.Resource.Attribute.typeScaleStyleSubtitle1Font;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleSubtitle1FontSize = global::WelneRo.BrilaRex.Droid.Resource.Attribute.typeScaleStyleSubtitle1FontSize;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleSubtitle1LetterSpacing = global::WelneRo.BrilaRex.Droid.Resource.Attribute.typeScaleStyleSubtitle1LetterSpacing;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleSubtitle1LineHeightMultiplier = global::WelneRo.BrilaRex.Droid.Resource.Attribute.typeScaleStyleSubtitle1LineHeightMultiplier;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleSubtitle2AllCaps = global::WelneRo.BrilaRex.Droid.Resource.Attribute.typeScaleStyleSubtitle2AllCaps;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleSubtitle2Font = global::WelneRo.BrilaRex.Droid.Resource.Attribute.typeScaleStyleSubtitle2Font;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleSubtitle2FontSize = global::WelneRo.BrilaRex.Droid.Resource.Attribute.typeScaleStyleSubtitle2FontSize;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleSubtitle2LetterSpacing = global::WelneRo.BrilaRex.Droid.Resource.Attribute.typeScaleStyleSubtitle2LetterSpacing;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleSubtitle2LineHeightMultiplier = global::WelneRo.BrilaRex.Droid.Resource.Attribute.typeScaleStyleSubtitle2LineHeightMultiplier;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleTagAllCaps = global::WelneRo.BrilaRex.Droid.Resource.Attribute.typeScaleStyleTagAllCaps;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleTagFont = global::WelneRo.BrilaRex.Droid.Resource.Attribute.typeScaleStyleTagFont;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleTagFontSize = global::WelneRo.BrilaRex.Droid.Resource.Attribute.typeScaleStyleTagFontSize;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleTagLetterSpacing = global::WelneRo.BrilaRex.Droid.Resource.Attribute.typeScaleStyleTagLetterSpacing;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleTagLineHeightMultiplier = global::WelneRo.BrilaRex.Droid.Resource.Attribute.typeScaleStyleTagLineHeightMultiplier;
			global::WelneRo.Framework.Theme.Resource.Attribute.useCompatPadding = global::WelneRo.BrilaRex.Droid.Resource.Attribute.useCompatPadding;
			global::WelneRo.Framework.Theme.Resource.Attribute.viewInflaterClass = global::WelneRo.BrilaRex.Droid.Resource.Attribute.viewInflaterClass;
			global::WelneRo.Framework.Theme.Resource.Attribute.voiceIcon = global::WelneRo.BrilaRex.Droid.Resource.Attribute.voiceIcon;
			global::WelneRo.Framework.Theme.Resource.Attribute.windowActionBar = global::WelneRo.BrilaRex.Droid.Resource.Attribute.windowActionBar;
			global::WelneRo.Framework.Theme.Resource.Attribute.windowActionBarOverlay = global::WelneRo.BrilaRex.Droid.Resource.Attribute.windowActionBarOverlay;
			global::WelneRo.Framework.Theme.Resource.Attribute.windowActionModeOverlay = global::WelneRo.BrilaRex.Droid.Resource.Attribute.windowActionModeOverlay;
			global::WelneRo.Framework.Theme.Resource.Attribute.windowFixedHeightMajor = global::WelneRo.BrilaRex.Droid.Resource.Attribute.windowFixedHeightMajor;
			global::WelneRo.Framework.Theme.Resource.Attribute.windowFixedHeightMinor = global::WelneRo.BrilaRex.Droid.Resource.Attribute.windowFixedHeightMinor;
			global::WelneRo.Framework.Theme.Resource.Attribute.windowFixedWidthMajor = global::WelneRo.BrilaRex.Droid.Resource.Attribute.windowFixedWidthMajor;
			global::WelneRo.Framework.Theme.Resource.Attribute.windowFixedWidthMinor = global::WelneRo.BrilaRex.Droid.Resource.Attribute.windowFixedWidthMinor;
			global::WelneRo.Framework.Theme.Resource.Attribute.windowMinWidthMajor = global::WelneRo.BrilaRex.Droid.Resource.Attribute.windowMinWidthMajor;
			global::WelneRo.Framework.Theme.Resource.Attribute.windowMinWidthMinor = global::WelneRo.BrilaRex.Droid.Resource.Attribute.windowMinWidthMinor;
			global::WelneRo.Framework.Theme.Resource.Attribute.windowNoTitle = global::WelneRo.BrilaRex.Droid.Resource.Attribute.windowNoTitle;
		}
		
		public partial class Attribute
		{
			
			static Attribute()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Attribute()
			{
			}
			
			// aapt resource value: 0x7F030000
			public static int actionBarDivider = 2130903040;
			
			// aapt resource value: 0x7F030001
			public static int actionBarItemBackground = 2130903041;
			
			// aapt resource value: 0x7F030002
			public static int actionBarPopupTheme = 2130903042;
			
			// aapt resource value: 0x7F030003
			public static int actionBarSize = 2130903043;
			
			// aapt resource value: 0x7F030004
			public static int actionBarSplitStyle = 2130903044;
			
			// aapt resource value: 0x7F030005
			public static int actionBarStyle = 2130903045;
			
			// aapt resource value: 0x7F030006
			public static int actionBarTabBarStyle = 2130903046;
			
			// aapt resource value: 0x7F030007
			public static int actionBarTabStyle = 2130903047;
			
			// aapt resource value: 0x7F030008
			public static int actionBarTabTextStyle = 2130903048;
			
			// aapt resource value: 0x7F030009
			public static int actionBarTheme = 2130903049;
			
			// aapt resource value: 0x7F03000A
			public static int actionBarWidgetTheme = 2130903050;
			
			// aapt resource value: 0x7F03000B
			public static int actionButtonStyle = 2130903051;
			
			// aapt resource value: 0x7F03000C
			public static int actionDropDownStyle = 2130903052;
			
			// aapt resource value: 0x7F03000D
			public static int actionLayout = 2130903053;
			
			// aapt resource value: 0x7F03000E
			public static int actionMenuTextAppearance = 2130903054;
			
			// aapt resource value: 0x7F03000F
			public static int actionMenuTextColor = 2130903055;
			
			// aapt resource value: 0x7F030010
			public static int actionModeBackground = 2130903056;
			
			// aapt resource value: 0x7F030011
			public static int actionModeCloseButtonStyle = 2130903057;
			
			// aapt resource value: 0x7F030012
			public static int actionModeCloseDrawable = 2130903058;
			
			// aapt resource value: 0x7F030013
			public static int actionModeCopyDrawable = 2130903059;
			
			// aapt resource value: 0x7F030014
			public static int actionModeCutDrawable = 2130903060;
			
			// aapt resource value: 0x7F030015
			public static int actionModeFindDrawable = 2130903061;
			
			// aapt resource value: 0x7F030016
			public static int actionModePasteDrawable = 2130903062;
			
			// aapt resource value: 0x7F030017
			public static int actionModePopupWindowStyle = 2130903063;
			
			// aapt resource value: 0x7F030018
			public static int actionModeSelectAllDrawable = 2130903064;
			
			// aapt resource value: 0x7F030019
			public static int actionModeShareDrawable = 2130903065;
			
			// aapt resource value: 0x7F03001A
			public static int actionModeSplitBackground = 2130903066;
			
			// aapt resource value: 0x7F03001B
			public static int actionModeStyle = 2130903067;
			
			// aapt resource value: 0x7F03001C
			public static int actionModeWebSearchDrawable = 2130903068;
			
			// aapt resource value: 0x7F03001D
			public static int actionOverflowButtonStyle = 2130903069;
			
			// aapt resource value: 0x7F03001E
			public static int actionOverflowMenuStyle = 2130903070;
			
			// aapt resource value: 0x7F03001F
			public static int actionProviderClass = 2130903071;
			
			// aapt resource value: 0x7F030020
			public static int actionViewClass = 2130903072;
			
			// aapt resource value: 0x7F030021
			public static int activityChooserViewStyle = 2130903073;
			
			// aapt resource value: 0x7F030022
			public static int alertDialogButtonGroupStyle = 2130903074;
			
			// aapt resource value: 0x7F030023
			public static int alertDialogCenterButtons = 2130903075;
			
			// aapt resource value: 0x7F030024
			public static int alertDialogStyle = 2130903076;
			
			// aapt resource value: 0x7F030025
			public static int alertDialogTheme = 2130903077;
			
			// aapt resource value: 0x7F030026
			public static int allowStacking = 2130903078;
			
			// aapt resource value: 0x7F030027
			public static int alpha = 2130903079;
			
			// aapt resource value: 0x7F030028
			public static int alphabeticModifiers = 2130903080;
			
			// aapt resource value: 0x7F030029
			public static int arrowHeadLength = 2130903081;
			
			// aapt resource value: 0x7F03002A
			public static int arrowShaftLength = 2130903082;
			
			// aapt resource value: 0x7F03002B
			public static int autoCompleteTextViewStyle = 2130903083;
			
			// aapt resource value: 0x7F03002C
			public static int autoSizeMaxTextSize = 2130903084;
			
			// aapt resource value: 0x7F03002D
			public static int autoSizeMinTextSize = 2130903085;
			
			// aapt resource value: 0x7F03002E
			public static int autoSizePresetSizes = 2130903086;
			
			// aapt resource value: 0x7F03002F
			public static int autoSizeStepGranularity = 2130903087;
			
			// aapt resource value: 0x7F030030
			public static int autoSizeTextType = 2130903088;
			
			// aapt resource value: 0x7F041000
			public static int background = 2130972672;
			
			// aapt resource value: 0x7F030032
			public static int backgroundColor = 2130903090;
			
			// aapt resource value: 0x7F030033
			public static int backgroundSplit = 2130903091;
			
			// aapt resource value: 0x7F030034
			public static int backgroundStacked = 2130903092;
			
			// aapt resource value: 0x7F030035
			public static int backgroundTint = 2130903093;
			
			// aapt resource value: 0x7F030036
			public static int backgroundTintMode = 2130903094;
			
			// aapt resource value: 0x7F030037
			public static int backgroundVariant1Color = 2130903095;
			
			// aapt resource value: 0x7F030038
			public static int backgroundVariant2Color = 2130903096;
			
			// aapt resource value: 0x7F030039
			public static int backgroundVariant3Color = 2130903097;
			
			// aapt resource value: 0x7F03003A
			public static int backgroundVariant4Color = 2130903098;
			
			// aapt resource value: 0x7F03003B
			public static int barLength = 2130903099;
			
			// aapt resource value: 0x7F03003C
			public static int behavior_autoHide = 2130903100;
			
			// aapt resource value: 0x7F03003D
			public static int behavior_fitToContents = 2130903101;
			
			// aapt resource value: 0x7F03003E
			public static int behavior_hideable = 2130903102;
			
			// aapt resource value: 0x7F03003F
			public static int behavior_overlapTop = 2130903103;
			
			// aapt resource value: 0x7F030040
			public static int behavior_peekHeight = 2130903104;
			
			// aapt resource value: 0x7F030041
			public static int behavior_skipCollapsed = 2130903105;
			
			// aapt resource value: 0x7F030042
			public static int borderWidth = 2130903106;
			
			// aapt resource value: 0x7F030043
			public static int borderlessButtonForegroundColor = 2130903107;
			
			// aapt resource value: 0x7F030044
			public static int borderlessButtonStyle = 2130903108;
			
			// aapt resource value: 0x7F030045
			public static int bottomAppBarStyle = 2130903109;
			
			// aapt resource value: 0x7F030046
			public static int bottomNavigationStyle = 2130903110;
			
			// aapt resource value: 0x7F030047
			public static int bottomSheetDialogTheme = 2130903111;
			
			// aapt resource value: 0x7F030048
			public static int bottomSheetStyle = 2130903112;
			
			// aapt resource value: 0x7F030049
			public static int boxBackgroundColor = 2130903113;
			
			// aapt resource value: 0x7F03004A
			public static int boxBackgroundMode = 2130903114;
			
			// aapt resource value: 0x7F03004B
			public static int boxCollapsedPaddingTop = 2130903115;
			
			// aapt resource value: 0x7F03004C
			public static int boxCornerRadiusBottomEnd = 2130903116;
			
			// aapt resource value: 0x7F03004D
			public static int boxCornerRadiusBottomStart = 2130903117;
			
			// aapt resource value: 0x7F03004E
			public static int boxCornerRadiusTopEnd = 2130903118;
			
			// aapt resource value: 0x7F03004F
			public static int boxCornerRadiusTopStart = 2130903119;
			
			// aapt resource value: 0x7F030050
			public static int boxStrokeColor = 2130903120;
			
			// aapt resource value: 0x7F030051
			public static int boxStrokeWidth = 2130903121;
			
			// aapt resource value: 0x7F030052
			public static int buttonBarButtonStyle = 2130903122;
			
			// aapt resource value: 0x7F030053
			public static int buttonBarNegativeButtonStyle = 2130903123;
			
			// aapt resource value: 0x7F030054
			public static int buttonBarNeutralButtonStyle = 2130903124;
			
			// aapt resource value: 0x7F030055
			public static int buttonBarPositiveButtonStyle = 2130903125;
			
			// aapt resource value: 0x7F030056
			public static int buttonBarStyle = 2130903126;
			
			// aapt resource value: 0x7F030057
			public static int buttonCompat = 2130903127;
			
			// aapt resource value: 0x7F042000
			public static int buttonDrawable = 2130976768;
			
			// aapt resource value: 0x7F030058
			public static int buttonGravity = 2130903128;
			
			// aapt resource value: 0x7F030059
			public static int buttonIconDimen = 2130903129;
			
			// aapt resource value: 0x7F03005A
			public static int buttonPanelSideLayout = 2130903130;
			
			// aapt resource value: 0x7F03005B
			public static int buttonStackButtonAlignment = 2130903131;
			
			// aapt resource value: 0x7F03005C
			public static int buttonStyle = 2130903132;
			
			// aapt resource value: 0x7F03005D
			public static int buttonStyleSmall = 2130903133;
			
			// aapt resource value: 0x7F03005E
			public static int buttonTint = 2130903134;
			
			// aapt resource value: 0x7F03005F
			public static int buttonTintMode = 2130903135;
			
			// aapt resource value: 0x7F042001
			public static int buttonVisibility = 2130976769;
			
			// aapt resource value: 0x7F030060
			public static int cardBackgroundColor = 2130903136;
			
			// aapt resource value: 0x7F030061
			public static int cardCornerRadius = 2130903137;
			
			// aapt resource value: 0x7F030062
			public static int cardElevation = 2130903138;
			
			// aapt resource value: 0x7F030063
			public static int cardMaxElevation = 2130903139;
			
			// aapt resource value: 0x7F030064
			public static int cardPreventCornerOverlap = 2130903140;
			
			// aapt resource value: 0x7F030065
			public static int cardUseCompatPadding = 2130903141;
			
			// aapt resource value: 0x7F030066
			public static int cardViewStyle = 2130903142;
			
			// aapt resource value: 0x7F030067
			public static int checkboxStyle = 2130903143;
			
			// aapt resource value: 0x7F030068
			public static int checkedChip = 2130903144;
			
			// aapt resource value: 0x7F030069
			public static int checkedIcon = 2130903145;
			
			// aapt resource value: 0x7F03006A
			public static int checkedIconEnabled = 2130903146;
			
			// aapt resource value: 0x7F03006B
			public static int checkedIconVisible = 2130903147;
			
			// aapt resource value: 0x7F03006C
			public static int checkedTextViewStyle = 2130903148;
			
			// aapt resource value: 0x7F03006D
			public static int chipBackgroundColor = 2130903149;
			
			// aapt resource value: 0x7F03006E
			public static int chipCornerRadius = 2130903150;
			
			// aapt resource value: 0x7F03006F
			public static int chipEndPadding = 2130903151;
			
			// aapt resource value: 0x7F030070
			public static int chipGroupStyle = 2130903152;
			
			// aapt resource value: 0x7F030071
			public static int chipIcon = 2130903153;
			
			// aapt resource value: 0x7F030072
			public static int chipIconEnabled = 2130903154;
			
			// aapt resource value: 0x7F030073
			public static int chipIconSize = 2130903155;
			
			// aapt resource value: 0x7F030074
			public static int chipIconTint = 2130903156;
			
			// aapt resource value: 0x7F030075
			public static int chipIconVisible = 2130903157;
			
			// aapt resource value: 0x7F030076
			public static int chipMinHeight = 2130903158;
			
			// aapt resource value: 0x7F030077
			public static int chipSpacing = 2130903159;
			
			// aapt resource value: 0x7F030078
			public static int chipSpacingHorizontal = 2130903160;
			
			// aapt resource value: 0x7F030079
			public static int chipSpacingVertical = 2130903161;
			
			// aapt resource value: 0x7F03007A
			public static int chipStandaloneStyle = 2130903162;
			
			// aapt resource value: 0x7F03007B
			public static int chipStartPadding = 2130903163;
			
			// aapt resource value: 0x7F03007C
			public static int chipStrokeColor = 2130903164;
			
			// aapt resource value: 0x7F03007D
			public static int chipStrokeWidth = 2130903165;
			
			// aapt resource value: 0x7F03007E
			public static int chipStyle = 2130903166;
			
			// aapt resource value: 0x7F03007F
			public static int closeIcon = 2130903167;
			
			// aapt resource value: 0x7F030080
			public static int closeIconEnabled = 2130903168;
			
			// aapt resource value: 0x7F030081
			public static int closeIconEndPadding = 2130903169;
			
			// aapt resource value: 0x7F030082
			public static int closeIconSize = 2130903170;
			
			// aapt resource value: 0x7F030083
			public static int closeIconStartPadding = 2130903171;
			
			// aapt resource value: 0x7F030084
			public static int closeIconTint = 2130903172;
			
			// aapt resource value: 0x7F030085
			public static int closeIconVisible = 2130903173;
			
			// aapt resource value: 0x7F030086
			public static int closeItemLayout = 2130903174;
			
			// aapt resource value: 0x7F030087
			public static int collapseContentDescription = 2130903175;
			
			// aapt resource value: 0x7F030088
			public static int collapseIcon = 2130903176;
			
			// aapt resource value: 0x7F030089
			public static int collapsedTitleGravity = 2130903177;
			
			// aapt resource value: 0x7F03008A
			public static int collapsedTitleTextAppearance = 2130903178;
			
			// aapt resource value: 0x7F03008B
			public static int color = 2130903179;
			
			// aapt resource value: 0x7F03008C
			public static int colorAccent = 2130903180;
			
			// aapt resource value: 0x7F03008D
			public static int colorBackgroundFloating = 2130903181;
			
			// aapt resource value: 0x7F03008E
			public static int colorButtonNormal = 2130903182;
			
			// aapt resource value: 0x7F03008F
			public static int colorControlActivated = 2130903183;
			
			// aapt resource value: 0x7F030090
			public static int colorControlHighlight = 2130903184;
			
			// aapt resource value: 0x7F030091
			public static int colorControlNormal = 2130903185;
			
			// aapt resource value: 0x7F030092
			public static int colorError = 2130903186;
			
			// aapt resource value: 0x7F030093
			public static int colorPrimary = 2130903187;
			
			// aapt resource value: 0x7F030094
			public static int colorPrimaryDark = 2130903188;
			
			// aapt resource value: 0x7F030095
			public static int colorSecondary = 2130903189;
			
			// aapt resource value: 0x7F030096
			public static int colorSwitchThumbNormal = 2130903190;
			
			// aapt resource value: 0x7F030097
			public static int commitIcon = 2130903191;
			
			// aapt resource value: 0x7F030098
			public static int containerCardCornerRadius = 2130903192;
			
			// aapt resource value: 0x7F030099
			public static int containerCardDropShadow = 2130903193;
			
			// aapt resource value: 0x7F03009A
			public static int containerCardMarginBottom = 2130903194;
			
			// aapt resource value: 0x7F03009B
			public static int containerCardMarginEnd = 2130903195;
			
			// aapt resource value: 0x7F03009C
			public static int containerCardMarginStart = 2130903196;
			
			// aapt resource value: 0x7F03009D
			public static int containerCardPreferredWidth = 2130903197;
			
			// aapt resource value: 0x7F03009E
			public static int containerCardShouldBeAlignedToBottom = 2130903198;
			
			// aapt resource value: 0x7F03009F
			public static int containerCardTopBorderImage = 2130903199;
			
			// aapt resource value: 0x7F0300A0
			public static int contentBackground = 2130903200;
			
			// aapt resource value: 0x7F0300A1
			public static int contentDescription = 2130903201;
			
			// aapt resource value: 0x7F0300A2
			public static int contentInsetEnd = 2130903202;
			
			// aapt resource value: 0x7F0300A3
			public static int contentInsetEndWithActions = 2130903203;
			
			// aapt resource value: 0x7F0300A4
			public static int contentInsetLeft = 2130903204;
			
			// aapt resource value: 0x7F0300A5
			public static int contentInsetRight = 2130903205;
			
			// aapt resource value: 0x7F0300A6
			public static int contentInsetStart = 2130903206;
			
			// aapt resource value: 0x7F0300A7
			public static int contentInsetStartWithNavigation = 2130903207;
			
			// aapt resource value: 0x7F0300A8
			public static int contentPadding = 2130903208;
			
			// aapt resource value: 0x7F0300A9
			public static int contentPaddingBottom = 2130903209;
			
			// aapt resource value: 0x7F0300AA
			public static int contentPaddingEnd = 2130903210;
			
			// aapt resource value: 0x7F0300AB
			public static int contentPaddingLeft = 2130903211;
			
			// aapt resource value: 0x7F0300AC
			public static int contentPaddingRight = 2130903212;
			
			// aapt resource value: 0x7F0300AD
			public static int contentPaddingStart = 2130903213;
			
			// aapt resource value: 0x7F0300AE
			public static int contentPaddingTop = 2130903214;
			
			// aapt resource value: 0x7F0300AF
			public static int contentPreferredWidth = 2130903215;
			
			// aapt resource value: 0x7F0300B0
			public static int contentScrim = 2130903216;
			
			// aapt resource value: 0x7F0300B1
			public static int controlBackground = 2130903217;
			
			// aapt resource value: 0x7F0300B2
			public static int coordinatorLayoutStyle = 2130903218;
			
			// aapt resource value: 0x7F0300B3
			public static int cornerRadius = 2130903219;
			
			// aapt resource value: 0x7F0300B4
			public static int counterEnabled = 2130903220;
			
			// aapt resource value: 0x7F042002
			public static int counterMaxLength = 2130976770;
			
			// aapt resource value: 0x7F0300B6
			public static int counterOverflowTextAppearance = 2130903222;
			
			// aapt resource value: 0x7F0300B7
			public static int counterTextAppearance = 2130903223;
			
			// aapt resource value: 0x7F0300B8
			public static int customNavigationLayout = 2130903224;
			
			// aapt resource value: 0x7F0300B9
			public static int defaultQueryHint = 2130903225;
			
			// aapt resource value: 0x7F041001
			public static int descriptionText = 2130972673;
			
			// aapt resource value: 0x7F0300BA
			public static int dialogCornerRadius = 2130903226;
			
			// aapt resource value: 0x7F0300BB
			public static int dialogPreferredPadding = 2130903227;
			
			// aapt resource value: 0x7F0300BC
			public static int dialogTheme = 2130903228;
			
			// aapt resource value: 0x7F0300BD
			public static int disablingColor = 2130903229;
			
			// aapt resource value: 0x7F0300BE
			public static int displayOptions = 2130903230;
			
			// aapt resource value: 0x7F0300BF
			public static int divider = 2130903231;
			
			// aapt resource value: 0x7F0300C0
			public static int dividerHorizontal = 2130903232;
			
			// aapt resource value: 0x7F0300C1
			public static int dividerPadding = 2130903233;
			
			// aapt resource value: 0x7F0300C2
			public static int dividerVertical = 2130903234;
			
			// aapt resource value: 0x7F0300C3
			public static int drawableBottomCompat = 2130903235;
			
			// aapt resource value: 0x7F0300C4
			public static int drawableEndCompat = 2130903236;
			
			// aapt resource value: 0x7F0300C5
			public static int drawableLeftCompat = 2130903237;
			
			// aapt resource value: 0x7F0300C6
			public static int drawableRightCompat = 2130903238;
			
			// aapt resource value: 0x7F0300C7
			public static int drawableSize = 2130903239;
			
			// aapt resource value: 0x7F0300C8
			public static int drawableStartCompat = 2130903240;
			
			// aapt resource value: 0x7F0300C9
			public static int drawableTint = 2130903241;
			
			// aapt resource value: 0x7F0300CA
			public static int drawableTintMode = 2130903242;
			
			// aapt resource value: 0x7F0300CB
			public static int drawableTopCompat = 2130903243;
			
			// aapt resource value: 0x7F0300CC
			public static int drawerArrowStyle = 2130903244;
			
			// aapt resource value: 0x7F0300CD
			public static int dropDownListViewStyle = 2130903245;
			
			// aapt resource value: 0x7F042003
			public static int dropShadow = 2130976771;
			
			// aapt resource value: 0x7F0300CF
			public static int dropdownListPreferredItemHeight = 2130903247;
			
			// aapt resource value: 0x7F0300D0
			public static int editTextBackground = 2130903248;
			
			// aapt resource value: 0x7F0300D1
			public static int editTextColor = 2130903249;
			
			// aapt resource value: 0x7F0300D2
			public static int editTextStyle = 2130903250;
			
			// aapt resource value: 0x7F0300D3
			public static int elevation = 2130903251;
			
			// aapt resource value: 0x7F0300D4
			public static int enforceMaterialTheme = 2130903252;
			
			// aapt resource value: 0x7F0300D5
			public static int enforceTextAppearance = 2130903253;
			
			// aapt resource value: 0x7F041002
			public static int errorColor = 2130972674;
			
			// aapt resource value: 0x7F0300D7
			public static int errorEnabled = 2130903255;
			
			// aapt resource value: 0x7F042004
			public static int errorStateColor = 2130976772;
			
			// aapt resource value: 0x7F0300D8
			public static int errorTextAppearance = 2130903256;
			
			// aapt resource value: 0x7F0300D9
			public static int expandActivityOverflowButtonDrawable = 2130903257;
			
			// aapt resource value: 0x7F0300DA
			public static int expanded = 2130903258;
			
			// aapt resource value: 0x7F0300DB
			public static int expandedTitleGravity = 2130903259;
			
			// aapt resource value: 0x7F0300DC
			public static int expandedTitleMargin = 2130903260;
			
			// aapt resource value: 0x7F0300DD
			public static int expandedTitleMarginBottom = 2130903261;
			
			// aapt resource value: 0x7F0300DE
			public static int expandedTitleMarginEnd = 2130903262;
			
			// aapt resource value: 0x7F0300DF
			public static int expandedTitleMarginStart = 2130903263;
			
			// aapt resource value: 0x7F0300E0
			public static int expandedTitleMarginTop = 2130903264;
			
			// aapt resource value: 0x7F0300E1
			public static int expandedTitleTextAppearance = 2130903265;
			
			// aapt resource value: 0x7F0300E2
			public static int fabAlignmentMode = 2130903266;
			
			// aapt resource value: 0x7F0300E3
			public static int fabCradleMargin = 2130903267;
			
			// aapt resource value: 0x7F0300E4
			public static int fabCradleRoundedCornerRadius = 2130903268;
			
			// aapt resource value: 0x7F0300E5
			public static int fabCradleVerticalOffset = 2130903269;
			
			// aapt resource value: 0x7F0300E6
			public static int fabCustomSize = 2130903270;
			
			// aapt resource value: 0x7F0300E7
			public static int fabSize = 2130903271;
			
			// aapt resource value: 0x7F0300E8
			public static int fastScrollEnabled = 2130903272;
			
			// aapt resource value: 0x7F0300E9
			public static int fastScrollHorizontalThumbDrawable = 2130903273;
			
			// aapt resource value: 0x7F0300EA
			public static int fastScrollHorizontalTrackDrawable = 2130903274;
			
			// aapt resource value: 0x7F0300EB
			public static int fastScrollVerticalThumbDrawable = 2130903275;
			
			// aapt resource value: 0x7F0300EC
			public static int fastScrollVerticalTrackDrawable = 2130903276;
			
			// aapt resource value: 0x7F0300ED
			public static int firstBaselineToTopHeight = 2130903277;
			
			// aapt resource value: 0x7F0300EE
			public static int floatingActionButtonStyle = 2130903278;
			
			// aapt resource value: 0x7F0300EF
			public static int flyoutCornerRadiusTop = 2130903279;
			
			// aapt resource value: 0x7F0300F0
			public static int font = 2130903280;
			
			// aapt resource value: 0x7F0300F1
			public static int fontFamily = 2130903281;
			
			// aapt resource value: 0x7F0300F2
			public static int fontProviderAuthority = 2130903282;
			
			// aapt resource value: 0x7F0300F3
			public static int fontProviderCerts = 2130903283;
			
			// aapt resource value: 0x7F0300F4
			public static int fontProviderFetchStrategy = 2130903284;
			
			// aapt resource value: 0x7F0300F5
			public static int fontProviderFetchTimeout = 2130903285;
			
			// aapt resource value: 0x7F0300F6
			public static int fontProviderPackage = 2130903286;
			
			// aapt resource value: 0x7F0300F7
			public static int fontProviderQuery = 2130903287;
			
			// aapt resource value: 0x7F0300F8
			public static int fontStyle = 2130903288;
			
			// aapt resource value: 0x7F0300F9
			public static int fontVariationSettings = 2130903289;
			
			// aapt resource value: 0x7F0300FA
			public static int fontWeight = 2130903290;
			
			// aapt resource value: 0x7F0300FB
			public static int foregroundInsidePadding = 2130903291;
			
			// aapt resource value: 0x7F0300FC
			public static int gapBetweenBars = 2130903292;
			
			// aapt resource value: 0x7F0300FD
			public static int goIcon = 2130903293;
			
			// aapt resource value: 0x7F0300FE
			public static int headerLayout = 2130903294;
			
			// aapt resource value: 0x7F0300FF
			public static int height = 2130903295;
			
			// aapt resource value: 0x7F030100
			public static int helperText = 2130903296;
			
			// aapt resource value: 0x7F030101
			public static int helperTextEnabled = 2130903297;
			
			// aapt resource value: 0x7F030102
			public static int helperTextTextAppearance = 2130903298;
			
			// aapt resource value: 0x7F030103
			public static int heroButtonBackgroundColor = 2130903299;
			
			// aapt resource value: 0x7F030104
			public static int heroButtonBorderColor = 2130903300;
			
			// aapt resource value: 0x7F030105
			public static int heroButtonBorderWidth = 2130903301;
			
			// aapt resource value: 0x7F030106
			public static int heroButtonCornerRadius = 2130903302;
			
			// aapt resource value: 0x7F030107
			public static int heroButtonDropShadow = 2130903303;
			
			// aapt resource value: 0x7F030108
			public static int heroButtonForegroundColor = 2130903304;
			
			// aapt resource value: 0x7F030109
			public static int heroButtonPreferredWidth = 2130903305;
			
			// aapt resource value: 0x7F03010A
			public static int heroColor = 2130903306;
			
			// aapt resource value: 0x7F03010B
			public static int hideMotionSpec = 2130903307;
			
			// aapt resource value: 0x7F03010C
			public static int hideOnContentScroll = 2130903308;
			
			// aapt resource value: 0x7F03010D
			public static int hideOnScroll = 2130903309;
			
			// aapt resource value: 0x7F042005
			public static int hint = 2130976773;
			
			// aapt resource value: 0x7F03010E
			public static int hintAnimationEnabled = 2130903310;
			
			// aapt resource value: 0x7F03010F
			public static int hintEnabled = 2130903311;
			
			// aapt resource value: 0x7F030110
			public static int hintTextAppearance = 2130903312;
			
			// aapt resource value: 0x7F030111
			public static int homeAsUpIndicator = 2130903313;
			
			// aapt resource value: 0x7F030112
			public static int homeLayout = 2130903314;
			
			// aapt resource value: 0x7F030113
			public static int hoveredFocusedTranslationZ = 2130903315;
			
			// aapt resource value: 0x7F030114
			public static int icon = 2130903316;
			
			// aapt resource value: 0x7F030115
			public static int iconEndPadding = 2130903317;
			
			// aapt resource value: 0x7F030116
			public static int iconGravity = 2130903318;
			
			// aapt resource value: 0x7F030117
			public static int iconPadding = 2130903319;
			
			// aapt resource value: 0x7F030118
			public static int iconSize = 2130903320;
			
			// aapt resource value: 0x7F030119
			public static int iconStartPadding = 2130903321;
			
			// aapt resource value: 0x7F03011A
			public static int iconTint = 2130903322;
			
			// aapt resource value: 0x7F03011B
			public static int iconTintMode = 2130903323;
			
			// aapt resource value: 0x7F03011C
			public static int iconifiedByDefault = 2130903324;
			
			// aapt resource value: 0x7F03011D
			public static int imageButtonStyle = 2130903325;
			
			// aapt resource value: 0x7F03011E
			public static int imageCardMarginEnd = 2130903326;
			
			// aapt resource value: 0x7F03011F
			public static int imageCardMarginStart = 2130903327;
			
			// aapt resource value: 0x7F030120
			public static int imageCardMarginTop = 2130903328;
			
			// aapt resource value: 0x7F030121
			public static int inAppNotificationCornerRadius = 2130903329;
			
			// aapt resource value: 0x7F030122
			public static int inAppNotificationMaxLines = 2130903330;
			
			// aapt resource value: 0x7F030123
			public static int inAppNotificationMinHeight = 2130903331;
			
			// aapt resource value: 0x7F030124
			public static int inAppNotificationPreferredWidth = 2130903332;
			
			// aapt resource value: 0x7F030125
			public static int indeterminateProgressStyle = 2130903333;
			
			// aapt resource value: 0x7F030126
			public static int initialActivityCount = 2130903334;
			
			// aapt resource value: 0x7F030127
			public static int insetForeground = 2130903335;
			
			// aapt resource value: 0x7F030128
			public static int isLightTheme = 2130903336;
			
			// aapt resource value: 0x7F030129
			public static int itemBackground = 2130903337;
			
			// aapt resource value: 0x7F03012A
			public static int itemHorizontalPadding = 2130903338;
			
			// aapt resource value: 0x7F03012B
			public static int itemHorizontalTranslationEnabled = 2130903339;
			
			// aapt resource value: 0x7F03012C
			public static int itemIconPadding = 2130903340;
			
			// aapt resource value: 0x7F03012D
			public static int itemIconSize = 2130903341;
			
			// aapt resource value: 0x7F03012E
			public static int itemIconTint = 2130903342;
			
			// aapt resource value: 0x7F03012F
			public static int itemPadding = 2130903343;
			
			// aapt resource value: 0x7F030130
			public static int itemSpacing = 2130903344;
			
			// aapt resource value: 0x7F030131
			public static int itemTextAppearance = 2130903345;
			
			// aapt resource value: 0x7F030132
			public static int itemTextAppearanceActive = 2130903346;
			
			// aapt resource value: 0x7F030133
			public static int itemTextAppearanceInactive = 2130903347;
			
			// aapt resource value: 0x7F030134
			public static int itemTextColor = 2130903348;
			
			// aapt resource value: 0x7F030135
			public static int keylines = 2130903349;
			
			// aapt resource value: 0x7F030136
			public static int labelVisibilityMode = 2130903350;
			
			// aapt resource value: 0x7F030137
			public static int lastBaselineToBottomHeight = 2130903351;
			
			// aapt resource value: 0x7F030138
			public static int layout = 2130903352;
			
			// aapt resource value: 0x7F030139
			public static int layoutManager = 2130903353;
			
			// aapt resource value: 0x7F03013A
			public static int layout_anchor = 2130903354;
			
			// aapt resource value: 0x7F03013B
			public static int layout_anchorGravity = 2130903355;
			
			// aapt resource value: 0x7F03013C
			public static int layout_behavior = 2130903356;
			
			// aapt resource value: 0x7F03013D
			public static int layout_collapseMode = 2130903357;
			
			// aapt resource value: 0x7F03013E
			public static int layout_collapseParallaxMultiplier = 2130903358;
			
			// aapt resource value: 0x7F03013F
			public static int layout_dodgeInsetEdges = 2130903359;
			
			// aapt resource value: 0x7F030140
			public static int layout_insetEdge = 2130903360;
			
			// aapt resource value: 0x7F030141
			public static int layout_keyline = 2130903361;
			
			// aapt resource value: 0x7F030142
			public static int layout_scrollFlags = 2130903362;
			
			// aapt resource value: 0x7F030143
			public static int layout_scrollInterpolator = 2130903363;
			
			// aapt resource value: 0x7F041003
			public static int leftIcon = 2130972675;
			
			// aapt resource value: 0x7F041004
			public static int leftIconPadding = 2130972676;
			
			// aapt resource value: 0x7F041005
			public static int leftIconSize = 2130972677;
			
			// aapt resource value: 0x7F030144
			public static int liftOnScroll = 2130903364;
			
			// aapt resource value: 0x7F030145
			public static int lineHeight = 2130903365;
			
			// aapt resource value: 0x7F030146
			public static int lineSpacing = 2130903366;
			
			// aapt resource value: 0x7F030147
			public static int linkButtonForegroundColor = 2130903367;
			
			// aapt resource value: 0x7F030148
			public static int listChoiceBackgroundIndicator = 2130903368;
			
			// aapt resource value: 0x7F030149
			public static int listChoiceIndicatorMultipleAnimated = 2130903369;
			
			// aapt resource value: 0x7F03014A
			public static int listChoiceIndicatorSingleAnimated = 2130903370;
			
			// aapt resource value: 0x7F03014B
			public static int listDividerAlertDialog = 2130903371;
			
			// aapt resource value: 0x7F03014C
			public static int listItemLayout = 2130903372;
			
			// aapt resource value: 0x7F03014D
			public static int listLayout = 2130903373;
			
			// aapt resource value: 0x7F03014E
			public static int listMenuViewStyle = 2130903374;
			
			// aapt resource value: 0x7F03014F
			public static int listPopupWindowStyle = 2130903375;
			
			// aapt resource value: 0x7F030150
			public static int listPreferredItemHeight = 2130903376;
			
			// aapt resource value: 0x7F030151
			public static int listPreferredItemHeightLarge = 2130903377;
			
			// aapt resource value: 0x7F030152
			public static int listPreferredItemHeightSmall = 2130903378;
			
			// aapt resource value: 0x7F030153
			public static int listPreferredItemPaddingEnd = 2130903379;
			
			// aapt resource value: 0x7F030154
			public static int listPreferredItemPaddingLeft = 2130903380;
			
			// aapt resource value: 0x7F030155
			public static int listPreferredItemPaddingRight = 2130903381;
			
			// aapt resource value: 0x7F030156
			public static int listPreferredItemPaddingStart = 2130903382;
			
			// aapt resource value: 0x7F030157
			public static int logo = 2130903383;
			
			// aapt resource value: 0x7F030158
			public static int logoDescription = 2130903384;
			
			// aapt resource value: 0x7F030159
			public static int materialButtonStyle = 2130903385;
			
			// aapt resource value: 0x7F03015A
			public static int materialCardViewStyle = 2130903386;
			
			// aapt resource value: 0x7F03015B
			public static int maxActionInlineWidth = 2130903387;
			
			// aapt resource value: 0x7F03015C
			public static int maxButtonHeight = 2130903388;
			
			// aapt resource value: 0x7F04A000
			public static int maxHeight = 2131009536;
			
			// aapt resource value: 0x7F03015D
			public static int maxImageSize = 2130903389;
			
			// aapt resource value: 0x7F03015E
			public static int measureWithLargestChild = 2130903390;
			
			// aapt resource value: 0x7F03015F
			public static int menu = 2130903391;
			
			// aapt resource value: 0x7F030160
			public static int miscColor = 2130903392;
			
			// aapt resource value: 0x7F030161
			public static int miscVariant1Color = 2130903393;
			
			// aapt resource value: 0x7F030162
			public static int multiChoiceItemLayout = 2130903394;
			
			// aapt resource value: 0x7F030163
			public static int navigationContentDescription = 2130903395;
			
			// aapt resource value: 0x7F030164
			public static int navigationIcon = 2130903396;
			
			// aapt resource value: 0x7F030165
			public static int navigationMode = 2130903397;
			
			// aapt resource value: 0x7F030166
			public static int navigationViewStyle = 2130903398;
			
			// aapt resource value: 0x7F042006
			public static int normalStateColor = 2130976774;
			
			// aapt resource value: 0x7F030167
			public static int numericModifiers = 2130903399;
			
			// aapt resource value: 0x7F041006
			public static int onBackgroundColor = 2130972678;
			
			// aapt resource value: 0x7F030169
			public static int onBackgroundVariant1Color = 2130903401;
			
			// aapt resource value: 0x7F03016A
			public static int onBackgroundVariant2Color = 2130903402;
			
			// aapt resource value: 0x7F03016B
			public static int onBackgroundVariant3Color = 2130903403;
			
			// aapt resource value: 0x7F03016C
			public static int onBackgroundVariant4Color = 2130903404;
			
			// aapt resource value: 0x7F03016D
			public static int onDisablingColor = 2130903405;
			
			// aapt resource value: 0x7F03016E
			public static int onErrorColor = 2130903406;
			
			// aapt resource value: 0x7F03016F
			public static int onHeroColor = 2130903407;
			
			// aapt resource value: 0x7F030170
			public static int onMiscColor = 2130903408;
			
			// aapt resource value: 0x7F030171
			public static int onMiscVariant1Color = 2130903409;
			
			// aapt resource value: 0x7F030172
			public static int onPrimaryColor = 2130903410;
			
			// aapt resource value: 0x7F030173
			public static int onPrimaryVariantColor = 2130903411;
			
			// aapt resource value: 0x7F030174
			public static int onSecondaryColor = 2130903412;
			
			// aapt resource value: 0x7F030175
			public static int onSuccessColor = 2130903413;
			
			// aapt resource value: 0x7F030176
			public static int onSurfaceColor = 2130903414;
			
			// aapt resource value: 0x7F030177
			public static int onSurfaceVariant11Color = 2130903415;
			
			// aapt resource value: 0x7F030178
			public static int onSurfaceVariant1Color = 2130903416;
			
			// aapt resource value: 0x7F041007
			public static int onSurfaceVariant2Color = 2130972679;
			
			// aapt resource value: 0x7F03017A
			public static int onSurfaceVariant3Color = 2130903418;
			
			// aapt resource value: 0x7F03017B
			public static int onSurfaceVariant4Color = 2130903419;
			
			// aapt resource value: 0x7F03017C
			public static int onSurfaceVariant5Color = 2130903420;
			
			// aapt resource value: 0x7F03017D
			public static int onSurfaceVariant6Color = 2130903421;
			
			// aapt resource value: 0x7F03017E
			public static int onSurfaceVariant7Color = 2130903422;
			
			// aapt resource value: 0x7F03017F
			public static int onSurfaceVariant8Color = 2130903423;
			
			// aapt resource value: 0x7F030180
			public static int onSurfaceVariant9Color = 2130903424;
			
			// aapt resource value: 0x7F030181
			public static int onTertiaryColor = 2130903425;
			
			// aapt resource value: 0x7F030182
			public static int orderBarDropShadow = 2130903426;
			
			// aapt resource value: 0x7F030183
			public static int overlapAnchor = 2130903427;
			
			// aapt resource value: 0x7F030184
			public static int paddingBottomNoButtons = 2130903428;
			
			// aapt resource value: 0x7F030185
			public static int paddingEnd = 2130903429;
			
			// aapt resource value: 0x7F030186
			public static int paddingStart = 2130903430;
			
			// aapt resource value: 0x7F030187
			public static int paddingTopNoTitle = 2130903431;
			
			// aapt resource value: 0x7F030188
			public static int panelBackground = 2130903432;
			
			// aapt resource value: 0x7F030189
			public static int panelMenuListTheme = 2130903433;
			
			// aapt resource value: 0x7F03018A
			public static int panelMenuListWidth = 2130903434;
			
			// aapt resource value: 0x7F03018B
			public static int passwordToggleContentDescription = 2130903435;
			
			// aapt resource value: 0x7F03018C
			public static int passwordToggleDrawable = 2130903436;
			
			// aapt resource value: 0x7F03018D
			public static int passwordToggleEnabled = 2130903437;
			
			// aapt resource value: 0x7F03018E
			public static int passwordToggleTint = 2130903438;
			
			// aapt resource value: 0x7F03018F
			public static int passwordToggleTintMode = 2130903439;
			
			// aapt resource value: 0x7F030190
			public static int popupMenuStyle = 2130903440;
			
			// aapt resource value: 0x7F030191
			public static int popupTheme = 2130903441;
			
			// aapt resource value: 0x7F030192
			public static int popupWindowStyle = 2130903442;
			
			// aapt resource value: 0x7F030193
			public static int preserveIconSpacing = 2130903443;
			
			// aapt resource value: 0x7F030194
			public static int pressedTranslationZ = 2130903444;
			
			// aapt resource value: 0x7F030195
			public static int primaryButtonBackgroundColor = 2130903445;
			
			// aapt resource value: 0x7F030196
			public static int primaryButtonBorderColor = 2130903446;
			
			// aapt resource value: 0x7F030197
			public static int primaryButtonBorderWidth = 2130903447;
			
			// aapt resource value: 0x7F030198
			public static int primaryButtonCornerRadius = 2130903448;
			
			// aapt resource value: 0x7F030199
			public static int primaryButtonDisabledBackgroundColor = 2130903449;
			
			// aapt resource value: 0x7F03019A
			public static int primaryButtonDropShadow = 2130903450;
			
			// aapt resource value: 0x7F03019B
			public static int primaryButtonForegroundColor = 2130903451;
			
			// aapt resource value: 0x7F03019C
			public static int primaryButtonPreferredWidth = 2130903452;
			
			// aapt resource value: 0x7F03019D
			public static int primaryColor = 2130903453;
			
			// aapt resource value: 0x7F03019E
			public static int primaryVariantColor = 2130903454;
			
			// aapt resource value: 0x7F03019F
			public static int progressBarPadding = 2130903455;
			
			// aapt resource value: 0x7F0301A0
			public static int progressBarStyle = 2130903456;
			
			// aapt resource value: 0x7F0301A1
			public static int queryBackground = 2130903457;
			
			// aapt resource value: 0x7F0301A2
			public static int queryHint = 2130903458;
			
			// aapt resource value: 0x7F0301A3
			public static int radioButtonStyle = 2130903459;
			
			// aapt resource value: 0x7F0301A4
			public static int ratingBarStyle = 2130903460;
			
			// aapt resource value: 0x7F0301A5
			public static int ratingBarStyleIndicator = 2130903461;
			
			// aapt resource value: 0x7F0301A6
			public static int ratingBarStyleSmall = 2130903462;
			
			// aapt resource value: 0x7F0301A7
			public static int recyclerViewStyle = 2130903463;
			
			// aapt resource value: 0x7F042008
			public static int required = 2130976776;
			
			// aapt resource value: 0x7F0301A8
			public static int reverseLayout = 2130903464;
			
			// aapt resource value: 0x7F0301A9
			public static int rippleColor = 2130903465;
			
			// aapt resource value: 0x7F0301AA
			public static int scrimAnimationDuration = 2130903466;
			
			// aapt resource value: 0x7F0301AB
			public static int scrimBackground = 2130903467;
			
			// aapt resource value: 0x7F0301AC
			public static int scrimVisibleHeightTrigger = 2130903468;
			
			// aapt resource value: 0x7F0301AD
			public static int searchHintIcon = 2130903469;
			
			// aapt resource value: 0x7F0301AE
			public static int searchIcon = 2130903470;
			
			// aapt resource value: 0x7F0301AF
			public static int searchViewStyle = 2130903471;
			
			// aapt resource value: 0x7F0301B0
			public static int secondaryButtonBackgroundColor = 2130903472;
			
			// aapt resource value: 0x7F0301B1
			public static int secondaryButtonBorderColor = 2130903473;
			
			// aapt resource value: 0x7F0301B2
			public static int secondaryButtonBorderWidth = 2130903474;
			
			// aapt resource value: 0x7F0301B3
			public static int secondaryButtonCornerRadius = 2130903475;
			
			// aapt resource value: 0x7F0301B4
			public static int secondaryButtonDropShadow = 2130903476;
			
			// aapt resource value: 0x7F0301B5
			public static int secondaryButtonForegroundColor = 2130903477;
			
			// aapt resource value: 0x7F0301B6
			public static int secondaryButtonPreferredWidth = 2130903478;
			
			// aapt resource value: 0x7F0301B7
			public static int secondaryColor = 2130903479;
			
			// aapt resource value: 0x7F0301B8
			public static int seekBarStyle = 2130903480;
			
			// aapt resource value: 0x7F0301B9
			public static int selectableItemBackground = 2130903481;
			
			// aapt resource value: 0x7F0301BA
			public static int selectableItemBackgroundBorderless = 2130903482;
			
			// aapt resource value: 0x7F0301BB
			public static int showAsAction = 2130903483;
			
			// aapt resource value: 0x7F0301BC
			public static int showDividers = 2130903484;
			
			// aapt resource value: 0x7F0301BD
			public static int showMotionSpec = 2130903485;
			
			// aapt resource value: 0x7F0301BE
			public static int showText = 2130903486;
			
			// aapt resource value: 0x7F0301BF
			public static int showTitle = 2130903487;
			
			// aapt resource value: 0x7F0301C0
			public static int singleChoiceItemLayout = 2130903488;
			
			// aapt resource value: 0x7F0301C1
			public static int singleLine = 2130903489;
			
			// aapt resource value: 0x7F0301C2
			public static int singleSelection = 2130903490;
			
			// aapt resource value: 0x7F0301C3
			public static int snackbarButtonStyle = 2130903491;
			
			// aapt resource value: 0x7F0301C4
			public static int snackbarStyle = 2130903492;
			
			// aapt resource value: 0x7F0301C5
			public static int spanCount = 2130903493;
			
			// aapt resource value: 0x7F0301C6
			public static int specialOfferCardButtonsDividerWidth = 2130903494;
			
			// aapt resource value: 0x7F0301C7
			public static int specialOfferCardCornerRadius = 2130903495;
			
			// aapt resource value: 0x7F0301C8
			public static int specialOfferCardDropShadow = 2130903496;
			
			// aapt resource value: 0x7F0301C9
			public static int specialOfferCardOutlineWidth = 2130903497;
			
			// aapt resource value: 0x7F0301CA
			public static int spinBars = 2130903498;
			
			// aapt resource value: 0x7F0301CB
			public static int spinnerDropDownItemStyle = 2130903499;
			
			// aapt resource value: 0x7F0301CC
			public static int spinnerStyle = 2130903500;
			
			// aapt resource value: 0x7F0301CD
			public static int splitTrack = 2130903501;
			
			// aapt resource value: 0x7F041008
			public static int src = 2130972680;
			
			// aapt resource value: 0x7F0301CE
			public static int srcCompat = 2130903502;
			
			// aapt resource value: 0x7F0301CF
			public static int stackFromEnd = 2130903503;
			
			// aapt resource value: 0x7F0301D0
			public static int state_above_anchor = 2130903504;
			
			// aapt resource value: 0x7F0301D1
			public static int state_collapsed = 2130903505;
			
			// aapt resource value: 0x7F0301D2
			public static int state_collapsible = 2130903506;
			
			// aapt resource value: 0x7F0301D3
			public static int state_liftable = 2130903507;
			
			// aapt resource value: 0x7F0301D4
			public static int state_lifted = 2130903508;
			
			// aapt resource value: 0x7F0301D5
			public static int statusBarBackground = 2130903509;
			
			// aapt resource value: 0x7F0301D6
			public static int statusBarScrim = 2130903510;
			
			// aapt resource value: 0x7F0301D7
			public static int strokeColor = 2130903511;
			
			// aapt resource value: 0x7F0301D8
			public static int strokeWidth = 2130903512;
			
			// aapt resource value: 0x7F0301D9
			public static int subMenuArrow = 2130903513;
			
			// aapt resource value: 0x7F0301DA
			public static int submitBackground = 2130903514;
			
			// aapt resource value: 0x7F0301DB
			public static int subtitle = 2130903515;
			
			// aapt resource value: 0x7F0301DC
			public static int subtitleTextAppearance = 2130903516;
			
			// aapt resource value: 0x7F0301DD
			public static int subtitleTextColor = 2130903517;
			
			// aapt resource value: 0x7F0301DE
			public static int subtitleTextStyle = 2130903518;
			
			// aapt resource value: 0x7F0301DF
			public static int successColor = 2130903519;
			
			// aapt resource value: 0x7F0301E0
			public static int suggestionRowLayout = 2130903520;
			
			// aapt resource value: 0x7F0301E1
			public static int surfaceColor = 2130903521;
			
			// aapt resource value: 0x7F0301E2
			public static int surfaceVariant11Color = 2130903522;
			
			// aapt resource value: 0x7F0301E3
			public static int surfaceVariant1Color = 2130903523;
			
			// aapt resource value: 0x7F0301E4
			public static int surfaceVariant2Color = 2130903524;
			
			// aapt resource value: 0x7F0301E5
			public static int surfaceVariant3Color = 2130903525;
			
			// aapt resource value: 0x7F0301E6
			public static int surfaceVariant4Color = 2130903526;
			
			// aapt resource value: 0x7F0301E7
			public static int surfaceVariant5Color = 2130903527;
			
			// aapt resource value: 0x7F0301E8
			public static int surfaceVariant6Color = 2130903528;
			
			// aapt resource value: 0x7F0301E9
			public static int surfaceVariant7Color = 2130903529;
			
			// aapt resource value: 0x7F0301EA
			public static int surfaceVariant8Color = 2130903530;
			
			// aapt resource value: 0x7F0301EB
			public static int surfaceVariant9Color = 2130903531;
			
			// aapt resource value: 0x7F0301EC
			public static int switchMinWidth = 2130903532;
			
			// aapt resource value: 0x7F0301ED
			public static int switchPadding = 2130903533;
			
			// aapt resource value: 0x7F0301EE
			public static int switchStyle = 2130903534;
			
			// aapt resource value: 0x7F0301EF
			public static int switchTextAppearance = 2130903535;
			
			// aapt resource value: 0x7F0301F0
			public static int tabBackground = 2130903536;
			
			// aapt resource value: 0x7F0301F1
			public static int tabContentStart = 2130903537;
			
			// aapt resource value: 0x7F0301F2
			public static int tabGravity = 2130903538;
			
			// aapt resource value: 0x7F0301F3
			public static int tabIconTint = 2130903539;
			
			// aapt resource value: 0x7F0301F4
			public static int tabIconTintMode = 2130903540;
			
			// aapt resource value: 0x7F0301F5
			public static int tabIndicator = 2130903541;
			
			// aapt resource value: 0x7F0301F6
			public static int tabIndicatorAnimationDuration = 2130903542;
			
			// aapt resource value: 0x7F0301F7
			public static int tabIndicatorColor = 2130903543;
			
			// aapt resource value: 0x7F0301F8
			public static int tabIndicatorFullWidth = 2130903544;
			
			// aapt resource value: 0x7F0301F9
			public static int tabIndicatorGravity = 2130903545;
			
			// aapt resource value: 0x7F0301FA
			public static int tabIndicatorHeight = 2130903546;
			
			// aapt resource value: 0x7F0301FB
			public static int tabInlineLabel = 2130903547;
			
			// aapt resource value: 0x7F0301FC
			public static int tabMaxWidth = 2130903548;
			
			// aapt resource value: 0x7F0301FD
			public static int tabMinWidth = 2130903549;
			
			// aapt resource value: 0x7F0301FE
			public static int tabMode = 2130903550;
			
			// aapt resource value: 0x7F0301FF
			public static int tabPadding = 2130903551;
			
			// aapt resource value: 0x7F030200
			public static int tabPaddingBottom = 2130903552;
			
			// aapt resource value: 0x7F030201
			public static int tabPaddingEnd = 2130903553;
			
			// aapt resource value: 0x7F030202
			public static int tabPaddingStart = 2130903554;
			
			// aapt resource value: 0x7F030203
			public static int tabPaddingTop = 2130903555;
			
			// aapt resource value: 0x7F030204
			public static int tabRippleColor = 2130903556;
			
			// aapt resource value: 0x7F030205
			public static int tabSelectedTextColor = 2130903557;
			
			// aapt resource value: 0x7F030206
			public static int tabStyle = 2130903558;
			
			// aapt resource value: 0x7F030207
			public static int tabTextAppearance = 2130903559;
			
			// aapt resource value: 0x7F030208
			public static int tabTextColor = 2130903560;
			
			// aapt resource value: 0x7F030209
			public static int tabUnboundedRipple = 2130903561;
			
			// aapt resource value: 0x7F03020A
			public static int tertiaryButtonBackgroundColor = 2130903562;
			
			// aapt resource value: 0x7F03020B
			public static int tertiaryButtonBorderColor = 2130903563;
			
			// aapt resource value: 0x7F03020C
			public static int tertiaryButtonBorderWidth = 2130903564;
			
			// aapt resource value: 0x7F03020D
			public static int tertiaryButtonCornerRadius = 2130903565;
			
			// aapt resource value: 0x7F03020E
			public static int tertiaryButtonDropShadow = 2130903566;
			
			// aapt resource value: 0x7F03020F
			public static int tertiaryButtonForegroundColor = 2130903567;
			
			// aapt resource value: 0x7F030210
			public static int tertiaryButtonPreferredWidth = 2130903568;
			
			// aapt resource value: 0x7F030211
			public static int tertiaryColor = 2130903569;
			
			// aapt resource value: 0x7F041009
			public static int text = 2130972681;
			
			// aapt resource value: 0x7F030212
			public static int textAllCaps = 2130903570;
			
			// aapt resource value: 0x7F030213
			public static int textAppearanceBody1 = 2130903571;
			
			// aapt resource value: 0x7F030214
			public static int textAppearanceBody2 = 2130903572;
			
			// aapt resource value: 0x7F030215
			public static int textAppearanceButton = 2130903573;
			
			// aapt resource value: 0x7F030216
			public static int textAppearanceCaption = 2130903574;
			
			// aapt resource value: 0x7F030217
			public static int textAppearanceHeadline1 = 2130903575;
			
			// aapt resource value: 0x7F030218
			public static int textAppearanceHeadline2 = 2130903576;
			
			// aapt resource value: 0x7F030219
			public static int textAppearanceHeadline3 = 2130903577;
			
			// aapt resource value: 0x7F03021A
			public static int textAppearanceHeadline4 = 2130903578;
			
			// aapt resource value: 0x7F03021B
			public static int textAppearanceHeadline5 = 2130903579;
			
			// aapt resource value: 0x7F03021C
			public static int textAppearanceHeadline6 = 2130903580;
			
			// aapt resource value: 0x7F03021D
			public static int textAppearanceLargePopupMenu = 2130903581;
			
			// aapt resource value: 0x7F03021E
			public static int textAppearanceListItem = 2130903582;
			
			// aapt resource value: 0x7F03021F
			public static int textAppearanceListItemSecondary = 2130903583;
			
			// aapt resource value: 0x7F030220
			public static int textAppearanceListItemSmall = 2130903584;
			
			// aapt resource value: 0x7F030221
			public static int textAppearanceOverline = 2130903585;
			
			// aapt resource value: 0x7F030222
			public static int textAppearancePopupMenuHeader = 2130903586;
			
			// aapt resource value: 0x7F030223
			public static int textAppearanceSearchResultSubtitle = 2130903587;
			
			// aapt resource value: 0x7F030224
			public static int textAppearanceSearchResultTitle = 2130903588;
			
			// aapt resource value: 0x7F030225
			public static int textAppearanceSmallPopupMenu = 2130903589;
			
			// aapt resource value: 0x7F030226
			public static int textAppearanceSubtitle1 = 2130903590;
			
			// aapt resource value: 0x7F030227
			public static int textAppearanceSubtitle2 = 2130903591;
			
			// aapt resource value: 0x7F04100A
			public static int textColor = 2130972682;
			
			// aapt resource value: 0x7F030228
			public static int textColorAlertDialogListItem = 2130903592;
			
			// aapt resource value: 0x7F030229
			public static int textColorSearchUrl = 2130903593;
			
			// aapt resource value: 0x7F03022A
			public static int textEndPadding = 2130903594;
			
			// aapt resource value: 0x7F03022B
			public static int textInputStyle = 2130903595;
			
			// aapt resource value: 0x7F03022C
			public static int textLocale = 2130903596;
			
			// aapt resource value: 0x7F03022D
			public static int textStartPadding = 2130903597;
			
			// aapt resource value: 0x7F03022E
			public static int theme = 2130903598;
			
			// aapt resource value: 0x7F03022F
			public static int thickness = 2130903599;
			
			// aapt resource value: 0x7F030230
			public static int thumbTextPadding = 2130903600;
			
			// aapt resource value: 0x7F030231
			public static int thumbTint = 2130903601;
			
			// aapt resource value: 0x7F030232
			public static int thumbTintMode = 2130903602;
			
			// aapt resource value: 0x7F030233
			public static int tickMark = 2130903603;
			
			// aapt resource value: 0x7F030234
			public static int tickMarkTint = 2130903604;
			
			// aapt resource value: 0x7F030235
			public static int tickMarkTintMode = 2130903605;
			
			// aapt resource value: 0x7F04100B
			public static int timeText = 2130972683;
			
			// aapt resource value: 0x7F030236
			public static int tint = 2130903606;
			
			// aapt resource value: 0x7F030237
			public static int tintMode = 2130903607;
			
			// aapt resource value: 0x7F030238
			public static int title = 2130903608;
			
			// aapt resource value: 0x7F030239
			public static int titleEnabled = 2130903609;
			
			// aapt resource value: 0x7F03023A
			public static int titleMargin = 2130903610;
			
			// aapt resource value: 0x7F03023B
			public static int titleMarginBottom = 2130903611;
			
			// aapt resource value: 0x7F03023C
			public static int titleMarginEnd = 2130903612;
			
			// aapt resource value: 0x7F03023D
			public static int titleMarginStart = 2130903613;
			
			// aapt resource value: 0x7F03023E
			public static int titleMarginTop = 2130903614;
			
			// aapt resource value: 0x7F03023F
			public static int titleMargins = 2130903615;
			
			// aapt resource value: 0x7F030240
			public static int titleTextAppearance = 2130903616;
			
			// aapt resource value: 0x7F030241
			public static int titleTextColor = 2130903617;
			
			// aapt resource value: 0x7F030242
			public static int titleTextStyle = 2130903618;
			
			// aapt resource value: 0x7F030243
			public static int toolbarId = 2130903619;
			
			// aapt resource value: 0x7F030244
			public static int toolbarNavigationButtonStyle = 2130903620;
			
			// aapt resource value: 0x7F04A001
			public static int toolbarScrollFlags = 2131009537;
			
			// aapt resource value: 0x7F030245
			public static int toolbarStyle = 2130903621;
			
			// aapt resource value: 0x7F030246
			public static int tooltipForegroundColor = 2130903622;
			
			// aapt resource value: 0x7F030247
			public static int tooltipFrameBackground = 2130903623;
			
			// aapt resource value: 0x7F030248
			public static int tooltipText = 2130903624;
			
			// aapt resource value: 0x7F030249
			public static int topBarShadow = 2130903625;
			
			// aapt resource value: 0x7F03024A
			public static int track = 2130903626;
			
			// aapt resource value: 0x7F03024B
			public static int trackTint = 2130903627;
			
			// aapt resource value: 0x7F03024C
			public static int trackTintMode = 2130903628;
			
			// aapt resource value: 0x7F03024D
			public static int ttcIndex = 2130903629;
			
			// aapt resource value: 0x7F03024E
			public static int typeScaleStyleBody1AllCaps = 2130903630;
			
			// aapt resource value: 0x7F03024F
			public static int typeScaleStyleBody1Font = 2130903631;
			
			// aapt resource value: 0x7F030250
			public static int typeScaleStyleBody1FontSize = 2130903632;
			
			// aapt resource value: 0x7F030251
			public static int typeScaleStyleBody1LetterSpacing = 2130903633;
			
			// aapt resource value: 0x7F030252
			public static int typeScaleStyleBody1LineHeightMultiplier = 2130903634;
			
			// aapt resource value: 0x7F030253
			public static int typeScaleStyleBody2AllCaps = 2130903635;
			
			// aapt resource value: 0x7F030254
			public static int typeScaleStyleBody2Font = 2130903636;
			
			// aapt resource value: 0x7F030255
			public static int typeScaleStyleBody2FontSize = 2130903637;
			
			// aapt resource value: 0x7F030256
			public static int typeScaleStyleBody2LetterSpacing = 2130903638;
			
			// aapt resource value: 0x7F030257
			public static int typeScaleStyleBody2LineHeightMultiplier = 2130903639;
			
			// aapt resource value: 0x7F030258
			public static int typeScaleStyleButtonAllCaps = 2130903640;
			
			// aapt resource value: 0x7F030259
			public static int typeScaleStyleButtonFont = 2130903641;
			
			// aapt resource value: 0x7F03025A
			public static int typeScaleStyleButtonFontSize = 2130903642;
			
			// aapt resource value: 0x7F03025B
			public static int typeScaleStyleButtonLetterSpacing = 2130903643;
			
			// aapt resource value: 0x7F03025C
			public static int typeScaleStyleButtonLineHeightMultiplier = 2130903644;
			
			// aapt resource value: 0x7F03025D
			public static int typeScaleStyleCaptionAllCaps = 2130903645;
			
			// aapt resource value: 0x7F03025E
			public static int typeScaleStyleCaptionFont = 2130903646;
			
			// aapt resource value: 0x7F03025F
			public static int typeScaleStyleCaptionFontSize = 2130903647;
			
			// aapt resource value: 0x7F030260
			public static int typeScaleStyleCaptionLetterSpacing = 2130903648;
			
			// aapt resource value: 0x7F030261
			public static int typeScaleStyleCaptionLineHeightMultiplier = 2130903649;
			
			// aapt resource value: 0x7F030262
			public static int typeScaleStyleH1HeadlineAllCaps = 2130903650;
			
			// aapt resource value: 0x7F030263
			public static int typeScaleStyleH1HeadlineFont = 2130903651;
			
			// aapt resource value: 0x7F030264
			public static int typeScaleStyleH1HeadlineFontSize = 2130903652;
			
			// aapt resource value: 0x7F030265
			public static int typeScaleStyleH1HeadlineLetterSpacing = 2130903653;
			
			// aapt resource value: 0x7F030266
			public static int typeScaleStyleH1HeadlineLineHeightMultiplier = 2130903654;
			
			// aapt resource value: 0x7F030267
			public static int typeScaleStyleH2HeadlineAllCaps = 2130903655;
			
			// aapt resource value: 0x7F030268
			public static int typeScaleStyleH2HeadlineFont = 2130903656;
			
			// aapt resource value: 0x7F030269
			public static int typeScaleStyleH2HeadlineFontSize = 2130903657;
			
			// aapt resource value: 0x7F03026A
			public static int typeScaleStyleH2HeadlineLetterSpacing = 2130903658;
			
			// aapt resource value: 0x7F03026B
			public static int typeScaleStyleH2HeadlineLineHeightMultiplier = 2130903659;
			
			// aapt resource value: 0x7F03026C
			public static int typeScaleStyleH3HeadlineAllCaps = 2130903660;
			
			// aapt resource value: 0x7F03026D
			public static int typeScaleStyleH3HeadlineFont = 2130903661;
			
			// aapt resource value: 0x7F03026E
			public static int typeScaleStyleH3HeadlineFontSize = 2130903662;
			
			// aapt resource value: 0x7F03026F
			public static int typeScaleStyleH3HeadlineLetterSpacing = 2130903663;
			
			// aapt resource value: 0x7F030270
			public static int typeScaleStyleH3HeadlineLineHeightMultiplier = 2130903664;
			
			// aapt resource value: 0x7F030271
			public static int typeScaleStyleH4HeadlineAllCaps = 2130903665;
			
			// aapt resource value: 0x7F030272
			public static int typeScaleStyleH4HeadlineFont = 2130903666;
			
			// aapt resource value: 0x7F030273
			public static int typeScaleStyleH4HeadlineFontSize = 2130903667;
			
			// aapt resource value: 0x7F030274
			public static int typeScaleStyleH4HeadlineLetterSpacing = 2130903668;
			
			// aapt resource value: 0x7F030275
			public static int typeScaleStyleH4HeadlineLineHeightMultiplier = 2130903669;
			
			// aapt resource value: 0x7F030276
			public static int typeScaleStyleH5HeadlineAllCaps = 2130903670;
			
			// aapt resource value: 0x7F030277
			public static int typeScaleStyleH5HeadlineFont = 2130903671;
			
			// aapt resource value: 0x7F030278
			public static int typeScaleStyleH5HeadlineFontSize = 2130903672;
			
			// aapt resource value: 0x7F030279
			public static int typeScaleStyleH5HeadlineLetterSpacing = 2130903673;
			
			// aapt resource value: 0x7F03027A
			public static int typeScaleStyleH5HeadlineLineHeightMultiplier = 2130903674;
			
			// aapt resource value: 0x7F03027B
			public static int typeScaleStyleH6HeadlineAllCaps = 2130903675;
			
			// aapt resource value: 0x7F03027C
			public static int typeScaleStyleH6HeadlineFont = 2130903676;
			
			// aapt resource value: 0x7F03027D
			public static int typeScaleStyleH6HeadlineFontSize = 2130903677;
			
			// aapt resource value: 0x7F03027E
			public static int typeScaleStyleH6HeadlineLetterSpacing = 2130903678;
			
			// aapt resource value: 0x7F03027F
			public static int typeScaleStyleH6HeadlineLineHeightMultiplier = 2130903679;
			
			// aapt resource value: 0x7F030280
			public static int typeScaleStyleOverline1AllCaps = 2130903680;
			
			// aapt resource value: 0x7F030281
			public static int typeScaleStyleOverline1Font = 2130903681;
			
			// aapt resource value: 0x7F030282
			public static int typeScaleStyleOverline1FontSize = 2130903682;
			
			// aapt resource value: 0x7F030283
			public static int typeScaleStyleOverline1LetterSpacing = 2130903683;
			
			// aapt resource value: 0x7F030284
			public static int typeScaleStyleOverline1LineHeightMultiplier = 2130903684;
			
			// aapt resource value: 0x7F030285
			public static int typeScaleStyleOverline2AllCaps = 2130903685;
			
			// aapt resource value: 0x7F030286
			public static int typeScaleStyleOverline2Font = 2130903686;
			
			// aapt resource value: 0x7F030287
			public static int typeScaleStyleOverline2FontSize = 2130903687;
			
			// aapt resource value: 0x7F030288
			public static int typeScaleStyleOverline2LetterSpacing = 2130903688;
			
			// aapt resource value: 0x7F030289
			public static int typeScaleStyleOverline2LineHeightMultiplier = 2130903689;
			
			// aapt resource value: 0x7F03028A
			public static int typeScaleStyleStylizedHeadlineAllCaps = 2130903690;
			
			// aapt resource value: 0x7F03028B
			public static int typeScaleStyleStylizedHeadlineFont = 2130903691;
			
			// aapt resource value: 0x7F03028C
			public static int typeScaleStyleStylizedHeadlineFontSize = 2130903692;
			
			// aapt resource value: 0x7F03028D
			public static int typeScaleStyleStylizedHeadlineLetterSpacing = 2130903693;
			
			// aapt resource value: 0x7F03028E
			public static int typeScaleStyleStylizedHeadlineLineHeightMultiplier = 2130903694;
			
			// aapt resource value: 0x7F03028F
			public static int typeScaleStyleSubtitle1AllCaps = 2130903695;
			
			// aapt resource value: 0x7F030290
			public static int typeScaleStyleSubtitle1Font = 2130903696;
			
			// aapt resource value: 0x7F030291
			public static int typeScaleStyleSubtitle1FontSize = 2130903697;
			
			// aapt resource value: 0x7F030292
			public static int typeScaleStyleSubtitle1LetterSpacing = 2130903698;
			
			// aapt resource value: 0x7F030293
			public static int typeScaleStyleSubtitle1LineHeightMultiplier = 2130903699;
			
			// aapt resource value: 0x7F030294
			public static int typeScaleStyleSubtitle2AllCaps = 2130903700;
			
			// aapt resource value: 0x7F030295
			public static int typeScaleStyleSubtitle2Font = 2130903701;
			
			// aapt resource value: 0x7F030296
			public static int typeScaleStyleSubtitle2FontSize = 2130903702;
			
			// aapt resource value: 0x7F030297
			public static int typeScaleStyleSubtitle2LetterSpacing = 2130903703;
			
			// aapt resource value: 0x7F030298
			public static int typeScaleStyleSubtitle2LineHeightMultiplier = 2130903704;
			
			// aapt resource value: 0x7F030299
			public static int typeScaleStyleTagAllCaps = 2130903705;
			
			// aapt resource value: 0x7F03029A
			public static int typeScaleStyleTagFont = 2130903706;
			
			// aapt resource value: 0x7F03029B
			public static int typeScaleStyleTagFontSize = 2130903707;
			
			// aapt resource value: 0x7F03029C
			public static int typeScaleStyleTagLetterSpacing = 2130903708;
			
			// aapt resource value: 0x7F03029D
			public static int typeScaleStyleTagLineHeightMultiplier = 2130903709;
			
			// aapt resource value: 0x7F03029E
			public static int useCompatPadding = 2130903710;
			
			// aapt resource value: 0x7F03029F
			public static int viewInflaterClass = 2130903711;
			
			// aapt resource value: 0x7F0302A0
			public static int voiceIcon = 2130903712;
			
			// aapt resource value: 0x7F0302A1
			public static int windowActionBar = 2130903713;
			
			// aapt resource value: 0x7F0302A2
			public static int windowActionBarOverlay = 2130903714;
			
			// aapt resource value: 0x7F0302A3
			public static int windowActionModeOverlay = 2130903715;
			
			// aapt resource value: 0x7F0302A4
			public static int windowFixedHeightMajor = 2130903716;
			
			// aapt resource value: 0x7F0302A5
			public static int windowFixedHeightMinor = 2130903717;
			
			// aapt resource value: 0x7F0302A6
			public static int windowFixedWidthMajor = 2130903718;
			
			// aapt resource value: 0x7F0302A7
			public static int windowFixedWidthMinor = 2130903719;
			
			// aapt resource value: 0x7F0302A8
			public static int windowMinWidthMajor = 2130903720;
			
			// aapt resource value: 0x7F0302A9
			public static int windowMinWidthMinor = 2130903721;
			
			// aapt resource value: 0x7F0302AA
			public static int windowNoTitle = 2130903722;
			
		}
		
		public partial class Color
		{
			
			static Color()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Color()
			{
			}
			
			// aapt resource value: 0x7F06A000
			public static int CheckoutTextColor = 2131140608;
			
			// aapt resource value: 0x7F06A001
			public static int FieldRequired = 2131140609;
			
			// aapt resource value: 0x7F06A002
			public static int alabaster = 2131140610;
			
			// aapt resource value: 0x7F06A003
			public static int red = 2131140611;
			
			// aapt resource value: 0x7F06A004
			public static int saddle_brown = 2131140612;
			
			// aapt resource value: 0x7F06A005
			public static int sh_inline_error = 2131140613;
			
			// aapt resource value: 0x7F06A006
			public static int sh_inline_information = 2131140614;
			
			// aapt resource value: 0x7F06A007
			public static int silver = 2131140615;
			
			// aapt resource value: 0x7F06A008
			public static int stepSelectorActiveColor = 2131140616;
			
			// aapt resource value: 0x7F06A009
			public static int stepSelectorNextActiveColor = 2131140617;
			
			// aapt resource value: 0x7F061000
			public static int transparent = 2131103744;
			
		}
		
		public partial class Dimension
		{
			
			static Dimension()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Dimension()
			{
			}
			
			// aapt resource value: 0x7F071000
			public static int basket_product_cell_image_height = 2131169280;
			
			// aapt resource value: 0x7F071001
			public static int basket_product_cell_image_width = 2131169281;
			
			// aapt resource value: 0x7F07A000
			public static int combo_review_product_item_image_height = 2131206144;
			
			// aapt resource value: 0x7F07A001
			public static int combo_review_product_item_image_width = 2131206145;
			
			// aapt resource value: 0x7F072000
			public static int inset1x = 2131173376;
			
			// aapt resource value: 0x7F072001
			public static int inset2x = 2131173377;
			
			// aapt resource value: 0x7F07A002
			public static int product_customization_info_item_width = 2131206146;
			
			// aapt resource value: 0x7F07A003
			public static int product_customization_item_thumbnail_height = 2131206147;
			
			// aapt resource value: 0x7F07A004
			public static int product_customization_item_thumbnail_width = 2131206148;
			
			// aapt resource value: 0x7F07A005
			public static int product_item_width = 2131206149;
			
			// aapt resource value: 0x7F07A006
			public static int product_thumbnail_height = 2131206150;
			
			// aapt resource value: 0x7F071002
			public static int size13_5x = 2131169282;
			
			// aapt resource value: 0x7F071003
			public static int size20_5x = 2131169283;
			
			// aapt resource value: 0x7F071004
			public static int size5_5x = 2131169284;
			
			// aapt resource value: 0x7F071005
			public static int size8_5x = 2131169285;
			
			// aapt resource value: 0x7F07A007
			public static int submenu_grid_column_width = 2131206151;
			
		}
		
		public partial class Drawable
		{
			
			static Drawable()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable()
			{
			}
			
			// aapt resource value: 0x7F08A01A
			public static int notification_icon = 2131271706;
			
			// aapt resource value: 0x7F08A000
			public static int back_arrow = 2131271680;
			
			// aapt resource value: 0x7F08A001
			public static int bg_menu_half_cicrcle = 2131271681;
			
			// aapt resource value: 0x7F08A002
			public static int border = 2131271682;
			
			// aapt resource value: 0x7F08A003
			public static int default_combo_wizard_step_selector_number_active_background = 2131271683;
			
			// aapt resource value: 0x7F08A004
			public static int default_combo_wizard_step_selector_number_inactive_background = 2131271684;
			
			// aapt resource value: 0x7F08A005
			public static int ic_action_add = 2131271685;
			
			// aapt resource value: 0x7F08A006
			public static int ic_action_remove = 2131271686;
			
			// aapt resource value: 0x7F08A007
			public static int ic_action_side = 2131271687;
			
			// aapt resource value: 0x7F081000
			public static int ic_alert_24 = 2131234816;
			
			// aapt resource value: 0x7F081001
			public static int ic_back_24 = 2131234817;
			
			// aapt resource value: 0x7F081002
			public static int ic_caution_24 = 2131234818;
			
			// aapt resource value: 0x7F08A008
			public static int ic_check_box_24dp = 2131271688;
			
			// aapt resource value: 0x7F08A009
			public static int ic_check_box_error_24dp = 2131271689;
			
			// aapt resource value: 0x7F08A00A
			public static int ic_cli = 2131271690;
			
			// aapt resource value: 0x7F081003
			public static int ic_disclosure_indicator_small_24 = 2131234819;
			
			// aapt resource value: 0x7F081004
			public static int ic_edit_24 = 2131234820;
			
			// aapt resource value: 0x7F08A00B
			public static int ic_empty_state_locations = 2131271691;
			
			// aapt resource value: 0x7F08A00C
			public static int ic_empty_state_rewards = 2131271692;
			
			// aapt resource value: 0x7F081005
			public static int ic_favorite_empty_24 = 2131234821;
			
			// aapt resource value: 0x7F081006
			public static int ic_favorite_filled_24 = 2131234822;
			
			// aapt resource value: 0x7F08A00D
			public static int ic_favorite_icon_not_select = 2131271693;
			
			// aapt resource value: 0x7F08A00E
			public static int ic_favorite_icon_select = 2131271694;
			
			// aapt resource value: 0x7F08A00F
			public static int ic_leaf = 2131271695;
			
			// aapt resource value: 0x7F081007
			public static int ic_password_eye_closed_24 = 2131234823;
			
			// aapt resource value: 0x7F081008
			public static int ic_password_eye_closed_error_24 = 2131234824;
			
			// aapt resource value: 0x7F081009
			public static int ic_password_eye_open_24 = 2131234825;
			
			// aapt resource value: 0x7F08100A
			public static int ic_password_eye_open_error_24 = 2131234826;
			
			// aapt resource value: 0x7F08100B
			public static int ic_remove_24 = 2131234827;
			
			// aapt resource value: 0x7F08100C
			public static int ic_remove_secondary_24 = 2131234828;
			
			// aapt resource value: 0x7F08100D
			public static int ic_save_24 = 2131234829;
			
			// aapt resource value: 0x7F08100E
			public static int ic_search_24 = 2131234830;
			
			// aapt resource value: 0x7F08100F
			public static int ic_selector_active_24 = 2131234831;
			
			// aapt resource value: 0x7F081010
			public static int ic_selector_default_24 = 2131234832;
			
			// aapt resource value: 0x7F081011
			public static int img_credit_card_light_36 = 2131234833;
			
			// aapt resource value: 0x7F081012
			public static int img_empty_state_dark_120 = 2131234834;
			
			// aapt resource value: 0x7F081013
			public static int img_empty_state_light_120 = 2131234835;
			
			// aapt resource value: 0x7F081014
			public static int img_gift_card_36 = 2131234836;
			
			// aapt resource value: 0x7F081015
			public static int img_guest_empty_state_dark_120 = 2131234837;
			
			// aapt resource value: 0x7F081016
			public static int img_guest_empty_state_light_120 = 2131234838;
			
			// aapt resource value: 0x7F08A010
			public static int img_new_reward_1 = 2131271696;
			
			// aapt resource value: 0x7F08A011
			public static int img_new_reward_2 = 2131271697;
			
			// aapt resource value: 0x7F08A012
			public static int img_new_reward_3 = 2131271698;
			
			// aapt resource value: 0x7F08A013
			public static int img_no_restaurant = 2131271699;
			
			// aapt resource value: 0x7F081017
			public static int img_order_type_delivery_120 = 2131234839;
			
			// aapt resource value: 0x7F081018
			public static int img_order_type_pickup_120 = 2131234840;
			
			// aapt resource value: 0x7F081019
			public static int img_order_type_table_side_120 = 2131234841;
			
			// aapt resource value: 0x7F08101A
			public static int img_pickup_curbside_120 = 2131234842;
			
			// aapt resource value: 0x7F08101B
			public static int img_pickup_station_120 = 2131234843;
			
			// aapt resource value: 0x7F08101C
			public static int img_pickup_window_120 = 2131234844;
			
			// aapt resource value: 0x7F08101D
			public static int img_pin_closed_48 = 2131234845;
			
			// aapt resource value: 0x7F08101E
			public static int img_pin_opened_48 = 2131234846;
			
			// aapt resource value: 0x7F08A014
			public static int product_customization_item_thumbnail_selected_background = 2131271700;
			
			// aapt resource value: 0x7F08A015
			public static int sides = 2131271701;
			
			// aapt resource value: 0x7F08A016
			public static int tag_label_add = 2131271702;
			
			// aapt resource value: 0x7F08A017
			public static int tag_label_chosen = 2131271703;
			
			// aapt resource value: 0x7F08A018
			public static int tag_label_remove = 2131271704;
			
			// aapt resource value: 0x7F08A019
			public static int tag_label_replace = 2131271705;
			
			// aapt resource value: 0x7F082000
			public static int top_bar_shadow_pattern = 2131238912;
			
		}
		
		public partial class Id
		{
			
			static Id()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id()
			{
			}
			
			// aapt resource value: 0x7F0BA000
			public static int AltScreenState = 2131468288;
			
			// aapt resource value: 0x7F090141
			public static int anchor_item_indicator_view = 2131296577;
			
			// aapt resource value: 0x7F090142
			public static int anchor_item_title_text_view = 2131296578;
			
			// aapt resource value: 0x7F0BA806
			public static int available_reward_applied_image_view = 2131470342;
			
			// aapt resource value: 0x7F0BA805
			public static int available_reward_description_text_view = 2131470341;
			
			// aapt resource value: 0x7F0BA807
			public static int available_reward_select_button = 2131470343;
			
			// aapt resource value: 0x7F0BA804
			public static int available_reward_title_text_view = 2131470340;
			
			// aapt resource value: 0x7F0BA803
			public static int available_rewards_activity_indicator_view = 2131470339;
			
			// aapt resource value: 0x7F0BA801
			public static int available_rewards_empty_state_text_view = 2131470337;
			
			// aapt resource value: 0x7F0BA800
			public static int available_rewards_list = 2131470336;
			
			// aapt resource value: 0x7F0BA802
			public static int available_rewards_my_rewards_button = 2131470338;
			
			// aapt resource value: 0x7F0B1000
			public static int BackToMapImageButton = 2131431424;
			
			// aapt resource value: 0x7F0BA001
			public static int CaloriesLabel = 2131468289;
			
			// aapt resource value: 0x7F0BA002
			public static int CaloriesTextView = 2131468290;
			
			// aapt resource value: 0x7F0B1001
			public static int ChangeMapModeImageButton = 2131431425;
			
			// aapt resource value: 0x7F0BA815
			public static int combo_review_title_item_base_cost_text_view = 2131470357;
			
			// aapt resource value: 0x7F0BA814
			public static int combo_review_title_item_title_text_view = 2131470356;
			
			// aapt resource value: 0x7F090105
			public static int customization_group_name_text_view = 2131296517;
			
			// aapt resource value: 0x7F0BA003
			public static int DeleteItemButton = 2131468291;
			
			// aapt resource value: 0x7F09046B
			public static int included_ingredients_recycler_view = 2131297387;
			
			// aapt resource value: 0x7F0B1002
			public static int LoadingLayout = 2131431426;
			
			// aapt resource value: 0x7F0BA004
			public static int MaskView = 2131468292;
			
			// aapt resource value: 0x7F0BA005
			public static int ModifiersRecyclerView = 2131468293;
			
			// aapt resource value: 0x7F0BA006
			public static int NameTextView = 2131468294;
			
			// aapt resource value: 0x7F0BA812
			public static int optionCheckBox = 2131470354;
			
			// aapt resource value: 0x7F0BA813
			public static int optionCostAndCaloriesTextView = 2131470355;
			
			// aapt resource value: 0x7F0BA808
			public static int optionsRecyclerView = 2131470344;
			
			// aapt resource value: 0x7F0BA007
			public static int PriceTextView = 2131468295;
			
			// aapt resource value: 0x7F0BA80B
			public static int productDetailsCaloriesTextView = 2131470347;
			
			// aapt resource value: 0x7F0BA80A
			public static int productDetailsCostTextView = 2131470346;
			
			// aapt resource value: 0x7F0BA811
			public static int productDetailsCreateAccountButton = 2131470353;
			
			// aapt resource value: 0x7F0BA80C
			public static int productDetailsDescriptionTextView = 2131470348;
			
			// aapt resource value: 0x7F0BA80D
			public static int productDetailsFavoriteButton = 2131470349;
			
			// aapt resource value: 0x7F0BA809
			public static int productDetailsNameTextView = 2131470345;
			
			// aapt resource value: 0x7F0BA810
			public static int productDetailsSignInButton = 2131470352;
			
			// aapt resource value: 0x7F0BA80F
			public static int productDetailsUnauthorizedDescriptionTextView = 2131470351;
			
			// aapt resource value: 0x7F0BA80E
			public static int productDetailsUnauthorizedView = 2131470350;
			
			// aapt resource value: 0x7F0BA008
			public static int ProductImageView = 2131468296;
			
			// aapt resource value: 0x7F0BA009
			public static int QuantityContainerView = 2131468297;
			
			// aapt resource value: 0x7F0BA00A
			public static int QuantityImageView = 2131468298;
			
			// aapt resource value: 0x7F0BA00B
			public static int QuantityLabel = 2131468299;
			
			// aapt resource value: 0x7F09011B
			public static int quick_customization_group_name_text_view = 2131296539;
			
			// aapt resource value: 0x7F09011C
			public static int quick_customization_included_item_customize_button = 2131296540;
			
			// aapt resource value: 0x7F09011D
			public static int quick_customization_included_item_info_text_view = 2131296541;
			
			// aapt resource value: 0x7F090120
			public static int quick_customization_included_item_mask_view = 2131296544;
			
			// aapt resource value: 0x7F09011E
			public static int quick_customization_included_item_name_text_view = 2131296542;
			
			// aapt resource value: 0x7F09011A
			public static int quick_customization_item_check_box = 2131296538;
			
			// aapt resource value: 0x7F09011F
			public static int quick_customization_item_info_text_view = 2131296543;
			
			// aapt resource value: 0x7F090121
			public static int quick_customization_item_name_text_view = 2131296545;
			
			// aapt resource value: 0x7F0BA817
			public static int reward_card_amount_points_text_view = 2131470359;
			
			// aapt resource value: 0x7F0BA819
			public static int reward_card_description_text_view = 2131470361;
			
			// aapt resource value: 0x7F0BA81A
			public static int reward_card_disabling_view = 2131470362;
			
			// aapt resource value: 0x7F0BA816
			public static int reward_card_image_view = 2131470358;
			
			// aapt resource value: 0x7F0BA81B
			public static int reward_card_lock_message_text_view = 2131470363;
			
			// aapt resource value: 0x7F0BA818
			public static int reward_card_name_text_view = 2131470360;
			
			// aapt resource value: 0x7F0BA81D
			public static int reward_card_redeem_in_app_button = 2131470365;
			
			// aapt resource value: 0x7F0BA81C
			public static int reward_card_redeem_in_store_button = 2131470364;
			
			// aapt resource value: 0x7F0B1003
			public static int SearchBar = 2131431427;
			
			// aapt resource value: 0x7F0BA00C
			public static int StatusLabel = 2131468300;
			
			// aapt resource value: 0x7F0B1004
			public static int StoreDetailsNoDistanceView = 2131431428;
			
			// aapt resource value: 0x7F0B1005
			public static int StoreListRecyclerView = 2131431429;
			
			// aapt resource value: 0x7F0BA00D
			public static int TagTextView = 2131468301;
			
			// aapt resource value: 0x7F0B1006
			public static int action_button = 2131431430;
			
			// aapt resource value: 0x7F0BA00E
			public static int activityIndicator = 2131468302;
			
			// aapt resource value: 0x7F0BA00F
			public static int activityIndicatorCoordinatorLayout = 2131468303;
			
			// aapt resource value: 0x7F0BA010
			public static int activityIndicatorView = 2131468304;
			
			// aapt resource value: 0x7F0BA011
			public static int activity_combo_wizard_content = 2131468305;
			
			// aapt resource value: 0x7F0BA012
			public static int activity_indicator = 2131468306;
			
			// aapt resource value: 0x7F0B2000
			public static int activity_indicator_progress_bar = 2131435520;
			
			// aapt resource value: 0x7F0B1007
			public static int activity_indicator_view = 2131431431;
			
			// aapt resource value: 0x7F0B1008
			public static int activity_pickup_btn_continue = 2131431432;
			
			// aapt resource value: 0x7F0B1009
			public static int activity_pickup_info = 2131431433;
			
			// aapt resource value: 0x7F0B100A
			public static int activity_pickup_info_wrapper = 2131431434;
			
			// aapt resource value: 0x7F0B100B
			public static int activity_pickup_time_loading_view = 2131431435;
			
			// aapt resource value: 0x7F0B100C
			public static int activity_pickup_time_radio_group_mode = 2131431436;
			
			// aapt resource value: 0x7F0B100D
			public static int activity_pickup_time_selection_change_time = 2131431437;
			
			// aapt resource value: 0x7F0B100E
			public static int activity_pickup_time_selection_container = 2131431438;
			
			// aapt resource value: 0x7F0B100F
			public static int activity_pickup_time_selection_header = 2131431439;
			
			// aapt resource value: 0x7F0B1010
			public static int activity_pickup_time_selection_time = 2131431440;
			
			// aapt resource value: 0x7F0B1011
			public static int activity_pickup_time_title = 2131431441;
			
			// aapt resource value: 0x7F0B1012
			public static int activity_pickup_time_toolbar_main = 2131431442;
			
			// aapt resource value: 0x7F0BA013
			public static int addPromoCodeOrCouponButton = 2131468307;
			
			// aapt resource value: 0x7F0B1013
			public static int add_credit_card_add_card_button = 2131431443;
			
			// aapt resource value: 0x7F0B1014
			public static int add_credit_card_card_number_text_input_layout = 2131431444;
			
			// aapt resource value: 0x7F0B1015
			public static int add_credit_card_expiration_date_text_input_layout = 2131431445;
			
			// aapt resource value: 0x7F0B1016
			public static int add_credit_card_full_name_text_input_layout = 2131431446;
			
			// aapt resource value: 0x7F0B1017
			public static int add_credit_card_save_card_checkbox = 2131431447;
			
			// aapt resource value: 0x7F0B1018
			public static int add_credit_card_save_card_group = 2131431448;
			
			// aapt resource value: 0x7F0B1019
			public static int add_credit_card_security_code_text_input_layout = 2131431449;
			
			// aapt resource value: 0x7F0B101A
			public static int add_credit_card_zip_code_text_input_layout = 2131431450;
			
			// aapt resource value: 0x7F0BA014
			public static int add_quantity_image_view = 2131468308;
			
			// aapt resource value: 0x7F0BA015
			public static int additional_price_text_view = 2131468309;
			
			// aapt resource value: 0x7F0B2001
			public static int alert_flyout_accept_button = 2131435521;
			
			// aapt resource value: 0x7F0B2002
			public static int alert_flyout_description_text_view = 2131435522;
			
			// aapt resource value: 0x7F0B2003
			public static int alert_flyout_title_text_view = 2131435523;
			
			// aapt resource value: 0x7F0BA016
			public static int allergentRequirements = 2131468310;
			
			// aapt resource value: 0x7F0BA017
			public static int alternativeEmptyScreenState = 2131468311;
			
			// aapt resource value: 0x7F0BA018
			public static int alternativeEmptyScreenStateContainer = 2131468312;
			
			// aapt resource value: 0x7F0BA019
			public static int alternativeScreenStateComponent = 2131468313;
			
			// aapt resource value: 0x7F0B101B
			public static int alternative_screen_state_alternative_button = 2131431451;
			
			// aapt resource value: 0x7F0B101C
			public static int alternative_screen_state_alternative_description_text_view = 2131431452;
			
			// aapt resource value: 0x7F0B101D
			public static int alternative_screen_state_description_text_view = 2131431453;
			
			// aapt resource value: 0x7F0B101E
			public static int alternative_screen_state_image_image_view = 2131431454;
			
			// aapt resource value: 0x7F0B101F
			public static int alternative_screen_state_primary_button = 2131431455;
			
			// aapt resource value: 0x7F0B1020
			public static int alternative_screen_state_title_text_view = 2131431456;
			
			// aapt resource value: 0x7F0BA01A
			public static int anchorsCatalogue = 2131468314;
			
			// aapt resource value: 0x7F0BA01B
			public static int appBar = 2131468315;
			
			// aapt resource value: 0x7F0BA01C
			public static int appBarLayout = 2131468316;
			
			// aapt resource value: 0x7F0BA01D
			public static int appVersionTextView = 2131468317;
			
			// aapt resource value: 0x7F0BA01E
			public static int appbar = 2131468318;
			
			// aapt resource value: 0x7F0B1021
			public static int barcode_scan_close_imagebutton = 2131431457;
			
			// aapt resource value: 0x7F0B1022
			public static int basket_combo_bundle_footer_operations_view = 2131431458;
			
			// aapt resource value: 0x7F0B1023
			public static int basket_combo_bundle_header_favorite_button = 2131431459;
			
			// aapt resource value: 0x7F0B1024
			public static int basket_combo_bundle_header_name_text_view = 2131431460;
			
			// aapt resource value: 0x7F0B1025
			public static int basket_combo_bundle_header_price_text_view = 2131431461;
			
			// aapt resource value: 0x7F0B1026
			public static int basket_combo_bundle_product_custom_tag_view = 2131431462;
			
			// aapt resource value: 0x7F0B1027
			public static int basket_combo_bundle_product_customizations_text_view = 2131431463;
			
			// aapt resource value: 0x7F0B1028
			public static int basket_combo_bundle_product_favorite_state_view = 2131431464;
			
			// aapt resource value: 0x7F0B1029
			public static int basket_combo_bundle_product_image_view = 2131431465;
			
			// aapt resource value: 0x7F0B102A
			public static int basket_combo_bundle_product_size_text_view = 2131431466;
			
			// aapt resource value: 0x7F0B102B
			public static int basket_combo_bundle_product_title_text_view = 2131431467;
			
			// aapt resource value: 0x7F0BA01F
			public static int birthdateEditText = 2131468319;
			
			// aapt resource value: 0x7F0BA020
			public static int birthdate_container = 2131468320;
			
			// aapt resource value: 0x7F0BA021
			public static int bottom_overlay_activity_indicator = 2131468321;
			
			// aapt resource value: 0x7F0BA022
			public static int bottom_overlay_close_btn = 2131468322;
			
			// aapt resource value: 0x7F0BA023
			public static int bottom_overlay_container = 2131468323;
			
			// aapt resource value: 0x7F0BA024
			public static int bottom_overlay_content_container = 2131468324;
			
			// aapt resource value: 0x7F0BA025
			public static int btn_product_details_choose_two = 2131468325;
			
			// aapt resource value: 0x7F0BA026
			public static int btn_product_details_customize = 2131468326;
			
			// aapt resource value: 0x7F0BA027
			public static int button = 2131468327;
			
			// aapt resource value: 0x7F0BA028
			public static int buttonAction = 2131468328;
			
			// aapt resource value: 0x7F0BA029
			public static int buttonFacebook = 2131468329;
			
			// aapt resource value: 0x7F0BA02A
			public static int buttonSignUp = 2131468330;
			
			// aapt resource value: 0x7F0BA02B
			public static int button_all_rewards_terms_and_conditions = 2131468331;
			
			// aapt resource value: 0x7F0BA02C
			public static int button_reset = 2131468332;
			
			// aapt resource value: 0x7F0BA02D
			public static int button_save = 2131468333;
			
			// aapt resource value: 0x7F0B2004
			public static int button_stack_primary_button = 2131435524;
			
			// aapt resource value: 0x7F0B2005
			public static int button_stack_secondary_button = 2131435525;
			
			// aapt resource value: 0x7F0BA02E
			public static int calories_text_view = 2131468334;
			
			// aapt resource value: 0x7F0BA02F
			public static int category_title_text_view = 2131468335;
			
			// aapt resource value: 0x7F0B102C
			public static int cell_nutrition_information_calories_calories_value_textview = 2131431468;
			
			// aapt resource value: 0x7F0B102D
			public static int cell_nutrition_information_calories_serving_size_value_textview = 2131431469;
			
			// aapt resource value: 0x7F0B102E
			public static int cell_nutrition_information_header_name_textview = 2131431470;
			
			// aapt resource value: 0x7F0B102F
			public static int cell_nutrition_information_header_nutrition_name_textview = 2131431471;
			
			// aapt resource value: 0x7F0B1030
			public static int cell_nutrition_information_header_nutrition_percent_textview = 2131431472;
			
			// aapt resource value: 0x7F0B1031
			public static int cell_nutrition_information_header_nutrition_size_textview = 2131431473;
			
			// aapt resource value: 0x7F0B1032
			public static int cell_nutrition_information_nutrition_name_textview = 2131431474;
			
			// aapt resource value: 0x7F0B1033
			public static int cell_nutrition_information_nutrition_percent_textview = 2131431475;
			
			// aapt resource value: 0x7F0B1034
			public static int cell_nutrition_information_nutrition_size_textview = 2131431476;
			
			// aapt resource value: 0x7F0B1035
			public static int cell_nutrition_information_products_nutritions_recyclerview = 2131431477;
			
			// aapt resource value: 0x7F0B1036
			public static int cell_nutrition_information_subnutrition_name_textview = 2131431478;
			
			// aapt resource value: 0x7F0B1037
			public static int cell_nutrition_information_subnutrition_percent_textview = 2131431479;
			
			// aapt resource value: 0x7F0B1038
			public static int cell_nutrition_information_subnutrition_size_textview = 2131431480;
			
			// aapt resource value: 0x7F0B1039
			public static int cell_nutrition_information_subnutrition_stroke_view = 2131431481;
			
			// aapt resource value: 0x7F0B103A
			public static int cell_order_confirmation_summary_item = 2131431482;
			
			// aapt resource value: 0x7F0B103B
			public static int cell_order_confirmation_summary_product = 2131431483;
			
			// aapt resource value: 0x7F0B103C
			public static int cell_order_product_favorite_button = 2131431484;
			
			// aapt resource value: 0x7F0B103D
			public static int cell_order_product_operations_view = 2131431485;
			
			// aapt resource value: 0x7F0B103E
			public static int cell_order_product_price_textview = 2131431486;
			
			// aapt resource value: 0x7F0B103F
			public static int cell_payment_method_balance_textview = 2131431487;
			
			// aapt resource value: 0x7F0B1040
			public static int cell_payment_method_card_imageview = 2131431488;
			
			// aapt resource value: 0x7F0B1041
			public static int cell_payment_method_header_name_textview = 2131431489;
			
			// aapt resource value: 0x7F0B1042
			public static int cell_payment_method_number_textview = 2131431490;
			
			// aapt resource value: 0x7F0B1043
			public static int cell_payment_method_number_textview_legacy = 2131431491;
			
			// aapt resource value: 0x7F0B1044
			public static int cell_payment_method_replace_textview = 2131431492;
			
			// aapt resource value: 0x7F0B1045
			public static int cell_payment_method_replace_textview_legacy = 2131431493;
			
			// aapt resource value: 0x7F0B1046
			public static int cell_payment_method_right_space_view = 2131431494;
			
			// aapt resource value: 0x7F0B1047
			public static int cell_payment_method_state_imageview = 2131431495;
			
			// aapt resource value: 0x7F0B1048
			public static int cell_payment_method_state_imageview_legacy = 2131431496;
			
			// aapt resource value: 0x7F0B1049
			public static int cell_recent_order_date_textview = 2131431497;
			
			// aapt resource value: 0x7F0B104A
			public static int cell_recent_order_product_cost_textview = 2131431498;
			
			// aapt resource value: 0x7F0B104B
			public static int cell_recent_order_product_name_textview = 2131431499;
			
			// aapt resource value: 0x7F0B104C
			public static int cell_recent_order_product_options_textview = 2131431500;
			
			// aapt resource value: 0x7F0B104D
			public static int cell_recent_order_reorder_button = 2131431501;
			
			// aapt resource value: 0x7F0B104E
			public static int cell_recent_order_subtotal_cost_textview = 2131431502;
			
			// aapt resource value: 0x7F0B104F
			public static int cell_recents_favorites_indicator_view = 2131431503;
			
			// aapt resource value: 0x7F0B1050
			public static int cell_recents_favorites_name_textview = 2131431504;
			
			// aapt resource value: 0x7F0B1051
			public static int cell_rewards_history_date_textview = 2131431505;
			
			// aapt resource value: 0x7F0B1052
			public static int cell_rewards_history_description_textview = 2131431506;
			
			// aapt resource value: 0x7F0B1053
			public static int cell_rewards_history_event_type_textview = 2131431507;
			
			// aapt resource value: 0x7F0B1054
			public static int cell_submenu_category_name_text_view = 2131431508;
			
			// aapt resource value: 0x7F0B1055
			public static int cell_submenu_product_calories_textview = 2131431509;
			
			// aapt resource value: 0x7F0B1056
			public static int cell_submenu_product_cost_textview = 2131431510;
			
			// aapt resource value: 0x7F0B1057
			public static int cell_submenu_product_image_view = 2131431511;
			
			// aapt resource value: 0x7F0B1058
			public static int cell_submenu_product_name_text_view = 2131431512;
			
			// aapt resource value: 0x7F0B1059
			public static int cell_upsell_product_calories_textview = 2131431513;
			
			// aapt resource value: 0x7F0B105A
			public static int cell_upsell_product_cost_textview = 2131431514;
			
			// aapt resource value: 0x7F0B105B
			public static int cell_upsell_product_imageview = 2131431515;
			
			// aapt resource value: 0x7F0B105C
			public static int cell_upsell_product_name_textview = 2131431516;
			
			// aapt resource value: 0x7F0BA030
			public static int changePasswordButton = 2131468336;
			
			// aapt resource value: 0x7F0B105D
			public static int change_location_confirmation_button = 2131431517;
			
			// aapt resource value: 0x7F0B105E
			public static int change_location_confirmation_location_settings_view = 2131431518;
			
			// aapt resource value: 0x7F0B105F
			public static int change_payment_method_textview_legacy = 2131431519;
			
			// aapt resource value: 0x7F0B1060
			public static int checkout_payment_methods_credit_card_view = 2131431520;
			
			// aapt resource value: 0x7F0B1061
			public static int checkout_payment_methods_credit_card_view_legacy = 2131431521;
			
			// aapt resource value: 0x7F0B2006
			public static int close_button = 2131435526;
			
			// aapt resource value: 0x7F0BA031
			public static int combo_review_product_item_custom_mark_text_view = 2131468337;
			
			// aapt resource value: 0x7F0BA032
			public static int combo_review_product_item_customization_text_view = 2131468338;
			
			// aapt resource value: 0x7F0BA033
			public static int combo_review_product_item_edit_button = 2131468339;
			
			// aapt resource value: 0x7F0BA034
			public static int combo_review_product_item_price_text_view = 2131468340;
			
			// aapt resource value: 0x7F0BA035
			public static int combo_review_product_item_product_image_view = 2131468341;
			
			// aapt resource value: 0x7F0BA036
			public static int combo_review_product_item_size_text_view = 2131468342;
			
			// aapt resource value: 0x7F0BA037
			public static int combo_review_product_item_title_text_view = 2131468343;
			
			// aapt resource value: 0x7F0BA038
			public static int combo_review_total_item_combo_price_text_view = 2131468344;
			
			// aapt resource value: 0x7F0BA039
			public static int combo_review_total_item_combo_price_title_text_view = 2131468345;
			
			// aapt resource value: 0x7F0BA03A
			public static int combo_review_total_item_extras_price_text_view = 2131468346;
			
			// aapt resource value: 0x7F0BA03B
			public static int combo_review_total_item_extras_price_title_text_view = 2131468347;
			
			// aapt resource value: 0x7F0BA03C
			public static int combo_review_total_item_total_price_text_view = 2131468348;
			
			// aapt resource value: 0x7F0BA03D
			public static int combo_review_total_item_total_price_title_text_view = 2131468349;
			
			// aapt resource value: 0x7F0BA03E
			public static int combo_wizard_default_activity_indicator = 2131468350;
			
			// aapt resource value: 0x7F0BA03F
			public static int combo_wizard_default_step_selector = 2131468351;
			
			// aapt resource value: 0x7F0B2007
			public static int confirmation_flyout_cancel_button = 2131435527;
			
			// aapt resource value: 0x7F0B2008
			public static int confirmation_flyout_continue_button = 2131435528;
			
			// aapt resource value: 0x7F0B2009
			public static int confirmation_flyout_description_text_view = 2131435529;
			
			// aapt resource value: 0x7F0B200A
			public static int confirmation_flyout_title_text_view = 2131435530;
			
			// aapt resource value: 0x7F0B200B
			public static int confirmation_flyout_warning_image_view = 2131435531;
			
			// aapt resource value: 0x7F0B200C
			public static int confirmation_flyout_warning_text_view = 2131435532;
			
			// aapt resource value: 0x7F0B1062
			public static int contact_info_email_customtextinputlayout = 2131431522;
			
			// aapt resource value: 0x7F0B1063
			public static int contact_info_error_inlineMessageView = 2131431523;
			
			// aapt resource value: 0x7F0B1064
			public static int contact_info_first_name_customtextinputlayout = 2131431524;
			
			// aapt resource value: 0x7F0B1065
			public static int contact_info_last_name_customtextinputlayout = 2131431525;
			
			// aapt resource value: 0x7F0B1066
			public static int contact_info_navigationbutton = 2131431526;
			
			// aapt resource value: 0x7F0B1067
			public static int contact_info_phone_number_customtextinputlayout = 2131431527;
			
			// aapt resource value: 0x7F0B1068
			public static int contact_info_save_button = 2131431528;
			
			// aapt resource value: 0x7F0BA040
			public static int copyRightTextView = 2131468352;
			
			// aapt resource value: 0x7F0BA041
			public static int cost_text_view = 2131468353;
			
			// aapt resource value: 0x7F0BA042
			public static int customAppBarLayout = 2131468354;
			
			// aapt resource value: 0x7F0BA043
			public static int custom_app_bar_layout = 2131468355;
			
			// aapt resource value: 0x7F0BA044
			public static int custom_appbar_container = 2131468356;
			
			// aapt resource value: 0x7F0BA045
			public static int custom_appbar_layout = 2131468357;
			
			// aapt resource value: 0x7F0BA046
			public static int custom_appbar_toolbar = 2131468358;
			
			// aapt resource value: 0x7F0BA047
			public static int custom_appbar_toolbar_title = 2131468359;
			
			// aapt resource value: 0x7F0BA048
			public static int customizationActionButton = 2131468360;
			
			// aapt resource value: 0x7F0BA049
			public static int customization_price_label = 2131468361;
			
			// aapt resource value: 0x7F0BA04A
			public static int deleteAccountButton = 2131468362;
			
			// aapt resource value: 0x7F0B1069
			public static int delivery_address_selection_activity_indicator_view = 2131431529;
			
			// aapt resource value: 0x7F0B106A
			public static int delivery_address_selection_address_description_text_view = 2131431530;
			
			// aapt resource value: 0x7F0B106B
			public static int delivery_address_selection_address_identifier_text_view = 2131431531;
			
			// aapt resource value: 0x7F0B106C
			public static int delivery_address_selection_addresses_recycler_view = 2131431532;
			
			// aapt resource value: 0x7F0B106D
			public static int delivery_address_selection_empty_state_item_empty_state_view = 2131431533;
			
			// aapt resource value: 0x7F0B106E
			public static int delivery_address_selection_name_text_view = 2131431534;
			
			// aapt resource value: 0x7F0B106F
			public static int delivery_address_selection_search_bar_view = 2131431535;
			
			// aapt resource value: 0x7F0B1070
			public static int delivery_address_selection_section_header_title_text_view = 2131431536;
			
			// aapt resource value: 0x7F0B1071
			public static int delivery_address_selection_title_textview = 2131431537;
			
			// aapt resource value: 0x7F0B1072
			public static int delivery_address_selection_toolbar = 2131431538;
			
			// aapt resource value: 0x7F0BA04B
			public static int description = 2131468363;
			
			// aapt resource value: 0x7F0B1073
			public static int description_text_view = 2131431539;
			
			// aapt resource value: 0x7F0BA04C
			public static int description_textview = 2131468364;
			
			// aapt resource value: 0x7F0BA04D
			public static int earn_points_action_button = 2131468365;
			
			// aapt resource value: 0x7F0B1074
			public static int earn_points_activity_indicator_view = 2131431540;
			
			// aapt resource value: 0x7F0B1075
			public static int earn_points_place_in_store_container_view = 2131431541;
			
			// aapt resource value: 0x7F0B1076
			public static int earn_points_place_in_store_scan_barcode_button = 2131431542;
			
			// aapt resource value: 0x7F0B1077
			public static int earn_points_qr_code_view = 2131431543;
			
			// aapt resource value: 0x7F0B1078
			public static int earn_points_title_textview = 2131431544;
			
			// aapt resource value: 0x7F0B1079
			public static int earn_points_toolbar = 2131431545;
			
			// aapt resource value: 0x7F0BA04E
			public static int editText = 2131468366;
			
			// aapt resource value: 0x7F0BA04F
			public static int emailNotificationsViewGroup = 2131468367;
			
			// aapt resource value: 0x7F0BA050
			public static int email_container = 2131468368;
			
			// aapt resource value: 0x7F0B107A
			public static int emptyView = 2131431546;
			
			// aapt resource value: 0x7F0B107B
			public static int empty_scrollable_alternative_screen_state_component = 2131431547;
			
			// aapt resource value: 0x7F0B200D
			public static int empty_state_action_button = 2131435533;
			
			// aapt resource value: 0x7F0B200E
			public static int empty_state_description_text_view = 2131435534;
			
			// aapt resource value: 0x7F0B200F
			public static int empty_state_item_activity_indicator_view = 2131435535;
			
			// aapt resource value: 0x7F0B2010
			public static int empty_state_item_empty_state_view = 2131435536;
			
			// aapt resource value: 0x7F0B2011
			public static int empty_state_thumbnail_image_view = 2131435537;
			
			// aapt resource value: 0x7F0B2012
			public static int empty_state_title_text_view = 2131435538;
			
			// aapt resource value: 0x7F0B107E
			public static int favoriteProductAddToBasketLayout = 2131431550;
			
			// aapt resource value: 0x7F0B107F
			public static int favoriteProductButton = 2131431551;
			
			// aapt resource value: 0x7F0B1080
			public static int favoriteProductCustomizationTextView = 2131431552;
			
			// aapt resource value: 0x7F0B1081
			public static int favoriteProductDietaryRestrictionsLayout = 2131431553;
			
			// aapt resource value: 0x7F0B1082
			public static int favoriteProductDietaryRestrictionsTextView = 2131431554;
			
			// aapt resource value: 0x7F0B1083
			public static int favoriteProductImageView = 2131431555;
			
			// aapt resource value: 0x7F0B1084
			public static int favoriteProductNameTextView = 2131431556;
			
			// aapt resource value: 0x7F0B1085
			public static int favoriteProductSizeTextView = 2131431557;
			
			// aapt resource value: 0x7F0B1086
			public static int favorite_combo_bundle_action_button = 2131431558;
			
			// aapt resource value: 0x7F0B1087
			public static int favorite_combo_bundle_favorite_button = 2131431559;
			
			// aapt resource value: 0x7F0B1088
			public static int favorite_combo_bundle_name_text_view = 2131431560;
			
			// aapt resource value: 0x7F0B1089
			public static int favorite_combo_bundle_product_image_imageview = 2131431561;
			
			// aapt resource value: 0x7F0B108A
			public static int favorite_combo_bundle_product_name_textview = 2131431562;
			
			// aapt resource value: 0x7F0B108B
			public static int favorite_combo_bundle_product_options_textview = 2131431563;
			
			// aapt resource value: 0x7F0B108C
			public static int favorite_combo_bundle_product_size_textview = 2131431564;
			
			// aapt resource value: 0x7F0B108D
			public static int favorite_combo_bundle_products_recycler_view = 2131431565;
			
			// aapt resource value: 0x7F0B108E
			public static int favorite_location_confirmation_address_text_view = 2131431566;
			
			// aapt resource value: 0x7F0B108F
			public static int favorite_location_confirmation_cancel_button = 2131431567;
			
			// aapt resource value: 0x7F0B1090
			public static int favorite_location_confirmation_name_text_view = 2131431568;
			
			// aapt resource value: 0x7F0B1091
			public static int favorite_location_confirmation_set_as_favorite_button = 2131431569;
			
			// aapt resource value: 0x7F0B1092
			public static int favorite_location_remove_error_submit_button = 2131431570;
			
			// aapt resource value: 0x7F0B1093
			public static int favorite_product_action_button = 2131431571;
			
			// aapt resource value: 0x7F0B1094
			public static int favorite_product_header_textview = 2131431572;
			
			// aapt resource value: 0x7F0B1095
			public static int favorite_product_icon_imagebutton = 2131431573;
			
			// aapt resource value: 0x7F0B1096
			public static int favorite_product_image_imageview = 2131431574;
			
			// aapt resource value: 0x7F0B1097
			public static int favorite_product_name_textview = 2131431575;
			
			// aapt resource value: 0x7F0B1098
			public static int favorite_product_options_textview = 2131431576;
			
			// aapt resource value: 0x7F0B1099
			public static int favorite_product_size_textview = 2131431577;
			
			// aapt resource value: 0x7F0B109A
			public static int favorite_products_activity_indicator_view = 2131431578;
			
			// aapt resource value: 0x7F0B109B
			public static int favorite_products_empty_scrollable_alternative_screen_state_component = 2131431579;
			
			// aapt resource value: 0x7F0B109C
			public static int favorite_products_guest_scrollable_alternative_screen_state_component = 2131431580;
			
			// aapt resource value: 0x7F0B109D
			public static int favorite_products_recycler_view = 2131431581;
			
			// aapt resource value: 0x7F0B2013
			public static int fee_details_button_stack_view = 2131435539;
			
			// aapt resource value: 0x7F0B2014
			public static int fee_details_description_text_view = 2131435540;
			
			// aapt resource value: 0x7F0B2015
			public static int fee_details_item_amount_text_view = 2131435541;
			
			// aapt resource value: 0x7F0B2016
			public static int fee_details_item_description_text_view = 2131435542;
			
			// aapt resource value: 0x7F0B2017
			public static int fee_details_item_name_text_view = 2131435543;
			
			// aapt resource value: 0x7F0B2018
			public static int fee_details_items_recycler_view = 2131435544;
			
			// aapt resource value: 0x7F0B2019
			public static int fee_details_title_text_view = 2131435545;
			
			// aapt resource value: 0x7F0BA051
			public static int first_name_container = 2131468369;
			
			// aapt resource value: 0x7F0B201A
			public static int flyout_activity_indicator_view = 2131435546;
			
			// aapt resource value: 0x7F0B201B
			public static int flyout_close_button = 2131435547;
			
			// aapt resource value: 0x7F0B201C
			public static int flyout_close_button1 = 2131435548;
			
			// aapt resource value: 0x7F0B201D
			public static int flyout_content_container = 2131435549;
			
			// aapt resource value: 0x7F0B201E
			public static int flyout_content_container1 = 2131435550;
			
			// aapt resource value: 0x7F0B201F
			public static int flyout_content_scrollview1 = 2131435551;
			
			// aapt resource value: 0x7F0B2020
			public static int flyout_disabling_view = 2131435552;
			
			// aapt resource value: 0x7F0BA052
			public static int forgotPasswordEmailEditText = 2131468370;
			
			// aapt resource value: 0x7F0BA053
			public static int forgotPasswordSubmit = 2131468371;
			
			// aapt resource value: 0x7F0BA054
			public static int full_info_layout = 2131468372;
			
			// aapt resource value: 0x7F0B10A5
			public static int gift_card_payment_methods_cards_recyclerView = 2131431589;
			
			// aapt resource value: 0x7F0BA055
			public static int group_title_text_view = 2131468373;
			
			// aapt resource value: 0x7F0BA056
			public static int guestAlternativeScreenStateComponent = 2131468374;
			
			// aapt resource value: 0x7F0BA057
			public static int guestCopyRightTextView = 2131468375;
			
			// aapt resource value: 0x7F0BA058
			public static int guestScreenState = 2131468376;
			
			// aapt resource value: 0x7F0BA059
			public static int guestScreenStateContainer = 2131468377;
			
			// aapt resource value: 0x7F0BA05A
			public static int guestVersionTextView = 2131468378;
			
			// aapt resource value: 0x7F0BA05B
			public static int hamburgerButton = 2131468379;
			
			// aapt resource value: 0x7F0BA05C
			public static int header_textview = 2131468380;
			
			// aapt resource value: 0x7F0BA05D
			public static int imageView = 2131468381;
			
			// aapt resource value: 0x7F0B10A6
			public static int image_card_image_view = 2131431590;
			
			// aapt resource value: 0x7F0BA05E
			public static int imageview_expand = 2131468382;
			
			// aapt resource value: 0x7F0B2021
			public static int in_app_error_notification_close_button = 2131435553;
			
			// aapt resource value: 0x7F0B2022
			public static int in_app_error_notification_message_text_view = 2131435554;
			
			// aapt resource value: 0x7F0B2023
			public static int in_app_message_notification_close_button = 2131435555;
			
			// aapt resource value: 0x7F0B2024
			public static int in_app_message_notification_message_text_view = 2131435556;
			
			// aapt resource value: 0x7F0BA05F
			public static int includeSettingsNavigation_snbProfilePayments = 2131468383;
			
			// aapt resource value: 0x7F0BA060
			public static int includeSettingsNavigation_snbProile_MessagingPreferences = 2131468384;
			
			// aapt resource value: 0x7F0B10A7
			public static int indicator_progress_bar = 2131431591;
			
			// aapt resource value: 0x7F0B10A8
			public static int informationview_container_viewgroup = 2131431592;
			
			// aapt resource value: 0x7F0B10A9
			public static int informationview_description_textview = 2131431593;
			
			// aapt resource value: 0x7F0B10AA
			public static int informationview_icon_imageview = 2131431594;
			
			// aapt resource value: 0x7F0BA061
			public static int ing_customize_btn = 2131468385;
			
			// aapt resource value: 0x7F0BA062
			public static int ingredient_image_view = 2131468386;
			
			// aapt resource value: 0x7F0BA063
			public static int ingredient_imageview = 2131468387;
			
			// aapt resource value: 0x7F0B10AB
			public static int inline_message_text = 2131431595;
			
			// aapt resource value: 0x7F0BA064
			public static int itemCaloriesTextView = 2131468388;
			
			// aapt resource value: 0x7F0BA065
			public static int itemCalories_textview = 2131468389;
			
			// aapt resource value: 0x7F0BA066
			public static int itemCost_textview = 2131468390;
			
			// aapt resource value: 0x7F0BA067
			public static int itemNameTextView = 2131468391;
			
			// aapt resource value: 0x7F0BA068
			public static int itemPriceTextView = 2131468392;
			
			// aapt resource value: 0x7F0BA069
			public static int itemStatusTextView = 2131468393;
			
			// aapt resource value: 0x7F0BA06A
			public static int itemTextView = 2131468394;
			
			// aapt resource value: 0x7F0BA06B
			public static int item_calories_label = 2131468395;
			
			// aapt resource value: 0x7F0BA06C
			public static int item_img = 2131468396;
			
			// aapt resource value: 0x7F0BA06D
			public static int item_quantity_label = 2131468397;
			
			// aapt resource value: 0x7F0BA06E
			public static int item_state = 2131468398;
			
			// aapt resource value: 0x7F0BA06F
			public static int iv_product = 2131468399;
			
			// aapt resource value: 0x7F0BA070
			public static int last_name_container = 2131468400;
			
			// aapt resource value: 0x7F0BA071
			public static int layoutAppBar = 2131468401;
			
			// aapt resource value: 0x7F0BA072
			public static int layout_activity_indicator = 2131468402;
			
			// aapt resource value: 0x7F0BA073
			public static int layout_card_view = 2131468403;
			
			// aapt resource value: 0x7F0BA074
			public static int layout_custom_app_bar_layout = 2131468404;
			
			// aapt resource value: 0x7F0B10AC
			public static int layout_location_details_activity_indicator_view = 2131431596;
			
			// aapt resource value: 0x7F0B10AD
			public static int layout_location_details_map_fragment = 2131431597;
			
			// aapt resource value: 0x7F0B10AE
			public static int layout_location_details_select_button = 2131431598;
			
			// aapt resource value: 0x7F0B10AF
			public static int layout_location_details_working_hours_recyclerview = 2131431599;
			
			// aapt resource value: 0x7F0BA075
			public static int leftRouteImageView = 2131468405;
			
			// aapt resource value: 0x7F0B10B0
			public static int location_confirmation_action_button = 2131431600;
			
			// aapt resource value: 0x7F0B10B1
			public static int location_confirmation_change_button = 2131431601;
			
			// aapt resource value: 0x7F0B10B2
			public static int location_confirmation_confirm_button = 2131431602;
			
			// aapt resource value: 0x7F0B10B3
			public static int location_confirmation_delivery_from_description_text_view = 2131431603;
			
			// aapt resource value: 0x7F0B10B4
			public static int location_confirmation_delivery_from_status_text_view = 2131431604;
			
			// aapt resource value: 0x7F0B10B5
			public static int location_confirmation_delivery_from_time_text_view = 2131431605;
			
			// aapt resource value: 0x7F0B10B6
			public static int location_confirmation_delivery_from_title_text_view = 2131431606;
			
			// aapt resource value: 0x7F0B10B7
			public static int location_confirmation_delivery_from_view = 2131431607;
			
			// aapt resource value: 0x7F0B10B8
			public static int location_confirmation_delivery_to_description_text_view = 2131431608;
			
			// aapt resource value: 0x7F0B10B9
			public static int location_confirmation_delivery_to_title_text_view = 2131431609;
			
			// aapt resource value: 0x7F0B10BA
			public static int location_confirmation_delivery_to_view = 2131431610;
			
			// aapt resource value: 0x7F0B10BB
			public static int location_confirmation_location_settings_view = 2131431611;
			
			// aapt resource value: 0x7F0B10BC
			public static int location_confirmation_order_type_description_text_view = 2131431612;
			
			// aapt resource value: 0x7F0B10BD
			public static int location_confirmation_order_type_right_image_view = 2131431613;
			
			// aapt resource value: 0x7F0B10BE
			public static int location_confirmation_order_type_title_text_view = 2131431614;
			
			// aapt resource value: 0x7F0B10BF
			public static int location_confirmation_order_type_view = 2131431615;
			
			// aapt resource value: 0x7F0B10C0
			public static int location_confirmation_subtitle_text_view = 2131431616;
			
			// aapt resource value: 0x7F0B10C1
			public static int location_confirmation_table_number_description_text_view = 2131431617;
			
			// aapt resource value: 0x7F0B10C2
			public static int location_confirmation_table_number_header_text_view = 2131431618;
			
			// aapt resource value: 0x7F0B10C3
			public static int location_confirmation_table_number_right_image_view = 2131431619;
			
			// aapt resource value: 0x7F0B10C4
			public static int location_confirmation_table_number_view = 2131431620;
			
			// aapt resource value: 0x7F0B10C5
			public static int location_confirmation_title_text_view = 2131431621;
			
			// aapt resource value: 0x7F0B10C6
			public static int location_details_actions_buttons = 2131431622;
			
			// aapt resource value: 0x7F0B10C7
			public static int location_details_call_button = 2131431623;
			
			// aapt resource value: 0x7F0B10C8
			public static int location_details_distance_textview = 2131431624;
			
			// aapt resource value: 0x7F0B10C9
			public static int location_details_location_info = 2131431625;
			
			// aapt resource value: 0x7F0B10CA
			public static int location_details_locationinfo_view = 2131431626;
			
			// aapt resource value: 0x7F0B10CB
			public static int location_details_map = 2131431627;
			
			// aapt resource value: 0x7F0B10CC
			public static int location_details_navigate_button = 2131431628;
			
			// aapt resource value: 0x7F0B10CD
			public static int location_details_title_textview = 2131431629;
			
			// aapt resource value: 0x7F0B10CE
			public static int location_details_toggle_favotite_imagebutton = 2131431630;
			
			// aapt resource value: 0x7F0B10CF
			public static int location_details_toolbar = 2131431631;
			
			// aapt resource value: 0x7F0B10D0
			public static int location_details_working_hours_list = 2131431632;
			
			// aapt resource value: 0x7F0B10D1
			public static int location_info_address_text_view = 2131431633;
			
			// aapt resource value: 0x7F0B10D2
			public static int location_info_name_text_view = 2131431634;
			
			// aapt resource value: 0x7F0B10D3
			public static int location_info_pickup_options_text_view = 2131431635;
			
			// aapt resource value: 0x7F0B10D4
			public static int location_info_state_text_view = 2131431636;
			
			// aapt resource value: 0x7F0B10D5
			public static int location_info_time_text_view = 2131431637;
			
			// aapt resource value: 0x7F0B10D6
			public static int location_info_warning_message_group = 2131431638;
			
			// aapt resource value: 0x7F0B10D7
			public static int location_info_warning_message_text_view = 2131431639;
			
			// aapt resource value: 0x7F0B10D8
			public static int location_list_activity_indicator_view = 2131431640;
			
			// aapt resource value: 0x7F0B10D9
			public static int location_list_item_details_image_button = 2131431641;
			
			// aapt resource value: 0x7F0B10DA
			public static int location_list_item_distance_text_view = 2131431642;
			
			// aapt resource value: 0x7F0B10DB
			public static int location_list_item_location_info_view = 2131431643;
			
			// aapt resource value: 0x7F0B10DC
			public static int location_list_locations_recycler_view = 2131431644;
			
			// aapt resource value: 0x7F0B10DD
			public static int location_list_recycler_view = 2131431645;
			
			// aapt resource value: 0x7F0B10DE
			public static int location_list_search_bar_view = 2131431646;
			
			// aapt resource value: 0x7F0B10DF
			public static int location_map_enable_location_image_button = 2131431647;
			
			// aapt resource value: 0x7F0B10E0
			public static int location_map_frame_layout = 2131431648;
			
			// aapt resource value: 0x7F0B10E1
			public static int location_map_loading_text_view = 2131431649;
			
			// aapt resource value: 0x7F0B10E2
			public static int location_map_location_info_container = 2131431650;
			
			// aapt resource value: 0x7F0B10E3
			public static int location_map_location_info_view = 2131431651;
			
			// aapt resource value: 0x7F0B10E4
			public static int location_map_search_in_area_button = 2131431652;
			
			// aapt resource value: 0x7F0B10E5
			public static int location_map_select_store_button = 2131431653;
			
			// aapt resource value: 0x7F0B10E6
			public static int location_map_zoom_in_image_button = 2131431654;
			
			// aapt resource value: 0x7F0B10E7
			public static int location_map_zoom_out_image_button = 2131431655;
			
			// aapt resource value: 0x7F0B10E8
			public static int locations_activity_indicator_view = 2131431656;
			
			// aapt resource value: 0x7F0B10E9
			public static int locations_app_bar_layout = 2131431657;
			
			// aapt resource value: 0x7F0B10EA
			public static int locations_list_content_frame_layout = 2131431658;
			
			// aapt resource value: 0x7F0B10EB
			public static int locations_list_menu_item = 2131431659;
			
			// aapt resource value: 0x7F0B10EC
			public static int locations_map_content_frame_layout = 2131431660;
			
			// aapt resource value: 0x7F0B10ED
			public static int locations_map_menu_item = 2131431661;
			
			// aapt resource value: 0x7F0B10EE
			public static int locations_title_textview = 2131431662;
			
			// aapt resource value: 0x7F0B10EF
			public static int locations_toolbar = 2131431663;
			
			// aapt resource value: 0x7F0BA076
			public static int logout = 2131468406;
			
			// aapt resource value: 0x7F0B10F0
			public static int lost_product_error_submit_button = 2131431664;
			
			// aapt resource value: 0x7F0B10F1
			public static int lost_product_item = 2131431665;
			
			// aapt resource value: 0x7F0B10F2
			public static int lost_product_recycler_view = 2131431666;
			
			// aapt resource value: 0x7F0B2025
			public static int maintenance_activity_indicator_view = 2131435557;
			
			// aapt resource value: 0x7F0B2026
			public static int maintenance_scrollable_empty_state_view = 2131435558;
			
			// aapt resource value: 0x7F0B10F3
			public static int manual_entering_reward_indicator_view = 2131431667;
			
			// aapt resource value: 0x7F0B10F4
			public static int manual_entering_reward_range_customtextinputlayout = 2131431668;
			
			// aapt resource value: 0x7F0B10F5
			public static int manual_entering_reward_range_text_view = 2131431669;
			
			// aapt resource value: 0x7F0B10F6
			public static int manual_entering_reward_redeem_button = 2131431670;
			
			// aapt resource value: 0x7F0BA077
			public static int mask_view = 2131468407;
			
			// aapt resource value: 0x7F0BA078
			public static int maskview = 2131468408;
			
			// aapt resource value: 0x7F0BA079
			public static int menu_activityIndicatorView = 2131468409;
			
			// aapt resource value: 0x7F0BA07A
			public static int menu_appBarLayout = 2131468410;
			
			// aapt resource value: 0x7F0BA07B
			public static int menu_noStoreSelectedState = 2131468411;
			
			// aapt resource value: 0x7F0BA07C
			public static int menu_orderBar = 2131468412;
			
			// aapt resource value: 0x7F0BA07D
			public static int menu_recyclerView = 2131468413;
			
			// aapt resource value: 0x7F0B10F7
			public static int messagingPreferences_pLoadingContainer = 2131431671;
			
			// aapt resource value: 0x7F0B10F8
			public static int messagingPreferences_switchEmailNotifications = 2131431672;
			
			// aapt resource value: 0x7F0B10F9
			public static int messagingPreferences_tvSmsNotifications = 2131431673;
			
			// aapt resource value: 0x7F0B10FA
			public static int messaging_preferences_activity_indicator_view = 2131431674;
			
			// aapt resource value: 0x7F0B10FB
			public static int messaging_preferences_email = 2131431675;
			
			// aapt resource value: 0x7F0B10FC
			public static int messaging_preferences_item_description_textview = 2131431676;
			
			// aapt resource value: 0x7F0B10FD
			public static int messaging_preferences_item_switch = 2131431677;
			
			// aapt resource value: 0x7F0B10FE
			public static int messaging_preferences_item_title_textview = 2131431678;
			
			// aapt resource value: 0x7F0B10FF
			public static int messaging_preferences_sms = 2131431679;
			
			// aapt resource value: 0x7F0B1100
			public static int messaging_preferences_title_textview = 2131431680;
			
			// aapt resource value: 0x7F0B1101
			public static int messaging_preferences_toolbar = 2131431681;
			
			// aapt resource value: 0x7F0BA07E
			public static int modifiersCatalogue = 2131468414;
			
			// aapt resource value: 0x7F0BA07F
			public static int modifiersInfoRecyclerView = 2131468415;
			
			// aapt resource value: 0x7F0BA080
			public static int modifiersRecyclerView = 2131468416;
			
			// aapt resource value: 0x7F0BA081
			public static int modifiers_recycler = 2131468417;
			
			// aapt resource value: 0x7F0BA082
			public static int name = 2131468418;
			
			// aapt resource value: 0x7F0BA083
			public static int name_text_view = 2131468419;
			
			// aapt resource value: 0x7F0B1102
			public static int navigation_button_description_textview = 2131431682;
			
			// aapt resource value: 0x7F0B1103
			public static int navigation_button_right_custom_icon_imageview = 2131431683;
			
			// aapt resource value: 0x7F0B1104
			public static int navigation_button_subtitle_textview = 2131431684;
			
			// aapt resource value: 0x7F0B1105
			public static int navigation_button_title_button = 2131431685;
			
			// aapt resource value: 0x7F0B1106
			public static int none = 2131431686;
			
			// aapt resource value: 0x7F0BA084
			public static int number = 2131468420;
			
			// aapt resource value: 0x7F0BA085
			public static int nutritionFactsButton = 2131468421;
			
			// aapt resource value: 0x7F0B1107
			public static int nutrition_information_products_nutritions_recyclerview = 2131431687;
			
			// aapt resource value: 0x7F0BA086
			public static int onboarding_activityIndicatorView = 2131468422;
			
			// aapt resource value: 0x7F0BA087
			public static int onboarding_continueBtn = 2131468423;
			
			// aapt resource value: 0x7F0BA088
			public static int onboarding_layout = 2131468424;
			
			// aapt resource value: 0x7F0BA089
			public static int orderBar = 2131468425;
			
			// aapt resource value: 0x7F0BA08A
			public static int orderBarLayout = 2131468426;
			
			// aapt resource value: 0x7F0BA08B
			public static int orderBarLocation = 2131468427;
			
			// aapt resource value: 0x7F0BA08C
			public static int orderButton = 2131468428;
			
			// aapt resource value: 0x7F0BA08D
			public static int orderHeaderDateLabel = 2131468429;
			
			// aapt resource value: 0x7F0B1108
			public static int order_bar_arrow_image_view = 2131431688;
			
			// aapt resource value: 0x7F0B1109
			public static int order_bar_basket = 2131431689;
			
			// aapt resource value: 0x7F0B110A
			public static int order_bar_location_action_text_view = 2131431690;
			
			// aapt resource value: 0x7F0B110B
			public static int order_bar_location_address_text_view = 2131431691;
			
			// aapt resource value: 0x7F0B110C
			public static int order_checkout_products_collapse_imagebutton = 2131431692;
			
			// aapt resource value: 0x7F0B110D
			public static int order_checkout_special_instructions_text_view = 2131431693;
			
			// aapt resource value: 0x7F0B110E
			public static int order_checkout_special_instructions_title_text_view = 2131431694;
			
			// aapt resource value: 0x7F0B110F
			public static int order_checkout_total_view = 2131431695;
			
			// aapt resource value: 0x7F0B1110
			public static int order_confirmation_close_button = 2131431696;
			
			// aapt resource value: 0x7F0B1111
			public static int order_confirmation_done_button = 2131431697;
			
			// aapt resource value: 0x7F0B1112
			public static int order_confirmation_info = 2131431698;
			
			// aapt resource value: 0x7F0B1113
			public static int order_confirmation_info_address_header_textview = 2131431699;
			
			// aapt resource value: 0x7F0B1114
			public static int order_confirmation_info_address_textview = 2131431700;
			
			// aapt resource value: 0x7F0B1115
			public static int order_confirmation_info_call_button = 2131431701;
			
			// aapt resource value: 0x7F0B1116
			public static int order_confirmation_info_navigate_button = 2131431702;
			
			// aapt resource value: 0x7F0B1117
			public static int order_confirmation_info_notify_store_button = 2131431703;
			
			// aapt resource value: 0x7F0B1118
			public static int order_confirmation_info_order_mode_description_textview = 2131431704;
			
			// aapt resource value: 0x7F0B1119
			public static int order_confirmation_info_order_mode_textview = 2131431705;
			
			// aapt resource value: 0x7F0B111A
			public static int order_confirmation_info_order_number_textview = 2131431706;
			
			// aapt resource value: 0x7F0B111B
			public static int order_confirmation_info_time_header_textview = 2131431707;
			
			// aapt resource value: 0x7F0B111C
			public static int order_confirmation_info_time_textview = 2131431708;
			
			// aapt resource value: 0x7F0B111D
			public static int order_confirmation_info_title_textview = 2131431709;
			
			// aapt resource value: 0x7F0B111E
			public static int order_confirmation_recent_orders_button = 2131431710;
			
			// aapt resource value: 0x7F0B111F
			public static int order_confirmation_rewards = 2131431711;
			
			// aapt resource value: 0x7F0B1120
			public static int order_confirmation_rewards_view_rewards_button = 2131431712;
			
			// aapt resource value: 0x7F0B1121
			public static int order_confirmation_scroll_view = 2131431713;
			
			// aapt resource value: 0x7F0B1122
			public static int order_confirmation_summary = 2131431714;
			
			// aapt resource value: 0x7F0B1123
			public static int order_confirmation_summary_combo_item_footer_textview = 2131431715;
			
			// aapt resource value: 0x7F0B1124
			public static int order_confirmation_summary_combo_item_name_textview = 2131431716;
			
			// aapt resource value: 0x7F0B1125
			public static int order_confirmation_summary_combo_item_price_textview = 2131431717;
			
			// aapt resource value: 0x7F0B1126
			public static int order_confirmation_summary_combo_item_products_recyclerview = 2131431718;
			
			// aapt resource value: 0x7F0B1127
			public static int order_confirmation_summary_item_delivery_fee_header_textview = 2131431719;
			
			// aapt resource value: 0x7F0B1128
			public static int order_confirmation_summary_item_delivery_fee_value_textview = 2131431720;
			
			// aapt resource value: 0x7F0B1129
			public static int order_confirmation_summary_item_discount_header_textview = 2131431721;
			
			// aapt resource value: 0x7F0B112A
			public static int order_confirmation_summary_item_discount_value_textview = 2131431722;
			
			// aapt resource value: 0x7F0B112B
			public static int order_confirmation_summary_item_gift_card_header_textview = 2131431723;
			
			// aapt resource value: 0x7F0B112C
			public static int order_confirmation_summary_item_gift_card_value_textview = 2131431724;
			
			// aapt resource value: 0x7F0B112D
			public static int order_confirmation_summary_item_subtotal_header_textview = 2131431725;
			
			// aapt resource value: 0x7F0B112E
			public static int order_confirmation_summary_item_subtotal_value_textview = 2131431726;
			
			// aapt resource value: 0x7F0B112F
			public static int order_confirmation_summary_item_tip_header_textview = 2131431727;
			
			// aapt resource value: 0x7F0B1130
			public static int order_confirmation_summary_item_tip_value_textview = 2131431728;
			
			// aapt resource value: 0x7F0B1131
			public static int order_confirmation_summary_item_total_header_textview = 2131431729;
			
			// aapt resource value: 0x7F0B1132
			public static int order_confirmation_summary_item_total_taxes_fees_header_textview = 2131431730;
			
			// aapt resource value: 0x7F0B1133
			public static int order_confirmation_summary_item_total_taxes_fees_value_textview = 2131431731;
			
			// aapt resource value: 0x7F0B1134
			public static int order_confirmation_summary_item_total_value_textview = 2131431732;
			
			// aapt resource value: 0x7F0B1135
			public static int order_confirmation_summary_product_description_textview = 2131431733;
			
			// aapt resource value: 0x7F0B1136
			public static int order_confirmation_summary_product_footer_textview = 2131431734;
			
			// aapt resource value: 0x7F0B1137
			public static int order_confirmation_summary_product_header_textview = 2131431735;
			
			// aapt resource value: 0x7F0B1138
			public static int order_confirmation_summary_product_name_textview = 2131431736;
			
			// aapt resource value: 0x7F0B1139
			public static int order_confirmation_summary_product_price_textview = 2131431737;
			
			// aapt resource value: 0x7F0B113A
			public static int order_confirmation_summary_recyclerview = 2131431738;
			
			// aapt resource value: 0x7F0B113B
			public static int order_confirmation_summary_title_textview = 2131431739;
			
			// aapt resource value: 0x7F0B113C
			public static int order_details_delivery_item = 2131431740;
			
			// aapt resource value: 0x7F0B113D
			public static int order_details_item_action_button = 2131431741;
			
			// aapt resource value: 0x7F0B113E
			public static int order_details_item_description_textview = 2131431742;
			
			// aapt resource value: 0x7F0B113F
			public static int order_details_item_error_inlinemessage = 2131431743;
			
			// aapt resource value: 0x7F0B1140
			public static int order_details_item_title_textview = 2131431744;
			
			// aapt resource value: 0x7F0B1141
			public static int order_details_item_validation_imageview = 2131431745;
			
			// aapt resource value: 0x7F0B1142
			public static int order_details_location_item = 2131431746;
			
			// aapt resource value: 0x7F0B1143
			public static int order_details_table_number_item = 2131431747;
			
			// aapt resource value: 0x7F0B1144
			public static int order_details_time_item = 2131431748;
			
			// aapt resource value: 0x7F0B1145
			public static int order_details_title = 2131431749;
			
			// aapt resource value: 0x7F0B1146
			public static int order_details_type_item = 2131431750;
			
			// aapt resource value: 0x7F0B1147
			public static int order_product_customization_description_custom_tag_textview = 2131431751;
			
			// aapt resource value: 0x7F0B1148
			public static int order_product_customization_description_customization_textview = 2131431752;
			
			// aapt resource value: 0x7F0B1149
			public static int order_product_customization_description_size_textview = 2131431753;
			
			// aapt resource value: 0x7F0B114A
			public static int order_product_customization_description_title_textview = 2131431754;
			
			// aapt resource value: 0x7F0B114B
			public static int order_product_operations_duplicate_button = 2131431755;
			
			// aapt resource value: 0x7F0B114C
			public static int order_product_operations_edit_button = 2131431756;
			
			// aapt resource value: 0x7F0B114D
			public static int order_product_operations_remove_button = 2131431757;
			
			// aapt resource value: 0x7F0B114E
			public static int order_review_add_coupon_promocodebutton = 2131431758;
			
			// aapt resource value: 0x7F0B114F
			public static int order_review_add_items_button = 2131431759;
			
			// aapt resource value: 0x7F0B1150
			public static int order_review_content_scrollview = 2131431760;
			
			// aapt resource value: 0x7F0B1151
			public static int order_review_details = 2131431761;
			
			// aapt resource value: 0x7F0B1152
			public static int order_review_products_indicator_view = 2131431762;
			
			// aapt resource value: 0x7F0B1153
			public static int order_review_products_recyclerView = 2131431763;
			
			// aapt resource value: 0x7F0B1154
			public static int order_review_rewards_container = 2131431764;
			
			// aapt resource value: 0x7F0B1155
			public static int order_review_special_instructions_navigationbutton = 2131431765;
			
			// aapt resource value: 0x7F0B1156
			public static int order_review_summary_container = 2131431766;
			
			// aapt resource value: 0x7F0B1157
			public static int order_review_title_textview = 2131431767;
			
			// aapt resource value: 0x7F0B1158
			public static int order_review_to_checkout_button = 2131431768;
			
			// aapt resource value: 0x7F0B1159
			public static int order_review_to_checkout_container = 2131431769;
			
			// aapt resource value: 0x7F0B115A
			public static int order_review_toolbar = 2131431770;
			
			// aapt resource value: 0x7F0B115B
			public static int order_review_total_container = 2131431771;
			
			// aapt resource value: 0x7F0B115C
			public static int order_review_total_view = 2131431772;
			
			// aapt resource value: 0x7F0B115D
			public static int order_review_validation_inline_message_view = 2131431773;
			
			// aapt resource value: 0x7F0B115E
			public static int order_tip_item_name_default_button = 2131431774;
			
			// aapt resource value: 0x7F0B115F
			public static int order_tip_item_name_selected_button = 2131431775;
			
			// aapt resource value: 0x7F0B1160
			public static int order_tips_recyclerView = 2131431776;
			
			// aapt resource value: 0x7F0B2027
			public static int order_total_item_amount_text_view = 2131435559;
			
			// aapt resource value: 0x7F0B2028
			public static int order_total_item_info_button = 2131435560;
			
			// aapt resource value: 0x7F0B2029
			public static int order_total_item_name_text_view = 2131435561;
			
			// aapt resource value: 0x7F0B1161
			public static int order_total_receipt_delivery_fee_amount_textview = 2131431777;
			
			// aapt resource value: 0x7F0B1162
			public static int order_total_receipt_delivery_fee_textview = 2131431778;
			
			// aapt resource value: 0x7F0B1163
			public static int order_total_receipt_discount_amount_textview = 2131431779;
			
			// aapt resource value: 0x7F0B1164
			public static int order_total_receipt_discount_textview = 2131431780;
			
			// aapt resource value: 0x7F0B1165
			public static int order_total_receipt_gift_card_amount_textview = 2131431781;
			
			// aapt resource value: 0x7F0B1166
			public static int order_total_receipt_gift_card_textview = 2131431782;
			
			// aapt resource value: 0x7F0B1167
			public static int order_total_receipt_subtotal_amount_textview = 2131431783;
			
			// aapt resource value: 0x7F0B1168
			public static int order_total_receipt_subtotal_validation_image_view = 2131431784;
			
			// aapt resource value: 0x7F0B1169
			public static int order_total_receipt_taxes_fees_item_view = 2131431785;
			
			// aapt resource value: 0x7F0B116A
			public static int order_total_receipt_tip_amount_textview = 2131431786;
			
			// aapt resource value: 0x7F0B116B
			public static int order_total_receipt_tip_textview = 2131431787;
			
			// aapt resource value: 0x7F0B116C
			public static int order_total_receipt_tips_viewgroup = 2131431788;
			
			// aapt resource value: 0x7F0B116D
			public static int order_total_receipt_total_amount_textview = 2131431789;
			
			// aapt resource value: 0x7F0B116E
			public static int order_type_item_icon_image_view = 2131431790;
			
			// aapt resource value: 0x7F0B116F
			public static int order_type_item_title_text_view = 2131431791;
			
			// aapt resource value: 0x7F0B1170
			public static int order_type_recycler_view = 2131431792;
			
			// aapt resource value: 0x7F0B1171
			public static int order_type_title_textview = 2131431793;
			
			// aapt resource value: 0x7F0B1172
			public static int order_type_toolbar = 2131431794;
			
			// aapt resource value: 0x7F0B1173
			public static int payment_details_activity_indicator = 2131431795;
			
			// aapt resource value: 0x7F0B1174
			public static int payment_details_empty_state = 2131431796;
			
			// aapt resource value: 0x7F0B1175
			public static int payment_details_recycler_view = 2131431797;
			
			// aapt resource value: 0x7F0B1176
			public static int payment_details_title_textview = 2131431798;
			
			// aapt resource value: 0x7F0B1177
			public static int payment_details_toggle_mode_menu_item = 2131431799;
			
			// aapt resource value: 0x7F0B1178
			public static int payment_details_toolbar = 2131431800;
			
			// aapt resource value: 0x7F0B1179
			public static int payment_methods_action_googlepay_navigationbutton_legacy = 2131431801;
			
			// aapt resource value: 0x7F0B117A
			public static int payment_methods_action_new_card_navigation_button = 2131431802;
			
			// aapt resource value: 0x7F0B117B
			public static int payment_methods_action_new_card_navigationbutton_legacy = 2131431803;
			
			// aapt resource value: 0x7F0B117C
			public static int payment_methods_action_new_gift_card_navigation_button = 2131431804;
			
			// aapt resource value: 0x7F0B117D
			public static int payment_methods_activity_indicator_view = 2131431805;
			
			// aapt resource value: 0x7F0B117E
			public static int payment_methods_activity_indicator_view_legacy = 2131431806;
			
			// aapt resource value: 0x7F0B117F
			public static int payment_methods_cards_recyclerView = 2131431807;
			
			// aapt resource value: 0x7F0B1180
			public static int payment_methods_cards_recyclerView_legacy = 2131431808;
			
			// aapt resource value: 0x7F0B1181
			public static int payment_methods_error_inlineMessageView = 2131431809;
			
			// aapt resource value: 0x7F0B1182
			public static int payment_methods_error_inlineMessageView_legacy = 2131431810;
			
			// aapt resource value: 0x7F0B1183
			public static int payment_methods_gift_cards_view = 2131431811;
			
			// aapt resource value: 0x7F0BA08E
			public static int pd_v_nutrition_facts = 2131468430;
			
			// aapt resource value: 0x7F0BA08F
			public static int phone_number_container = 2131468431;
			
			// aapt resource value: 0x7F0B1184
			public static int pickup_options_description_item_text_view = 2131431812;
			
			// aapt resource value: 0x7F0B1185
			public static int pickup_options_item_icon_image_view = 2131431813;
			
			// aapt resource value: 0x7F0B1186
			public static int pickup_options_item_title_text_view = 2131431814;
			
			// aapt resource value: 0x7F0B1187
			public static int pickup_options_recycler_view = 2131431815;
			
			// aapt resource value: 0x7F0B1188
			public static int pickup_options_title_textview = 2131431816;
			
			// aapt resource value: 0x7F0B1189
			public static int pickup_options_toolbar = 2131431817;
			
			// aapt resource value: 0x7F0B118A
			public static int pickup_time_asap_error_informationview = 2131431818;
			
			// aapt resource value: 0x7F0B118B
			public static int pickup_time_asap_prepare_order_timeinformationview = 2131431819;
			
			// aapt resource value: 0x7F0B118C
			public static int pickup_time_information_description_textview = 2131431820;
			
			// aapt resource value: 0x7F0B118D
			public static int pickup_time_information_value_textview = 2131431821;
			
			// aapt resource value: 0x7F0B118E
			public static int pickup_time_later_edit_button = 2131431822;
			
			// aapt resource value: 0x7F0B118F
			public static int pickuptime_pickup_asap_radio_button = 2131431823;
			
			// aapt resource value: 0x7F0B1190
			public static int pickuptime_pickup_later_radio_button = 2131431824;
			
			// aapt resource value: 0x7F0B1191
			public static int pickuptime_prepare_order_timeinformationview = 2131431825;
			
			// aapt resource value: 0x7F0B1192
			public static int plus_icon_image_view = 2131431826;
			
			// aapt resource value: 0x7F0BA090
			public static int priceDifference_textview = 2131468432;
			
			// aapt resource value: 0x7F0BA091
			public static int productCategorySelectorView = 2131468433;
			
			// aapt resource value: 0x7F0BA092
			public static int productInfoRecyclerView = 2131468434;
			
			// aapt resource value: 0x7F0BA093
			public static int productSelectorView = 2131468435;
			
			// aapt resource value: 0x7F0BA094
			public static int productSizeCaloriesTextView = 2131468436;
			
			// aapt resource value: 0x7F0BA095
			public static int productSizeCostTextView = 2131468437;
			
			// aapt resource value: 0x7F0BA096
			public static int productSizeNameTextView = 2131468438;
			
			// aapt resource value: 0x7F0BA097
			public static int productSizeVolumeTextView = 2131468439;
			
			// aapt resource value: 0x7F0BA098
			public static int productSizesRecyclerView = 2131468440;
			
			// aapt resource value: 0x7F0BA099
			public static int product_category_item_selection_indicator_v = 2131468441;
			
			// aapt resource value: 0x7F0BA09A
			public static int product_category_item_title_tv = 2131468442;
			
			// aapt resource value: 0x7F0BA09B
			public static int product_category_selector_categories_rv = 2131468443;
			
			// aapt resource value: 0x7F0BA09C
			public static int product_image_view = 2131468444;
			
			// aapt resource value: 0x7F0BA09D
			public static int product_selector = 2131468445;
			
			// aapt resource value: 0x7F0BA09E
			public static int products = 2131468446;
			
			// aapt resource value: 0x7F0BA09F
			public static int profileContentContainer = 2131468447;
			
			// aapt resource value: 0x7F0BA0A0
			public static int profileGuestStateView = 2131468448;
			
			// aapt resource value: 0x7F0BA0A1
			public static int profileInfoViewGroup = 2131468449;
			
			// aapt resource value: 0x7F0BA0A2
			public static int profileSettingsNavigationViewGroup = 2131468450;
			
			// aapt resource value: 0x7F0B1193
			public static int profile_activity_indicator_view = 2131431827;
			
			// aapt resource value: 0x7F0B1194
			public static int profile_birthdate_customtextinputlayout = 2131431828;
			
			// aapt resource value: 0x7F0B1195
			public static int profile_cancel_button = 2131431829;
			
			// aapt resource value: 0x7F0B1196
			public static int profile_change_password_button = 2131431830;
			
			// aapt resource value: 0x7F0B1197
			public static int profile_content_scrollview = 2131431831;
			
			// aapt resource value: 0x7F0B1198
			public static int profile_copyright_textview = 2131431832;
			
			// aapt resource value: 0x7F0B1199
			public static int profile_delete_account_button = 2131431833;
			
			// aapt resource value: 0x7F0B119A
			public static int profile_edit_button = 2131431834;
			
			// aapt resource value: 0x7F0B119B
			public static int profile_email_customtextinputlayout = 2131431835;
			
			// aapt resource value: 0x7F0B119C
			public static int profile_empty_state_scroll_container = 2131431836;
			
			// aapt resource value: 0x7F0B119D
			public static int profile_first_name_customtextinputlayout = 2131431837;
			
			// aapt resource value: 0x7F0B119E
			public static int profile_guest_copyright_textview = 2131431838;
			
			// aapt resource value: 0x7F0B119F
			public static int profile_guest_version_textview = 2131431839;
			
			// aapt resource value: 0x7F0B11A0
			public static int profile_indicator_view = 2131431840;
			
			// aapt resource value: 0x7F0BA0A3
			public static int profile_info_cancel_button = 2131468451;
			
			// aapt resource value: 0x7F0BA0A4
			public static int profile_info_edit_button = 2131468452;
			
			// aapt resource value: 0x7F0BA0A5
			public static int profile_info_save_button = 2131468453;
			
			// aapt resource value: 0x7F0B11A1
			public static int profile_last_name_customtextinputlayout = 2131431841;
			
			// aapt resource value: 0x7F0B11A2
			public static int profile_messaging_preferences_navigationbutton = 2131431842;
			
			// aapt resource value: 0x7F0B11A3
			public static int profile_payment_details_navigationbutton = 2131431843;
			
			// aapt resource value: 0x7F0B11A4
			public static int profile_phone_number_customtextinputlayout = 2131431844;
			
			// aapt resource value: 0x7F0B11A5
			public static int profile_profile_info_container = 2131431845;
			
			// aapt resource value: 0x7F0B11A6
			public static int profile_profile_settings_navigation_container = 2131431846;
			
			// aapt resource value: 0x7F0B11A7
			public static int profile_save_button = 2131431847;
			
			// aapt resource value: 0x7F0B11A8
			public static int profile_sign_out_button = 2131431848;
			
			// aapt resource value: 0x7F0B11A9
			public static int profile_title_textview = 2131431849;
			
			// aapt resource value: 0x7F0B11AA
			public static int profile_toolbar = 2131431850;
			
			// aapt resource value: 0x7F0B11AB
			public static int profile_version_textview = 2131431851;
			
			// aapt resource value: 0x7F0B11AC
			public static int promo_code_button_add_promocode_title_button = 2131431852;
			
			// aapt resource value: 0x7F0B11AD
			public static int promo_code_button_applied_promocode_title_textview = 2131431853;
			
			// aapt resource value: 0x7F0B11AE
			public static int promo_code_button_promocode_description_textview = 2131431854;
			
			// aapt resource value: 0x7F0B11AF
			public static int promo_code_button_right_icon_imageview = 2131431855;
			
			// aapt resource value: 0x7F0B11B0
			public static int prompt_confirm_button = 2131431856;
			
			// aapt resource value: 0x7F0B11B1
			public static int prompt_customtextinputlayout = 2131431857;
			
			// aapt resource value: 0x7F0B11B2
			public static int prompt_title_text_view = 2131431858;
			
			// aapt resource value: 0x7F0BA0A6
			public static int quantity_container = 2131468454;
			
			// aapt resource value: 0x7F0BA0A7
			public static int quantity_inside_label_container = 2131468455;
			
			// aapt resource value: 0x7F0BA0A8
			public static int radar_view = 2131468456;
			
			// aapt resource value: 0x7F0BA0A9
			public static int recentOrdersRecyclerView = 2131468457;
			
			// aapt resource value: 0x7F0B11B3
			public static int recent_orders_activity_indicator_view = 2131431859;
			
			// aapt resource value: 0x7F0B11B4
			public static int recent_orders_empty_scrollable_alternative_screen_state_component = 2131431860;
			
			// aapt resource value: 0x7F0B11B5
			public static int recent_orders_guest_scrollable_alternative_screen_state_component = 2131431861;
			
			// aapt resource value: 0x7F0B11B6
			public static int recent_orders_recycler_view = 2131431862;
			
			// aapt resource value: 0x7F0B11B7
			public static int recents_favorites_location_bar = 2131431863;
			
			// aapt resource value: 0x7F0B11B8
			public static int recents_favorites_tabs_recycler_view = 2131431864;
			
			// aapt resource value: 0x7F0B11B9
			public static int recents_favorites_title_textview = 2131431865;
			
			// aapt resource value: 0x7F0B11BA
			public static int recents_favorites_toolbar = 2131431866;
			
			// aapt resource value: 0x7F0B11BB
			public static int recents_favorites_view_pager = 2131431867;
			
			// aapt resource value: 0x7F0BA0AA
			public static int recyclerView = 2131468458;
			
			// aapt resource value: 0x7F0BA0AB
			public static int recycler_view_loyalty_program_details_points = 2131468459;
			
			// aapt resource value: 0x7F0BA0AC
			public static int recycler_view_reward_list = 2131468460;
			
			// aapt resource value: 0x7F0BA0AD
			public static int redeem_in_basket_button = 2131468461;
			
			// aapt resource value: 0x7F0B11BC
			public static int redeem_in_store_activity_indicator_view = 2131431868;
			
			// aapt resource value: 0x7F0B11BD
			public static int redeem_in_store_header_text_view = 2131431869;
			
			// aapt resource value: 0x7F0B11BE
			public static int redeem_in_store_learn_more_button = 2131431870;
			
			// aapt resource value: 0x7F0B11BF
			public static int redeem_in_store_qr_code_view = 2131431871;
			
			// aapt resource value: 0x7F0B11C0
			public static int redeem_in_store_subheader_text_view = 2131431872;
			
			// aapt resource value: 0x7F0B11C1
			public static int redeem_in_store_time_remaining_text_view = 2131431873;
			
			// aapt resource value: 0x7F0B11C2
			public static int redeem_in_store_title_textview = 2131431874;
			
			// aapt resource value: 0x7F0B11C3
			public static int redeem_in_store_toolbar = 2131431875;
			
			// aapt resource value: 0x7F0B11C4
			public static int redeem_in_store_tracking_code_text_view = 2131431876;
			
			// aapt resource value: 0x7F0B11C5
			public static int redeem_reward_container = 2131431877;
			
			// aapt resource value: 0x7F0B11C6
			public static int redeem_reward_title_textview = 2131431878;
			
			// aapt resource value: 0x7F0B11C7
			public static int redeem_reward_toolbar = 2131431879;
			
			// aapt resource value: 0x7F0B11C8
			public static int refer_friend_activity_indicator_view = 2131431880;
			
			// aapt resource value: 0x7F0B11C9
			public static int refer_friend_referral_code_text_view = 2131431881;
			
			// aapt resource value: 0x7F0B11CA
			public static int refer_friend_share_referral_code_button = 2131431882;
			
			// aapt resource value: 0x7F0B11CB
			public static int refer_friend_title_textview = 2131431883;
			
			// aapt resource value: 0x7F0B11CC
			public static int refer_friend_toolbar = 2131431884;
			
			// aapt resource value: 0x7F0BA0AE
			public static int reorderBtn = 2131468462;
			
			// aapt resource value: 0x7F0BA0AF
			public static int reorderButton = 2131468463;
			
			// aapt resource value: 0x7F0B11CD
			public static int reward_details_activity_indicator_view = 2131431885;
			
			// aapt resource value: 0x7F0B11CE
			public static int reward_details_cost_text_view = 2131431886;
			
			// aapt resource value: 0x7F0B11CF
			public static int reward_details_description_text_view = 2131431887;
			
			// aapt resource value: 0x7F0B11D0
			public static int reward_details_expires_on_text_view = 2131431888;
			
			// aapt resource value: 0x7F0B11D1
			public static int reward_details_name_text_view = 2131431889;
			
			// aapt resource value: 0x7F0B11D2
			public static int reward_details_redeem_in_app_button = 2131431890;
			
			// aapt resource value: 0x7F0B11D3
			public static int reward_details_redeem_in_store_button = 2131431891;
			
			// aapt resource value: 0x7F0B11D4
			public static int reward_details_reward_image_card_view = 2131431892;
			
			// aapt resource value: 0x7F0B11D5
			public static int reward_details_title_textview = 2131431893;
			
			// aapt resource value: 0x7F0B11D6
			public static int reward_details_toolbar = 2131431894;
			
			// aapt resource value: 0x7F0B11D7
			public static int reward_qr_code_header_text_view = 2131431895;
			
			// aapt resource value: 0x7F0B11D8
			public static int reward_qr_code_learn_more_button = 2131431896;
			
			// aapt resource value: 0x7F0B11D9
			public static int reward_qr_code_qr_code_view = 2131431897;
			
			// aapt resource value: 0x7F0B11DA
			public static int reward_qr_code_time_remaining_text_view = 2131431898;
			
			// aapt resource value: 0x7F0B11DB
			public static int reward_qr_code_tracking_code_text_view = 2131431899;
			
			// aapt resource value: 0x7F0BA0B0
			public static int rewardsActivityIndicatorView = 2131468464;
			
			// aapt resource value: 0x7F0BA0B1
			public static int rewardsGuestStateComponent = 2131468465;
			
			// aapt resource value: 0x7F0BA0B2
			public static int rewardsGuestStateContainerView = 2131468466;
			
			// aapt resource value: 0x7F0BA0B3
			public static int rewardsHeaderEarnPointsBtn = 2131468467;
			
			// aapt resource value: 0x7F0BA0B4
			public static int rewardsHeaderRewardsBtn = 2131468468;
			
			// aapt resource value: 0x7F0BA0B5
			public static int rewardsTitle = 2131468469;
			
			// aapt resource value: 0x7F0BA0B6
			public static int rewardsViewPager = 2131468470;
			
			// aapt resource value: 0x7F0B11DC
			public static int rewards_history_activity_indicator_view = 2131431900;
			
			// aapt resource value: 0x7F0B11DD
			public static int rewards_history_alternative_screen_state_component = 2131431901;
			
			// aapt resource value: 0x7F0B11DE
			public static int rewards_history_events_recyclerview = 2131431902;
			
			// aapt resource value: 0x7F0B11DF
			public static int rewards_history_title_textview = 2131431903;
			
			// aapt resource value: 0x7F0B11E0
			public static int rewards_history_toolbar = 2131431904;
			
			// aapt resource value: 0x7F0BA0B7
			public static int rightRouteImageView = 2131468471;
			
			// aapt resource value: 0x7F0BA0B8
			public static int roundedImageView = 2131468472;
			
			// aapt resource value: 0x7F0BA0B9
			public static int rv_sizes = 2131468473;
			
			// aapt resource value: 0x7F0B11E1
			public static int scan_barcode_activity_indicator_view = 2131431905;
			
			// aapt resource value: 0x7F0B11E2
			public static int scan_barcode_barcode_text_input_layout = 2131431906;
			
			// aapt resource value: 0x7F0B11E3
			public static int scan_barcode_continue_button = 2131431907;
			
			// aapt resource value: 0x7F0B11E4
			public static int scan_barcode_title_textview = 2131431908;
			
			// aapt resource value: 0x7F0B11E5
			public static int scan_barcode_toolbar = 2131431909;
			
			// aapt resource value: 0x7F0B11E6
			public static int scrollable_alternative_screen_state_component_content_alternative_screen_state_component = 2131431910;
			
			// aapt resource value: 0x7F0B202A
			public static int scrollable_empty_state_empty_state_view = 2131435562;
			
			// aapt resource value: 0x7F0B11E7
			public static int select_location_title_textview = 2131431911;
			
			// aapt resource value: 0x7F0B11E8
			public static int select_location_toolbar = 2131431912;
			
			// aapt resource value: 0x7F0BA0BA
			public static int selector = 2131468474;
			
			// aapt resource value: 0x7F0BA0BB
			public static int selector_image_view = 2131468475;
			
			// aapt resource value: 0x7F0B11E9
			public static int settingsnavigationbutton_title_textview = 2131431913;
			
			// aapt resource value: 0x7F0BA0BC
			public static int shInlineMessageTextView = 2131468476;
			
			// aapt resource value: 0x7F0BA0BD
			public static int shPointsRadarActivityIndicator = 2131468477;
			
			// aapt resource value: 0x7F0BA0BE
			public static int shPointsRadarDescriptionPointsTextView = 2131468478;
			
			// aapt resource value: 0x7F0BA0BF
			public static int shPointsRadarDescriptionTextView = 2131468479;
			
			// aapt resource value: 0x7F0BA0C0
			public static int shPointsRadarPointsTextView = 2131468480;
			
			// aapt resource value: 0x7F0BA0C1
			public static int shPointsRadarProgress = 2131468481;
			
			// aapt resource value: 0x7F0BA0C2
			public static int shPointsRadarTextView = 2131468482;
			
			// aapt resource value: 0x7F0BA0C3
			public static int shRoundedImageCardView = 2131468483;
			
			// aapt resource value: 0x7F0BA0C4
			public static int shRoundedImageView = 2131468484;
			
			// aapt resource value: 0x7F0BA0C5
			public static int shSettingsNavButtonTitleTextView = 2131468485;
			
			// aapt resource value: 0x7F0BA0C6
			public static int short_product_info = 2131468486;
			
			// aapt resource value: 0x7F0BA0C7
			public static int side_bar_menu_catering_button = 2131468487;
			
			// aapt resource value: 0x7F0BA0C8
			public static int side_bar_menu_close_button = 2131468488;
			
			// aapt resource value: 0x7F0BA0C9
			public static int side_bar_menu_consumer_privacy_act_button = 2131468489;
			
			// aapt resource value: 0x7F0BA0CA
			public static int side_bar_menu_do_not_sell_info_button = 2131468490;
			
			// aapt resource value: 0x7F0BA0CB
			public static int side_bar_menu_faq_button = 2131468491;
			
			// aapt resource value: 0x7F0BA0CC
			public static int side_bar_menu_favorites_and_recent_button = 2131468492;
			
			// aapt resource value: 0x7F0BA0CD
			public static int side_bar_menu_feedback_button = 2131468493;
			
			// aapt resource value: 0x7F0BA0CE
			public static int side_bar_menu_home_button = 2131468494;
			
			// aapt resource value: 0x7F0BA0CF
			public static int side_bar_menu_navigationView = 2131468495;
			
			// aapt resource value: 0x7F0BA0D0
			public static int side_bar_menu_our_menu_button = 2131468496;
			
			// aapt resource value: 0x7F0BA0D1
			public static int side_bar_menu_policy_button = 2131468497;
			
			// aapt resource value: 0x7F0BA0D2
			public static int side_bar_menu_rewards_button = 2131468498;
			
			// aapt resource value: 0x7F0BA0D3
			public static int side_bar_menu_terms_button = 2131468499;
			
			// aapt resource value: 0x7F0BA0D4
			public static int side_bar_menu_user_profile_and_settings_button = 2131468500;
			
			// aapt resource value: 0x7F0BA0D5
			public static int signOutButton = 2131468501;
			
			// aapt resource value: 0x7F0BA0D6
			public static int sign_up_accept_terms_checkbox = 2131468502;
			
			// aapt resource value: 0x7F0BA0D7
			public static int sign_up_accept_terms_error_imageview = 2131468503;
			
			// aapt resource value: 0x7F0BA0D8
			public static int sign_up_accept_terms_error_textview = 2131468504;
			
			// aapt resource value: 0x7F0BA0D9
			public static int sign_up_activity_indicator = 2131468505;
			
			// aapt resource value: 0x7F0BA0DA
			public static int sign_up_agree_to_terms_and_conditions_button = 2131468506;
			
			// aapt resource value: 0x7F0BA0DB
			public static int sign_up_appbarlayout = 2131468507;
			
			// aapt resource value: 0x7F0BA0DC
			public static int sign_up_birthday_edittext = 2131468508;
			
			// aapt resource value: 0x7F0BA0DD
			public static int sign_up_birthday_edittext_layout = 2131468509;
			
			// aapt resource value: 0x7F0BA0DE
			public static int sign_up_button = 2131468510;
			
			// aapt resource value: 0x7F0BA0DF
			public static int sign_up_confirm_password_edittext_layout = 2131468511;
			
			// aapt resource value: 0x7F0BA0E0
			public static int sign_up_consumer_privacy_button = 2131468512;
			
			// aapt resource value: 0x7F0BA0E1
			public static int sign_up_container_scrollview = 2131468513;
			
			// aapt resource value: 0x7F0BA0E2
			public static int sign_up_do_not_sell_my_button = 2131468514;
			
			// aapt resource value: 0x7F0BA0E3
			public static int sign_up_email_edittext_layout = 2131468515;
			
			// aapt resource value: 0x7F0BA0E4
			public static int sign_up_email_notifications_checkbox = 2131468516;
			
			// aapt resource value: 0x7F0BA0E5
			public static int sign_up_email_notifications_helper_textview = 2131468517;
			
			// aapt resource value: 0x7F0BA0E6
			public static int sign_up_firstname_edittext_layout = 2131468518;
			
			// aapt resource value: 0x7F0BA0E7
			public static int sign_up_lastname_edittext_layout = 2131468519;
			
			// aapt resource value: 0x7F0BA0E8
			public static int sign_up_password_edittext_layout = 2131468520;
			
			// aapt resource value: 0x7F0BA0E9
			public static int sign_up_phonenumber_edittext_layout = 2131468521;
			
			// aapt resource value: 0x7F0BA0EA
			public static int sign_up_privacy_policy_button = 2131468522;
			
			// aapt resource value: 0x7F0BA0EB
			public static int sign_up_referral_code_edittext_layout = 2131468523;
			
			// aapt resource value: 0x7F0BA0EC
			public static int sign_up_sms_checkbox = 2131468524;
			
			// aapt resource value: 0x7F0BA0ED
			public static int sign_up_social_description_textview = 2131468525;
			
			// aapt resource value: 0x7F0BA0EE
			public static int sign_up_social_header_textview = 2131468526;
			
			// aapt resource value: 0x7F0BA0EF
			public static int sign_up_terms_container = 2131468527;
			
			// aapt resource value: 0x7F0BA0F0
			public static int smsNotificationsViewGroup = 2131468528;
			
			// aapt resource value: 0x7F0BA0F1
			public static int specialOfferCardView = 2131468529;
			
			// aapt resource value: 0x7F0BA0F2
			public static int specialOffersActivityIndicatorView = 2131468530;
			
			// aapt resource value: 0x7F0BA0F3
			public static int specialOffersList = 2131468531;
			
			// aapt resource value: 0x7F0BA0F4
			public static int startOrderBtn = 2131468532;
			
			// aapt resource value: 0x7F0BA0F5
			public static int stateBar = 2131468533;
			
			// aapt resource value: 0x7F0BA0F6
			public static int state_bar_layout = 2131468534;
			
			// aapt resource value: 0x7F0BA0F7
			public static int stay_in = 2131468535;
			
			// aapt resource value: 0x7F0BA0F8
			public static int stepSelectorRecyclerView = 2131468536;
			
			// aapt resource value: 0x7F0BA0F9
			public static int stepSelectorView = 2131468537;
			
			// aapt resource value: 0x7F0BA0FA
			public static int steps = 2131468538;
			
			// aapt resource value: 0x7F0BA0FB
			public static int submenu = 2131468539;
			
			// aapt resource value: 0x7F0B11EA
			public static int submenu_activity_indicator_view = 2131431914;
			
			// aapt resource value: 0x7F0B11EB
			public static int submenu_location_bar = 2131431915;
			
			// aapt resource value: 0x7F0B11EC
			public static int submenu_recycler_view = 2131431916;
			
			// aapt resource value: 0x7F0B11ED
			public static int submenu_title_textview = 2131431917;
			
			// aapt resource value: 0x7F0B11EE
			public static int submenu_toolbar = 2131431918;
			
			// aapt resource value: 0x7F0B11EF
			public static int subtitle_text_view = 2131431919;
			
			// aapt resource value: 0x7F0BA0FC
			public static int tabIndicator = 2131468540;
			
			// aapt resource value: 0x7F0B11F0
			public static int table_side_location_info_address_text_view = 2131431920;
			
			// aapt resource value: 0x7F0B11F1
			public static int table_side_location_info_status_text_view = 2131431921;
			
			// aapt resource value: 0x7F0B11F2
			public static int table_side_location_info_time_text_view = 2131431922;
			
			// aapt resource value: 0x7F0B11F3
			public static int table_side_location_info_title_text_view = 2131431923;
			
			// aapt resource value: 0x7F0B11F4
			public static int table_side_number_activity_indicator_view = 2131431924;
			
			// aapt resource value: 0x7F0B11F5
			public static int table_side_number_continue_button = 2131431925;
			
			// aapt resource value: 0x7F0B11F6
			public static int table_side_number_description_text_view = 2131431926;
			
			// aapt resource value: 0x7F0B11F7
			public static int table_side_number_header_text_view = 2131431927;
			
			// aapt resource value: 0x7F0B11F8
			public static int table_side_number_location_info_view = 2131431928;
			
			// aapt resource value: 0x7F0B11F9
			public static int table_side_number_text_input_layout = 2131431929;
			
			// aapt resource value: 0x7F0B11FA
			public static int table_side_number_title_textview = 2131431930;
			
			// aapt resource value: 0x7F0B11FB
			public static int table_side_number_toolbar = 2131431931;
			
			// aapt resource value: 0x7F0BA0FD
			public static int tabsRewardRecyclerView = 2131468541;
			
			// aapt resource value: 0x7F0BA0FE
			public static int tag_text_view = 2131468542;
			
			// aapt resource value: 0x7F0BA0FF
			public static int textViewAllOptions = 2131468543;
			
			// aapt resource value: 0x7F0BA100
			public static int textViewCost = 2131468544;
			
			// aapt resource value: 0x7F0BA101
			public static int textViewDescription = 2131468545;
			
			// aapt resource value: 0x7F0BA102
			public static int textViewName = 2131468546;
			
			// aapt resource value: 0x7F0BA103
			public static int textViewTitle = 2131468547;
			
			// aapt resource value: 0x7F0BA104
			public static int textViewTotalCost = 2131468548;
			
			// aapt resource value: 0x7F0B202B
			public static int text_input_layout_button = 2131435563;
			
			// aapt resource value: 0x7F0B202C
			public static int text_input_layout_counter_text_view = 2131435564;
			
			// aapt resource value: 0x7F0B202D
			public static int text_input_layout_edit_text_container_layout = 2131435565;
			
			// aapt resource value: 0x7F0B202E
			public static int text_input_layout_error_image_view = 2131435566;
			
			// aapt resource value: 0x7F0B202F
			public static int text_input_layout_error_message_text_view = 2131435567;
			
			// aapt resource value: 0x7F0B2030
			public static int text_input_layout_helper_text_text_view = 2131435568;
			
			// aapt resource value: 0x7F0B2031
			public static int text_input_layout_title_text_view = 2131435569;
			
			// aapt resource value: 0x7F0B2032
			public static int text_input_layout_underline_view = 2131435570;
			
			// aapt resource value: 0x7F0BA105
			public static int text_view_points_availability_description = 2131468549;
			
			// aapt resource value: 0x7F0BA106
			public static int text_view_points_conversion = 2131468550;
			
			// aapt resource value: 0x7F0BA107
			public static int text_view_points_conversion_description = 2131468551;
			
			// aapt resource value: 0x7F0BA108
			public static int text_view_points_count = 2131468552;
			
			// aapt resource value: 0x7F0BA109
			public static int text_view_points_description = 2131468553;
			
			// aapt resource value: 0x7F0BA10A
			public static int textview_group = 2131468554;
			
			// aapt resource value: 0x7F0B11FC
			public static int thumbnail_image_view = 2131431932;
			
			// aapt resource value: 0x7F0BA10B
			public static int title = 2131468555;
			
			// aapt resource value: 0x7F0BA10C
			public static int titleText = 2131468556;
			
			// aapt resource value: 0x7F0B11FD
			public static int title_text_view = 2131431933;
			
			// aapt resource value: 0x7F0BA10D
			public static int tl_product_details_options = 2131468557;
			
			// aapt resource value: 0x7F0BA10E
			public static int total_calories_text_view = 2131468558;
			
			// aapt resource value: 0x7F0BA10F
			public static int total_price_text_view = 2131468559;
			
			// aapt resource value: 0x7F0BA110
			public static int tv_tag = 2131468560;
			
			// aapt resource value: 0x7F0B2033
			public static int two_options_flyout_message_text_view = 2131435571;
			
			// aapt resource value: 0x7F0B2034
			public static int two_options_flyout_option1_button = 2131435572;
			
			// aapt resource value: 0x7F0B2035
			public static int two_options_flyout_option2_button = 2131435573;
			
			// aapt resource value: 0x7F0B2036
			public static int two_options_flyout_title_text_view = 2131435574;
			
			// aapt resource value: 0x7F0B2037
			public static int two_options_flyout_warning_image_view = 2131435575;
			
			// aapt resource value: 0x7F0B2038
			public static int two_options_flyout_warning_text_view = 2131435576;
			
			// aapt resource value: 0x7F0BA111
			public static int txt_name = 2131468561;
			
			// aapt resource value: 0x7F0B11FE
			public static int unauthorized_sign_in_button = 2131431934;
			
			// aapt resource value: 0x7F0BA112
			public static int underline = 2131468562;
			
			// aapt resource value: 0x7F0B11FF
			public static int update_required_open_app_store_page_button = 2131431935;
			
			// aapt resource value: 0x7F0B2039
			public static int upsell_picker_button_stack_view = 2131435577;
			
			// aapt resource value: 0x7F0B203A
			public static int upsell_picker_cancel_button = 2131435578;
			
			// aapt resource value: 0x7F0B203B
			public static int upsell_picker_continue_button = 2131435579;
			
			// aapt resource value: 0x7F0B203C
			public static int upsell_picker_cost_and_calories_text_view = 2131435580;
			
			// aapt resource value: 0x7F0B203D
			public static int upsell_picker_image_view = 2131435581;
			
			// aapt resource value: 0x7F0B203E
			public static int upsell_picker_items_recycler_view = 2131435582;
			
			// aapt resource value: 0x7F0B203F
			public static int upsell_picker_name_text_view = 2131435583;
			
			// aapt resource value: 0x7F0B2040
			public static int upsell_picker_selection_icon_image_view = 2131435584;
			
			// aapt resource value: 0x7F0B2041
			public static int upsell_picker_title_text_view = 2131435585;
			
			// aapt resource value: 0x7F0B1200
			public static int upsell_selection_cancel_button = 2131431936;
			
			// aapt resource value: 0x7F0B1201
			public static int upsell_selection_recyclerview = 2131431937;
			
			// aapt resource value: 0x7F0BA113
			public static int vProductName = 2131468563;
			
			// aapt resource value: 0x7F0BA114
			public static int vProductThumbnail = 2131468564;
			
			// aapt resource value: 0x7F0BA115
			public static int vShowItemsActivityIndicator = 2131468565;
			
			// aapt resource value: 0x7F0BA116
			public static int vSubmenuName = 2131468566;
			
			// aapt resource value: 0x7F0BA117
			public static int v_activity_indicator = 2131468567;
			
			// aapt resource value: 0x7F0BA118
			public static int v_customization = 2131468568;
			
			// aapt resource value: 0x7F0BA119
			public static int v_ordering = 2131468569;
			
			// aapt resource value: 0x7F0BA11A
			public static int v_product_details_full_customization = 2131468570;
			
			// aapt resource value: 0x7F0BA11B
			public static int v_product_details_header = 2131468571;
			
			// aapt resource value: 0x7F0BA11C
			public static int viewActivityIndicator = 2131468572;
			
			// aapt resource value: 0x7F0BA11D
			public static int viewMessagingPreferencesItem_SwitchPrimary = 2131468573;
			
			// aapt resource value: 0x7F0BA11E
			public static int viewMessagingPreferencesItem_TextViewDescription = 2131468574;
			
			// aapt resource value: 0x7F0BA11F
			public static int viewMessagingPreferencesItem_TextViewTitle = 2131468575;
			
			// aapt resource value: 0x7F0BA120
			public static int view_action_button = 2131468576;
			
			// aapt resource value: 0x7F0BA121
			public static int view_btn = 2131468577;
			
			// aapt resource value: 0x7F0B2042
			public static int web_view = 2131435586;
			
			// aapt resource value: 0x7F0B1202
			public static int working_hours_days_text = 2131431938;
			
			// aapt resource value: 0x7F0B1203
			public static int working_hours_time_text = 2131431939;
			
			
			// aapt resource value: 0x7F0BA122
			public static int welcome_content = 2131468578;
			
			// aapt resource value: 0x7F0BA123
			public static int welcome_header_textview = 2131468579;
			
			// aapt resource value: 0x7F0BA124
			public static int welcome_description_textview = 2131468580;
			
			// aapt resource value: 0x7F0BA125
			public static int welcome_create_account_button = 2131468581;
			
			// aapt resource value: 0x7F0BA126
			public static int welcome_sign_in_button = 2131468582;
			
			// aapt resource value: 0x7F0BA127
			public static int welcome_skip_button = 2131468583;
			
			// aapt resource value: 0x7F0BA128
			public static int welcome_activity_indicator = 2131468584;
			
			// aapt resource value: 0x7F0BA129
			public static int sign_in_appbarlayout = 2131468585;
			
			// aapt resource value: 0x7F0BA12A
			public static int sign_in_content = 2131468586;
			
			// aapt resource value: 0x7F0BA12B
			public static int sign_in_email_edittext_layout = 2131468587;
			
			// aapt resource value: 0x7F0BA12C
			public static int sign_in_email_edittext = 2131468588;
			
			// aapt resource value: 0x7F0BA12D
			public static int sign_in_password_edittext_layout = 2131468589;
			
			// aapt resource value: 0x7F0BA12E
			public static int sign_in_password_edittext = 2131468590;
			
			// aapt resource value: 0x7F0BA12F
			public static int sign_in_button = 2131468591;
			
			// aapt resource value: 0x7F0BA130
			public static int sign_in_facebook_button = 2131468592;
			
			// aapt resource value: 0x7F0BA131
			public static int sign_in_sign_up_button = 2131468593;
			
			// aapt resource value: 0x7F0BA132
			public static int sign_in_activity_indicator = 2131468594;
			
			// aapt resource value: 0x7F0BA133
			public static int new_rewards_items_container = 2131468595;
			
			// aapt resource value: 0x7F0BA134
			public static int new_rewards_next_button = 2131468596;
			
			// aapt resource value: 0x7F0BA135
			public static int new_rewards_skip_button = 2131468597;
			
			// aapt resource value: 0x7F0BA136
			public static int side_bar_host_content = 2131468598;
			
			// aapt resource value: 0x7F0BA137
			public static int side_bar_host_menu_container = 2131468599;
			
			// aapt resource value: 0x7F0BA138
			public static int side_bar_host_activity_indicator = 2131468600;
			
			// aapt resource value: 0x7F0BA139
			public static int sign_up_firstname_edittext = 2131468601;
			
			// aapt resource value: 0x7F0BA13A
			public static int sign_up_lastname_edittext = 2131468602;
			
			// aapt resource value: 0x7F0BA13B
			public static int sign_up_phonenumber_edittext = 2131468603;
			
			// aapt resource value: 0x7F0BA13C
			public static int sign_up_email_edittext = 2131468604;
			
			// aapt resource value: 0x7F0BA13D
			public static int sign_up_password_edittext = 2131468605;
			
			// aapt resource value: 0x7F0BA13E
			public static int sign_up_confirm_password_edittext = 2131468606;
			
			// aapt resource value: 0x7F0BA13F
			public static int sign_up_referral_code_edittext = 2131468607;
			
			// aapt resource value: 0x7F0BA81E
			public static int combo_review_appbarlayout = 2131470366;
			
			// aapt resource value: 0x7F0BA81F
			public static int combo_review_recyclerview = 2131470367;
			
			// aapt resource value: 0x7F0BA820
			public static int combo_review_apply_button = 2131470368;
			
			// aapt resource value: 0x7F0BA821
			public static int combo_review_activity_indicator = 2131470369;
			
			// aapt resource value: 0x7F0BA840
			public static int first_name_edittext = 2131470400;
			
			// aapt resource value: 0x7F0BA841
			public static int last_name_edittext = 2131470401;
			
			// aapt resource value: 0x7F0BA842
			public static int phone_number_edittext = 2131470402;
			
			// aapt resource value: 0x7F0BA843
			public static int email_edittext = 2131470403;
			
			// aapt resource value: 0x7F0BA844
			public static int birthdate_edittext = 2131470404;
			
			// aapt resource value: 0x7F0BA845
			public static int sign_in_forgot_password_button = 2131470405;
			
			// aapt resource value: 0x7F0BA846
			public static int forgotPasswordEmailInputEditText = 2131470406;
		}
		
		public partial class Layout
		{
			
			static Layout()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout()
			{
			}
			
			// aapt resource value: 0x7F0EA801
			public static int cell_available_reward = 2131666945;
			
			// aapt resource value: 0x7F0C006D
			public static int cell_included_ingredient = 2131492973;
			
			// aapt resource value: 0x7F0EA802
			public static int cell_product_details_option = 2131666946;
			
			// aapt resource value: 0x7F0C00B6
			public static int dialog_included_ingredients = 2131493046;
			
			// aapt resource value: 0x7F0EA800
			public static int fragment_available_rewards = 2131666944;
			
			// aapt resource value: 0x7F0EA000
			public static int FragmentHome = 2131664896;
			
			// aapt resource value: 0x7F0EA001
			public static int HomeGuestStateItemView = 2131664897;
			
			// aapt resource value: 0x7F0EA002
			public static int HomeHeaderItemView = 2131664898;
			
			// aapt resource value: 0x7F0EA003
			public static int HomeRewardsActionsItemView = 2131664899;
			
			// aapt resource value: 0x7F0EA004
			public static int RecentOrders_Fragment = 2131664900;
			
			// aapt resource value: 0x7F0EA005
			public static int Rewards_fragment = 2131664901;
			
			// aapt resource value: 0x7F0EA006
			public static int Rewards_tab_cell_view_container = 2131664902;
			
			// aapt resource value: 0x7F0EA007
			public static int activity_combo_wizard = 2131664903;
			
			// aapt resource value: 0x7F0EA008
			public static int activity_create_account = 2131664904;
			
			// aapt resource value: 0x7F0E1000
			public static int activity_delivery_from_location_selection = 2131628032;
			
			// aapt resource value: 0x7F0E2000
			public static int activity_indicator = 2131632128;
			
			// aapt resource value: 0x7F0E1001
			public static int activity_locations = 2131628033;
			
			// aapt resource value: 0x7F0E1002
			public static int activity_messaging_preferences = 2131628034;
			
			// aapt resource value: 0x7F0E1003
			public static int activity_order_review = 2131628035;
			
			// aapt resource value: 0x7F0E1004
			public static int activity_pickup_time = 2131628036;
			
			// aapt resource value: 0x7F0EA009
			public static int activity_productcustomization = 2131664905;
			
			// aapt resource value: 0x7F0EA00A
			public static int activity_sign_up = 2131664906;
			
			// aapt resource value: 0x7F0E1005
			public static int activity_unauthorized = 2131628037;
			
			// aapt resource value: 0x7F0E1006
			public static int activity_update_required = 2131628038;
			
			// aapt resource value: 0x7F0E2001
			public static int alert_flyout = 2131632129;
			
			// aapt resource value: 0x7F0EA00B
			public static int bottom_overlay_dialog = 2131664907;
			
			// aapt resource value: 0x7F0E2002
			public static int button_stack_horizontal_end = 2131632130;
			
			// aapt resource value: 0x7F0E2003
			public static int button_stack_vertical_fill = 2131632131;
			
			// aapt resource value: 0x7F0E1007
			public static int cell_basket_combo_bundle_footer = 2131628039;
			
			// aapt resource value: 0x7F0E1008
			public static int cell_basket_combo_bundle_header = 2131628040;
			
			// aapt resource value: 0x7F0E1009
			public static int cell_basket_combo_bundle_product = 2131628041;
			
			// aapt resource value: 0x7F0E100A
			public static int cell_credit_card_payment_method = 2131628042;
			
			// aapt resource value: 0x7F0EA00C
			public static int cell_customization_header = 2131664908;
			
			// aapt resource value: 0x7F0EA00D
			public static int cell_customization_item = 2131664909;
			
			// aapt resource value: 0x7F0E100B
			public static int cell_favorite_combo_bundle_item = 2131628043;
			
			// aapt resource value: 0x7F0E100C
			public static int cell_favorite_combo_bundle_product_item = 2131628044;
			
			// aapt resource value: 0x7F0E100D
			public static int cell_favorite_product_header = 2131628045;
			
			// aapt resource value: 0x7F0E100E
			public static int cell_favorite_product_item = 2131628046;
			
			// aapt resource value: 0x7F0E100F
			public static int cell_gift_card_payment_method = 2131628047;
			
			// aapt resource value: 0x7F0EA00E
			public static int cell_included_quick_product_customization_item = 2131664910;
			
			// aapt resource value: 0x7F0E1010
			public static int cell_location_list_empty_state_item = 2131628048;
			
			// aapt resource value: 0x7F0E1011
			public static int cell_location_list_item = 2131628049;
			
			// aapt resource value: 0x7F0E1012
			public static int cell_location_list_section_header = 2131628050;
			
			// aapt resource value: 0x7F0E1013
			public static int cell_lost_product = 2131628051;
			
			// aapt resource value: 0x7F0EA00F
			public static int cell_modifiercustomization_1 = 2131664911;
			
			// aapt resource value: 0x7F0E1014
			public static int cell_nutrition_information_calories_item = 2131628052;
			
			// aapt resource value: 0x7F0E1015
			public static int cell_nutrition_information_header_item = 2131628053;
			
			// aapt resource value: 0x7F0E1016
			public static int cell_nutrition_information_header_nutrition_item = 2131628054;
			
			// aapt resource value: 0x7F0E1017
			public static int cell_nutrition_information_nutrition_facts_item = 2131628055;
			
			// aapt resource value: 0x7F0E1018
			public static int cell_nutrition_information_nutrition_item = 2131628056;
			
			// aapt resource value: 0x7F0E1019
			public static int cell_nutrition_information_separator_item = 2131628057;
			
			// aapt resource value: 0x7F0E101A
			public static int cell_nutrition_information_subnutrition_item = 2131628058;
			
			// aapt resource value: 0x7F0E101B
			public static int cell_order_confirmation_summary_combo_item = 2131628059;
			
			// aapt resource value: 0x7F0E101C
			public static int cell_order_confirmation_summary_item = 2131628060;
			
			// aapt resource value: 0x7F0E101D
			public static int cell_order_confirmation_summary_product = 2131628061;
			
			// aapt resource value: 0x7F0E101E
			public static int cell_order_product = 2131628062;
			
			// aapt resource value: 0x7F0E101F
			public static int cell_payment_method = 2131628063;
			
			// aapt resource value: 0x7F0E1020
			public static int cell_payment_method_header = 2131628064;
			
			// aapt resource value: 0x7F0EA010
			public static int cell_product_size = 2131664912;
			
			// aapt resource value: 0x7F0EA011
			public static int cell_quick_product_customization_group = 2131664913;
			
			// aapt resource value: 0x7F0EA012
			public static int cell_quick_product_customization_item = 2131664914;
			
			// aapt resource value: 0x7F0E1021
			public static int cell_recent_order_product_item = 2131628065;
			
			// aapt resource value: 0x7F0E1022
			public static int cell_recent_order_section_footer = 2131628066;
			
			// aapt resource value: 0x7F0E1023
			public static int cell_recent_order_section_header = 2131628067;
			
			// aapt resource value: 0x7F0E1024
			public static int cell_recents_favorites_tabs_item = 2131628068;
			
			// aapt resource value: 0x7F0E1025
			public static int cell_rewards_history_event_item = 2131628069;
			
			// aapt resource value: 0x7F0EA013
			public static int cell_special_offer = 2131664915;
			
			// aapt resource value: 0x7F0EA014
			public static int cell_special_offer_footer = 2131664916;
			
			// aapt resource value: 0x7F0EA015
			public static int cell_special_offers_emptystate = 2131664917;
			
			// aapt resource value: 0x7F0E1026
			public static int cell_submenu_category_item = 2131628070;
			
			// aapt resource value: 0x7F0E1027
			public static int cell_submenu_product_item = 2131628071;
			
			// aapt resource value: 0x7F0E1028
			public static int cell_upsell_product_item = 2131628072;
			
			// aapt resource value: 0x7F0E1029
			public static int cell_working_hours = 2131628073;
			
			// aapt resource value: 0x7F0EA016
			public static int combo_wizard_product_selector_product_category_section_header = 2131664918;
			
			// aapt resource value: 0x7F0EA017
			public static int combo_wizard_product_selector_product_group_section_header = 2131664919;
			
			// aapt resource value: 0x7F0EA018
			public static int combo_wizard_product_selector_product_item = 2131664920;
			
			// aapt resource value: 0x7F0E2004
			public static int confirmation_flyout = 2131632132;
			
			// aapt resource value: 0x7F0EA019
			public static int custom_appbar = 2131664921;
			
			// aapt resource value: 0x7F0E2005
			public static int customer_satisfaction_survey = 2131632133;
			
			// aapt resource value: 0x7F0EA01A
			public static int default_combo_wizard_fragment = 2131664922;
			
			// aapt resource value: 0x7F0EA01B
			public static int default_combo_wizard_step_selector_item = 2131664923;
			
			// aapt resource value: 0x7F0E102A
			public static int delivery_address_selection = 2131628074;
			
			// aapt resource value: 0x7F0E102B
			public static int delivery_address_selection_address_item = 2131628075;
			
			// aapt resource value: 0x7F0E102C
			public static int delivery_address_selection_empty_state_item = 2131628076;
			
			// aapt resource value: 0x7F0E102D
			public static int delivery_address_selection_section_header_item = 2131628077;
			
			// aapt resource value: 0x7F0E102E
			public static int dialog_add_credit_card = 2131628078;
			
			// aapt resource value: 0x7F0E102F
			public static int dialog_basket_contact_info = 2131628079;
			
			// aapt resource value: 0x7F0E1030
			public static int dialog_change_location_confirmation = 2131628080;
			
			// aapt resource value: 0x7F0E1031
			public static int dialog_favorite_location_confirmation = 2131628081;
			
			// aapt resource value: 0x7F0E1032
			public static int dialog_favorite_location_remove_error = 2131628082;
			
			// aapt resource value: 0x7F0EA01C
			public static int dialog_fragment_redeem_in_basket = 2131664924;
			
			// aapt resource value: 0x7F0EA01D
			public static int dialog_fragment_select_modifiers_size = 2131664925;
			
			// aapt resource value: 0x7F0EA01E
			public static int dialog_infomodifierscustomization = 2131664926;
			
			// aapt resource value: 0x7F0E1033
			public static int dialog_location_confirmation = 2131628083;
			
			// aapt resource value: 0x7F0E1034
			public static int dialog_location_settings_confirmation = 2131628084;
			
			// aapt resource value: 0x7F0E1035
			public static int dialog_lost_products = 2131628085;
			
			// aapt resource value: 0x7F0E1036
			public static int dialog_nutrition_information = 2131628086;
			
			// aapt resource value: 0x7F0E1037
			public static int dialog_upsell_selection = 2131628087;
			
			// aapt resource value: 0x7F0E1038
			public static int earn_points = 2131628088;
			
			// aapt resource value: 0x7F0EA01F
			public static int edit_password_dialog_fragment = 2131664927;
			
			// aapt resource value: 0x7F0E2006
			public static int empty_state = 2131632134;
			
			// aapt resource value: 0x7F0E1039
			public static int empty_state_item = 2131628089;
			
			// aapt resource value: 0x7F0E2007
			public static int fee_details = 2131632135;
			
			// aapt resource value: 0x7F0E2008
			public static int fee_details_item = 2131632136;
			
			// aapt resource value: 0x7F0E2009
			public static int flyout = 2131632137;
			
			// aapt resource value: 0x7F0E200A
			public static int flyout1 = 2131632138;
			
			// aapt resource value: 0x7F0E103A
			public static int flyout2 = 2131628090;
			
			// aapt resource value: 0x7F0EA020
			public static int fragment_extended_combo_wizard = 2131664928;
			
			// aapt resource value: 0x7F0E103B
			public static int fragment_favorite_products = 2131628091;
			
			// aapt resource value: 0x7F0E103C
			public static int fragment_location_list = 2131628092;
			
			// aapt resource value: 0x7F0E103D
			public static int fragment_location_map = 2131628093;
			
			// aapt resource value: 0x7F0E103E
			public static int fragment_profile = 2131628094;
			
			// aapt resource value: 0x7F0E103F
			public static int fragment_recent_orders = 2131628095;
			
			// aapt resource value: 0x7F0E1040
			public static int fragment_recents_favorites = 2131628096;
			
			// aapt resource value: 0x7F0EA021
			public static int fragment_reward_list = 2131664929;
			
			// aapt resource value: 0x7F0EA022
			public static int fragment_special_offers = 2131664930;
			
			// aapt resource value: 0x7F0E1041
			public static int fragment_submenu = 2131628097;
			
			// aapt resource value: 0x7F0E1042
			public static int image_card = 2131628098;
			
			// aapt resource value: 0x7F0E200B
			public static int in_app_error_notification = 2131632139;
			
			// aapt resource value: 0x7F0E200C
			public static int in_app_message_notification = 2131632140;
			
			// aapt resource value: 0x7F0E1043
			public static int inline_message = 2131628099;
			
			// aapt resource value: 0x7F0EA023
			public static int item_extended_step_selector = 2131664931;
			
			// aapt resource value: 0x7F0E1044
			public static int layout_alternative_screen_state_component = 2131628100;
			
			// aapt resource value: 0x7F0E1045
			public static int layout_clearable_edit_text = 2131628101;
			
			// aapt resource value: 0x7F0E1046
			public static int layout_divider = 2131628102;
			
			// aapt resource value: 0x7F0E1047
			public static int layout_empty_state = 2131628103;
			
			// aapt resource value: 0x7F0E1048
			public static int layout_information_view = 2131628104;
			
			// aapt resource value: 0x7F0E1049
			public static int layout_location_details_map = 2131628105;
			
			// aapt resource value: 0x7F0EA024
			public static int layout_loyalty_program_actions = 2131664932;
			
			// aapt resource value: 0x7F0EA025
			public static int layout_loyalty_program_details = 2131664933;
			
			// aapt resource value: 0x7F0EA026
			public static int layout_loyalty_program_details_points_item = 2131664934;
			
			// aapt resource value: 0x7F0E104A
			public static int layout_pickup_time_information = 2131628106;
			
			// aapt resource value: 0x7F0EA027
			public static int layout_referral_code = 2131664935;
			
			// aapt resource value: 0x7F0EA028
			public static int layout_reward = 2131664936;
			
			// aapt resource value: 0x7F0EA029
			public static int layout_reward_actions = 2131664937;
			
			// aapt resource value: 0x7F0EA02A
			public static int layout_rewards_radar = 2131664938;
			
			// aapt resource value: 0x7F0EA02B
			public static int layout_rewards_reward_footer = 2131664939;
			
			// aapt resource value: 0x7F0E104B
			public static int layout_scrollable_alternative_screen_state_component = 2131628107;
			
			// aapt resource value: 0x7F0E104C
			public static int layout_search_bar = 2131628108;
			
			// aapt resource value: 0x7F0E104D
			public static int layout_settings_navigation_button = 2131628109;
			
			// aapt resource value: 0x7F0E104E
			public static int location_details = 2131628110;
			
			// aapt resource value: 0x7F0EA02C
			public static int logout_dialog_view = 2131664940;
			
			// aapt resource value: 0x7F0E200D
			public static int maintenance = 2131632141;
			
			// aapt resource value: 0x7F0E104F
			public static int manual_entering_reward = 2131628111;
			
			// aapt resource value: 0x7F0EA02D
			public static int menu_footer = 2131664941;
			
			// aapt resource value: 0x7F0EA02E
			public static int menu_fragment = 2131664942;
			
			// aapt resource value: 0x7F0EA02F
			public static int menu_header = 2131664943;
			
			// aapt resource value: 0x7F0EA030
			public static int menu_item = 2131664944;
			
			// aapt resource value: 0x7F0E1050
			public static int navigation_button = 2131628112;
			
			// aapt resource value: 0x7F0EA031
			public static int onboarding = 2131664945;
			
			// aapt resource value: 0x7F0E1051
			public static int order_confirmation = 2131628113;
			
			// aapt resource value: 0x7F0E1052
			public static int order_confirmation_info = 2131628114;
			
			// aapt resource value: 0x7F0E1053
			public static int order_confirmation_rewards = 2131628115;
			
			// aapt resource value: 0x7F0E1054
			public static int order_confirmation_summary = 2131628116;
			
			// aapt resource value: 0x7F0E1055
			public static int order_confirmation_summary_item = 2131628117;
			
			// aapt resource value: 0x7F0E1056
			public static int order_confirmation_summary_product = 2131628118;
			
			// aapt resource value: 0x7F0EA032
			public static int order_items_section_footer_view = 2131664946;
			
			// aapt resource value: 0x7F0EA033
			public static int order_items_section_item_view = 2131664947;
			
			// aapt resource value: 0x7F0E1057
			public static int order_promo_code = 2131628119;
			
			// aapt resource value: 0x7F0E1058
			public static int order_tip_item = 2131628120;
			
			// aapt resource value: 0x7F0E200E
			public static int order_total_item = 2131632142;
			
			// aapt resource value: 0x7F0E1059
			public static int order_type = 2131628121;
			
			// aapt resource value: 0x7F0E105A
			public static int order_type_item = 2131628122;
			
			// aapt resource value: 0x7F0EA034
			public static int orders_header_view = 2131664948;
			
			// aapt resource value: 0x7F0E105B
			public static int payment_details = 2131628123;
			
			// aapt resource value: 0x7F0E105C
			public static int pickup_options = 2131628124;
			
			// aapt resource value: 0x7F0E105D
			public static int pickup_options_description_item = 2131628125;
			
			// aapt resource value: 0x7F0E105E
			public static int pickup_options_item = 2131628126;
			
			// aapt resource value: 0x7F0EA035
			public static int product_modifier_size_selection_cell_layout = 2131664949;
			
			// aapt resource value: 0x7F0E105F
			public static int prompt = 2131628127;
			
			// aapt resource value: 0x7F0E1060
			public static int redeem_in_store = 2131628128;
			
			// aapt resource value: 0x7F0E1061
			public static int redeem_reward = 2131628129;
			
			// aapt resource value: 0x7F0E1062
			public static int refer_friend = 2131628130;
			
			// aapt resource value: 0x7F0E1063
			public static int reward_details = 2131628131;
			
			// aapt resource value: 0x7F0E1064
			public static int reward_qr_code = 2131628132;
			
			// aapt resource value: 0x7F0E1065
			public static int rewards_history = 2131628133;
			
			// aapt resource value: 0x7F0E1066
			public static int scan_barcode = 2131628134;
			
			// aapt resource value: 0x7F0E1067
			public static int scan_barcode_overlay = 2131628135;
			
			// aapt resource value: 0x7F0E200F
			public static int scrollable_empty_state = 2131632143;
			
			// aapt resource value: 0x7F0E1068
			public static int select_car_item = 2131628136;
			
			// aapt resource value: 0x7F0EA036
			public static int sh_divider = 2131664950;
			
			// aapt resource value: 0x7F0EA037
			public static int sh_inline_message = 2131664951;
			
			// aapt resource value: 0x7F0EA038
			public static int sh_rounded_image_view = 2131664952;
			
			// aapt resource value: 0x7F0EA039
			public static int sh_settings_nav_button = 2131664953;
			
			// aapt resource value: 0x7F0EA03A
			public static int sh_user_points_radar = 2131664954;
			
			// aapt resource value: 0x7F0EA03B
			public static int side_bar_menu_fragment = 2131664955;
			
			// aapt resource value: 0x7F0E1069
			public static int table_side_number = 2131628137;
			
			// aapt resource value: 0x7F0E2010
			public static int text_input_layout = 2131632144;
			
			// aapt resource value: 0x7F0E2011
			public static int two_options_flyout = 2131632145;
			
			// aapt resource value: 0x7F0E2012
			public static int upsell_picker = 2131632146;
			
			// aapt resource value: 0x7F0E2013
			public static int upsell_picker_item = 2131632147;
			
			// aapt resource value: 0x7F0EA03C
			public static int v_product_details_activity = 2131664956;
			
			// aapt resource value: 0x7F0EA803
			public static int view_reward_card = 2131666947;
			
			// aapt resource value: 0x7F0EA03D
			public static int viewFormWithButtonItemInDialog = 2131664957;
			
			// aapt resource value: 0x7F0EA03E
			public static int viewImageAndInfo = 2131664958;
			
			// aapt resource value: 0x7F0EA03F
			public static int view_anchor_item_cell = 2131664959;
			
			// aapt resource value: 0x7F0EA040
			public static int view_combo_review_product_item = 2131664960;
			
			// aapt resource value: 0x7F0EA041
			public static int view_combo_review_title_item = 2131664961;
			
			// aapt resource value: 0x7F0EA042
			public static int view_combo_review_total_item = 2131664962;
			
			// aapt resource value: 0x7F0EA043
			public static int view_new_feature = 2131664963;
			
			// aapt resource value: 0x7F0EA044
			public static int view_product_category_item = 2131664964;
			
			// aapt resource value: 0x7F0EA045
			public static int view_product_customization_group_cell = 2131664965;
			
			// aapt resource value: 0x7F0EA046
			public static int view_product_customization_item_cell = 2131664966;
			
			// aapt resource value: 0x7F0EA047
			public static int view_submenu_item_cell = 2131664967;
			
			// aapt resource value: 0x7F0EA048
			public static int view_submenu_product_item_cell = 2131664968;
			
			
			// aapt resource value: 0x7F0EA049
			public static int activity_welcome = 2131664969;
			
			// aapt resource value: 0x7F0EA04A
			public static int activity_sign_in = 2131664970;
			
			// aapt resource value: 0x7F0EA04B
			public static int activity_new_rewards = 2131664971;
			
			// aapt resource value: 0x7F0EA04C
			public static int activity_side_bar_host = 2131664972;
			
			// aapt resource value: 0x7F0EA04D
			public static int view_order_bar = 2131664973;
			
			// aapt resource value: 0x7F0EA804
			public static int activity_combo_review = 2131666948;
		}
		
		public partial class Menu
		{
			
			static Menu()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Menu()
			{
			}
			
		}
		
		public partial class Mipmap
		{
			
			static Mipmap()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Mipmap()
			{
			}
			
			// aapt resource value: 0x7F10A000
			public static int bg_item_route_active = 2131795968;
			
			// aapt resource value: 0x7F10A001
			public static int bg_item_route_inactive = 2131795969;
			
			// aapt resource value: 0x7F10A002
			public static int logo = 2131795970;
			
			// aapt resource value: 0x7F10A003
			public static int manager_with_gift = 2131795971;
			
		}
		
		public partial class String
		{
			
			static String()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String()
			{
			}
			
			// aapt resource value: 0x7F131000
			public static int promo_code_save = 2131955712;
			
			// aapt resource value: 0x7F131001
			public static int special_instructions_confirm = 2131955713;
			
			// aapt resource value: 0x7F131002
			public static int special_instructions_title = 2131955714;
			
			// aapt resource value: 0x7F131003
			public static int tips_add_custom_save = 2131955715;
			
			// aapt resource value: 0x7F131004
			public static int tips_add_custom_title = 2131955716;
			
			// aapt resource value: 0x7F134000
			public static int profile_payment_details = 2131968000;
			
			// aapt resource value: 0x7F134001
			public static int profile_messaging_preferences = 2131968001;
			
			// aapt resource value: 0x7F134002
			public static int newrewards_next_button = 2131968002;
			
			// aapt resource value: 0x7F134003
			public static int newrewards_skip_button = 2131968003;
			
			// aapt resource value: 0x7F134004
			public static int signin_login_button_text = 2131968004;
			
			// aapt resource value: 0x7F134005
			public static int signin_forgotpassword_button_text = 2131968005;
			
			// aapt resource value: 0x7F134006
			public static int signin_createaccount_button_text = 2131968006;
			
			// aapt resource value: 0x7F134007
			public static int createaccount_facebookbutton_text = 2131968007;
			
			// aapt resource value: 0x7F134008
			public static int createaccount_signupbutton_text = 2131968008;
			
			// aapt resource value: 0x7F134009
			public static int signup_signup_button_text = 2131968009;
			
			// aapt resource value: 0x7F13400A
			public static int signup_acceptterms_linkbutton_text = 2131968010;
			
			// aapt resource value: 0x7F13400B
			public static int signup_consumerprivacyact_linkbutton_text = 2131968011;
			
			// aapt resource value: 0x7F13400C
			public static int signup_donotsellinfo_linkbutton_text = 2131968012;
			
			// aapt resource value: 0x7F13400D
			public static int signup_privacypolicy_linkbutton_text = 2131968013;
			
			// aapt resource value: 0x7F13400E
			public static int signup_acceptterms_error_text = 2131968014;
			
			// aapt resource value: 0x7F13400F
			public static int home_reorder_button = 2131968015;
			
			// aapt resource value: 0x7F134010
			public static int home_startorder_button = 2131968016;
			
			// aapt resource value: 0x7F134011
			public static int sidebar_home_button = 2131968017;
			
			// aapt resource value: 0x7F134012
			public static int sidebar_menu_button = 2131968018;
			
			// aapt resource value: 0x7F134013
			public static int sidebar_favorites_and_recents_button = 2131968019;
			
			// aapt resource value: 0x7F134014
			public static int sidebar_rewards_button = 2131968020;
			
			// aapt resource value: 0x7F134015
			public static int sidebar_profile_and_settings_button = 2131968021;
			
			// aapt resource value: 0x7F134016
			public static int sidebar_menu_catering_linkbutton_text = 2131968022;
			
			// aapt resource value: 0x7F134017
			public static int sidebar_menu_policy_linkbutton_text = 2131968023;
			
			// aapt resource value: 0x7F134018
			public static int sidebar_menu_terms_linkbutton_text = 2131968024;
			
			// aapt resource value: 0x7F134019
			public static int sidebar_menunotsellinfo_linkbutton_text = 2131968025;
			
			// aapt resource value: 0x7F13401A
			public static int sidebar_menu_consumerprivacyact_linkbutton_text = 2131968026;
			
			// aapt resource value: 0x7F13401B
			public static int sidebar_feedback_button = 2131968027;
			
			// aapt resource value: 0x7F13401C
			public static int sidebar_faq_button = 2131968028;
			
			// aapt resource value: 0x7F13401D
			public static int profile_changepassword_link_button_text = 2131968029;
			
			// aapt resource value: 0x7F13401E
			public static int profile_signout_button_text = 2131968030;
			
			// aapt resource value: 0x7F13401F
			public static int profile_deleteaccount_linkbutton_text = 2131968031;
			
			// aapt resource value: 0x7F134020
			public static int profile_cancel_button_text = 2131968032;
			
			// aapt resource value: 0x7F134021
			public static int profile_edit_button_text = 2131968033;
			
			// aapt resource value: 0x7F134022
			public static int profile_save_button_text = 2131968034;
			
			// aapt resource value: 0x7F134023
			public static int logout_signout_button = 2131968035;
			
			// aapt resource value: 0x7F134024
			public static int logout_cancel_button = 2131968036;
			
			// aapt resource value: 0x7F134025
			public static int forgotpassword_sendemail_button = 2131968037;
			
			// aapt resource value: 0x7F134026
			public static int addpromocode_send_button_text = 2131968038;
			
			// aapt resource value: 0x7F134027
			public static int onboarding_continue_button_text = 2131968039;
			
			// aapt resource value: 0x7F134028
			public static int recent_orders_reorder = 2131968040;
			
			// aapt resource value: 0x7F134029
			public static int productdetails_nutritionfacts_button = 2131968041;
			
			// aapt resource value: 0x7F13402A
			public static int productdetails_makeitchoosetwo_button = 2131968042;
			
			// aapt resource value: 0x7F13402B
			public static int productcustomization_reset_text = 2131968043;
			
			// aapt resource value: 0x7F13402C
			public static int productcustomization_save_text = 2131968044;
			
			// aapt resource value: 0x7F13402D
			public static int rewardspoints_havepromocodeorcoupon_button = 2131968045;
			
			// aapt resource value: 0x7F13402E
			public static int rewards_loyaltyprogram_terms_button = 2131968046;
			
			// aapt resource value: 0x7F13402F
			public static int rewardspoints_earnpoints_button = 2131968047;
			
			// aapt resource value: 0x7F134030
			public static int menu_footer_allergenrequirements = 2131968048;
			
			// aapt resource value: 0x7F134031
			public static int rewardspoints_aboutloyaltyprogram_button = 2131968049;
			
			// aapt resource value: 0x7F134032
			public static int rewardspoints_referralcode_send_button = 2131968050;
			
			// aapt resource value: 0x7F134033
			public static int order_review_add_item = 2131968051;
			
			// aapt resource value: 0x7F134034
			public static int order_review_to_checkout = 2131968052;
			
			// aapt resource value: 0x7F134035
			public static int order_review_edit = 2131968053;
			
			// aapt resource value: 0x7F134036
			public static int order_review_duplicate = 2131968054;
			
			// aapt resource value: 0x7F134037
			public static int add_credit_card_add_card = 2131968055;
			
			// aapt resource value: 0x7F134038
			public static int order_promocodebutton_add_title = 2131968056;
			
			// aapt resource value: 0x7F134039
			public static int pickup_time_edit = 2131968057;
			
			// aapt resource value: 0x7F13403A
			public static int order_promocodebutton_added_title = 2131968058;
			
			// aapt resource value: 0x7F13403B
			public static int pickup_time_save = 2131968059;
			
			// aapt resource value: 0x7F13403C
			public static int comboreview_totalprice_title = 2131968060;
			
			// aapt resource value: 0x7F13403D
			public static int productcustomization_viewall_text = 2131968061;
			
			// aapt resource value: 0x7F13403E
			public static int earnpoints_button_text = 2131968062;
			
			// aapt resource value: 0x7F13403F
			public static int myrewards_button_text = 2131968063;
			
			// aapt resource value: 0x7F134040
			public static int redeeminbasket_submit = 2131968064;
			
			// aapt resource value: 0x7F134041
			public static int comboreview_extrasprice_title = 2131968065;
			
			// aapt resource value: 0x7F134050
			public static int signup_emailnotifications_text = 2131968080;
			
			// aapt resource value: 0x7F134051
			public static int signup_smsnotifications_text = 2131968081;
			
			// aapt resource value: 0x7F134052
			public static int add_new_car_save_car = 2131968082;
			
		}
		
		public partial class Style
		{
			
			static Style()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style()
			{
			}
			
			// aapt resource value: 0x7F14A000
			public static int AppTheme = 2132058112;
			
			// aapt resource value: 0x7F14A001
			public static int AppTheme_Account = 2132058113;
			
			// aapt resource value: 0x7F14A002
			public static int AppTheme_FeeDetails = 2132058114;
			
			// aapt resource value: 0x7F14A003
			public static int AppTheme_Flyout = 2132058115;
			
			// aapt resource value: 0x7F14A004
			public static int AppTheme_LocationList = 2132058116;
			
			// aapt resource value: 0x7F14A005
			public static int AppTheme_NewFeatures = 2132058117;
			
			// aapt resource value: 0x7F14A006
			public static int AppTheme_NoActionBar = 2132058118;
			
			// aapt resource value: 0x7F14A007
			public static int AppTheme_Order = 2132058119;
			
			// aapt resource value: 0x7F14A008
			public static int AppTheme_OrderConfirmation = 2132058120;
			
			// aapt resource value: 0x7F14A009
			public static int AppTheme_ReferFriend = 2132058121;
			
			// aapt resource value: 0x7F14A00A
			public static int AppTheme_RewardDetails = 2132058122;
			
			// aapt resource value: 0x7F14A00B
			public static int AppTheme_Rewards = 2132058123;
			
			// aapt resource value: 0x7F14A00C
			public static int AppTheme_RewardsBarcodeScanner = 2132058124;
			
			// aapt resource value: 0x7F14A00D
			public static int AppTheme_SelectCar = 2132058125;
			
			// aapt resource value: 0x7F14A00E
			public static int AppTheme_SplashScreen = 2132058126;
			
			// aapt resource value: 0x7F14A00F
			public static int AppTheme_UpsellPicker = 2132058127;
			
			// aapt resource value: 0x7F142000
			public static int FrameworkFlyoutDialogTheme = 2132025344;
			
			// aapt resource value: 0x7F14A010
			public static int McAStyle_BottomSheetDialog = 2132058128;
			
		}
		
		public partial class Styleable
		{
			
			static Styleable()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Styleable()
			{
			}
			
			public static int[] ClearableEditText = new int[] {
					16843088,
					16843364,
					16843296,
					16842980};
			
			// aapt resource value: 0
			public static int ClearableEditText_android_hint = 0;
			
			// aapt resource value: 1
			public static int ClearableEditText_android_imeOptions = 1;
			
			// aapt resource value: 2
			public static int ClearableEditText_android_inputType = 2;
			
			// aapt resource value: 3
			public static int ClearableEditText_android_nextFocusDown = 3;
			
			public static int[] CustomAppBarLayout = new int[] {
					2131009537};
			
			// aapt resource value: 0
			public static int CustomAppBarLayout_toolbarScrollFlags = 0;
			
			public static int[] FrameworkAppBarLayout = new int[] {
					2130976771};
			
			// aapt resource value: 0
			public static int FrameworkAppBarLayout_dropShadow = 0;
			
			public static int[] FrameworkTextInputLayout = new int[] {
					2130976768,
					2130976769,
					2130976770,
					2130976772,
					2130976773,
					2130976774,
					2130976775,
					2130976776};
			
			// aapt resource value: 0
			public static int FrameworkTextInputLayout_buttonDrawable = 0;
			
			// aapt resource value: 1
			public static int FrameworkTextInputLayout_buttonVisibility = 1;
			
			// aapt resource value: 2
			public static int FrameworkTextInputLayout_counterMaxLength = 2;
			
			// aapt resource value: 3
			public static int FrameworkTextInputLayout_errorStateColor = 3;
			
			// aapt resource value: 4
			public static int FrameworkTextInputLayout_hint = 4;
			
			// aapt resource value: 5
			public static int FrameworkTextInputLayout_normalStateColor = 5;
			
			// aapt resource value: 6
			public static int FrameworkTextInputLayout_readonly = 6;
			
			// aapt resource value: 7
			public static int FrameworkTextInputLayout_required = 7;
			
			public static int[] IconButton = new int[] {
					2130972675,
					2130972676,
					2130972677};
			
			// aapt resource value: 0
			public static int IconButton_leftIcon = 0;
			
			// aapt resource value: 1
			public static int IconButton_leftIconPadding = 1;
			
			// aapt resource value: 2
			public static int IconButton_leftIconSize = 2;
			
			public static int[] InformationView = new int[] {
					2130972672,
					2130972680,
					2130972681,
					2130972682};
			
			// aapt resource value: 0
			public static int InformationView_background = 0;
			
			// aapt resource value: 1
			public static int InformationView_src = 1;
			
			// aapt resource value: 2
			public static int InformationView_text = 2;
			
			// aapt resource value: 3
			public static int InformationView_textColor = 3;
			
			public static int[] MaxHeightRecyclerView = new int[] {
					2131009536};
			
			// aapt resource value: 0
			public static int MaxHeightRecyclerView_maxHeight = 0;
			
			public static int[] SearchBar = new int[] {
					16843088};
			
			// aapt resource value: 0
			public static int SearchBar_android_hint = 0;
			
			public static int[] SettingsNavigationButton = new int[] {
					2130903608};
			
			// aapt resource value: 0
			public static int SettingsNavigationButton_android_text = 0;
			
			// aapt resource value: 0
			public static int SettingsNavigationButton_title = 0;
			
			public static int[] TimeInformationView = new int[] {
					2130972673,
					2130972683};
			
			// aapt resource value: 0
			public static int TimeInformationView_descriptionText = 0;
			
			// aapt resource value: 1
			public static int TimeInformationView_timeText = 1;
			
		}
		
		public partial class Xml
		{
			
			static Xml()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Xml()
			{
			}
			
			// aapt resource value: 0x7F0F0000
			public static int image_share_filepaths = 2131689472;
			
			// aapt resource value: 0x7F0F0001
			public static int xamarin_essentials_fileprovider_file_paths = 2131689473;
			
		}
		
	}
}
#pragma warning restore 1591
