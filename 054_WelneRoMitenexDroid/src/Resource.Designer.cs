#pragma warning disable 1591

[assembly: global::Android.Runtime.ResourceDesignerAttribute("WelneRo.Mitenex.Droid.Resource", IsApplication=true)]

namespace WelneRo.Mitenex.Droid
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
			global::WelneRo.Framework.Resource.Xml.image_share_filepaths = global::WelneRo.Mitenex.Droid.Resource.Xml.image_share_filepaths;
			global::WelneRo.Framework.Resource.Xml.xamarin_essentials_fileprovider_file_paths = global::WelneRo.Mitenex.Droid.Resource.Xml.xamarin_essentials_fileprovider_file_paths;
			global::WelneRo.Framework.Resource.Attribute.buttonDrawable = global::WelneRo.Mitenex.Droid.Resource.Attribute.buttonDrawable;
			global::WelneRo.Framework.Resource.Attribute.buttonVisibility = global::WelneRo.Mitenex.Droid.Resource.Attribute.buttonVisibility;
			global::WelneRo.Framework.Resource.Attribute.counterMaxLength = global::WelneRo.Mitenex.Droid.Resource.Attribute.counterMaxLength;
			global::WelneRo.Framework.Resource.Attribute.dropShadow = global::WelneRo.Mitenex.Droid.Resource.Attribute.dropShadow;
			global::WelneRo.Framework.Resource.Attribute.errorStateColor = global::WelneRo.Mitenex.Droid.Resource.Attribute.errorStateColor;
			global::WelneRo.Framework.Resource.Attribute.hint = global::WelneRo.Mitenex.Droid.Resource.Attribute.hint;
			global::WelneRo.Framework.Resource.Attribute.normalStateColor = global::WelneRo.Mitenex.Droid.Resource.Attribute.normalStateColor;
			global::WelneRo.Framework.Resource.Attribute.required = global::WelneRo.Mitenex.Droid.Resource.Attribute.required;
			global::WelneRo.Framework.Resource.Dimension.inset1x = global::WelneRo.Mitenex.Droid.Resource.Dimension.inset1x;
			global::WelneRo.Framework.Resource.Dimension.inset2x = global::WelneRo.Mitenex.Droid.Resource.Dimension.inset2x;
			global::WelneRo.Framework.Resource.Drawable.top_bar_shadow_pattern = global::WelneRo.Mitenex.Droid.Resource.Drawable.top_bar_shadow_pattern;
			global::WelneRo.Framework.Resource.Id.activity_indicator_progress_bar = global::WelneRo.Mitenex.Droid.Resource.Id.activity_indicator_progress_bar;
			global::WelneRo.Framework.Resource.Id.alert_flyout_accept_button = global::WelneRo.Mitenex.Droid.Resource.Id.alert_flyout_accept_button;
			global::WelneRo.Framework.Resource.Id.alert_flyout_description_text_view = global::WelneRo.Mitenex.Droid.Resource.Id.alert_flyout_description_text_view;
			global::WelneRo.Framework.Resource.Id.alert_flyout_title_text_view = global::WelneRo.Mitenex.Droid.Resource.Id.alert_flyout_title_text_view;
			global::WelneRo.Framework.Resource.Id.button_stack_primary_button = global::WelneRo.Mitenex.Droid.Resource.Id.button_stack_primary_button;
			global::WelneRo.Framework.Resource.Id.button_stack_secondary_button = global::WelneRo.Mitenex.Droid.Resource.Id.button_stack_secondary_button;
			global::WelneRo.Framework.Resource.Id.close_button = global::WelneRo.Mitenex.Droid.Resource.Id.close_button;
			global::WelneRo.Framework.Resource.Id.confirmation_flyout_cancel_button = global::WelneRo.Mitenex.Droid.Resource.Id.confirmation_flyout_cancel_button;
			global::WelneRo.Framework.Resource.Id.confirmation_flyout_continue_button = global::WelneRo.Mitenex.Droid.Resource.Id.confirmation_flyout_continue_button;
			global::WelneRo.Framework.Resource.Id.confirmation_flyout_description_text_view = global::WelneRo.Mitenex.Droid.Resource.Id.confirmation_flyout_description_text_view;
			global::WelneRo.Framework.Resource.Id.confirmation_flyout_title_text_view = global::WelneRo.Mitenex.Droid.Resource.Id.confirmation_flyout_title_text_view;
			global::WelneRo.Framework.Resource.Id.confirmation_flyout_warning_image_view = global::WelneRo.Mitenex.Droid.Resource.Id.confirmation_flyout_warning_image_view;
			global::WelneRo.Framework.Resource.Id.confirmation_flyout_warning_text_view = global::WelneRo.Mitenex.Droid.Resource.Id.confirmation_flyout_warning_text_view;
			global::WelneRo.Framework.Resource.Id.empty_state_action_button = global::WelneRo.Mitenex.Droid.Resource.Id.empty_state_action_button;
			global::WelneRo.Framework.Resource.Id.empty_state_description_text_view = global::WelneRo.Mitenex.Droid.Resource.Id.empty_state_description_text_view;
			global::WelneRo.Framework.Resource.Id.empty_state_item_activity_indicator_view = global::WelneRo.Mitenex.Droid.Resource.Id.empty_state_item_activity_indicator_view;
			global::WelneRo.Framework.Resource.Id.empty_state_item_empty_state_view = global::WelneRo.Mitenex.Droid.Resource.Id.empty_state_item_empty_state_view;
			global::WelneRo.Framework.Resource.Id.empty_state_thumbnail_image_view = global::WelneRo.Mitenex.Droid.Resource.Id.empty_state_thumbnail_image_view;
			global::WelneRo.Framework.Resource.Id.empty_state_title_text_view = global::WelneRo.Mitenex.Droid.Resource.Id.empty_state_title_text_view;
			global::WelneRo.Framework.Resource.Id.fee_details_button_stack_view = global::WelneRo.Mitenex.Droid.Resource.Id.fee_details_button_stack_view;
			global::WelneRo.Framework.Resource.Id.fee_details_description_text_view = global::WelneRo.Mitenex.Droid.Resource.Id.fee_details_description_text_view;
			global::WelneRo.Framework.Resource.Id.fee_details_item_amount_text_view = global::WelneRo.Mitenex.Droid.Resource.Id.fee_details_item_amount_text_view;
			global::WelneRo.Framework.Resource.Id.fee_details_item_description_text_view = global::WelneRo.Mitenex.Droid.Resource.Id.fee_details_item_description_text_view;
			global::WelneRo.Framework.Resource.Id.fee_details_item_name_text_view = global::WelneRo.Mitenex.Droid.Resource.Id.fee_details_item_name_text_view;
			global::WelneRo.Framework.Resource.Id.fee_details_items_recycler_view = global::WelneRo.Mitenex.Droid.Resource.Id.fee_details_items_recycler_view;
			global::WelneRo.Framework.Resource.Id.fee_details_title_text_view = global::WelneRo.Mitenex.Droid.Resource.Id.fee_details_title_text_view;
			global::WelneRo.Framework.Resource.Id.flyout_activity_indicator_view = global::WelneRo.Mitenex.Droid.Resource.Id.flyout_activity_indicator_view;
			global::WelneRo.Framework.Resource.Id.flyout_close_button = global::WelneRo.Mitenex.Droid.Resource.Id.flyout_close_button;
			global::WelneRo.Framework.Resource.Id.flyout_close_button1 = global::WelneRo.Mitenex.Droid.Resource.Id.flyout_close_button1;
			global::WelneRo.Framework.Resource.Id.flyout_content_container = global::WelneRo.Mitenex.Droid.Resource.Id.flyout_content_container;
			global::WelneRo.Framework.Resource.Id.flyout_content_container1 = global::WelneRo.Mitenex.Droid.Resource.Id.flyout_content_container1;
			global::WelneRo.Framework.Resource.Id.flyout_content_scrollview1 = global::WelneRo.Mitenex.Droid.Resource.Id.flyout_content_scrollview1;
			global::WelneRo.Framework.Resource.Id.flyout_disabling_view = global::WelneRo.Mitenex.Droid.Resource.Id.flyout_disabling_view;
			global::WelneRo.Framework.Resource.Id.in_app_error_notification_close_button = global::WelneRo.Mitenex.Droid.Resource.Id.in_app_error_notification_close_button;
			global::WelneRo.Framework.Resource.Id.in_app_error_notification_message_text_view = global::WelneRo.Mitenex.Droid.Resource.Id.in_app_error_notification_message_text_view;
			global::WelneRo.Framework.Resource.Id.in_app_message_notification_close_button = global::WelneRo.Mitenex.Droid.Resource.Id.in_app_message_notification_close_button;
			global::WelneRo.Framework.Resource.Id.in_app_message_notification_message_text_view = global::WelneRo.Mitenex.Droid.Resource.Id.in_app_message_notification_message_text_view;
			global::WelneRo.Framework.Resource.Id.maintenance_activity_indicator_view = global::WelneRo.Mitenex.Droid.Resource.Id.maintenance_activity_indicator_view;
			global::WelneRo.Framework.Resource.Id.maintenance_scrollable_empty_state_view = global::WelneRo.Mitenex.Droid.Resource.Id.maintenance_scrollable_empty_state_view;
			global::WelneRo.Framework.Resource.Id.order_total_item_amount_text_view = global::WelneRo.Mitenex.Droid.Resource.Id.order_total_item_amount_text_view;
			global::WelneRo.Framework.Resource.Id.order_total_item_info_button = global::WelneRo.Mitenex.Droid.Resource.Id.order_total_item_info_button;
			global::WelneRo.Framework.Resource.Id.order_total_item_name_text_view = global::WelneRo.Mitenex.Droid.Resource.Id.order_total_item_name_text_view;
			global::WelneRo.Framework.Resource.Id.scrollable_empty_state_empty_state_view = global::WelneRo.Mitenex.Droid.Resource.Id.scrollable_empty_state_empty_state_view;
			global::WelneRo.Framework.Resource.Id.text_input_layout_button = global::WelneRo.Mitenex.Droid.Resource.Id.text_input_layout_button;
			global::WelneRo.Framework.Resource.Id.text_input_layout_counter_text_view = global::WelneRo.Mitenex.Droid.Resource.Id.text_input_layout_counter_text_view;
			global::WelneRo.Framework.Resource.Id.text_input_layout_edit_text_container_layout = global::WelneRo.Mitenex.Droid.Resource.Id.text_input_layout_edit_text_container_layout;
			global::WelneRo.Framework.Resource.Id.text_input_layout_error_image_view = global::WelneRo.Mitenex.Droid.Resource.Id.text_input_layout_error_image_view;
			global::WelneRo.Framework.Resource.Id.text_input_layout_error_message_text_view = global::WelneRo.Mitenex.Droid.Resource.Id.text_input_layout_error_message_text_view;
			global::WelneRo.Framework.Resource.Id.text_input_layout_helper_text_text_view = global::WelneRo.Mitenex.Droid.Resource.Id.text_input_layout_helper_text_text_view;
			global::WelneRo.Framework.Resource.Id.text_input_layout_title_text_view = global::WelneRo.Mitenex.Droid.Resource.Id.text_input_layout_title_text_view;
			global::WelneRo.Framework.Resource.Id.text_input_layout_underline_view = global::WelneRo.Mitenex.Droid.Resource.Id.text_input_layout_underline_view;
			global::WelneRo.Framework.Resource.Id.two_options_flyout_message_text_view = global::WelneRo.Mitenex.Droid.Resource.Id.two_options_flyout_message_text_view;
			global::WelneRo.Framework.Resource.Id.two_options_flyout_option1_button = global::WelneRo.Mitenex.Droid.Resource.Id.two_options_flyout_option1_button;
			global::WelneRo.Framework.Resource.Id.two_options_flyout_option2_button = global::WelneRo.Mitenex.Droid.Resource.Id.two_options_flyout_option2_button;
			global::WelneRo.Framework.Resource.Id.two_options_flyout_title_text_view = global::WelneRo.Mitenex.Droid.Resource.Id.two_options_flyout_title_text_view;
			global::WelneRo.Framework.Resource.Id.two_options_flyout_warning_image_view = global::WelneRo.Mitenex.Droid.Resource.Id.two_options_flyout_warning_image_view;
			global::WelneRo.Framework.Resource.Id.two_options_flyout_warning_text_view = global::WelneRo.Mitenex.Droid.Resource.Id.two_options_flyout_warning_text_view;
			global::WelneRo.Framework.Resource.Id.upsell_picker_button_stack_view = global::WelneRo.Mitenex.Droid.Resource.Id.upsell_picker_button_stack_view;
			global::WelneRo.Framework.Resource.Id.upsell_picker_cancel_button = global::WelneRo.Mitenex.Droid.Resource.Id.upsell_picker_cancel_button;
			global::WelneRo.Framework.Resource.Id.upsell_picker_continue_button = global::WelneRo.Mitenex.Droid.Resource.Id.upsell_picker_continue_button;
			global::WelneRo.Framework.Resource.Id.upsell_picker_cost_and_calories_text_view = global::WelneRo.Mitenex.Droid.Resource.Id.upsell_picker_cost_and_calories_text_view;
			global::WelneRo.Framework.Resource.Id.upsell_picker_image_view = global::WelneRo.Mitenex.Droid.Resource.Id.upsell_picker_image_view;
			global::WelneRo.Framework.Resource.Id.upsell_picker_items_recycler_view = global::WelneRo.Mitenex.Droid.Resource.Id.upsell_picker_items_recycler_view;
			global::WelneRo.Framework.Resource.Id.upsell_picker_name_text_view = global::WelneRo.Mitenex.Droid.Resource.Id.upsell_picker_name_text_view;
			global::WelneRo.Framework.Resource.Id.upsell_picker_selection_icon_image_view = global::WelneRo.Mitenex.Droid.Resource.Id.upsell_picker_selection_icon_image_view;
			global::WelneRo.Framework.Resource.Id.upsell_picker_title_text_view = global::WelneRo.Mitenex.Droid.Resource.Id.upsell_picker_title_text_view;
			global::WelneRo.Framework.Resource.Id.web_view = global::WelneRo.Mitenex.Droid.Resource.Id.web_view;
			global::WelneRo.Framework.Resource.Layout.activity_indicator = global::WelneRo.Mitenex.Droid.Resource.Layout.activity_indicator;
			global::WelneRo.Framework.Resource.Layout.alert_flyout = global::WelneRo.Mitenex.Droid.Resource.Layout.alert_flyout;
			global::WelneRo.Framework.Resource.Layout.button_stack_horizontal_end = global::WelneRo.Mitenex.Droid.Resource.Layout.button_stack_horizontal_end;
			global::WelneRo.Framework.Resource.Layout.button_stack_vertical_fill = global::WelneRo.Mitenex.Droid.Resource.Layout.button_stack_vertical_fill;
			global::WelneRo.Framework.Resource.Layout.confirmation_flyout = global::WelneRo.Mitenex.Droid.Resource.Layout.confirmation_flyout;
			global::WelneRo.Framework.Resource.Layout.customer_satisfaction_survey = global::WelneRo.Mitenex.Droid.Resource.Layout.customer_satisfaction_survey;
			global::WelneRo.Framework.Resource.Layout.empty_state = global::WelneRo.Mitenex.Droid.Resource.Layout.empty_state;
			global::WelneRo.Framework.Resource.Layout.fee_details = global::WelneRo.Mitenex.Droid.Resource.Layout.fee_details;
			global::WelneRo.Framework.Resource.Layout.fee_details_item = global::WelneRo.Mitenex.Droid.Resource.Layout.fee_details_item;
			global::WelneRo.Framework.Resource.Layout.flyout = global::WelneRo.Mitenex.Droid.Resource.Layout.flyout;
			global::WelneRo.Framework.Resource.Layout.flyout1 = global::WelneRo.Mitenex.Droid.Resource.Layout.flyout1;
			global::WelneRo.Framework.Resource.Layout.in_app_error_notification = global::WelneRo.Mitenex.Droid.Resource.Layout.in_app_error_notification;
			global::WelneRo.Framework.Resource.Layout.in_app_message_notification = global::WelneRo.Mitenex.Droid.Resource.Layout.in_app_message_notification;
			global::WelneRo.Framework.Resource.Layout.maintenance = global::WelneRo.Mitenex.Droid.Resource.Layout.maintenance;
			global::WelneRo.Framework.Resource.Layout.order_total_item = global::WelneRo.Mitenex.Droid.Resource.Layout.order_total_item;
			global::WelneRo.Framework.Resource.Layout.scrollable_empty_state = global::WelneRo.Mitenex.Droid.Resource.Layout.scrollable_empty_state;
			global::WelneRo.Framework.Resource.Layout.text_input_layout = global::WelneRo.Mitenex.Droid.Resource.Layout.text_input_layout;
			global::WelneRo.Framework.Resource.Layout.two_options_flyout = global::WelneRo.Mitenex.Droid.Resource.Layout.two_options_flyout;
			global::WelneRo.Framework.Resource.Layout.upsell_picker = global::WelneRo.Mitenex.Droid.Resource.Layout.upsell_picker;
			global::WelneRo.Framework.Resource.Layout.upsell_picker_item = global::WelneRo.Mitenex.Droid.Resource.Layout.upsell_picker_item;
			global::WelneRo.Framework.Resource.Style.FrameworkFlyoutDialogTheme = global::WelneRo.Mitenex.Droid.Resource.Style.FrameworkFlyoutDialogTheme;
			global::WelneRo.Framework.Resource.Styleable.FrameworkAppBarLayout = global::WelneRo.Mitenex.Droid.Resource.Styleable.FrameworkAppBarLayout;
			global::WelneRo.Framework.Resource.Styleable.FrameworkAppBarLayout_dropShadow = global::WelneRo.Mitenex.Droid.Resource.Styleable.FrameworkAppBarLayout_dropShadow;
			global::WelneRo.Framework.Resource.Styleable.FrameworkTextInputLayout = global::WelneRo.Mitenex.Droid.Resource.Styleable.FrameworkTextInputLayout;
			global::WelneRo.Framework.Resource.Styleable.FrameworkTextInputLayout_buttonDrawable = global::WelneRo.Mitenex.Droid.Resource.Styleable.FrameworkTextInputLayout_buttonDrawable;
			global::WelneRo.Framework.Resource.Styleable.FrameworkTextInputLayout_buttonVisibility = global::WelneRo.Mitenex.Droid.Resource.Styleable.FrameworkTextInputLayout_buttonVisibility;
			global::WelneRo.Framework.Resource.Styleable.FrameworkTextInputLayout_counterMaxLength = global::WelneRo.Mitenex.Droid.Resource.Styleable.FrameworkTextInputLayout_counterMaxLength;
			global::WelneRo.Framework.Resource.Styleable.FrameworkTextInputLayout_errorStateColor = global::WelneRo.Mitenex.Droid.Resource.Styleable.FrameworkTextInputLayout_errorStateColor;
			global::WelneRo.Framework.Resource.Styleable.FrameworkTextInputLayout_hint = global::WelneRo.Mitenex.Droid.Resource.Styleable.FrameworkTextInputLayout_hint;
			global::WelneRo.Framework.Resource.Styleable.FrameworkTextInputLayout_normalStateColor = global::WelneRo.Mitenex.Droid.Resource.Styleable.FrameworkTextInputLayout_normalStateColor;
			global::WelneRo.Framework.Resource.Styleable.FrameworkTextInputLayout_readonly = global::WelneRo.Mitenex.Droid.Resource.Styleable.FrameworkTextInputLayout_readonly;
			global::WelneRo.Framework.Resource.Styleable.FrameworkTextInputLayout_required = global::WelneRo.Mitenex.Droid.Resource.Styleable.FrameworkTextInputLayout_required;
			global::WelneRo.Framework.Presentation.Resource.Attribute.background = global::WelneRo.Mitenex.Droid.Resource.Attribute.background;
			global::WelneRo.Framework.Presentation.Resource.Attribute.descriptionText = global::WelneRo.Mitenex.Droid.Resource.Attribute.descriptionText;
			global::WelneRo.Framework.Presentation.Resource.Attribute.errorColor = global::WelneRo.Mitenex.Droid.Resource.Attribute.errorColor;
			global::WelneRo.Framework.Presentation.Resource.Attribute.leftIcon = global::WelneRo.Mitenex.Droid.Resource.Attribute.leftIcon;
			global::WelneRo.Framework.Presentation.Resource.Attribute.leftIconPadding = global::WelneRo.Mitenex.Droid.Resource.Attribute.leftIconPadding;
			global::WelneRo.Framework.Presentation.Resource.Attribute.leftIconSize = global::WelneRo.Mitenex.Droid.Resource.Attribute.leftIconSize;
			global::WelneRo.Framework.Presentation.Resource.Attribute.onBackgroundColor = global::WelneRo.Mitenex.Droid.Resource.Attribute.onBackgroundColor;
			global::WelneRo.Framework.Presentation.Resource.Attribute.onSurfaceVariant2Color = global::WelneRo.Mitenex.Droid.Resource.Attribute.onSurfaceVariant2Color;
			global::WelneRo.Framework.Presentation.Resource.Attribute.src = global::WelneRo.Mitenex.Droid.Resource.Attribute.src;
			global::WelneRo.Framework.Presentation.Resource.Attribute.text = global::WelneRo.Mitenex.Droid.Resource.Attribute.text;
			global::WelneRo.Framework.Presentation.Resource.Attribute.textColor = global::WelneRo.Mitenex.Droid.Resource.Attribute.textColor;
			global::WelneRo.Framework.Presentation.Resource.Attribute.timeText = global::WelneRo.Mitenex.Droid.Resource.Attribute.timeText;
			global::WelneRo.Framework.Presentation.Resource.Color.transparent = global::WelneRo.Mitenex.Droid.Resource.Color.transparent;
			global::WelneRo.Framework.Presentation.Resource.Dimension.basket_product_cell_image_height = global::WelneRo.Mitenex.Droid.Resource.Dimension.basket_product_cell_image_height;
			global::WelneRo.Framework.Presentation.Resource.Dimension.basket_product_cell_image_width = global::WelneRo.Mitenex.Droid.Resource.Dimension.basket_product_cell_image_width;
			global::WelneRo.Framework.Presentation.Resource.Dimension.size13_5x = global::WelneRo.Mitenex.Droid.Resource.Dimension.size13_5x;
			global::WelneRo.Framework.Presentation.Resource.Dimension.size20_5x = global::WelneRo.Mitenex.Droid.Resource.Dimension.size20_5x;
			global::WelneRo.Framework.Presentation.Resource.Dimension.size5_5x = global::WelneRo.Mitenex.Droid.Resource.Dimension.size5_5x;
			global::WelneRo.Framework.Presentation.Resource.Dimension.size8_5x = global::WelneRo.Mitenex.Droid.Resource.Dimension.size8_5x;
			global::WelneRo.Framework.Presentation.Resource.Drawable.ic_alert_24 = global::WelneRo.Mitenex.Droid.Resource.Drawable.ic_alert_24;
			global::WelneRo.Framework.Presentation.Resource.Drawable.ic_back_24 = global::WelneRo.Mitenex.Droid.Resource.Drawable.ic_back_24;
			global::WelneRo.Framework.Presentation.Resource.Drawable.ic_caution_24 = global::WelneRo.Mitenex.Droid.Resource.Drawable.ic_caution_24;
			global::WelneRo.Framework.Presentation.Resource.Drawable.ic_disclosure_indicator_small_24 = global::WelneRo.Mitenex.Droid.Resource.Drawable.ic_disclosure_indicator_small_24;
			global::WelneRo.Framework.Presentation.Resource.Drawable.ic_edit_24 = global::WelneRo.Mitenex.Droid.Resource.Drawable.ic_edit_24;
			global::WelneRo.Framework.Presentation.Resource.Drawable.ic_favorite_empty_24 = global::WelneRo.Mitenex.Droid.Resource.Drawable.ic_favorite_empty_24;
			global::WelneRo.Framework.Presentation.Resource.Drawable.ic_favorite_filled_24 = global::WelneRo.Mitenex.Droid.Resource.Drawable.ic_favorite_filled_24;
			global::WelneRo.Framework.Presentation.Resource.Drawable.ic_password_eye_closed_24 = global::WelneRo.Mitenex.Droid.Resource.Drawable.ic_password_eye_closed_24;
			global::WelneRo.Framework.Presentation.Resource.Drawable.ic_password_eye_closed_error_24 = global::WelneRo.Mitenex.Droid.Resource.Drawable.ic_password_eye_closed_error_24;
			global::WelneRo.Framework.Presentation.Resource.Drawable.ic_password_eye_open_24 = global::WelneRo.Mitenex.Droid.Resource.Drawable.ic_password_eye_open_24;
			global::WelneRo.Framework.Presentation.Resource.Drawable.ic_password_eye_open_error_24 = global::WelneRo.Mitenex.Droid.Resource.Drawable.ic_password_eye_open_error_24;
			global::WelneRo.Framework.Presentation.Resource.Drawable.ic_remove_24 = global::WelneRo.Mitenex.Droid.Resource.Drawable.ic_remove_24;
			global::WelneRo.Framework.Presentation.Resource.Drawable.ic_remove_secondary_24 = global::WelneRo.Mitenex.Droid.Resource.Drawable.ic_remove_secondary_24;
			global::WelneRo.Framework.Presentation.Resource.Drawable.ic_save_24 = global::WelneRo.Mitenex.Droid.Resource.Drawable.ic_save_24;
			global::WelneRo.Framework.Presentation.Resource.Drawable.ic_search_24 = global::WelneRo.Mitenex.Droid.Resource.Drawable.ic_search_24;
			global::WelneRo.Framework.Presentation.Resource.Drawable.ic_selector_active_24 = global::WelneRo.Mitenex.Droid.Resource.Drawable.ic_selector_active_24;
			global::WelneRo.Framework.Presentation.Resource.Drawable.ic_selector_default_24 = global::WelneRo.Mitenex.Droid.Resource.Drawable.ic_selector_default_24;
			global::WelneRo.Framework.Presentation.Resource.Drawable.img_credit_card_light_36 = global::WelneRo.Mitenex.Droid.Resource.Drawable.img_credit_card_light_36;
			global::WelneRo.Framework.Presentation.Resource.Drawable.img_empty_state_dark_120 = global::WelneRo.Mitenex.Droid.Resource.Drawable.img_empty_state_dark_120;
			global::WelneRo.Framework.Presentation.Resource.Drawable.img_empty_state_light_120 = global::WelneRo.Mitenex.Droid.Resource.Drawable.img_empty_state_light_120;
			global::WelneRo.Framework.Presentation.Resource.Drawable.img_gift_card_36 = global::WelneRo.Mitenex.Droid.Resource.Drawable.img_gift_card_36;
			global::WelneRo.Framework.Presentation.Resource.Drawable.img_guest_empty_state_dark_120 = global::WelneRo.Mitenex.Droid.Resource.Drawable.img_guest_empty_state_dark_120;
			global::WelneRo.Framework.Presentation.Resource.Drawable.img_guest_empty_state_light_120 = global::WelneRo.Mitenex.Droid.Resource.Drawable.img_guest_empty_state_light_120;
			global::WelneRo.Framework.Presentation.Resource.Drawable.img_order_type_delivery_120 = global::WelneRo.Mitenex.Droid.Resource.Drawable.img_order_type_delivery_120;
			global::WelneRo.Framework.Presentation.Resource.Drawable.img_order_type_pickup_120 = global::WelneRo.Mitenex.Droid.Resource.Drawable.img_order_type_pickup_120;
			global::WelneRo.Framework.Presentation.Resource.Drawable.img_order_type_table_side_120 = global::WelneRo.Mitenex.Droid.Resource.Drawable.img_order_type_table_side_120;
			global::WelneRo.Framework.Presentation.Resource.Drawable.img_pickup_curbside_120 = global::WelneRo.Mitenex.Droid.Resource.Drawable.img_pickup_curbside_120;
			global::WelneRo.Framework.Presentation.Resource.Drawable.img_pickup_station_120 = global::WelneRo.Mitenex.Droid.Resource.Drawable.img_pickup_station_120;
			global::WelneRo.Framework.Presentation.Resource.Drawable.img_pickup_window_120 = global::WelneRo.Mitenex.Droid.Resource.Drawable.img_pickup_window_120;
			global::WelneRo.Framework.Presentation.Resource.Drawable.img_pin_closed_48 = global::WelneRo.Mitenex.Droid.Resource.Drawable.img_pin_closed_48;
			global::WelneRo.Framework.Presentation.Resource.Drawable.img_pin_opened_48 = global::WelneRo.Mitenex.Droid.Resource.Drawable.img_pin_opened_48;
			global::WelneRo.Framework.Presentation.Resource.Id.BackToMapImageButton = global::WelneRo.Mitenex.Droid.Resource.Id.BackToMapImageButton;
			global::WelneRo.Framework.Presentation.Resource.Id.ChangeMapModeImageButton = global::WelneRo.Mitenex.Droid.Resource.Id.ChangeMapModeImageButton;
			global::WelneRo.Framework.Presentation.Resource.Id.LoadingLayout = global::WelneRo.Mitenex.Droid.Resource.Id.LoadingLayout;
			global::WelneRo.Framework.Presentation.Resource.Id.SearchBar = global::WelneRo.Mitenex.Droid.Resource.Id.SearchBar;
			global::WelneRo.Framework.Presentation.Resource.Id.StoreDetailsNoDistanceView = global::WelneRo.Mitenex.Droid.Resource.Id.StoreDetailsNoDistanceView;
			global::WelneRo.Framework.Presentation.Resource.Id.StoreListRecyclerView = global::WelneRo.Mitenex.Droid.Resource.Id.StoreListRecyclerView;
			global::WelneRo.Framework.Presentation.Resource.Id.action_button = global::WelneRo.Mitenex.Droid.Resource.Id.action_button;
			global::WelneRo.Framework.Presentation.Resource.Id.activity_indicator_view = global::WelneRo.Mitenex.Droid.Resource.Id.activity_indicator_view;
			global::WelneRo.Framework.Presentation.Resource.Id.activity_pickup_btn_continue = global::WelneRo.Mitenex.Droid.Resource.Id.activity_pickup_btn_continue;
			global::WelneRo.Framework.Presentation.Resource.Id.activity_pickup_info = global::WelneRo.Mitenex.Droid.Resource.Id.activity_pickup_info;
			global::WelneRo.Framework.Presentation.Resource.Id.activity_pickup_info_wrapper = global::WelneRo.Mitenex.Droid.Resource.Id.activity_pickup_info_wrapper;
			global::WelneRo.Framework.Presentation.Resource.Id.activity_pickup_time_loading_view = global::WelneRo.Mitenex.Droid.Resource.Id.activity_pickup_time_loading_view;
			global::WelneRo.Framework.Presentation.Resource.Id.activity_pickup_time_radio_group_mode = global::WelneRo.Mitenex.Droid.Resource.Id.activity_pickup_time_radio_group_mode;
			global::WelneRo.Framework.Presentation.Resource.Id.activity_pickup_time_selection_change_time = global::WelneRo.Mitenex.Droid.Resource.Id.activity_pickup_time_selection_change_time;
			global::WelneRo.Framework.Presentation.Resource.Id.activity_pickup_time_selection_container = global::WelneRo.Mitenex.Droid.Resource.Id.activity_pickup_time_selection_container;
			global::WelneRo.Framework.Presentation.Resource.Id.activity_pickup_time_selection_header = global::WelneRo.Mitenex.Droid.Resource.Id.activity_pickup_time_selection_header;
			global::WelneRo.Framework.Presentation.Resource.Id.activity_pickup_time_selection_time = global::WelneRo.Mitenex.Droid.Resource.Id.activity_pickup_time_selection_time;
			global::WelneRo.Framework.Presentation.Resource.Id.activity_pickup_time_title = global::WelneRo.Mitenex.Droid.Resource.Id.activity_pickup_time_title;
			global::WelneRo.Framework.Presentation.Resource.Id.activity_pickup_time_toolbar_main = global::WelneRo.Mitenex.Droid.Resource.Id.activity_pickup_time_toolbar_main;
			global::WelneRo.Framework.Presentation.Resource.Id.add_credit_card_add_card_button = global::WelneRo.Mitenex.Droid.Resource.Id.add_credit_card_add_card_button;
			global::WelneRo.Framework.Presentation.Resource.Id.add_credit_card_card_number_text_input_layout = global::WelneRo.Mitenex.Droid.Resource.Id.add_credit_card_card_number_text_input_layout;
			global::WelneRo.Framework.Presentation.Resource.Id.add_credit_card_expiration_date_text_input_layout = global::WelneRo.Mitenex.Droid.Resource.Id.add_credit_card_expiration_date_text_input_layout;
			global::WelneRo.Framework.Presentation.Resource.Id.add_credit_card_full_name_text_input_layout = global::WelneRo.Mitenex.Droid.Resource.Id.add_credit_card_full_name_text_input_layout;
			global::WelneRo.Framework.Presentation.Resource.Id.add_credit_card_save_card_checkbox = global::WelneRo.Mitenex.Droid.Resource.Id.add_credit_card_save_card_checkbox;
			global::WelneRo.Framework.Presentation.Resource.Id.add_credit_card_save_card_group = global::WelneRo.Mitenex.Droid.Resource.Id.add_credit_card_save_card_group;
			global::WelneRo.Framework.Presentation.Resource.Id.add_credit_card_security_code_text_input_layout = global::WelneRo.Mitenex.Droid.Resource.Id.add_credit_card_security_code_text_input_layout;
			global::WelneRo.Framework.Presentation.Resource.Id.add_credit_card_zip_code_text_input_layout = global::WelneRo.Mitenex.Droid.Resource.Id.add_credit_card_zip_code_text_input_layout;
			global::WelneRo.Framework.Presentation.Resource.Id.alternative_screen_state_alternative_button = global::WelneRo.Mitenex.Droid.Resource.Id.alternative_screen_state_alternative_button;
			global::WelneRo.Framework.Presentation.Resource.Id.alternative_screen_state_alternative_description_text_view = global::WelneRo.Mitenex.Droid.Resource.Id.alternative_screen_state_alternative_description_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.alternative_screen_state_description_text_view = global::WelneRo.Mitenex.Droid.Resource.Id.alternative_screen_state_description_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.alternative_screen_state_image_image_view = global::WelneRo.Mitenex.Droid.Resource.Id.alternative_screen_state_image_image_view;
			global::WelneRo.Framework.Presentation.Resource.Id.alternative_screen_state_primary_button = global::WelneRo.Mitenex.Droid.Resource.Id.alternative_screen_state_primary_button;
			global::WelneRo.Framework.Presentation.Resource.Id.alternative_screen_state_title_text_view = global::WelneRo.Mitenex.Droid.Resource.Id.alternative_screen_state_title_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.barcode_scan_close_imagebutton = global::WelneRo.Mitenex.Droid.Resource.Id.barcode_scan_close_imagebutton;
			global::WelneRo.Framework.Presentation.Resource.Id.basket_combo_bundle_footer_operations_view = global::WelneRo.Mitenex.Droid.Resource.Id.basket_combo_bundle_footer_operations_view;
			global::WelneRo.Framework.Presentation.Resource.Id.basket_combo_bundle_header_favorite_button = global::WelneRo.Mitenex.Droid.Resource.Id.basket_combo_bundle_header_favorite_button;
			global::WelneRo.Framework.Presentation.Resource.Id.basket_combo_bundle_header_name_text_view = global::WelneRo.Mitenex.Droid.Resource.Id.basket_combo_bundle_header_name_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.basket_combo_bundle_header_price_text_view = global::WelneRo.Mitenex.Droid.Resource.Id.basket_combo_bundle_header_price_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.basket_combo_bundle_product_custom_tag_view = global::WelneRo.Mitenex.Droid.Resource.Id.basket_combo_bundle_product_custom_tag_view;
			global::WelneRo.Framework.Presentation.Resource.Id.basket_combo_bundle_product_customizations_text_view = global::WelneRo.Mitenex.Droid.Resource.Id.basket_combo_bundle_product_customizations_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.basket_combo_bundle_product_favorite_state_view = global::WelneRo.Mitenex.Droid.Resource.Id.basket_combo_bundle_product_favorite_state_view;
			global::WelneRo.Framework.Presentation.Resource.Id.basket_combo_bundle_product_image_view = global::WelneRo.Mitenex.Droid.Resource.Id.basket_combo_bundle_product_image_view;
			global::WelneRo.Framework.Presentation.Resource.Id.basket_combo_bundle_product_size_text_view = global::WelneRo.Mitenex.Droid.Resource.Id.basket_combo_bundle_product_size_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.basket_combo_bundle_product_title_text_view = global::WelneRo.Mitenex.Droid.Resource.Id.basket_combo_bundle_product_title_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_nutrition_information_calories_calories_value_textview = global::WelneRo.Mitenex.Droid.Resource.Id.cell_nutrition_information_calories_calories_value_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_nutrition_information_calories_serving_size_value_textview = global::WelneRo.Mitenex.Droid.Resource.Id.cell_nutrition_information_calories_serving_size_value_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_nutrition_information_header_name_textview = global::WelneRo.Mitenex.Droid.Resource.Id.cell_nutrition_information_header_name_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_nutrition_information_header_nutrition_name_textview = global::WelneRo.Mitenex.Droid.Resource.Id.cell_nutrition_information_header_nutrition_name_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_nutrition_information_header_nutrition_percent_textview = global::WelneRo.Mitenex.Droid.Resource.Id.cell_nutrition_information_header_nutrition_percent_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_nutrition_information_header_nutrition_size_textview = global::WelneRo.Mitenex.Droid.Resource.Id.cell_nutrition_information_header_nutrition_size_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_nutrition_information_nutrition_name_textview = global::WelneRo.Mitenex.Droid.Resource.Id.cell_nutrition_information_nutrition_name_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_nutrition_information_nutrition_percent_textview = global::WelneRo.Mitenex.Droid.Resource.Id.cell_nutrition_information_nutrition_percent_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_nutrition_information_nutrition_size_textview = global::WelneRo.Mitenex.Droid.Resource.Id.cell_nutrition_information_nutrition_size_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_nutrition_information_products_nutritions_recyclerview = global::WelneRo.Mitenex.Droid.Resource.Id.cell_nutrition_information_products_nutritions_recyclerview;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_nutrition_information_subnutrition_name_textview = global::WelneRo.Mitenex.Droid.Resource.Id.cell_nutrition_information_subnutrition_name_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_nutrition_information_subnutrition_percent_textview = global::WelneRo.Mitenex.Droid.Resource.Id.cell_nutrition_information_subnutrition_percent_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_nutrition_information_subnutrition_size_textview = global::WelneRo.Mitenex.Droid.Resource.Id.cell_nutrition_information_subnutrition_size_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_nutrition_information_subnutrition_stroke_view = global::WelneRo.Mitenex.Droid.Resource.Id.cell_nutrition_information_subnutrition_stroke_view;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_order_confirmation_summary_item = global::WelneRo.Mitenex.Droid.Resource.Id.cell_order_confirmation_summary_item;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_order_confirmation_summary_product = global::WelneRo.Mitenex.Droid.Resource.Id.cell_order_confirmation_summary_product;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_order_product_favorite_button = global::WelneRo.Mitenex.Droid.Resource.Id.cell_order_product_favorite_button;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_order_product_operations_view = global::WelneRo.Mitenex.Droid.Resource.Id.cell_order_product_operations_view;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_order_product_price_textview = global::WelneRo.Mitenex.Droid.Resource.Id.cell_order_product_price_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_payment_method_balance_textview = global::WelneRo.Mitenex.Droid.Resource.Id.cell_payment_method_balance_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_payment_method_card_imageview = global::WelneRo.Mitenex.Droid.Resource.Id.cell_payment_method_card_imageview;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_payment_method_header_name_textview = global::WelneRo.Mitenex.Droid.Resource.Id.cell_payment_method_header_name_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_payment_method_number_textview = global::WelneRo.Mitenex.Droid.Resource.Id.cell_payment_method_number_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_payment_method_number_textview_legacy = global::WelneRo.Mitenex.Droid.Resource.Id.cell_payment_method_number_textview_legacy;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_payment_method_replace_textview = global::WelneRo.Mitenex.Droid.Resource.Id.cell_payment_method_replace_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_payment_method_replace_textview_legacy = global::WelneRo.Mitenex.Droid.Resource.Id.cell_payment_method_replace_textview_legacy;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_payment_method_right_space_view = global::WelneRo.Mitenex.Droid.Resource.Id.cell_payment_method_right_space_view;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_payment_method_state_imageview = global::WelneRo.Mitenex.Droid.Resource.Id.cell_payment_method_state_imageview;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_payment_method_state_imageview_legacy = global::WelneRo.Mitenex.Droid.Resource.Id.cell_payment_method_state_imageview_legacy;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_recent_order_date_textview = global::WelneRo.Mitenex.Droid.Resource.Id.cell_recent_order_date_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_recent_order_product_cost_textview = global::WelneRo.Mitenex.Droid.Resource.Id.cell_recent_order_product_cost_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_recent_order_product_name_textview = global::WelneRo.Mitenex.Droid.Resource.Id.cell_recent_order_product_name_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_recent_order_product_options_textview = global::WelneRo.Mitenex.Droid.Resource.Id.cell_recent_order_product_options_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_recent_order_reorder_button = global::WelneRo.Mitenex.Droid.Resource.Id.cell_recent_order_reorder_button;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_recent_order_subtotal_cost_textview = global::WelneRo.Mitenex.Droid.Resource.Id.cell_recent_order_subtotal_cost_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_recents_favorites_indicator_view = global::WelneRo.Mitenex.Droid.Resource.Id.cell_recents_favorites_indicator_view;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_recents_favorites_name_textview = global::WelneRo.Mitenex.Droid.Resource.Id.cell_recents_favorites_name_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_rewards_history_date_textview = global::WelneRo.Mitenex.Droid.Resource.Id.cell_rewards_history_date_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_rewards_history_description_textview = global::WelneRo.Mitenex.Droid.Resource.Id.cell_rewards_history_description_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_rewards_history_event_type_textview = global::WelneRo.Mitenex.Droid.Resource.Id.cell_rewards_history_event_type_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_submenu_category_name_text_view = global::WelneRo.Mitenex.Droid.Resource.Id.cell_submenu_category_name_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_submenu_product_calories_textview = global::WelneRo.Mitenex.Droid.Resource.Id.cell_submenu_product_calories_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_submenu_product_cost_textview = global::WelneRo.Mitenex.Droid.Resource.Id.cell_submenu_product_cost_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_submenu_product_image_view = global::WelneRo.Mitenex.Droid.Resource.Id.cell_submenu_product_image_view;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_submenu_product_name_text_view = global::WelneRo.Mitenex.Droid.Resource.Id.cell_submenu_product_name_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_upsell_product_calories_textview = global::WelneRo.Mitenex.Droid.Resource.Id.cell_upsell_product_calories_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_upsell_product_cost_textview = global::WelneRo.Mitenex.Droid.Resource.Id.cell_upsell_product_cost_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_upsell_product_imageview = global::WelneRo.Mitenex.Droid.Resource.Id.cell_upsell_product_imageview;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_upsell_product_name_textview = global::WelneRo.Mitenex.Droid.Resource.Id.cell_upsell_product_name_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.change_location_confirmation_button = global::WelneRo.Mitenex.Droid.Resource.Id.change_location_confirmation_button;
			global::WelneRo.Framework.Presentation.Resource.Id.change_location_confirmation_location_settings_view = global::WelneRo.Mitenex.Droid.Resource.Id.change_location_confirmation_location_settings_view;
			global::WelneRo.Framework.Presentation.Resource.Id.change_payment_method_textview_legacy = global::WelneRo.Mitenex.Droid.Resource.Id.change_payment_method_textview_legacy;
			global::WelneRo.Framework.Presentation.Resource.Id.checkout_payment_methods_credit_card_view = global::WelneRo.Mitenex.Droid.Resource.Id.checkout_payment_methods_credit_card_view;
			global::WelneRo.Framework.Presentation.Resource.Id.checkout_payment_methods_credit_card_view_legacy = global::WelneRo.Mitenex.Droid.Resource.Id.checkout_payment_methods_credit_card_view_legacy;
			global::WelneRo.Framework.Presentation.Resource.Id.contact_info_email_customtextinputlayout = global::WelneRo.Mitenex.Droid.Resource.Id.contact_info_email_customtextinputlayout;
			global::WelneRo.Framework.Presentation.Resource.Id.contact_info_error_inlineMessageView = global::WelneRo.Mitenex.Droid.Resource.Id.contact_info_error_inlineMessageView;
			global::WelneRo.Framework.Presentation.Resource.Id.contact_info_first_name_customtextinputlayout = global::WelneRo.Mitenex.Droid.Resource.Id.contact_info_first_name_customtextinputlayout;
			global::WelneRo.Framework.Presentation.Resource.Id.contact_info_last_name_customtextinputlayout = global::WelneRo.Mitenex.Droid.Resource.Id.contact_info_last_name_customtextinputlayout;
			global::WelneRo.Framework.Presentation.Resource.Id.contact_info_navigationbutton = global::WelneRo.Mitenex.Droid.Resource.Id.contact_info_navigationbutton;
			global::WelneRo.Framework.Presentation.Resource.Id.contact_info_phone_number_customtextinputlayout = global::WelneRo.Mitenex.Droid.Resource.Id.contact_info_phone_number_customtextinputlayout;
			global::WelneRo.Framework.Presentation.Resource.Id.contact_info_save_button = global::WelneRo.Mitenex.Droid.Resource.Id.contact_info_save_button;
			global::WelneRo.Framework.Presentation.Resource.Id.delivery_address_selection_activity_indicator_view = global::WelneRo.Mitenex.Droid.Resource.Id.delivery_address_selection_activity_indicator_view;
			global::WelneRo.Framework.Presentation.Resource.Id.delivery_address_selection_address_description_text_view = global::WelneRo.Mitenex.Droid.Resource.Id.delivery_address_selection_address_description_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.delivery_address_selection_address_identifier_text_view = global::WelneRo.Mitenex.Droid.Resource.Id.delivery_address_selection_address_identifier_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.delivery_address_selection_addresses_recycler_view = global::WelneRo.Mitenex.Droid.Resource.Id.delivery_address_selection_addresses_recycler_view;
			global::WelneRo.Framework.Presentation.Resource.Id.delivery_address_selection_empty_state_item_empty_state_view = global::WelneRo.Mitenex.Droid.Resource.Id.delivery_address_selection_empty_state_item_empty_state_view;
			global::WelneRo.Framework.Presentation.Resource.Id.delivery_address_selection_name_text_view = global::WelneRo.Mitenex.Droid.Resource.Id.delivery_address_selection_name_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.delivery_address_selection_search_bar_view = global::WelneRo.Mitenex.Droid.Resource.Id.delivery_address_selection_search_bar_view;
			global::WelneRo.Framework.Presentation.Resource.Id.delivery_address_selection_section_header_title_text_view = global::WelneRo.Mitenex.Droid.Resource.Id.delivery_address_selection_section_header_title_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.delivery_address_selection_title_textview = global::WelneRo.Mitenex.Droid.Resource.Id.delivery_address_selection_title_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.delivery_address_selection_toolbar = global::WelneRo.Mitenex.Droid.Resource.Id.delivery_address_selection_toolbar;
			global::WelneRo.Framework.Presentation.Resource.Id.description_text_view = global::WelneRo.Mitenex.Droid.Resource.Id.description_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.earn_points_activity_indicator_view = global::WelneRo.Mitenex.Droid.Resource.Id.earn_points_activity_indicator_view;
			global::WelneRo.Framework.Presentation.Resource.Id.earn_points_place_in_store_container_view = global::WelneRo.Mitenex.Droid.Resource.Id.earn_points_place_in_store_container_view;
			global::WelneRo.Framework.Presentation.Resource.Id.earn_points_place_in_store_scan_barcode_button = global::WelneRo.Mitenex.Droid.Resource.Id.earn_points_place_in_store_scan_barcode_button;
			global::WelneRo.Framework.Presentation.Resource.Id.earn_points_qr_code_view = global::WelneRo.Mitenex.Droid.Resource.Id.earn_points_qr_code_view;
			global::WelneRo.Framework.Presentation.Resource.Id.earn_points_title_textview = global::WelneRo.Mitenex.Droid.Resource.Id.earn_points_title_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.earn_points_toolbar = global::WelneRo.Mitenex.Droid.Resource.Id.earn_points_toolbar;
			global::WelneRo.Framework.Presentation.Resource.Id.emptyView = global::WelneRo.Mitenex.Droid.Resource.Id.emptyView;
			global::WelneRo.Framework.Presentation.Resource.Id.empty_scrollable_alternative_screen_state_component = global::WelneRo.Mitenex.Droid.Resource.Id.empty_scrollable_alternative_screen_state_component;
			global::WelneRo.Framework.Presentation.Resource.Id.empty_state_item_activity_indicator_view = global::WelneRo.Mitenex.Droid.Resource.Id.empty_state_item_activity_indicator_view;
			global::WelneRo.Framework.Presentation.Resource.Id.empty_state_item_empty_state_view = global::WelneRo.Mitenex.Droid.Resource.Id.empty_state_item_empty_state_view;
			global::WelneRo.Framework.Presentation.Resource.Id.favoriteProductAddToBasketLayout = global::WelneRo.Mitenex.Droid.Resource.Id.favoriteProductAddToBasketLayout;
			global::WelneRo.Framework.Presentation.Resource.Id.favoriteProductButton = global::WelneRo.Mitenex.Droid.Resource.Id.favoriteProductButton;
			global::WelneRo.Framework.Presentation.Resource.Id.favoriteProductCustomizationTextView = global::WelneRo.Mitenex.Droid.Resource.Id.favoriteProductCustomizationTextView;
			global::WelneRo.Framework.Presentation.Resource.Id.favoriteProductDietaryRestrictionsLayout = global::WelneRo.Mitenex.Droid.Resource.Id.favoriteProductDietaryRestrictionsLayout;
			global::WelneRo.Framework.Presentation.Resource.Id.favoriteProductDietaryRestrictionsTextView = global::WelneRo.Mitenex.Droid.Resource.Id.favoriteProductDietaryRestrictionsTextView;
			global::WelneRo.Framework.Presentation.Resource.Id.favoriteProductImageView = global::WelneRo.Mitenex.Droid.Resource.Id.favoriteProductImageView;
			global::WelneRo.Framework.Presentation.Resource.Id.favoriteProductNameTextView = global::WelneRo.Mitenex.Droid.Resource.Id.favoriteProductNameTextView;
			global::WelneRo.Framework.Presentation.Resource.Id.favoriteProductSizeTextView = global::WelneRo.Mitenex.Droid.Resource.Id.favoriteProductSizeTextView;
			global::WelneRo.Framework.Presentation.Resource.Id.favorite_combo_bundle_action_button = global::WelneRo.Mitenex.Droid.Resource.Id.favorite_combo_bundle_action_button;
			global::WelneRo.Framework.Presentation.Resource.Id.favorite_combo_bundle_favorite_button = global::WelneRo.Mitenex.Droid.Resource.Id.favorite_combo_bundle_favorite_button;
			global::WelneRo.Framework.Presentation.Resource.Id.favorite_combo_bundle_name_text_view = global::WelneRo.Mitenex.Droid.Resource.Id.favorite_combo_bundle_name_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.favorite_combo_bundle_product_image_imageview = global::WelneRo.Mitenex.Droid.Resource.Id.favorite_combo_bundle_product_image_imageview;
			global::WelneRo.Framework.Presentation.Resource.Id.favorite_combo_bundle_product_name_textview = global::WelneRo.Mitenex.Droid.Resource.Id.favorite_combo_bundle_product_name_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.favorite_combo_bundle_product_options_textview = global::WelneRo.Mitenex.Droid.Resource.Id.favorite_combo_bundle_product_options_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.favorite_combo_bundle_product_size_textview = global::WelneRo.Mitenex.Droid.Resource.Id.favorite_combo_bundle_product_size_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.favorite_combo_bundle_products_recycler_view = global::WelneRo.Mitenex.Droid.Resource.Id.favorite_combo_bundle_products_recycler_view;
			global::WelneRo.Framework.Presentation.Resource.Id.favorite_location_confirmation_address_text_view = global::WelneRo.Mitenex.Droid.Resource.Id.favorite_location_confirmation_address_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.favorite_location_confirmation_cancel_button = global::WelneRo.Mitenex.Droid.Resource.Id.favorite_location_confirmation_cancel_button;
			global::WelneRo.Framework.Presentation.Resource.Id.favorite_location_confirmation_name_text_view = global::WelneRo.Mitenex.Droid.Resource.Id.favorite_location_confirmation_name_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.favorite_location_confirmation_set_as_favorite_button = global::WelneRo.Mitenex.Droid.Resource.Id.favorite_location_confirmation_set_as_favorite_button;
			global::WelneRo.Framework.Presentation.Resource.Id.favorite_location_remove_error_submit_button = global::WelneRo.Mitenex.Droid.Resource.Id.favorite_location_remove_error_submit_button;
			global::WelneRo.Framework.Presentation.Resource.Id.favorite_product_action_button = global::WelneRo.Mitenex.Droid.Resource.Id.favorite_product_action_button;
			global::WelneRo.Framework.Presentation.Resource.Id.favorite_product_header_textview = global::WelneRo.Mitenex.Droid.Resource.Id.favorite_product_header_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.favorite_product_icon_imagebutton = global::WelneRo.Mitenex.Droid.Resource.Id.favorite_product_icon_imagebutton;
			global::WelneRo.Framework.Presentation.Resource.Id.favorite_product_image_imageview = global::WelneRo.Mitenex.Droid.Resource.Id.favorite_product_image_imageview;
			global::WelneRo.Framework.Presentation.Resource.Id.favorite_product_name_textview = global::WelneRo.Mitenex.Droid.Resource.Id.favorite_product_name_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.favorite_product_options_textview = global::WelneRo.Mitenex.Droid.Resource.Id.favorite_product_options_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.favorite_product_size_textview = global::WelneRo.Mitenex.Droid.Resource.Id.favorite_product_size_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.favorite_products_activity_indicator_view = global::WelneRo.Mitenex.Droid.Resource.Id.favorite_products_activity_indicator_view;
			global::WelneRo.Framework.Presentation.Resource.Id.favorite_products_empty_scrollable_alternative_screen_state_component = global::WelneRo.Mitenex.Droid.Resource.Id.favorite_products_empty_scrollable_alternative_screen_state_component;
			global::WelneRo.Framework.Presentation.Resource.Id.favorite_products_guest_scrollable_alternative_screen_state_component = global::WelneRo.Mitenex.Droid.Resource.Id.favorite_products_guest_scrollable_alternative_screen_state_component;
			global::WelneRo.Framework.Presentation.Resource.Id.favorite_products_recycler_view = global::WelneRo.Mitenex.Droid.Resource.Id.favorite_products_recycler_view;
			global::WelneRo.Framework.Presentation.Resource.Id.flyout_activity_indicator_view = global::WelneRo.Mitenex.Droid.Resource.Id.flyout_activity_indicator_view;
			global::WelneRo.Framework.Presentation.Resource.Id.flyout_close_button = global::WelneRo.Mitenex.Droid.Resource.Id.flyout_close_button;
			global::WelneRo.Framework.Presentation.Resource.Id.flyout_close_button1 = global::WelneRo.Mitenex.Droid.Resource.Id.flyout_close_button1;
			global::WelneRo.Framework.Presentation.Resource.Id.flyout_content_container = global::WelneRo.Mitenex.Droid.Resource.Id.flyout_content_container;
			global::WelneRo.Framework.Presentation.Resource.Id.flyout_content_container1 = global::WelneRo.Mitenex.Droid.Resource.Id.flyout_content_container1;
			global::WelneRo.Framework.Presentation.Resource.Id.flyout_content_scrollview1 = global::WelneRo.Mitenex.Droid.Resource.Id.flyout_content_scrollview1;
			global::WelneRo.Framework.Presentation.Resource.Id.flyout_disabling_view = global::WelneRo.Mitenex.Droid.Resource.Id.flyout_disabling_view;
			global::WelneRo.Framework.Presentation.Resource.Id.gift_card_payment_methods_cards_recyclerView = global::WelneRo.Mitenex.Droid.Resource.Id.gift_card_payment_methods_cards_recyclerView;
			global::WelneRo.Framework.Presentation.Resource.Id.image_card_image_view = global::WelneRo.Mitenex.Droid.Resource.Id.image_card_image_view;
			global::WelneRo.Framework.Presentation.Resource.Id.indicator_progress_bar = global::WelneRo.Mitenex.Droid.Resource.Id.indicator_progress_bar;
			global::WelneRo.Framework.Presentation.Resource.Id.informationview_container_viewgroup = global::WelneRo.Mitenex.Droid.Resource.Id.informationview_container_viewgroup;
			global::WelneRo.Framework.Presentation.Resource.Id.informationview_description_textview = global::WelneRo.Mitenex.Droid.Resource.Id.informationview_description_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.informationview_icon_imageview = global::WelneRo.Mitenex.Droid.Resource.Id.informationview_icon_imageview;
			global::WelneRo.Framework.Presentation.Resource.Id.inline_message_text = global::WelneRo.Mitenex.Droid.Resource.Id.inline_message_text;
			global::WelneRo.Framework.Presentation.Resource.Id.layout_location_details_activity_indicator_view = global::WelneRo.Mitenex.Droid.Resource.Id.layout_location_details_activity_indicator_view;
			global::WelneRo.Framework.Presentation.Resource.Id.layout_location_details_map_fragment = global::WelneRo.Mitenex.Droid.Resource.Id.layout_location_details_map_fragment;
			global::WelneRo.Framework.Presentation.Resource.Id.layout_location_details_select_button = global::WelneRo.Mitenex.Droid.Resource.Id.layout_location_details_select_button;
			global::WelneRo.Framework.Presentation.Resource.Id.layout_location_details_working_hours_recyclerview = global::WelneRo.Mitenex.Droid.Resource.Id.layout_location_details_working_hours_recyclerview;
			global::WelneRo.Framework.Presentation.Resource.Id.location_confirmation_action_button = global::WelneRo.Mitenex.Droid.Resource.Id.location_confirmation_action_button;
			global::WelneRo.Framework.Presentation.Resource.Id.location_confirmation_change_button = global::WelneRo.Mitenex.Droid.Resource.Id.location_confirmation_change_button;
			global::WelneRo.Framework.Presentation.Resource.Id.location_confirmation_confirm_button = global::WelneRo.Mitenex.Droid.Resource.Id.location_confirmation_confirm_button;
			global::WelneRo.Framework.Presentation.Resource.Id.location_confirmation_delivery_from_description_text_view = global::WelneRo.Mitenex.Droid.Resource.Id.location_confirmation_delivery_from_description_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.location_confirmation_delivery_from_status_text_view = global::WelneRo.Mitenex.Droid.Resource.Id.location_confirmation_delivery_from_status_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.location_confirmation_delivery_from_time_text_view = global::WelneRo.Mitenex.Droid.Resource.Id.location_confirmation_delivery_from_time_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.location_confirmation_delivery_from_title_text_view = global::WelneRo.Mitenex.Droid.Resource.Id.location_confirmation_delivery_from_title_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.location_confirmation_delivery_from_view = global::WelneRo.Mitenex.Droid.Resource.Id.location_confirmation_delivery_from_view;
			global::WelneRo.Framework.Presentation.Resource.Id.location_confirmation_delivery_to_description_text_view = global::WelneRo.Mitenex.Droid.Resource.Id.location_confirmation_delivery_to_description_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.location_confirmation_delivery_to_title_text_view = global::WelneRo.Mitenex.Droid.Resource.Id.location_confirmation_delivery_to_title_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.location_confirmation_delivery_to_view = global::WelneRo.Mitenex.Droid.Resource.Id.location_confirmation_delivery_to_view;
			global::WelneRo.Framework.Presentation.Resource.Id.location_confirmation_location_settings_view = global::WelneRo.Mitenex.Droid.Resource.Id.location_confirmation_location_settings_view;
			global::WelneRo.Framework.Presentation.Resource.Id.location_confirmation_order_type_description_text_view = global::WelneRo.Mitenex.Droid.Resource.Id.location_confirmation_order_type_description_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.location_confirmation_order_type_right_image_view = global::WelneRo.Mitenex.Droid.Resource.Id.location_confirmation_order_type_right_image_view;
			global::WelneRo.Framework.Presentation.Resource.Id.location_confirmation_order_type_title_text_view = global::WelneRo.Mitenex.Droid.Resource.Id.location_confirmation_order_type_title_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.location_confirmation_order_type_view = global::WelneRo.Mitenex.Droid.Resource.Id.location_confirmation_order_type_view;
			global::WelneRo.Framework.Presentation.Resource.Id.location_confirmation_subtitle_text_view = global::WelneRo.Mitenex.Droid.Resource.Id.location_confirmation_subtitle_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.location_confirmation_table_number_description_text_view = global::WelneRo.Mitenex.Droid.Resource.Id.location_confirmation_table_number_description_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.location_confirmation_table_number_header_text_view = global::WelneRo.Mitenex.Droid.Resource.Id.location_confirmation_table_number_header_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.location_confirmation_table_number_right_image_view = global::WelneRo.Mitenex.Droid.Resource.Id.location_confirmation_table_number_right_image_view;
			global::WelneRo.Framework.Presentation.Resource.Id.location_confirmation_table_number_view = global::WelneRo.Mitenex.Droid.Resource.Id.location_confirmation_table_number_view;
			global::WelneRo.Framework.Presentation.Resource.Id.location_confirmation_title_text_view = global::WelneRo.Mitenex.Droid.Resource.Id.location_confirmation_title_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.location_details_actions_buttons = global::WelneRo.Mitenex.Droid.Resource.Id.location_details_actions_buttons;
			global::WelneRo.Framework.Presentation.Resource.Id.location_details_call_button = global::WelneRo.Mitenex.Droid.Resource.Id.location_details_call_button;
			global::WelneRo.Framework.Presentation.Resource.Id.location_details_distance_textview = global::WelneRo.Mitenex.Droid.Resource.Id.location_details_distance_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.location_details_location_info = global::WelneRo.Mitenex.Droid.Resource.Id.location_details_location_info;
			global::WelneRo.Framework.Presentation.Resource.Id.location_details_locationinfo_view = global::WelneRo.Mitenex.Droid.Resource.Id.location_details_locationinfo_view;
			global::WelneRo.Framework.Presentation.Resource.Id.location_details_map = global::WelneRo.Mitenex.Droid.Resource.Id.location_details_map;
			global::WelneRo.Framework.Presentation.Resource.Id.location_details_navigate_button = global::WelneRo.Mitenex.Droid.Resource.Id.location_details_navigate_button;
			global::WelneRo.Framework.Presentation.Resource.Id.location_details_title_textview = global::WelneRo.Mitenex.Droid.Resource.Id.location_details_title_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.location_details_toggle_favotite_imagebutton = global::WelneRo.Mitenex.Droid.Resource.Id.location_details_toggle_favotite_imagebutton;
			global::WelneRo.Framework.Presentation.Resource.Id.location_details_toolbar = global::WelneRo.Mitenex.Droid.Resource.Id.location_details_toolbar;
			global::WelneRo.Framework.Presentation.Resource.Id.location_details_working_hours_list = global::WelneRo.Mitenex.Droid.Resource.Id.location_details_working_hours_list;
			global::WelneRo.Framework.Presentation.Resource.Id.location_info_address_text_view = global::WelneRo.Mitenex.Droid.Resource.Id.location_info_address_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.location_info_name_text_view = global::WelneRo.Mitenex.Droid.Resource.Id.location_info_name_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.location_info_pickup_options_text_view = global::WelneRo.Mitenex.Droid.Resource.Id.location_info_pickup_options_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.location_info_state_text_view = global::WelneRo.Mitenex.Droid.Resource.Id.location_info_state_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.location_info_time_text_view = global::WelneRo.Mitenex.Droid.Resource.Id.location_info_time_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.location_info_warning_message_group = global::WelneRo.Mitenex.Droid.Resource.Id.location_info_warning_message_group;
			global::WelneRo.Framework.Presentation.Resource.Id.location_info_warning_message_text_view = global::WelneRo.Mitenex.Droid.Resource.Id.location_info_warning_message_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.location_list_activity_indicator_view = global::WelneRo.Mitenex.Droid.Resource.Id.location_list_activity_indicator_view;
			global::WelneRo.Framework.Presentation.Resource.Id.location_list_item_details_image_button = global::WelneRo.Mitenex.Droid.Resource.Id.location_list_item_details_image_button;
			global::WelneRo.Framework.Presentation.Resource.Id.location_list_item_distance_text_view = global::WelneRo.Mitenex.Droid.Resource.Id.location_list_item_distance_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.location_list_item_location_info_view = global::WelneRo.Mitenex.Droid.Resource.Id.location_list_item_location_info_view;
			global::WelneRo.Framework.Presentation.Resource.Id.location_list_locations_recycler_view = global::WelneRo.Mitenex.Droid.Resource.Id.location_list_locations_recycler_view;
			global::WelneRo.Framework.Presentation.Resource.Id.location_list_recycler_view = global::WelneRo.Mitenex.Droid.Resource.Id.location_list_recycler_view;
			global::WelneRo.Framework.Presentation.Resource.Id.location_list_search_bar_view = global::WelneRo.Mitenex.Droid.Resource.Id.location_list_search_bar_view;
			global::WelneRo.Framework.Presentation.Resource.Id.location_map_enable_location_image_button = global::WelneRo.Mitenex.Droid.Resource.Id.location_map_enable_location_image_button;
			global::WelneRo.Framework.Presentation.Resource.Id.location_map_frame_layout = global::WelneRo.Mitenex.Droid.Resource.Id.location_map_frame_layout;
			global::WelneRo.Framework.Presentation.Resource.Id.location_map_loading_text_view = global::WelneRo.Mitenex.Droid.Resource.Id.location_map_loading_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.location_map_location_info_container = global::WelneRo.Mitenex.Droid.Resource.Id.location_map_location_info_container;
			global::WelneRo.Framework.Presentation.Resource.Id.location_map_location_info_view = global::WelneRo.Mitenex.Droid.Resource.Id.location_map_location_info_view;
			global::WelneRo.Framework.Presentation.Resource.Id.location_map_search_in_area_button = global::WelneRo.Mitenex.Droid.Resource.Id.location_map_search_in_area_button;
			global::WelneRo.Framework.Presentation.Resource.Id.location_map_select_store_button = global::WelneRo.Mitenex.Droid.Resource.Id.location_map_select_store_button;
			global::WelneRo.Framework.Presentation.Resource.Id.location_map_zoom_in_image_button = global::WelneRo.Mitenex.Droid.Resource.Id.location_map_zoom_in_image_button;
			global::WelneRo.Framework.Presentation.Resource.Id.location_map_zoom_out_image_button = global::WelneRo.Mitenex.Droid.Resource.Id.location_map_zoom_out_image_button;
			global::WelneRo.Framework.Presentation.Resource.Id.locations_activity_indicator_view = global::WelneRo.Mitenex.Droid.Resource.Id.locations_activity_indicator_view;
			global::WelneRo.Framework.Presentation.Resource.Id.locations_app_bar_layout = global::WelneRo.Mitenex.Droid.Resource.Id.locations_app_bar_layout;
			global::WelneRo.Framework.Presentation.Resource.Id.locations_list_content_frame_layout = global::WelneRo.Mitenex.Droid.Resource.Id.locations_list_content_frame_layout;
			global::WelneRo.Framework.Presentation.Resource.Id.locations_list_menu_item = global::WelneRo.Mitenex.Droid.Resource.Id.locations_list_menu_item;
			global::WelneRo.Framework.Presentation.Resource.Id.locations_map_content_frame_layout = global::WelneRo.Mitenex.Droid.Resource.Id.locations_map_content_frame_layout;
			global::WelneRo.Framework.Presentation.Resource.Id.locations_map_menu_item = global::WelneRo.Mitenex.Droid.Resource.Id.locations_map_menu_item;
			global::WelneRo.Framework.Presentation.Resource.Id.locations_title_textview = global::WelneRo.Mitenex.Droid.Resource.Id.locations_title_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.locations_toolbar = global::WelneRo.Mitenex.Droid.Resource.Id.locations_toolbar;
			global::WelneRo.Framework.Presentation.Resource.Id.lost_product_error_submit_button = global::WelneRo.Mitenex.Droid.Resource.Id.lost_product_error_submit_button;
			global::WelneRo.Framework.Presentation.Resource.Id.lost_product_item = global::WelneRo.Mitenex.Droid.Resource.Id.lost_product_item;
			global::WelneRo.Framework.Presentation.Resource.Id.lost_product_recycler_view = global::WelneRo.Mitenex.Droid.Resource.Id.lost_product_recycler_view;
			global::WelneRo.Framework.Presentation.Resource.Id.manual_entering_reward_indicator_view = global::WelneRo.Mitenex.Droid.Resource.Id.manual_entering_reward_indicator_view;
			global::WelneRo.Framework.Presentation.Resource.Id.manual_entering_reward_range_customtextinputlayout = global::WelneRo.Mitenex.Droid.Resource.Id.manual_entering_reward_range_customtextinputlayout;
			global::WelneRo.Framework.Presentation.Resource.Id.manual_entering_reward_range_text_view = global::WelneRo.Mitenex.Droid.Resource.Id.manual_entering_reward_range_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.manual_entering_reward_redeem_button = global::WelneRo.Mitenex.Droid.Resource.Id.manual_entering_reward_redeem_button;
			global::WelneRo.Framework.Presentation.Resource.Id.messagingPreferences_pLoadingContainer = global::WelneRo.Mitenex.Droid.Resource.Id.messagingPreferences_pLoadingContainer;
			global::WelneRo.Framework.Presentation.Resource.Id.messagingPreferences_switchEmailNotifications = global::WelneRo.Mitenex.Droid.Resource.Id.messagingPreferences_switchEmailNotifications;
			global::WelneRo.Framework.Presentation.Resource.Id.messagingPreferences_tvSmsNotifications = global::WelneRo.Mitenex.Droid.Resource.Id.messagingPreferences_tvSmsNotifications;
			global::WelneRo.Framework.Presentation.Resource.Id.messaging_preferences_activity_indicator_view = global::WelneRo.Mitenex.Droid.Resource.Id.messaging_preferences_activity_indicator_view;
			global::WelneRo.Framework.Presentation.Resource.Id.messaging_preferences_email = global::WelneRo.Mitenex.Droid.Resource.Id.messaging_preferences_email;
			global::WelneRo.Framework.Presentation.Resource.Id.messaging_preferences_item_description_textview = global::WelneRo.Mitenex.Droid.Resource.Id.messaging_preferences_item_description_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.messaging_preferences_item_switch = global::WelneRo.Mitenex.Droid.Resource.Id.messaging_preferences_item_switch;
			global::WelneRo.Framework.Presentation.Resource.Id.messaging_preferences_item_title_textview = global::WelneRo.Mitenex.Droid.Resource.Id.messaging_preferences_item_title_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.messaging_preferences_sms = global::WelneRo.Mitenex.Droid.Resource.Id.messaging_preferences_sms;
			global::WelneRo.Framework.Presentation.Resource.Id.messaging_preferences_title_textview = global::WelneRo.Mitenex.Droid.Resource.Id.messaging_preferences_title_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.messaging_preferences_toolbar = global::WelneRo.Mitenex.Droid.Resource.Id.messaging_preferences_toolbar;
			global::WelneRo.Framework.Presentation.Resource.Id.navigation_button_description_textview = global::WelneRo.Mitenex.Droid.Resource.Id.navigation_button_description_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.navigation_button_right_custom_icon_imageview = global::WelneRo.Mitenex.Droid.Resource.Id.navigation_button_right_custom_icon_imageview;
			global::WelneRo.Framework.Presentation.Resource.Id.navigation_button_subtitle_textview = global::WelneRo.Mitenex.Droid.Resource.Id.navigation_button_subtitle_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.navigation_button_title_button = global::WelneRo.Mitenex.Droid.Resource.Id.navigation_button_title_button;
			global::WelneRo.Framework.Presentation.Resource.Id.none = global::WelneRo.Mitenex.Droid.Resource.Id.none;
			global::WelneRo.Framework.Presentation.Resource.Id.nutrition_information_products_nutritions_recyclerview = global::WelneRo.Mitenex.Droid.Resource.Id.nutrition_information_products_nutritions_recyclerview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_bar_arrow_image_view = global::WelneRo.Mitenex.Droid.Resource.Id.order_bar_arrow_image_view;
			global::WelneRo.Framework.Presentation.Resource.Id.order_bar_basket = global::WelneRo.Mitenex.Droid.Resource.Id.order_bar_basket;
			global::WelneRo.Framework.Presentation.Resource.Id.order_bar_location_action_text_view = global::WelneRo.Mitenex.Droid.Resource.Id.order_bar_location_action_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.order_bar_location_address_text_view = global::WelneRo.Mitenex.Droid.Resource.Id.order_bar_location_address_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.order_checkout_products_collapse_imagebutton = global::WelneRo.Mitenex.Droid.Resource.Id.order_checkout_products_collapse_imagebutton;
			global::WelneRo.Framework.Presentation.Resource.Id.order_checkout_special_instructions_text_view = global::WelneRo.Mitenex.Droid.Resource.Id.order_checkout_special_instructions_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.order_checkout_special_instructions_title_text_view = global::WelneRo.Mitenex.Droid.Resource.Id.order_checkout_special_instructions_title_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.order_checkout_total_view = global::WelneRo.Mitenex.Droid.Resource.Id.order_checkout_total_view;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_close_button = global::WelneRo.Mitenex.Droid.Resource.Id.order_confirmation_close_button;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_done_button = global::WelneRo.Mitenex.Droid.Resource.Id.order_confirmation_done_button;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_info = global::WelneRo.Mitenex.Droid.Resource.Id.order_confirmation_info;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_info_address_header_textview = global::WelneRo.Mitenex.Droid.Resource.Id.order_confirmation_info_address_header_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_info_address_textview = global::WelneRo.Mitenex.Droid.Resource.Id.order_confirmation_info_address_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_info_call_button = global::WelneRo.Mitenex.Droid.Resource.Id.order_confirmation_info_call_button;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_info_navigate_button = global::WelneRo.Mitenex.Droid.Resource.Id.order_confirmation_info_navigate_button;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_info_notify_store_button = global::WelneRo.Mitenex.Droid.Resource.Id.order_confirmation_info_notify_store_button;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_info_order_mode_description_textview = global::WelneRo.Mitenex.Droid.Resource.Id.order_confirmation_info_order_mode_description_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_info_order_mode_textview = global::WelneRo.Mitenex.Droid.Resource.Id.order_confirmation_info_order_mode_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_info_order_number_textview = global::WelneRo.Mitenex.Droid.Resource.Id.order_confirmation_info_order_number_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_info_time_header_textview = global::WelneRo.Mitenex.Droid.Resource.Id.order_confirmation_info_time_header_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_info_time_textview = global::WelneRo.Mitenex.Droid.Resource.Id.order_confirmation_info_time_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_info_title_textview = global::WelneRo.Mitenex.Droid.Resource.Id.order_confirmation_info_title_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_recent_orders_button = global::WelneRo.Mitenex.Droid.Resource.Id.order_confirmation_recent_orders_button;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_rewards = global::WelneRo.Mitenex.Droid.Resource.Id.order_confirmation_rewards;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_rewards_view_rewards_button = global::WelneRo.Mitenex.Droid.Resource.Id.order_confirmation_rewards_view_rewards_button;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_scroll_view = global::WelneRo.Mitenex.Droid.Resource.Id.order_confirmation_scroll_view;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_summary = global::WelneRo.Mitenex.Droid.Resource.Id.order_confirmation_summary;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_summary_combo_item_footer_textview = global::WelneRo.Mitenex.Droid.Resource.Id.order_confirmation_summary_combo_item_footer_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_summary_combo_item_name_textview = global::WelneRo.Mitenex.Droid.Resource.Id.order_confirmation_summary_combo_item_name_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_summary_combo_item_price_textview = global::WelneRo.Mitenex.Droid.Resource.Id.order_confirmation_summary_combo_item_price_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_summary_combo_item_products_recyclerview = global::WelneRo.Mitenex.Droid.Resource.Id.order_confirmation_summary_combo_item_products_recyclerview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_summary_item_delivery_fee_header_textview = global::WelneRo.Mitenex.Droid.Resource.Id.order_confirmation_summary_item_delivery_fee_header_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_summary_item_delivery_fee_value_textview = global::WelneRo.Mitenex.Droid.Resource.Id.order_confirmation_summary_item_delivery_fee_value_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_summary_item_discount_header_textview = global::WelneRo.Mitenex.Droid.Resource.Id.order_confirmation_summary_item_discount_header_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_summary_item_discount_value_textview = global::WelneRo.Mitenex.Droid.Resource.Id.order_confirmation_summary_item_discount_value_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_summary_item_gift_card_header_textview = global::WelneRo.Mitenex.Droid.Resource.Id.order_confirmation_summary_item_gift_card_header_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_summary_item_gift_card_value_textview = global::WelneRo.Mitenex.Droid.Resource.Id.order_confirmation_summary_item_gift_card_value_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_summary_item_subtotal_header_textview = global::WelneRo.Mitenex.Droid.Resource.Id.order_confirmation_summary_item_subtotal_header_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_summary_item_subtotal_value_textview = global::WelneRo.Mitenex.Droid.Resource.Id.order_confirmation_summary_item_subtotal_value_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_summary_item_tip_header_textview = global::WelneRo.Mitenex.Droid.Resource.Id.order_confirmation_summary_item_tip_header_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_summary_item_tip_value_textview = global::WelneRo.Mitenex.Droid.Resource.Id.order_confirmation_summary_item_tip_value_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_summary_item_total_header_textview = global::WelneRo.Mitenex.Droid.Resource.Id.order_confirmation_summary_item_total_header_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_summary_item_total_taxes_fees_header_textview = global::WelneRo.Mitenex.Droid.Resource.Id.order_confirmation_summary_item_total_taxes_fees_header_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_summary_item_total_taxes_fees_value_textview = global::WelneRo.Mitenex.Droid.Resource.Id.order_confirmation_summary_item_total_taxes_fees_value_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_summary_item_total_value_textview = global::WelneRo.Mitenex.Droid.Resource.Id.order_confirmation_summary_item_total_value_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_summary_product_description_textview = global::WelneRo.Mitenex.Droid.Resource.Id.order_confirmation_summary_product_description_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_summary_product_footer_textview = global::WelneRo.Mitenex.Droid.Resource.Id.order_confirmation_summary_product_footer_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_summary_product_header_textview = global::WelneRo.Mitenex.Droid.Resource.Id.order_confirmation_summary_product_header_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_summary_product_name_textview = global::WelneRo.Mitenex.Droid.Resource.Id.order_confirmation_summary_product_name_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_summary_product_price_textview = global::WelneRo.Mitenex.Droid.Resource.Id.order_confirmation_summary_product_price_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_summary_recyclerview = global::WelneRo.Mitenex.Droid.Resource.Id.order_confirmation_summary_recyclerview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_summary_title_textview = global::WelneRo.Mitenex.Droid.Resource.Id.order_confirmation_summary_title_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_details_delivery_item = global::WelneRo.Mitenex.Droid.Resource.Id.order_details_delivery_item;
			global::WelneRo.Framework.Presentation.Resource.Id.order_details_item_action_button = global::WelneRo.Mitenex.Droid.Resource.Id.order_details_item_action_button;
			global::WelneRo.Framework.Presentation.Resource.Id.order_details_item_description_textview = global::WelneRo.Mitenex.Droid.Resource.Id.order_details_item_description_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_details_item_error_inlinemessage = global::WelneRo.Mitenex.Droid.Resource.Id.order_details_item_error_inlinemessage;
			global::WelneRo.Framework.Presentation.Resource.Id.order_details_item_title_textview = global::WelneRo.Mitenex.Droid.Resource.Id.order_details_item_title_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_details_item_validation_imageview = global::WelneRo.Mitenex.Droid.Resource.Id.order_details_item_validation_imageview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_details_location_item = global::WelneRo.Mitenex.Droid.Resource.Id.order_details_location_item;
			global::WelneRo.Framework.Presentation.Resource.Id.order_details_table_number_item = global::WelneRo.Mitenex.Droid.Resource.Id.order_details_table_number_item;
			global::WelneRo.Framework.Presentation.Resource.Id.order_details_time_item = global::WelneRo.Mitenex.Droid.Resource.Id.order_details_time_item;
			global::WelneRo.Framework.Presentation.Resource.Id.order_details_title = global::WelneRo.Mitenex.Droid.Resource.Id.order_details_title;
			global::WelneRo.Framework.Presentation.Resource.Id.order_details_type_item = global::WelneRo.Mitenex.Droid.Resource.Id.order_details_type_item;
			global::WelneRo.Framework.Presentation.Resource.Id.order_product_customization_description_custom_tag_textview = global::WelneRo.Mitenex.Droid.Resource.Id.order_product_customization_description_custom_tag_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_product_customization_description_customization_textview = global::WelneRo.Mitenex.Droid.Resource.Id.order_product_customization_description_customization_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_product_customization_description_size_textview = global::WelneRo.Mitenex.Droid.Resource.Id.order_product_customization_description_size_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_product_customization_description_title_textview = global::WelneRo.Mitenex.Droid.Resource.Id.order_product_customization_description_title_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_product_operations_duplicate_button = global::WelneRo.Mitenex.Droid.Resource.Id.order_product_operations_duplicate_button;
			global::WelneRo.Framework.Presentation.Resource.Id.order_product_operations_edit_button = global::WelneRo.Mitenex.Droid.Resource.Id.order_product_operations_edit_button;
			global::WelneRo.Framework.Presentation.Resource.Id.order_product_operations_remove_button = global::WelneRo.Mitenex.Droid.Resource.Id.order_product_operations_remove_button;
			global::WelneRo.Framework.Presentation.Resource.Id.order_review_add_coupon_promocodebutton = global::WelneRo.Mitenex.Droid.Resource.Id.order_review_add_coupon_promocodebutton;
			global::WelneRo.Framework.Presentation.Resource.Id.order_review_add_items_button = global::WelneRo.Mitenex.Droid.Resource.Id.order_review_add_items_button;
			global::WelneRo.Framework.Presentation.Resource.Id.order_review_content_scrollview = global::WelneRo.Mitenex.Droid.Resource.Id.order_review_content_scrollview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_review_details = global::WelneRo.Mitenex.Droid.Resource.Id.order_review_details;
			global::WelneRo.Framework.Presentation.Resource.Id.order_review_products_indicator_view = global::WelneRo.Mitenex.Droid.Resource.Id.order_review_products_indicator_view;
			global::WelneRo.Framework.Presentation.Resource.Id.order_review_products_recyclerView = global::WelneRo.Mitenex.Droid.Resource.Id.order_review_products_recyclerView;
			global::WelneRo.Framework.Presentation.Resource.Id.order_review_rewards_container = global::WelneRo.Mitenex.Droid.Resource.Id.order_review_rewards_container;
			global::WelneRo.Framework.Presentation.Resource.Id.order_review_special_instructions_navigationbutton = global::WelneRo.Mitenex.Droid.Resource.Id.order_review_special_instructions_navigationbutton;
			global::WelneRo.Framework.Presentation.Resource.Id.order_review_summary_container = global::WelneRo.Mitenex.Droid.Resource.Id.order_review_summary_container;
			global::WelneRo.Framework.Presentation.Resource.Id.order_review_title_textview = global::WelneRo.Mitenex.Droid.Resource.Id.order_review_title_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_review_to_checkout_button = global::WelneRo.Mitenex.Droid.Resource.Id.order_review_to_checkout_button;
			global::WelneRo.Framework.Presentation.Resource.Id.order_review_to_checkout_container = global::WelneRo.Mitenex.Droid.Resource.Id.order_review_to_checkout_container;
			global::WelneRo.Framework.Presentation.Resource.Id.order_review_toolbar = global::WelneRo.Mitenex.Droid.Resource.Id.order_review_toolbar;
			global::WelneRo.Framework.Presentation.Resource.Id.order_review_total_container = global::WelneRo.Mitenex.Droid.Resource.Id.order_review_total_container;
			global::WelneRo.Framework.Presentation.Resource.Id.order_review_total_view = global::WelneRo.Mitenex.Droid.Resource.Id.order_review_total_view;
			global::WelneRo.Framework.Presentation.Resource.Id.order_review_validation_inline_message_view = global::WelneRo.Mitenex.Droid.Resource.Id.order_review_validation_inline_message_view;
			global::WelneRo.Framework.Presentation.Resource.Id.order_tip_item_name_default_button = global::WelneRo.Mitenex.Droid.Resource.Id.order_tip_item_name_default_button;
			global::WelneRo.Framework.Presentation.Resource.Id.order_tip_item_name_selected_button = global::WelneRo.Mitenex.Droid.Resource.Id.order_tip_item_name_selected_button;
			global::WelneRo.Framework.Presentation.Resource.Id.order_tips_recyclerView = global::WelneRo.Mitenex.Droid.Resource.Id.order_tips_recyclerView;
			global::WelneRo.Framework.Presentation.Resource.Id.order_total_receipt_delivery_fee_amount_textview = global::WelneRo.Mitenex.Droid.Resource.Id.order_total_receipt_delivery_fee_amount_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_total_receipt_delivery_fee_textview = global::WelneRo.Mitenex.Droid.Resource.Id.order_total_receipt_delivery_fee_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_total_receipt_discount_amount_textview = global::WelneRo.Mitenex.Droid.Resource.Id.order_total_receipt_discount_amount_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_total_receipt_discount_textview = global::WelneRo.Mitenex.Droid.Resource.Id.order_total_receipt_discount_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_total_receipt_gift_card_amount_textview = global::WelneRo.Mitenex.Droid.Resource.Id.order_total_receipt_gift_card_amount_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_total_receipt_gift_card_textview = global::WelneRo.Mitenex.Droid.Resource.Id.order_total_receipt_gift_card_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_total_receipt_subtotal_amount_textview = global::WelneRo.Mitenex.Droid.Resource.Id.order_total_receipt_subtotal_amount_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_total_receipt_subtotal_validation_image_view = global::WelneRo.Mitenex.Droid.Resource.Id.order_total_receipt_subtotal_validation_image_view;
			global::WelneRo.Framework.Presentation.Resource.Id.order_total_receipt_taxes_fees_item_view = global::WelneRo.Mitenex.Droid.Resource.Id.order_total_receipt_taxes_fees_item_view;
			global::WelneRo.Framework.Presentation.Resource.Id.order_total_receipt_tip_amount_textview = global::WelneRo.Mitenex.Droid.Resource.Id.order_total_receipt_tip_amount_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_total_receipt_tip_textview = global::WelneRo.Mitenex.Droid.Resource.Id.order_total_receipt_tip_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_total_receipt_tips_viewgroup = global::WelneRo.Mitenex.Droid.Resource.Id.order_total_receipt_tips_viewgroup;
			global::WelneRo.Framework.Presentation.Resource.Id.order_total_receipt_total_amount_textview = global::WelneRo.Mitenex.Droid.Resource.Id.order_total_receipt_total_amount_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_type_item_icon_image_view = global::WelneRo.Mitenex.Droid.Resource.Id.order_type_item_icon_image_view;
			global::WelneRo.Framework.Presentation.Resource.Id.order_type_item_title_text_view = global::WelneRo.Mitenex.Droid.Resource.Id.order_type_item_title_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.order_type_recycler_view = global::WelneRo.Mitenex.Droid.Resource.Id.order_type_recycler_view;
			global::WelneRo.Framework.Presentation.Resource.Id.order_type_title_textview = global::WelneRo.Mitenex.Droid.Resource.Id.order_type_title_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_type_toolbar = global::WelneRo.Mitenex.Droid.Resource.Id.order_type_toolbar;
			global::WelneRo.Framework.Presentation.Resource.Id.payment_details_activity_indicator = global::WelneRo.Mitenex.Droid.Resource.Id.payment_details_activity_indicator;
			global::WelneRo.Framework.Presentation.Resource.Id.payment_details_empty_state = global::WelneRo.Mitenex.Droid.Resource.Id.payment_details_empty_state;
			global::WelneRo.Framework.Presentation.Resource.Id.payment_details_recycler_view = global::WelneRo.Mitenex.Droid.Resource.Id.payment_details_recycler_view;
			global::WelneRo.Framework.Presentation.Resource.Id.payment_details_title_textview = global::WelneRo.Mitenex.Droid.Resource.Id.payment_details_title_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.payment_details_toggle_mode_menu_item = global::WelneRo.Mitenex.Droid.Resource.Id.payment_details_toggle_mode_menu_item;
			global::WelneRo.Framework.Presentation.Resource.Id.payment_details_toolbar = global::WelneRo.Mitenex.Droid.Resource.Id.payment_details_toolbar;
			global::WelneRo.Framework.Presentation.Resource.Id.payment_methods_action_googlepay_navigationbutton_legacy = global::WelneRo.Mitenex.Droid.Resource.Id.payment_methods_action_googlepay_navigationbutton_legacy;
			global::WelneRo.Framework.Presentation.Resource.Id.payment_methods_action_new_card_navigation_button = global::WelneRo.Mitenex.Droid.Resource.Id.payment_methods_action_new_card_navigation_button;
			global::WelneRo.Framework.Presentation.Resource.Id.payment_methods_action_new_card_navigationbutton_legacy = global::WelneRo.Mitenex.Droid.Resource.Id.payment_methods_action_new_card_navigationbutton_legacy;
			global::WelneRo.Framework.Presentation.Resource.Id.payment_methods_action_new_gift_card_navigation_button = global::WelneRo.Mitenex.Droid.Resource.Id.payment_methods_action_new_gift_card_navigation_button;
			global::WelneRo.Framework.Presentation.Resource.Id.payment_methods_activity_indicator_view = global::WelneRo.Mitenex.Droid.Resource.Id.payment_methods_activity_indicator_view;
			global::WelneRo.Framework.Presentation.Resource.Id.payment_methods_activity_indicator_view_legacy = global::WelneRo.Mitenex.Droid.Resource.Id.payment_methods_activity_indicator_view_legacy;
			global::WelneRo.Framework.Presentation.Resource.Id.payment_methods_cards_recyclerView = global::WelneRo.Mitenex.Droid.Resource.Id.payment_methods_cards_recyclerView;
			global::WelneRo.Framework.Presentation.Resource.Id.payment_methods_cards_recyclerView_legacy = global::WelneRo.Mitenex.Droid.Resource.Id.payment_methods_cards_recyclerView_legacy;
			global::WelneRo.Framework.Presentation.Resource.Id.payment_methods_error_inlineMessageView = global::WelneRo.Mitenex.Droid.Resource.Id.payment_methods_error_inlineMessageView;
			global::WelneRo.Framework.Presentation.Resource.Id.payment_methods_error_inlineMessageView_legacy = global::WelneRo.Mitenex.Droid.Resource.Id.payment_methods_error_inlineMessageView_legacy;
			global::WelneRo.Framework.Presentation.Resource.Id.payment_methods_gift_cards_view = global::WelneRo.Mitenex.Droid.Resource.Id.payment_methods_gift_cards_view;
			global::WelneRo.Framework.Presentation.Resource.Id.pickup_options_description_item_text_view = global::WelneRo.Mitenex.Droid.Resource.Id.pickup_options_description_item_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.pickup_options_item_icon_image_view = global::WelneRo.Mitenex.Droid.Resource.Id.pickup_options_item_icon_image_view;
			global::WelneRo.Framework.Presentation.Resource.Id.pickup_options_item_title_text_view = global::WelneRo.Mitenex.Droid.Resource.Id.pickup_options_item_title_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.pickup_options_recycler_view = global::WelneRo.Mitenex.Droid.Resource.Id.pickup_options_recycler_view;
			global::WelneRo.Framework.Presentation.Resource.Id.pickup_options_title_textview = global::WelneRo.Mitenex.Droid.Resource.Id.pickup_options_title_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.pickup_options_toolbar = global::WelneRo.Mitenex.Droid.Resource.Id.pickup_options_toolbar;
			global::WelneRo.Framework.Presentation.Resource.Id.pickup_time_asap_error_informationview = global::WelneRo.Mitenex.Droid.Resource.Id.pickup_time_asap_error_informationview;
			global::WelneRo.Framework.Presentation.Resource.Id.pickup_time_asap_prepare_order_timeinformationview = global::WelneRo.Mitenex.Droid.Resource.Id.pickup_time_asap_prepare_order_timeinformationview;
			global::WelneRo.Framework.Presentation.Resource.Id.pickup_time_information_description_textview = global::WelneRo.Mitenex.Droid.Resource.Id.pickup_time_information_description_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.pickup_time_information_value_textview = global::WelneRo.Mitenex.Droid.Resource.Id.pickup_time_information_value_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.pickup_time_later_edit_button = global::WelneRo.Mitenex.Droid.Resource.Id.pickup_time_later_edit_button;
			global::WelneRo.Framework.Presentation.Resource.Id.pickuptime_pickup_asap_radio_button = global::WelneRo.Mitenex.Droid.Resource.Id.pickuptime_pickup_asap_radio_button;
			global::WelneRo.Framework.Presentation.Resource.Id.pickuptime_pickup_later_radio_button = global::WelneRo.Mitenex.Droid.Resource.Id.pickuptime_pickup_later_radio_button;
			global::WelneRo.Framework.Presentation.Resource.Id.pickuptime_prepare_order_timeinformationview = global::WelneRo.Mitenex.Droid.Resource.Id.pickuptime_prepare_order_timeinformationview;
			global::WelneRo.Framework.Presentation.Resource.Id.plus_icon_image_view = global::WelneRo.Mitenex.Droid.Resource.Id.plus_icon_image_view;
			global::WelneRo.Framework.Presentation.Resource.Id.profile_activity_indicator_view = global::WelneRo.Mitenex.Droid.Resource.Id.profile_activity_indicator_view;
			global::WelneRo.Framework.Presentation.Resource.Id.profile_birthdate_customtextinputlayout = global::WelneRo.Mitenex.Droid.Resource.Id.profile_birthdate_customtextinputlayout;
			global::WelneRo.Framework.Presentation.Resource.Id.profile_cancel_button = global::WelneRo.Mitenex.Droid.Resource.Id.profile_cancel_button;
			global::WelneRo.Framework.Presentation.Resource.Id.profile_change_password_button = global::WelneRo.Mitenex.Droid.Resource.Id.profile_change_password_button;
			global::WelneRo.Framework.Presentation.Resource.Id.profile_content_scrollview = global::WelneRo.Mitenex.Droid.Resource.Id.profile_content_scrollview;
			global::WelneRo.Framework.Presentation.Resource.Id.profile_copyright_textview = global::WelneRo.Mitenex.Droid.Resource.Id.profile_copyright_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.profile_delete_account_button = global::WelneRo.Mitenex.Droid.Resource.Id.profile_delete_account_button;
			global::WelneRo.Framework.Presentation.Resource.Id.profile_edit_button = global::WelneRo.Mitenex.Droid.Resource.Id.profile_edit_button;
			global::WelneRo.Framework.Presentation.Resource.Id.profile_email_customtextinputlayout = global::WelneRo.Mitenex.Droid.Resource.Id.profile_email_customtextinputlayout;
			global::WelneRo.Framework.Presentation.Resource.Id.profile_empty_state_scroll_container = global::WelneRo.Mitenex.Droid.Resource.Id.profile_empty_state_scroll_container;
			global::WelneRo.Framework.Presentation.Resource.Id.profile_first_name_customtextinputlayout = global::WelneRo.Mitenex.Droid.Resource.Id.profile_first_name_customtextinputlayout;
			global::WelneRo.Framework.Presentation.Resource.Id.profile_guest_copyright_textview = global::WelneRo.Mitenex.Droid.Resource.Id.profile_guest_copyright_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.profile_guest_version_textview = global::WelneRo.Mitenex.Droid.Resource.Id.profile_guest_version_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.profile_indicator_view = global::WelneRo.Mitenex.Droid.Resource.Id.profile_indicator_view;
			global::WelneRo.Framework.Presentation.Resource.Id.profile_last_name_customtextinputlayout = global::WelneRo.Mitenex.Droid.Resource.Id.profile_last_name_customtextinputlayout;
			global::WelneRo.Framework.Presentation.Resource.Id.profile_messaging_preferences_navigationbutton = global::WelneRo.Mitenex.Droid.Resource.Id.profile_messaging_preferences_navigationbutton;
			global::WelneRo.Framework.Presentation.Resource.Id.profile_payment_details_navigationbutton = global::WelneRo.Mitenex.Droid.Resource.Id.profile_payment_details_navigationbutton;
			global::WelneRo.Framework.Presentation.Resource.Id.profile_phone_number_customtextinputlayout = global::WelneRo.Mitenex.Droid.Resource.Id.profile_phone_number_customtextinputlayout;
			global::WelneRo.Framework.Presentation.Resource.Id.profile_profile_info_container = global::WelneRo.Mitenex.Droid.Resource.Id.profile_profile_info_container;
			global::WelneRo.Framework.Presentation.Resource.Id.profile_profile_settings_navigation_container = global::WelneRo.Mitenex.Droid.Resource.Id.profile_profile_settings_navigation_container;
			global::WelneRo.Framework.Presentation.Resource.Id.profile_save_button = global::WelneRo.Mitenex.Droid.Resource.Id.profile_save_button;
			global::WelneRo.Framework.Presentation.Resource.Id.profile_sign_out_button = global::WelneRo.Mitenex.Droid.Resource.Id.profile_sign_out_button;
			global::WelneRo.Framework.Presentation.Resource.Id.profile_title_textview = global::WelneRo.Mitenex.Droid.Resource.Id.profile_title_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.profile_toolbar = global::WelneRo.Mitenex.Droid.Resource.Id.profile_toolbar;
			global::WelneRo.Framework.Presentation.Resource.Id.profile_version_textview = global::WelneRo.Mitenex.Droid.Resource.Id.profile_version_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.promo_code_button_add_promocode_title_button = global::WelneRo.Mitenex.Droid.Resource.Id.promo_code_button_add_promocode_title_button;
			global::WelneRo.Framework.Presentation.Resource.Id.promo_code_button_applied_promocode_title_textview = global::WelneRo.Mitenex.Droid.Resource.Id.promo_code_button_applied_promocode_title_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.promo_code_button_promocode_description_textview = global::WelneRo.Mitenex.Droid.Resource.Id.promo_code_button_promocode_description_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.promo_code_button_right_icon_imageview = global::WelneRo.Mitenex.Droid.Resource.Id.promo_code_button_right_icon_imageview;
			global::WelneRo.Framework.Presentation.Resource.Id.prompt_confirm_button = global::WelneRo.Mitenex.Droid.Resource.Id.prompt_confirm_button;
			global::WelneRo.Framework.Presentation.Resource.Id.prompt_customtextinputlayout = global::WelneRo.Mitenex.Droid.Resource.Id.prompt_customtextinputlayout;
			global::WelneRo.Framework.Presentation.Resource.Id.prompt_title_text_view = global::WelneRo.Mitenex.Droid.Resource.Id.prompt_title_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.recent_orders_activity_indicator_view = global::WelneRo.Mitenex.Droid.Resource.Id.recent_orders_activity_indicator_view;
			global::WelneRo.Framework.Presentation.Resource.Id.recent_orders_empty_scrollable_alternative_screen_state_component = global::WelneRo.Mitenex.Droid.Resource.Id.recent_orders_empty_scrollable_alternative_screen_state_component;
			global::WelneRo.Framework.Presentation.Resource.Id.recent_orders_guest_scrollable_alternative_screen_state_component = global::WelneRo.Mitenex.Droid.Resource.Id.recent_orders_guest_scrollable_alternative_screen_state_component;
			global::WelneRo.Framework.Presentation.Resource.Id.recent_orders_recycler_view = global::WelneRo.Mitenex.Droid.Resource.Id.recent_orders_recycler_view;
			global::WelneRo.Framework.Presentation.Resource.Id.recents_favorites_location_bar = global::WelneRo.Mitenex.Droid.Resource.Id.recents_favorites_location_bar;
			global::WelneRo.Framework.Presentation.Resource.Id.recents_favorites_tabs_recycler_view = global::WelneRo.Mitenex.Droid.Resource.Id.recents_favorites_tabs_recycler_view;
			global::WelneRo.Framework.Presentation.Resource.Id.recents_favorites_title_textview = global::WelneRo.Mitenex.Droid.Resource.Id.recents_favorites_title_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.recents_favorites_toolbar = global::WelneRo.Mitenex.Droid.Resource.Id.recents_favorites_toolbar;
			global::WelneRo.Framework.Presentation.Resource.Id.recents_favorites_view_pager = global::WelneRo.Mitenex.Droid.Resource.Id.recents_favorites_view_pager;
			global::WelneRo.Framework.Presentation.Resource.Id.redeem_in_store_activity_indicator_view = global::WelneRo.Mitenex.Droid.Resource.Id.redeem_in_store_activity_indicator_view;
			global::WelneRo.Framework.Presentation.Resource.Id.redeem_in_store_header_text_view = global::WelneRo.Mitenex.Droid.Resource.Id.redeem_in_store_header_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.redeem_in_store_learn_more_button = global::WelneRo.Mitenex.Droid.Resource.Id.redeem_in_store_learn_more_button;
			global::WelneRo.Framework.Presentation.Resource.Id.redeem_in_store_qr_code_view = global::WelneRo.Mitenex.Droid.Resource.Id.redeem_in_store_qr_code_view;
			global::WelneRo.Framework.Presentation.Resource.Id.redeem_in_store_subheader_text_view = global::WelneRo.Mitenex.Droid.Resource.Id.redeem_in_store_subheader_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.redeem_in_store_time_remaining_text_view = global::WelneRo.Mitenex.Droid.Resource.Id.redeem_in_store_time_remaining_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.redeem_in_store_title_textview = global::WelneRo.Mitenex.Droid.Resource.Id.redeem_in_store_title_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.redeem_in_store_toolbar = global::WelneRo.Mitenex.Droid.Resource.Id.redeem_in_store_toolbar;
			global::WelneRo.Framework.Presentation.Resource.Id.redeem_in_store_tracking_code_text_view = global::WelneRo.Mitenex.Droid.Resource.Id.redeem_in_store_tracking_code_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.redeem_reward_container = global::WelneRo.Mitenex.Droid.Resource.Id.redeem_reward_container;
			global::WelneRo.Framework.Presentation.Resource.Id.redeem_reward_title_textview = global::WelneRo.Mitenex.Droid.Resource.Id.redeem_reward_title_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.redeem_reward_toolbar = global::WelneRo.Mitenex.Droid.Resource.Id.redeem_reward_toolbar;
			global::WelneRo.Framework.Presentation.Resource.Id.refer_friend_activity_indicator_view = global::WelneRo.Mitenex.Droid.Resource.Id.refer_friend_activity_indicator_view;
			global::WelneRo.Framework.Presentation.Resource.Id.refer_friend_referral_code_text_view = global::WelneRo.Mitenex.Droid.Resource.Id.refer_friend_referral_code_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.refer_friend_share_referral_code_button = global::WelneRo.Mitenex.Droid.Resource.Id.refer_friend_share_referral_code_button;
			global::WelneRo.Framework.Presentation.Resource.Id.refer_friend_title_textview = global::WelneRo.Mitenex.Droid.Resource.Id.refer_friend_title_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.refer_friend_toolbar = global::WelneRo.Mitenex.Droid.Resource.Id.refer_friend_toolbar;
			global::WelneRo.Framework.Presentation.Resource.Id.reward_details_activity_indicator_view = global::WelneRo.Mitenex.Droid.Resource.Id.reward_details_activity_indicator_view;
			global::WelneRo.Framework.Presentation.Resource.Id.reward_details_cost_text_view = global::WelneRo.Mitenex.Droid.Resource.Id.reward_details_cost_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.reward_details_description_text_view = global::WelneRo.Mitenex.Droid.Resource.Id.reward_details_description_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.reward_details_expires_on_text_view = global::WelneRo.Mitenex.Droid.Resource.Id.reward_details_expires_on_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.reward_details_name_text_view = global::WelneRo.Mitenex.Droid.Resource.Id.reward_details_name_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.reward_details_redeem_in_app_button = global::WelneRo.Mitenex.Droid.Resource.Id.reward_details_redeem_in_app_button;
			global::WelneRo.Framework.Presentation.Resource.Id.reward_details_redeem_in_store_button = global::WelneRo.Mitenex.Droid.Resource.Id.reward_details_redeem_in_store_button;
			global::WelneRo.Framework.Presentation.Resource.Id.reward_details_reward_image_card_view = global::WelneRo.Mitenex.Droid.Resource.Id.reward_details_reward_image_card_view;
			global::WelneRo.Framework.Presentation.Resource.Id.reward_details_title_textview = global::WelneRo.Mitenex.Droid.Resource.Id.reward_details_title_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.reward_details_toolbar = global::WelneRo.Mitenex.Droid.Resource.Id.reward_details_toolbar;
			global::WelneRo.Framework.Presentation.Resource.Id.reward_qr_code_header_text_view = global::WelneRo.Mitenex.Droid.Resource.Id.reward_qr_code_header_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.reward_qr_code_learn_more_button = global::WelneRo.Mitenex.Droid.Resource.Id.reward_qr_code_learn_more_button;
			global::WelneRo.Framework.Presentation.Resource.Id.reward_qr_code_qr_code_view = global::WelneRo.Mitenex.Droid.Resource.Id.reward_qr_code_qr_code_view;
			global::WelneRo.Framework.Presentation.Resource.Id.reward_qr_code_time_remaining_text_view = global::WelneRo.Mitenex.Droid.Resource.Id.reward_qr_code_time_remaining_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.reward_qr_code_tracking_code_text_view = global::WelneRo.Mitenex.Droid.Resource.Id.reward_qr_code_tracking_code_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.rewards_history_activity_indicator_view = global::WelneRo.Mitenex.Droid.Resource.Id.rewards_history_activity_indicator_view;
			global::WelneRo.Framework.Presentation.Resource.Id.rewards_history_alternative_screen_state_component = global::WelneRo.Mitenex.Droid.Resource.Id.rewards_history_alternative_screen_state_component;
			global::WelneRo.Framework.Presentation.Resource.Id.rewards_history_events_recyclerview = global::WelneRo.Mitenex.Droid.Resource.Id.rewards_history_events_recyclerview;
			global::WelneRo.Framework.Presentation.Resource.Id.rewards_history_title_textview = global::WelneRo.Mitenex.Droid.Resource.Id.rewards_history_title_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.rewards_history_toolbar = global::WelneRo.Mitenex.Droid.Resource.Id.rewards_history_toolbar;
			global::WelneRo.Framework.Presentation.Resource.Id.scan_barcode_activity_indicator_view = global::WelneRo.Mitenex.Droid.Resource.Id.scan_barcode_activity_indicator_view;
			global::WelneRo.Framework.Presentation.Resource.Id.scan_barcode_barcode_text_input_layout = global::WelneRo.Mitenex.Droid.Resource.Id.scan_barcode_barcode_text_input_layout;
			global::WelneRo.Framework.Presentation.Resource.Id.scan_barcode_continue_button = global::WelneRo.Mitenex.Droid.Resource.Id.scan_barcode_continue_button;
			global::WelneRo.Framework.Presentation.Resource.Id.scan_barcode_title_textview = global::WelneRo.Mitenex.Droid.Resource.Id.scan_barcode_title_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.scan_barcode_toolbar = global::WelneRo.Mitenex.Droid.Resource.Id.scan_barcode_toolbar;
			global::WelneRo.Framework.Presentation.Resource.Id.scrollable_alternative_screen_state_component_content_alternative_screen_state_component = global::WelneRo.Mitenex.Droid.Resource.Id.scrollable_alternative_screen_state_component_content_alternative_screen_state_component;
			global::WelneRo.Framework.Presentation.Resource.Id.select_location_title_textview = global::WelneRo.Mitenex.Droid.Resource.Id.select_location_title_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.select_location_toolbar = global::WelneRo.Mitenex.Droid.Resource.Id.select_location_toolbar;
			global::WelneRo.Framework.Presentation.Resource.Id.settingsnavigationbutton_title_textview = global::WelneRo.Mitenex.Droid.Resource.Id.settingsnavigationbutton_title_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.submenu_activity_indicator_view = global::WelneRo.Mitenex.Droid.Resource.Id.submenu_activity_indicator_view;
			global::WelneRo.Framework.Presentation.Resource.Id.submenu_location_bar = global::WelneRo.Mitenex.Droid.Resource.Id.submenu_location_bar;
			global::WelneRo.Framework.Presentation.Resource.Id.submenu_recycler_view = global::WelneRo.Mitenex.Droid.Resource.Id.submenu_recycler_view;
			global::WelneRo.Framework.Presentation.Resource.Id.submenu_title_textview = global::WelneRo.Mitenex.Droid.Resource.Id.submenu_title_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.submenu_toolbar = global::WelneRo.Mitenex.Droid.Resource.Id.submenu_toolbar;
			global::WelneRo.Framework.Presentation.Resource.Id.subtitle_text_view = global::WelneRo.Mitenex.Droid.Resource.Id.subtitle_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.table_side_location_info_address_text_view = global::WelneRo.Mitenex.Droid.Resource.Id.table_side_location_info_address_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.table_side_location_info_status_text_view = global::WelneRo.Mitenex.Droid.Resource.Id.table_side_location_info_status_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.table_side_location_info_time_text_view = global::WelneRo.Mitenex.Droid.Resource.Id.table_side_location_info_time_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.table_side_location_info_title_text_view = global::WelneRo.Mitenex.Droid.Resource.Id.table_side_location_info_title_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.table_side_number_activity_indicator_view = global::WelneRo.Mitenex.Droid.Resource.Id.table_side_number_activity_indicator_view;
			global::WelneRo.Framework.Presentation.Resource.Id.table_side_number_continue_button = global::WelneRo.Mitenex.Droid.Resource.Id.table_side_number_continue_button;
			global::WelneRo.Framework.Presentation.Resource.Id.table_side_number_description_text_view = global::WelneRo.Mitenex.Droid.Resource.Id.table_side_number_description_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.table_side_number_header_text_view = global::WelneRo.Mitenex.Droid.Resource.Id.table_side_number_header_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.table_side_number_location_info_view = global::WelneRo.Mitenex.Droid.Resource.Id.table_side_number_location_info_view;
			global::WelneRo.Framework.Presentation.Resource.Id.table_side_number_text_input_layout = global::WelneRo.Mitenex.Droid.Resource.Id.table_side_number_text_input_layout;
			global::WelneRo.Framework.Presentation.Resource.Id.table_side_number_title_textview = global::WelneRo.Mitenex.Droid.Resource.Id.table_side_number_title_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.table_side_number_toolbar = global::WelneRo.Mitenex.Droid.Resource.Id.table_side_number_toolbar;
			global::WelneRo.Framework.Presentation.Resource.Id.thumbnail_image_view = global::WelneRo.Mitenex.Droid.Resource.Id.thumbnail_image_view;
			global::WelneRo.Framework.Presentation.Resource.Id.title_text_view = global::WelneRo.Mitenex.Droid.Resource.Id.title_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.unauthorized_sign_in_button = global::WelneRo.Mitenex.Droid.Resource.Id.unauthorized_sign_in_button;
			global::WelneRo.Framework.Presentation.Resource.Id.update_required_open_app_store_page_button = global::WelneRo.Mitenex.Droid.Resource.Id.update_required_open_app_store_page_button;
			global::WelneRo.Framework.Presentation.Resource.Id.upsell_selection_cancel_button = global::WelneRo.Mitenex.Droid.Resource.Id.upsell_selection_cancel_button;
			global::WelneRo.Framework.Presentation.Resource.Id.upsell_selection_recyclerview = global::WelneRo.Mitenex.Droid.Resource.Id.upsell_selection_recyclerview;
			global::WelneRo.Framework.Presentation.Resource.Id.working_hours_days_text = global::WelneRo.Mitenex.Droid.Resource.Id.working_hours_days_text;
			global::WelneRo.Framework.Presentation.Resource.Id.working_hours_time_text = global::WelneRo.Mitenex.Droid.Resource.Id.working_hours_time_text;
			global::WelneRo.Framework.Presentation.Resource.Layout.activity_delivery_from_location_selection = global::WelneRo.Mitenex.Droid.Resource.Layout.activity_delivery_from_location_selection;
			global::WelneRo.Framework.Presentation.Resource.Layout.activity_locations = global::WelneRo.Mitenex.Droid.Resource.Layout.activity_locations;
			global::WelneRo.Framework.Presentation.Resource.Layout.activity_messaging_preferences = global::WelneRo.Mitenex.Droid.Resource.Layout.activity_messaging_preferences;
			global::WelneRo.Framework.Presentation.Resource.Layout.activity_order_review = global::WelneRo.Mitenex.Droid.Resource.Layout.activity_order_review;
			global::WelneRo.Framework.Presentation.Resource.Layout.activity_pickup_time = global::WelneRo.Mitenex.Droid.Resource.Layout.activity_pickup_time;
			global::WelneRo.Framework.Presentation.Resource.Layout.activity_unauthorized = global::WelneRo.Mitenex.Droid.Resource.Layout.activity_unauthorized;
			global::WelneRo.Framework.Presentation.Resource.Layout.activity_update_required = global::WelneRo.Mitenex.Droid.Resource.Layout.activity_update_required;
			global::WelneRo.Framework.Presentation.Resource.Layout.cell_basket_combo_bundle_footer = global::WelneRo.Mitenex.Droid.Resource.Layout.cell_basket_combo_bundle_footer;
			global::WelneRo.Framework.Presentation.Resource.Layout.cell_basket_combo_bundle_header = global::WelneRo.Mitenex.Droid.Resource.Layout.cell_basket_combo_bundle_header;
			global::WelneRo.Framework.Presentation.Resource.Layout.cell_basket_combo_bundle_product = global::WelneRo.Mitenex.Droid.Resource.Layout.cell_basket_combo_bundle_product;
			global::WelneRo.Framework.Presentation.Resource.Layout.cell_credit_card_payment_method = global::WelneRo.Mitenex.Droid.Resource.Layout.cell_credit_card_payment_method;
			global::WelneRo.Framework.Presentation.Resource.Layout.cell_favorite_combo_bundle_item = global::WelneRo.Mitenex.Droid.Resource.Layout.cell_favorite_combo_bundle_item;
			global::WelneRo.Framework.Presentation.Resource.Layout.cell_favorite_combo_bundle_product_item = global::WelneRo.Mitenex.Droid.Resource.Layout.cell_favorite_combo_bundle_product_item;
			global::WelneRo.Framework.Presentation.Resource.Layout.cell_favorite_product_header = global::WelneRo.Mitenex.Droid.Resource.Layout.cell_favorite_product_header;
			global::WelneRo.Framework.Presentation.Resource.Layout.cell_favorite_product_item = global::WelneRo.Mitenex.Droid.Resource.Layout.cell_favorite_product_item;
			global::WelneRo.Framework.Presentation.Resource.Layout.cell_gift_card_payment_method = global::WelneRo.Mitenex.Droid.Resource.Layout.cell_gift_card_payment_method;
			global::WelneRo.Framework.Presentation.Resource.Layout.cell_location_list_empty_state_item = global::WelneRo.Mitenex.Droid.Resource.Layout.cell_location_list_empty_state_item;
			global::WelneRo.Framework.Presentation.Resource.Layout.cell_location_list_item = global::WelneRo.Mitenex.Droid.Resource.Layout.cell_location_list_item;
			global::WelneRo.Framework.Presentation.Resource.Layout.cell_location_list_section_header = global::WelneRo.Mitenex.Droid.Resource.Layout.cell_location_list_section_header;
			global::WelneRo.Framework.Presentation.Resource.Layout.cell_lost_product = global::WelneRo.Mitenex.Droid.Resource.Layout.cell_lost_product;
			global::WelneRo.Framework.Presentation.Resource.Layout.cell_nutrition_information_calories_item = global::WelneRo.Mitenex.Droid.Resource.Layout.cell_nutrition_information_calories_item;
			global::WelneRo.Framework.Presentation.Resource.Layout.cell_nutrition_information_header_item = global::WelneRo.Mitenex.Droid.Resource.Layout.cell_nutrition_information_header_item;
			global::WelneRo.Framework.Presentation.Resource.Layout.cell_nutrition_information_header_nutrition_item = global::WelneRo.Mitenex.Droid.Resource.Layout.cell_nutrition_information_header_nutrition_item;
			global::WelneRo.Framework.Presentation.Resource.Layout.cell_nutrition_information_nutrition_facts_item = global::WelneRo.Mitenex.Droid.Resource.Layout.cell_nutrition_information_nutrition_facts_item;
			global::WelneRo.Framework.Presentation.Resource.Layout.cell_nutrition_information_nutrition_item = global::WelneRo.Mitenex.Droid.Resource.Layout.cell_nutrition_information_nutrition_item;
			global::WelneRo.Framework.Presentation.Resource.Layout.cell_nutrition_information_separator_item = global::WelneRo.Mitenex.Droid.Resource.Layout.cell_nutrition_information_separator_item;
			global::WelneRo.Framework.Presentation.Resource.Layout.cell_nutrition_information_subnutrition_item = global::WelneRo.Mitenex.Droid.Resource.Layout.cell_nutrition_information_subnutrition_item;
			global::WelneRo.Framework.Presentation.Resource.Layout.cell_order_confirmation_summary_combo_item = global::WelneRo.Mitenex.Droid.Resource.Layout.cell_order_confirmation_summary_combo_item;
			global::WelneRo.Framework.Presentation.Resource.Layout.cell_order_confirmation_summary_item = global::WelneRo.Mitenex.Droid.Resource.Layout.cell_order_confirmation_summary_item;
			global::WelneRo.Framework.Presentation.Resource.Layout.cell_order_confirmation_summary_product = global::WelneRo.Mitenex.Droid.Resource.Layout.cell_order_confirmation_summary_product;
			global::WelneRo.Framework.Presentation.Resource.Layout.cell_order_product = global::WelneRo.Mitenex.Droid.Resource.Layout.cell_order_product;
			global::WelneRo.Framework.Presentation.Resource.Layout.cell_payment_method = global::WelneRo.Mitenex.Droid.Resource.Layout.cell_payment_method;
			global::WelneRo.Framework.Presentation.Resource.Layout.cell_payment_method_header = global::WelneRo.Mitenex.Droid.Resource.Layout.cell_payment_method_header;
			global::WelneRo.Framework.Presentation.Resource.Layout.cell_recent_order_product_item = global::WelneRo.Mitenex.Droid.Resource.Layout.cell_recent_order_product_item;
			global::WelneRo.Framework.Presentation.Resource.Layout.cell_recent_order_section_footer = global::WelneRo.Mitenex.Droid.Resource.Layout.cell_recent_order_section_footer;
			global::WelneRo.Framework.Presentation.Resource.Layout.cell_recent_order_section_header = global::WelneRo.Mitenex.Droid.Resource.Layout.cell_recent_order_section_header;
			global::WelneRo.Framework.Presentation.Resource.Layout.cell_recents_favorites_tabs_item = global::WelneRo.Mitenex.Droid.Resource.Layout.cell_recents_favorites_tabs_item;
			global::WelneRo.Framework.Presentation.Resource.Layout.cell_rewards_history_event_item = global::WelneRo.Mitenex.Droid.Resource.Layout.cell_rewards_history_event_item;
			global::WelneRo.Framework.Presentation.Resource.Layout.cell_submenu_category_item = global::WelneRo.Mitenex.Droid.Resource.Layout.cell_submenu_category_item;
			global::WelneRo.Framework.Presentation.Resource.Layout.cell_submenu_product_item = global::WelneRo.Mitenex.Droid.Resource.Layout.cell_submenu_product_item;
			global::WelneRo.Framework.Presentation.Resource.Layout.cell_upsell_product_item = global::WelneRo.Mitenex.Droid.Resource.Layout.cell_upsell_product_item;
			global::WelneRo.Framework.Presentation.Resource.Layout.cell_working_hours = global::WelneRo.Mitenex.Droid.Resource.Layout.cell_working_hours;
			global::WelneRo.Framework.Presentation.Resource.Layout.delivery_address_selection = global::WelneRo.Mitenex.Droid.Resource.Layout.delivery_address_selection;
			global::WelneRo.Framework.Presentation.Resource.Layout.delivery_address_selection_address_item = global::WelneRo.Mitenex.Droid.Resource.Layout.delivery_address_selection_address_item;
			global::WelneRo.Framework.Presentation.Resource.Layout.delivery_address_selection_empty_state_item = global::WelneRo.Mitenex.Droid.Resource.Layout.delivery_address_selection_empty_state_item;
			global::WelneRo.Framework.Presentation.Resource.Layout.delivery_address_selection_section_header_item = global::WelneRo.Mitenex.Droid.Resource.Layout.delivery_address_selection_section_header_item;
			global::WelneRo.Framework.Presentation.Resource.Layout.dialog_add_credit_card = global::WelneRo.Mitenex.Droid.Resource.Layout.dialog_add_credit_card;
			global::WelneRo.Framework.Presentation.Resource.Layout.dialog_basket_contact_info = global::WelneRo.Mitenex.Droid.Resource.Layout.dialog_basket_contact_info;
			global::WelneRo.Framework.Presentation.Resource.Layout.dialog_change_location_confirmation = global::WelneRo.Mitenex.Droid.Resource.Layout.dialog_change_location_confirmation;
			global::WelneRo.Framework.Presentation.Resource.Layout.dialog_favorite_location_confirmation = global::WelneRo.Mitenex.Droid.Resource.Layout.dialog_favorite_location_confirmation;
			global::WelneRo.Framework.Presentation.Resource.Layout.dialog_favorite_location_remove_error = global::WelneRo.Mitenex.Droid.Resource.Layout.dialog_favorite_location_remove_error;
			global::WelneRo.Framework.Presentation.Resource.Layout.dialog_location_confirmation = global::WelneRo.Mitenex.Droid.Resource.Layout.dialog_location_confirmation;
			global::WelneRo.Framework.Presentation.Resource.Layout.dialog_location_settings_confirmation = global::WelneRo.Mitenex.Droid.Resource.Layout.dialog_location_settings_confirmation;
			global::WelneRo.Framework.Presentation.Resource.Layout.dialog_lost_products = global::WelneRo.Mitenex.Droid.Resource.Layout.dialog_lost_products;
			global::WelneRo.Framework.Presentation.Resource.Layout.dialog_nutrition_information = global::WelneRo.Mitenex.Droid.Resource.Layout.dialog_nutrition_information;
			global::WelneRo.Framework.Presentation.Resource.Layout.dialog_upsell_selection = global::WelneRo.Mitenex.Droid.Resource.Layout.dialog_upsell_selection;
			global::WelneRo.Framework.Presentation.Resource.Layout.earn_points = global::WelneRo.Mitenex.Droid.Resource.Layout.earn_points;
			global::WelneRo.Framework.Presentation.Resource.Layout.empty_state_item = global::WelneRo.Mitenex.Droid.Resource.Layout.empty_state_item;
			global::WelneRo.Framework.Presentation.Resource.Layout.flyout2 = global::WelneRo.Mitenex.Droid.Resource.Layout.flyout2;
			global::WelneRo.Framework.Presentation.Resource.Layout.fragment_favorite_products = global::WelneRo.Mitenex.Droid.Resource.Layout.fragment_favorite_products;
			global::WelneRo.Framework.Presentation.Resource.Layout.fragment_location_list = global::WelneRo.Mitenex.Droid.Resource.Layout.fragment_location_list;
			global::WelneRo.Framework.Presentation.Resource.Layout.fragment_location_map = global::WelneRo.Mitenex.Droid.Resource.Layout.fragment_location_map;
			global::WelneRo.Framework.Presentation.Resource.Layout.fragment_profile = global::WelneRo.Mitenex.Droid.Resource.Layout.fragment_profile;
			global::WelneRo.Framework.Presentation.Resource.Layout.fragment_recent_orders = global::WelneRo.Mitenex.Droid.Resource.Layout.fragment_recent_orders;
			global::WelneRo.Framework.Presentation.Resource.Layout.fragment_recents_favorites = global::WelneRo.Mitenex.Droid.Resource.Layout.fragment_recents_favorites;
			global::WelneRo.Framework.Presentation.Resource.Layout.fragment_submenu = global::WelneRo.Mitenex.Droid.Resource.Layout.fragment_submenu;
			global::WelneRo.Framework.Presentation.Resource.Layout.image_card = global::WelneRo.Mitenex.Droid.Resource.Layout.image_card;
			global::WelneRo.Framework.Presentation.Resource.Layout.inline_message = global::WelneRo.Mitenex.Droid.Resource.Layout.inline_message;
			global::WelneRo.Framework.Presentation.Resource.Layout.layout_alternative_screen_state_component = global::WelneRo.Mitenex.Droid.Resource.Layout.layout_alternative_screen_state_component;
			global::WelneRo.Framework.Presentation.Resource.Layout.layout_clearable_edit_text = global::WelneRo.Mitenex.Droid.Resource.Layout.layout_clearable_edit_text;
			global::WelneRo.Framework.Presentation.Resource.Layout.layout_divider = global::WelneRo.Mitenex.Droid.Resource.Layout.layout_divider;
			global::WelneRo.Framework.Presentation.Resource.Layout.layout_empty_state = global::WelneRo.Mitenex.Droid.Resource.Layout.layout_empty_state;
			global::WelneRo.Framework.Presentation.Resource.Layout.layout_information_view = global::WelneRo.Mitenex.Droid.Resource.Layout.layout_information_view;
			global::WelneRo.Framework.Presentation.Resource.Layout.layout_location_details_map = global::WelneRo.Mitenex.Droid.Resource.Layout.layout_location_details_map;
			global::WelneRo.Framework.Presentation.Resource.Layout.layout_pickup_time_information = global::WelneRo.Mitenex.Droid.Resource.Layout.layout_pickup_time_information;
			global::WelneRo.Framework.Presentation.Resource.Layout.layout_scrollable_alternative_screen_state_component = global::WelneRo.Mitenex.Droid.Resource.Layout.layout_scrollable_alternative_screen_state_component;
			global::WelneRo.Framework.Presentation.Resource.Layout.layout_search_bar = global::WelneRo.Mitenex.Droid.Resource.Layout.layout_search_bar;
			global::WelneRo.Framework.Presentation.Resource.Layout.layout_settings_navigation_button = global::WelneRo.Mitenex.Droid.Resource.Layout.layout_settings_navigation_button;
			global::WelneRo.Framework.Presentation.Resource.Layout.location_details = global::WelneRo.Mitenex.Droid.Resource.Layout.location_details;
			global::WelneRo.Framework.Presentation.Resource.Layout.manual_entering_reward = global::WelneRo.Mitenex.Droid.Resource.Layout.manual_entering_reward;
			global::WelneRo.Framework.Presentation.Resource.Layout.navigation_button = global::WelneRo.Mitenex.Droid.Resource.Layout.navigation_button;
			global::WelneRo.Framework.Presentation.Resource.Layout.order_confirmation = global::WelneRo.Mitenex.Droid.Resource.Layout.order_confirmation;
			global::WelneRo.Framework.Presentation.Resource.Layout.order_confirmation_info = global::WelneRo.Mitenex.Droid.Resource.Layout.order_confirmation_info;
			global::WelneRo.Framework.Presentation.Resource.Layout.order_confirmation_rewards = global::WelneRo.Mitenex.Droid.Resource.Layout.order_confirmation_rewards;
			global::WelneRo.Framework.Presentation.Resource.Layout.order_confirmation_summary = global::WelneRo.Mitenex.Droid.Resource.Layout.order_confirmation_summary;
			global::WelneRo.Framework.Presentation.Resource.Layout.order_confirmation_summary_item = global::WelneRo.Mitenex.Droid.Resource.Layout.order_confirmation_summary_item;
			global::WelneRo.Framework.Presentation.Resource.Layout.order_confirmation_summary_product = global::WelneRo.Mitenex.Droid.Resource.Layout.order_confirmation_summary_product;
			global::WelneRo.Framework.Presentation.Resource.Layout.order_promo_code = global::WelneRo.Mitenex.Droid.Resource.Layout.order_promo_code;
			global::WelneRo.Framework.Presentation.Resource.Layout.order_tip_item = global::WelneRo.Mitenex.Droid.Resource.Layout.order_tip_item;
			global::WelneRo.Framework.Presentation.Resource.Layout.order_type = global::WelneRo.Mitenex.Droid.Resource.Layout.order_type;
			global::WelneRo.Framework.Presentation.Resource.Layout.order_type_item = global::WelneRo.Mitenex.Droid.Resource.Layout.order_type_item;
			global::WelneRo.Framework.Presentation.Resource.Layout.payment_details = global::WelneRo.Mitenex.Droid.Resource.Layout.payment_details;
			global::WelneRo.Framework.Presentation.Resource.Layout.pickup_options = global::WelneRo.Mitenex.Droid.Resource.Layout.pickup_options;
			global::WelneRo.Framework.Presentation.Resource.Layout.pickup_options_description_item = global::WelneRo.Mitenex.Droid.Resource.Layout.pickup_options_description_item;
			global::WelneRo.Framework.Presentation.Resource.Layout.pickup_options_item = global::WelneRo.Mitenex.Droid.Resource.Layout.pickup_options_item;
			global::WelneRo.Framework.Presentation.Resource.Layout.prompt = global::WelneRo.Mitenex.Droid.Resource.Layout.prompt;
			global::WelneRo.Framework.Presentation.Resource.Layout.redeem_in_store = global::WelneRo.Mitenex.Droid.Resource.Layout.redeem_in_store;
			global::WelneRo.Framework.Presentation.Resource.Layout.redeem_reward = global::WelneRo.Mitenex.Droid.Resource.Layout.redeem_reward;
			global::WelneRo.Framework.Presentation.Resource.Layout.refer_friend = global::WelneRo.Mitenex.Droid.Resource.Layout.refer_friend;
			global::WelneRo.Framework.Presentation.Resource.Layout.reward_details = global::WelneRo.Mitenex.Droid.Resource.Layout.reward_details;
			global::WelneRo.Framework.Presentation.Resource.Layout.reward_qr_code = global::WelneRo.Mitenex.Droid.Resource.Layout.reward_qr_code;
			global::WelneRo.Framework.Presentation.Resource.Layout.rewards_history = global::WelneRo.Mitenex.Droid.Resource.Layout.rewards_history;
			global::WelneRo.Framework.Presentation.Resource.Layout.scan_barcode = global::WelneRo.Mitenex.Droid.Resource.Layout.scan_barcode;
			global::WelneRo.Framework.Presentation.Resource.Layout.scan_barcode_overlay = global::WelneRo.Mitenex.Droid.Resource.Layout.scan_barcode_overlay;
			global::WelneRo.Framework.Presentation.Resource.Layout.select_car_item = global::WelneRo.Mitenex.Droid.Resource.Layout.select_car_item;
			global::WelneRo.Framework.Presentation.Resource.Layout.table_side_number = global::WelneRo.Mitenex.Droid.Resource.Layout.table_side_number;
			global::WelneRo.Framework.Presentation.Resource.String.promo_code_save = global::WelneRo.Mitenex.Droid.Resource.String.promo_code_save;
			global::WelneRo.Framework.Presentation.Resource.String.special_instructions_confirm = global::WelneRo.Mitenex.Droid.Resource.String.special_instructions_confirm;
			global::WelneRo.Framework.Presentation.Resource.String.special_instructions_title = global::WelneRo.Mitenex.Droid.Resource.String.special_instructions_title;
			global::WelneRo.Framework.Presentation.Resource.String.tips_add_custom_save = global::WelneRo.Mitenex.Droid.Resource.String.tips_add_custom_save;
			global::WelneRo.Framework.Presentation.Resource.String.tips_add_custom_title = global::WelneRo.Mitenex.Droid.Resource.String.tips_add_custom_title;
			global::WelneRo.Framework.Presentation.Resource.Style.FrameworkFlyoutDialogTheme = global::WelneRo.Mitenex.Droid.Resource.Style.FrameworkFlyoutDialogTheme;
			global::WelneRo.Framework.Presentation.Resource.Styleable.ClearableEditText = global::WelneRo.Mitenex.Droid.Resource.Styleable.ClearableEditText;
			global::WelneRo.Framework.Presentation.Resource.Styleable.ClearableEditText_android_hint = global::WelneRo.Mitenex.Droid.Resource.Styleable.ClearableEditText_android_hint;
			global::WelneRo.Framework.Presentation.Resource.Styleable.ClearableEditText_android_imeOptions = global::WelneRo.Mitenex.Droid.Resource.Styleable.ClearableEditText_android_imeOptions;
			global::WelneRo.Framework.Presentation.Resource.Styleable.ClearableEditText_android_inputType = global::WelneRo.Mitenex.Droid.Resource.Styleable.ClearableEditText_android_inputType;
			global::WelneRo.Framework.Presentation.Resource.Styleable.ClearableEditText_android_nextFocusDown = global::WelneRo.Mitenex.Droid.Resource.Styleable.ClearableEditText_android_nextFocusDown;
			global::WelneRo.Framework.Presentation.Resource.Styleable.IconButton = global::WelneRo.Mitenex.Droid.Resource.Styleable.IconButton;
			global::WelneRo.Framework.Presentation.Resource.Styleable.InformationView = global::WelneRo.Mitenex.Droid.Resource.Styleable.InformationView;
			global::WelneRo.Framework.Presentation.Resource.Styleable.InformationView_background = global::WelneRo.Mitenex.Droid.Resource.Styleable.InformationView_background;
			global::WelneRo.Framework.Presentation.Resource.Styleable.InformationView_src = global::WelneRo.Mitenex.Droid.Resource.Styleable.InformationView_src;
			global::WelneRo.Framework.Presentation.Resource.Styleable.InformationView_text = global::WelneRo.Mitenex.Droid.Resource.Styleable.InformationView_text;
			global::WelneRo.Framework.Presentation.Resource.Styleable.InformationView_textColor = global::WelneRo.Mitenex.Droid.Resource.Styleable.InformationView_textColor;
			global::WelneRo.Framework.Presentation.Resource.Styleable.SearchBar = global::WelneRo.Mitenex.Droid.Resource.Styleable.SearchBar;
			global::WelneRo.Framework.Presentation.Resource.Styleable.SearchBar_android_hint = global::WelneRo.Mitenex.Droid.Resource.Styleable.SearchBar_android_hint;
			global::WelneRo.Framework.Presentation.Resource.Styleable.SettingsNavigationButton = global::WelneRo.Mitenex.Droid.Resource.Styleable.SettingsNavigationButton;
			global::WelneRo.Framework.Presentation.Resource.Styleable.SettingsNavigationButton_android_text = global::WelneRo.Mitenex.Droid.Resource.Styleable.SettingsNavigationButton_android_text;
			global::WelneRo.Framework.Presentation.Resource.Styleable.TimeInformationView = global::WelneRo.Mitenex.Droid.Resource.Styleable.TimeInformationView;
			global::WelneRo.Framework.Presentation.Resource.Styleable.TimeInformationView_descriptionText = global::WelneRo.Mitenex.Droid.Resource.Styleable.TimeInformationView_descriptionText;
			global::WelneRo.Framework.Presentation.Resource.Styleable.TimeInformationView_timeText = global::WelneRo.Mitenex.Droid.Resource.Styleable.TimeInformationView_timeText;
			global::WelneRo.Framework.Theme.Resource.Xml.image_share_filepaths = global::WelneRo.Mitenex.Droid.Resource.Xml.image_share_filepaths;
			global::WelneRo.Framework.Theme.Resource.Xml.xamarin_essentials_fileprovider_file_paths = global::WelneRo.Mitenex.Droid.Resource.Xml.xamarin_essentials_fileprovider_file_paths;
			global::WelneRo.Framework.Theme.Resource.Attribute.actionBarDivider = global::WelneRo.Mitenex.Droid.Resource.Attribute.actionBarDivider;
			global::WelneRo.Framework.Theme.Resource.Attribute.actionBarItemBackground = global::WelneRo.Mitenex.Droid.Resource.Attribute.actionBarItemBackground;
			global::WelneRo.Framework.Theme.Resource.Attribute.actionBarPopupTheme = global::WelneRo.Mitenex.Droid.Resource.Attribute.actionBarPopupTheme;
			global::WelneRo.Framework.Theme.Resource.Attribute.actionBarSize = global::WelneRo.Mitenex.Droid.Resource.Attribute.actionBarSize;
			global::WelneRo.Framework.Theme.Resource.Attribute.actionBarSplitStyle = global::WelneRo.Mitenex.Droid.Resource.Attribute.actionBarSplitStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.actionBarStyle = global::WelneRo.Mitenex.Droid.Resource.Attribute.actionBarStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.actionBarTabBarStyle = global::WelneRo.Mitenex.Droid.Resource.Attribute.actionBarTabBarStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.actionBarTabStyle = global::WelneRo.Mitenex.Droid.Resource.Attribute.actionBarTabStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.actionBarTabTextStyle = global::WelneRo.Mitenex.Droid.Resource.Attribute.actionBarTabTextStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.actionBarTheme = global::WelneRo.Mitenex.Droid.Resource.Attribute.actionBarTheme;
			global::WelneRo.Framework.Theme.Resource.Attribute.actionBarWidgetTheme = global::WelneRo.Mitenex.Droid.Resource.Attribute.actionBarWidgetTheme;
			global::WelneRo.Framework.Theme.Resource.Attribute.actionButtonStyle = global::WelneRo.Mitenex.Droid.Resource.Attribute.actionButtonStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.actionDropDownStyle = global::WelneRo.Mitenex.Droid.Resource.Attribute.actionDropDownStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.actionLayout = global::WelneRo.Mitenex.Droid.Resource.Attribute.actionLayout;
			global::WelneRo.Framework.Theme.Resource.Attribute.actionMenuTextAppearance = global::WelneRo.Mitenex.Droid.Resource.Attribute.actionMenuTextAppearance;
			global::WelneRo.Framework.Theme.Resource.Attribute.actionMenuTextColor = global::WelneRo.Mitenex.Droid.Resource.Attribute.actionMenuTextColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.actionModeBackground = global::WelneRo.Mitenex.Droid.Resource.Attribute.actionModeBackground;
			global::WelneRo.Framework.Theme.Resource.Attribute.actionModeCloseButtonStyle = global::WelneRo.Mitenex.Droid.Resource.Attribute.actionModeCloseButtonStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.actionModeCloseDrawable = global::WelneRo.Mitenex.Droid.Resource.Attribute.actionModeCloseDrawable;
			global::WelneRo.Framework.Theme.Resource.Attribute.actionModeCopyDrawable = global::WelneRo.Mitenex.Droid.Resource.Attribute.actionModeCopyDrawable;
			global::WelneRo.Framework.Theme.Resource.Attribute.actionModeCutDrawable = global::WelneRo.Mitenex.Droid.Resource.Attribute.actionModeCutDrawable;
			global::WelneRo.Framework.Theme.Resource.Attribute.actionModeFindDrawable = global::WelneRo.Mitenex.Droid.Resource.Attribute.actionModeFindDrawable;
			global::WelneRo.Framework.Theme.Resource.Attribute.actionModePasteDrawable = global::WelneRo.Mitenex.Droid.Resource.Attribute.actionModePasteDrawable;
			global::WelneRo.Framework.Theme.Resource.Attribute.actionModePopupWindowStyle = global::WelneRo.Mitenex.Droid.Resource.Attribute.actionModePopupWindowStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.actionModeSelectAllDrawable = global::WelneRo.Mitenex.Droid.Resource.Attribute.actionModeSelectAllDrawable;
			global::WelneRo.Framework.Theme.Resource.Attribute.actionModeShareDrawable = global::WelneRo.Mitenex.Droid.Resource.Attribute.actionModeShareDrawable;
			global::WelneRo.Framework.Theme.Resource.Attribute.actionModeSplitBackground = global::WelneRo.Mitenex.Droid.Resource.Attribute.actionModeSplitBackground;
			global::WelneRo.Framework.Theme.Resource.Attribute.actionModeStyle = global::WelneRo.Mitenex.Droid.Resource.Attribute.actionModeStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.actionModeWebSearchDrawable = global::WelneRo.Mitenex.Droid.Resource.Attribute.actionModeWebSearchDrawable;
			global::WelneRo.Framework.Theme.Resource.Attribute.actionOverflowButtonStyle = global::WelneRo.Mitenex.Droid.Resource.Attribute.actionOverflowButtonStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.actionOverflowMenuStyle = global::WelneRo.Mitenex.Droid.Resource.Attribute.actionOverflowMenuStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.actionProviderClass = global::WelneRo.Mitenex.Droid.Resource.Attribute.actionProviderClass;
			global::WelneRo.Framework.Theme.Resource.Attribute.actionViewClass = global::WelneRo.Mitenex.Droid.Resource.Attribute.actionViewClass;
			global::WelneRo.Framework.Theme.Resource.Attribute.activityChooserViewStyle = global::WelneRo.Mitenex.Droid.Resource.Attribute.activityChooserViewStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.alertDialogButtonGroupStyle = global::WelneRo.Mitenex.Droid.Resource.Attribute.alertDialogButtonGroupStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.alertDialogCenterButtons = global::WelneRo.Mitenex.Droid.Resource.Attribute.alertDialogCenterButtons;
			global::WelneRo.Framework.Theme.Resource.Attribute.alertDialogStyle = global::WelneRo.Mitenex.Droid.Resource.Attribute.alertDialogStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.alertDialogTheme = global::WelneRo.Mitenex.Droid.Resource.Attribute.alertDialogTheme;
			global::WelneRo.Framework.Theme.Resource.Attribute.allowStacking = global::WelneRo.Mitenex.Droid.Resource.Attribute.allowStacking;
			global::WelneRo.Framework.Theme.Resource.Attribute.alpha = global::WelneRo.Mitenex.Droid.Resource.Attribute.alpha;
			global::WelneRo.Framework.Theme.Resource.Attribute.alphabeticModifiers = global::WelneRo.Mitenex.Droid.Resource.Attribute.alphabeticModifiers;
			global::WelneRo.Framework.Theme.Resource.Attribute.arrowHeadLength = global::WelneRo.Mitenex.Droid.Resource.Attribute.arrowHeadLength;
			global::WelneRo.Framework.Theme.Resource.Attribute.arrowShaftLength = global::WelneRo.Mitenex.Droid.Resource.Attribute.arrowShaftLength;
			global::WelneRo.Framework.Theme.Resource.Attribute.autoCompleteTextViewStyle = global::WelneRo.Mitenex.Droid.Resource.Attribute.autoCompleteTextViewStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.autoSizeMaxTextSize = global::WelneRo.Mitenex.Droid.Resource.Attribute.autoSizeMaxTextSize;
			global::WelneRo.Framework.Theme.Resource.Attribute.autoSizeMinTextSize = global::WelneRo.Mitenex.Droid.Resource.Attribute.autoSizeMinTextSize;
			global::WelneRo.Framework.Theme.Resource.Attribute.autoSizePresetSizes = global::WelneRo.Mitenex.Droid.Resource.Attribute.autoSizePresetSizes;
			global::WelneRo.Framework.Theme.Resource.Attribute.autoSizeStepGranularity = global::WelneRo.Mitenex.Droid.Resource.Attribute.autoSizeStepGranularity;
			global::WelneRo.Framework.Theme.Resource.Attribute.autoSizeTextType = global::WelneRo.Mitenex.Droid.Resource.Attribute.autoSizeTextType;
			global::WelneRo.Framework.Theme.Resource.Attribute.background = global::WelneRo.Mitenex.Droid.Resource.Attribute.background;
			global::WelneRo.Framework.Theme.Resource.Attribute.backgroundColor = global::WelneRo.Mitenex.Droid.Resource.Attribute.backgroundColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.backgroundSplit = global::WelneRo.Mitenex.Droid.Resource.Attribute.backgroundSplit;
			global::WelneRo.Framework.Theme.Resource.Attribute.backgroundStacked = global::WelneRo.Mitenex.Droid.Resource.Attribute.backgroundStacked;
			global::WelneRo.Framework.Theme.Resource.Attribute.backgroundTint = global::WelneRo.Mitenex.Droid.Resource.Attribute.backgroundTint;
			global::WelneRo.Framework.Theme.Resource.Attribute.backgroundTintMode = global::WelneRo.Mitenex.Droid.Resource.Attribute.backgroundTintMode;
			global::WelneRo.Framework.Theme.Resource.Attribute.backgroundVariant1Color = global::WelneRo.Mitenex.Droid.Resource.Attribute.backgroundVariant1Color;
			global::WelneRo.Framework.Theme.Resource.Attribute.backgroundVariant2Color = global::WelneRo.Mitenex.Droid.Resource.Attribute.backgroundVariant2Color;
			global::WelneRo.Framework.Theme.Resource.Attribute.backgroundVariant3Color = global::WelneRo.Mitenex.Droid.Resource.Attribute.backgroundVariant3Color;
			global::WelneRo.Framework.Theme.Resource.Attribute.backgroundVariant4Color = global::WelneRo.Mitenex.Droid.Resource.Attribute.backgroundVariant4Color;
			global::WelneRo.Framework.Theme.Resource.Attribute.barLength = global::WelneRo.Mitenex.Droid.Resource.Attribute.barLength;
			global::WelneRo.Framework.Theme.Resource.Attribute.behavior_autoHide = global::WelneRo.Mitenex.Droid.Resource.Attribute.behavior_autoHide;
			global::WelneRo.Framework.Theme.Resource.Attribute.behavior_fitToContents = global::WelneRo.Mitenex.Droid.Resource.Attribute.behavior_fitToContents;
			global::WelneRo.Framework.Theme.Resource.Attribute.behavior_hideable = global::WelneRo.Mitenex.Droid.Resource.Attribute.behavior_hideable;
			global::WelneRo.Framework.Theme.Resource.Attribute.behavior_overlapTop = global::WelneRo.Mitenex.Droid.Resource.Attribute.behavior_overlapTop;
			global::WelneRo.Framework.Theme.Resource.Attribute.behavior_peekHeight = global::WelneRo.Mitenex.Droid.Resource.Attribute.behavior_peekHeight;
			global::WelneRo.Framework.Theme.Resource.Attribute.behavior_skipCollapsed = global::WelneRo.Mitenex.Droid.Resource.Attribute.behavior_skipCollapsed;
			global::WelneRo.Framework.Theme.Resource.Attribute.borderWidth = global::WelneRo.Mitenex.Droid.Resource.Attribute.borderWidth;
			global::WelneRo.Framework.Theme.Resource.Attribute.borderlessButtonForegroundColor = global::WelneRo.Mitenex.Droid.Resource.Attribute.borderlessButtonForegroundColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.borderlessButtonStyle = global::WelneRo.Mitenex.Droid.Resource.Attribute.borderlessButtonStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.bottomAppBarStyle = global::WelneRo.Mitenex.Droid.Resource.Attribute.bottomAppBarStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.bottomNavigationStyle = global::WelneRo.Mitenex.Droid.Resource.Attribute.bottomNavigationStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.bottomSheetDialogTheme = global::WelneRo.Mitenex.Droid.Resource.Attribute.bottomSheetDialogTheme;
			global::WelneRo.Framework.Theme.Resource.Attribute.bottomSheetStyle = global::WelneRo.Mitenex.Droid.Resource.Attribute.bottomSheetStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.boxBackgroundColor = global::WelneRo.Mitenex.Droid.Resource.Attribute.boxBackgroundColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.boxBackgroundMode = global::WelneRo.Mitenex.Droid.Resource.Attribute.boxBackgroundMode;
			global::WelneRo.Framework.Theme.Resource.Attribute.boxCollapsedPaddingTop = global::WelneRo.Mitenex.Droid.Resource.Attribute.boxCollapsedPaddingTop;
			global::WelneRo.Framework.Theme.Resource.Attribute.boxCornerRadiusBottomEnd = global::WelneRo.Mitenex.Droid.Resource.Attribute.boxCornerRadiusBottomEnd;
			global::WelneRo.Framework.Theme.Resource.Attribute.boxCornerRadiusBottomStart = global::WelneRo.Mitenex.Droid.Resource.Attribute.boxCornerRadiusBottomStart;
			global::WelneRo.Framework.Theme.Resource.Attribute.boxCornerRadiusTopEnd = global::WelneRo.Mitenex.Droid.Resource.Attribute.boxCornerRadiusTopEnd;
			global::WelneRo.Framework.Theme.Resource.Attribute.boxCornerRadiusTopStart = global::WelneRo.Mitenex.Droid.Resource.Attribute.boxCornerRadiusTopStart;
			global::WelneRo.Framework.Theme.Resource.Attribute.boxStrokeColor = global::WelneRo.Mitenex.Droid.Resource.Attribute.boxStrokeColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.boxStrokeWidth = global::WelneRo.Mitenex.Droid.Resource.Attribute.boxStrokeWidth;
			global::WelneRo.Framework.Theme.Resource.Attribute.buttonBarButtonStyle = global::WelneRo.Mitenex.Droid.Resource.Attribute.buttonBarButtonStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.buttonBarNegativeButtonStyle = global::WelneRo.Mitenex.Droid.Resource.Attribute.buttonBarNegativeButtonStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.buttonBarNeutralButtonStyle = global::WelneRo.Mitenex.Droid.Resource.Attribute.buttonBarNeutralButtonStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.buttonBarPositiveButtonStyle = global::WelneRo.Mitenex.Droid.Resource.Attribute.buttonBarPositiveButtonStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.buttonBarStyle = global::WelneRo.Mitenex.Droid.Resource.Attribute.buttonBarStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.buttonCompat = global::WelneRo.Mitenex.Droid.Resource.Attribute.buttonCompat;
			global::WelneRo.Framework.Theme.Resource.Attribute.buttonGravity = global::WelneRo.Mitenex.Droid.Resource.Attribute.buttonGravity;
			global::WelneRo.Framework.Theme.Resource.Attribute.buttonIconDimen = global::WelneRo.Mitenex.Droid.Resource.Attribute.buttonIconDimen;
			global::WelneRo.Framework.Theme.Resource.Attribute.buttonPanelSideLayout = global::WelneRo.Mitenex.Droid.Resource.Attribute.buttonPanelSideLayout;
			global::WelneRo.Framework.Theme.Resource.Attribute.buttonStackButtonAlignment = global::WelneRo.Mitenex.Droid.Resource.Attribute.buttonStackButtonAlignment;
			global::WelneRo.Framework.Theme.Resource.Attribute.buttonStyle = global::WelneRo.Mitenex.Droid.Resource.Attribute.buttonStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.buttonStyleSmall = global::WelneRo.Mitenex.Droid.Resource.Attribute.buttonStyleSmall;
			global::WelneRo.Framework.Theme.Resource.Attribute.buttonTint = global::WelneRo.Mitenex.Droid.Resource.Attribute.buttonTint;
			global::WelneRo.Framework.Theme.Resource.Attribute.buttonTintMode = global::WelneRo.Mitenex.Droid.Resource.Attribute.buttonTintMode;
			global::WelneRo.Framework.Theme.Resource.Attribute.cardBackgroundColor = global::WelneRo.Mitenex.Droid.Resource.Attribute.cardBackgroundColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.cardCornerRadius = global::WelneRo.Mitenex.Droid.Resource.Attribute.cardCornerRadius;
			global::WelneRo.Framework.Theme.Resource.Attribute.cardElevation = global::WelneRo.Mitenex.Droid.Resource.Attribute.cardElevation;
			global::WelneRo.Framework.Theme.Resource.Attribute.cardMaxElevation = global::WelneRo.Mitenex.Droid.Resource.Attribute.cardMaxElevation;
			global::WelneRo.Framework.Theme.Resource.Attribute.cardPreventCornerOverlap = global::WelneRo.Mitenex.Droid.Resource.Attribute.cardPreventCornerOverlap;
			global::WelneRo.Framework.Theme.Resource.Attribute.cardUseCompatPadding = global::WelneRo.Mitenex.Droid.Resource.Attribute.cardUseCompatPadding;
			global::WelneRo.Framework.Theme.Resource.Attribute.cardViewStyle = global::WelneRo.Mitenex.Droid.Resource.Attribute.cardViewStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.checkboxStyle = global::WelneRo.Mitenex.Droid.Resource.Attribute.checkboxStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.checkedChip = global::WelneRo.Mitenex.Droid.Resource.Attribute.checkedChip;
			global::WelneRo.Framework.Theme.Resource.Attribute.checkedIcon = global::WelneRo.Mitenex.Droid.Resource.Attribute.checkedIcon;
			global::WelneRo.Framework.Theme.Resource.Attribute.checkedIconEnabled = global::WelneRo.Mitenex.Droid.Resource.Attribute.checkedIconEnabled;
			global::WelneRo.Framework.Theme.Resource.Attribute.checkedIconVisible = global::WelneRo.Mitenex.Droid.Resource.Attribute.checkedIconVisible;
			global::WelneRo.Framework.Theme.Resource.Attribute.checkedTextViewStyle = global::WelneRo.Mitenex.Droid.Resource.Attribute.checkedTextViewStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.chipBackgroundColor = global::WelneRo.Mitenex.Droid.Resource.Attribute.chipBackgroundColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.chipCornerRadius = global::WelneRo.Mitenex.Droid.Resource.Attribute.chipCornerRadius;
			global::WelneRo.Framework.Theme.Resource.Attribute.chipEndPadding = global::WelneRo.Mitenex.Droid.Resource.Attribute.chipEndPadding;
			global::WelneRo.Framework.Theme.Resource.Attribute.chipGroupStyle = global::WelneRo.Mitenex.Droid.Resource.Attribute.chipGroupStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.chipIcon = global::WelneRo.Mitenex.Droid.Resource.Attribute.chipIcon;
			global::WelneRo.Framework.Theme.Resource.Attribute.chipIconEnabled = global::WelneRo.Mitenex.Droid.Resource.Attribute.chipIconEnabled;
			global::WelneRo.Framework.Theme.Resource.Attribute.chipIconSize = global::WelneRo.Mitenex.Droid.Resource.Attribute.chipIconSize;
			global::WelneRo.Framework.Theme.Resource.Attribute.chipIconTint = global::WelneRo.Mitenex.Droid.Resource.Attribute.chipIconTint;
			global::WelneRo.Framework.Theme.Resource.Attribute.chipIconVisible = global::WelneRo.Mitenex.Droid.Resource.Attribute.chipIconVisible;
			global::WelneRo.Framework.Theme.Resource.Attribute.chipMinHeight = global::WelneRo.Mitenex.Droid.Resource.Attribute.chipMinHeight;
			global::WelneRo.Framework.Theme.Resource.Attribute.chipSpacing = global::WelneRo.Mitenex.Droid.Resource.Attribute.chipSpacing;
			global::WelneRo.Framework.Theme.Resource.Attribute.chipSpacingHorizontal = global::WelneRo.Mitenex.Droid.Resource.Attribute.chipSpacingHorizontal;
			global::WelneRo.Framework.Theme.Resource.Attribute.chipSpacingVertical = global::WelneRo.Mitenex.Droid.Resource.Attribute.chipSpacingVertical;
			global::WelneRo.Framework.Theme.Resource.Attribute.chipStandaloneStyle = global::WelneRo.Mitenex.Droid.Resource.Attribute.chipStandaloneStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.chipStartPadding = global::WelneRo.Mitenex.Droid.Resource.Attribute.chipStartPadding;
			global::WelneRo.Framework.Theme.Resource.Attribute.chipStrokeColor = global::WelneRo.Mitenex.Droid.Resource.Attribute.chipStrokeColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.chipStrokeWidth = global::WelneRo.Mitenex.Droid.Resource.Attribute.chipStrokeWidth;
			global::WelneRo.Framework.Theme.Resource.Attribute.chipStyle = global::WelneRo.Mitenex.Droid.Resource.Attribute.chipStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.closeIcon = global::WelneRo.Mitenex.Droid.Resource.Attribute.closeIcon;
			global::WelneRo.Framework.Theme.Resource.Attribute.closeIconEnabled = global::WelneRo.Mitenex.Droid.Resource.Attribute.closeIconEnabled;
			global::WelneRo.Framework.Theme.Resource.Attribute.closeIconEndPadding = global::WelneRo.Mitenex.Droid.Resource.Attribute.closeIconEndPadding;
			global::WelneRo.Framework.Theme.Resource.Attribute.closeIconSize = global::WelneRo.Mitenex.Droid.Resource.Attribute.closeIconSize;
			global::WelneRo.Framework.Theme.Resource.Attribute.closeIconStartPadding = global::WelneRo.Mitenex.Droid.Resource.Attribute.closeIconStartPadding;
			global::WelneRo.Framework.Theme.Resource.Attribute.closeIconTint = global::WelneRo.Mitenex.Droid.Resource.Attribute.closeIconTint;
			global::WelneRo.Framework.Theme.Resource.Attribute.closeIconVisible = global::WelneRo.Mitenex.Droid.Resource.Attribute.closeIconVisible;
			global::WelneRo.Framework.Theme.Resource.Attribute.closeItemLayout = global::WelneRo.Mitenex.Droid.Resource.Attribute.closeItemLayout;
			global::WelneRo.Framework.Theme.Resource.Attribute.collapseContentDescription = global::WelneRo.Mitenex.Droid.Resource.Attribute.collapseContentDescription;
			global::WelneRo.Framework.Theme.Resource.Attribute.collapseIcon = global::WelneRo.Mitenex.Droid.Resource.Attribute.collapseIcon;
			global::WelneRo.Framework.Theme.Resource.Attribute.collapsedTitleGravity = global::WelneRo.Mitenex.Droid.Resource.Attribute.collapsedTitleGravity;
			global::WelneRo.Framework.Theme.Resource.Attribute.collapsedTitleTextAppearance = global::WelneRo.Mitenex.Droid.Resource.Attribute.collapsedTitleTextAppearance;
			global::WelneRo.Framework.Theme.Resource.Attribute.color = global::WelneRo.Mitenex.Droid.Resource.Attribute.color;
			global::WelneRo.Framework.Theme.Resource.Attribute.colorAccent = global::WelneRo.Mitenex.Droid.Resource.Attribute.colorAccent;
			global::WelneRo.Framework.Theme.Resource.Attribute.colorBackgroundFloating = global::WelneRo.Mitenex.Droid.Resource.Attribute.colorBackgroundFloating;
			global::WelneRo.Framework.Theme.Resource.Attribute.colorButtonNormal = global::WelneRo.Mitenex.Droid.Resource.Attribute.colorButtonNormal;
			global::WelneRo.Framework.Theme.Resource.Attribute.colorControlActivated = global::WelneRo.Mitenex.Droid.Resource.Attribute.colorControlActivated;
			global::WelneRo.Framework.Theme.Resource.Attribute.colorControlHighlight = global::WelneRo.Mitenex.Droid.Resource.Attribute.colorControlHighlight;
			global::WelneRo.Framework.Theme.Resource.Attribute.colorControlNormal = global::WelneRo.Mitenex.Droid.Resource.Attribute.colorControlNormal;
			global::WelneRo.Framework.Theme.Resource.Attribute.colorError = global::WelneRo.Mitenex.Droid.Resource.Attribute.colorError;
			global::WelneRo.Framework.Theme.Resource.Attribute.colorPrimary = global::WelneRo.Mitenex.Droid.Resource.Attribute.colorPrimary;
			global::WelneRo.Framework.Theme.Resource.Attribute.colorPrimaryDark = global::WelneRo.Mitenex.Droid.Resource.Attribute.colorPrimaryDark;
			global::WelneRo.Framework.Theme.Resource.Attribute.colorSecondary = global::WelneRo.Mitenex.Droid.Resource.Attribute.colorSecondary;
			global::WelneRo.Framework.Theme.Resource.Attribute.colorSwitchThumbNormal = global::WelneRo.Mitenex.Droid.Resource.Attribute.colorSwitchThumbNormal;
			global::WelneRo.Framework.Theme.Resource.Attribute.commitIcon = global::WelneRo.Mitenex.Droid.Resource.Attribute.commitIcon;
			global::WelneRo.Framework.Theme.Resource.Attribute.containerCardCornerRadius = global::WelneRo.Mitenex.Droid.Resource.Attribute.containerCardCornerRadius;
			global::WelneRo.Framework.Theme.Resource.Attribute.containerCardDropShadow = global::WelneRo.Mitenex.Droid.Resource.Attribute.containerCardDropShadow;
			global::WelneRo.Framework.Theme.Resource.Attribute.containerCardMarginBottom = global::WelneRo.Mitenex.Droid.Resource.Attribute.containerCardMarginBottom;
			global::WelneRo.Framework.Theme.Resource.Attribute.containerCardMarginEnd = global::WelneRo.Mitenex.Droid.Resource.Attribute.containerCardMarginEnd;
			global::WelneRo.Framework.Theme.Resource.Attribute.containerCardMarginStart = global::WelneRo.Mitenex.Droid.Resource.Attribute.containerCardMarginStart;
			global::WelneRo.Framework.Theme.Resource.Attribute.containerCardPreferredWidth = global::WelneRo.Mitenex.Droid.Resource.Attribute.containerCardPreferredWidth;
			global::WelneRo.Framework.Theme.Resource.Attribute.containerCardShouldBeAlignedToBottom = global::WelneRo.Mitenex.Droid.Resource.Attribute.containerCardShouldBeAlignedToBottom;
			global::WelneRo.Framework.Theme.Resource.Attribute.containerCardTopBorderImage = global::WelneRo.Mitenex.Droid.Resource.Attribute.containerCardTopBorderImage;
			global::WelneRo.Framework.Theme.Resource.Attribute.contentBackground = global::WelneRo.Mitenex.Droid.Resource.Attribute.contentBackground;
			global::WelneRo.Framework.Theme.Resource.Attribute.contentDescription = global::WelneRo.Mitenex.Droid.Resource.Attribute.contentDescription;
			global::WelneRo.Framework.Theme.Resource.Attribute.contentInsetEnd = global::WelneRo.Mitenex.Droid.Resource.Attribute.contentInsetEnd;
			global::WelneRo.Framework.Theme.Resource.Attribute.contentInsetEndWithActions = global::WelneRo.Mitenex.Droid.Resource.Attribute.contentInsetEndWithActions;
			global::WelneRo.Framework.Theme.Resource.Attribute.contentInsetLeft = global::WelneRo.Mitenex.Droid.Resource.Attribute.contentInsetLeft;
			global::WelneRo.Framework.Theme.Resource.Attribute.contentInsetRight = global::WelneRo.Mitenex.Droid.Resource.Attribute.contentInsetRight;
			global::WelneRo.Framework.Theme.Resource.Attribute.contentInsetStart = global::WelneRo.Mitenex.Droid.Resource.Attribute.contentInsetStart;
			global::WelneRo.Framework.Theme.Resource.Attribute.contentInsetStartWithNavigation = global::WelneRo.Mitenex.Droid.Resource.Attribute.contentInsetStartWithNavigation;
			global::WelneRo.Framework.Theme.Resource.Attribute.contentPadding = global::WelneRo.Mitenex.Droid.Resource.Attribute.contentPadding;
			global::WelneRo.Framework.Theme.Resource.Attribute.contentPaddingBottom = global::WelneRo.Mitenex.Droid.Resource.Attribute.contentPaddingBottom;
			global::WelneRo.Framework.Theme.Resource.Attribute.contentPaddingEnd = global::WelneRo.Mitenex.Droid.Resource.Attribute.contentPaddingEnd;
			global::WelneRo.Framework.Theme.Resource.Attribute.contentPaddingLeft = global::WelneRo.Mitenex.Droid.Resource.Attribute.contentPaddingLeft;
			global::WelneRo.Framework.Theme.Resource.Attribute.contentPaddingRight = global::WelneRo.Mitenex.Droid.Resource.Attribute.contentPaddingRight;
			global::WelneRo.Framework.Theme.Resource.Attribute.contentPaddingStart = global::WelneRo.Mitenex.Droid.Resource.Attribute.contentPaddingStart;
			global::WelneRo.Framework.Theme.Resource.Attribute.contentPaddingTop = global::WelneRo.Mitenex.Droid.Resource.Attribute.contentPaddingTop;
			global::WelneRo.Framework.Theme.Resource.Attribute.contentPreferredWidth = global::WelneRo.Mitenex.Droid.Resource.Attribute.contentPreferredWidth;
			global::WelneRo.Framework.Theme.Resource.Attribute.contentScrim = global::WelneRo.Mitenex.Droid.Resource.Attribute.contentScrim;
			global::WelneRo.Framework.Theme.Resource.Attribute.controlBackground = global::WelneRo.Mitenex.Droid.Resource.Attribute.controlBackground;
			global::WelneRo.Framework.Theme.Resource.Attribute.coordinatorLayoutStyle = global::WelneRo.Mitenex.Droid.Resource.Attribute.coordinatorLayoutStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.cornerRadius = global::WelneRo.Mitenex.Droid.Resource.Attribute.cornerRadius;
			global::WelneRo.Framework.Theme.Resource.Attribute.counterEnabled = global::WelneRo.Mitenex.Droid.Resource.Attribute.counterEnabled;
			global::WelneRo.Framework.Theme.Resource.Attribute.counterMaxLength = global::WelneRo.Mitenex.Droid.Resource.Attribute.counterMaxLength;
			global::WelneRo.Framework.Theme.Resource.Attribute.counterOverflowTextAppearance = global::WelneRo.Mitenex.Droid.Resource.Attribute.counterOverflowTextAppearance;
			global::WelneRo.Framework.Theme.Resource.Attribute.counterTextAppearance = global::WelneRo.Mitenex.Droid.Resource.Attribute.counterTextAppearance;
			global::WelneRo.Framework.Theme.Resource.Attribute.customNavigationLayout = global::WelneRo.Mitenex.Droid.Resource.Attribute.customNavigationLayout;
			global::WelneRo.Framework.Theme.Resource.Attribute.defaultQueryHint = global::WelneRo.Mitenex.Droid.Resource.Attribute.defaultQueryHint;
			global::WelneRo.Framework.Theme.Resource.Attribute.dialogCornerRadius = global::WelneRo.Mitenex.Droid.Resource.Attribute.dialogCornerRadius;
			global::WelneRo.Framework.Theme.Resource.Attribute.dialogPreferredPadding = global::WelneRo.Mitenex.Droid.Resource.Attribute.dialogPreferredPadding;
			global::WelneRo.Framework.Theme.Resource.Attribute.dialogTheme = global::WelneRo.Mitenex.Droid.Resource.Attribute.dialogTheme;
			global::WelneRo.Framework.Theme.Resource.Attribute.disablingColor = global::WelneRo.Mitenex.Droid.Resource.Attribute.disablingColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.displayOptions = global::WelneRo.Mitenex.Droid.Resource.Attribute.displayOptions;
			global::WelneRo.Framework.Theme.Resource.Attribute.divider = global::WelneRo.Mitenex.Droid.Resource.Attribute.divider;
			global::WelneRo.Framework.Theme.Resource.Attribute.dividerHorizontal = global::WelneRo.Mitenex.Droid.Resource.Attribute.dividerHorizontal;
			global::WelneRo.Framework.Theme.Resource.Attribute.dividerPadding = global::WelneRo.Mitenex.Droid.Resource.Attribute.dividerPadding;
			global::WelneRo.Framework.Theme.Resource.Attribute.dividerVertical = global::WelneRo.Mitenex.Droid.Resource.Attribute.dividerVertical;
			global::WelneRo.Framework.Theme.Resource.Attribute.drawableBottomCompat = global::WelneRo.Mitenex.Droid.Resource.Attribute.drawableBottomCompat;
			global::WelneRo.Framework.Theme.Resource.Attribute.drawableEndCompat = global::WelneRo.Mitenex.Droid.Resource.Attribute.drawableEndCompat;
			global::WelneRo.Framework.Theme.Resource.Attribute.drawableLeftCompat = global::WelneRo.Mitenex.Droid.Resource.Attribute.drawableLeftCompat;
			global::WelneRo.Framework.Theme.Resource.Attribute.drawableRightCompat = global::WelneRo.Mitenex.Droid.Resource.Attribute.drawableRightCompat;
			global::WelneRo.Framework.Theme.Resource.Attribute.drawableSize = global::WelneRo.Mitenex.Droid.Resource.Attribute.drawableSize;
			global::WelneRo.Framework.Theme.Resource.Attribute.drawableStartCompat = global::WelneRo.Mitenex.Droid.Resource.Attribute.drawableStartCompat;
			global::WelneRo.Framework.Theme.Resource.Attribute.drawableTint = global::WelneRo.Mitenex.Droid.Resource.Attribute.drawableTint;
			global::WelneRo.Framework.Theme.Resource.Attribute.drawableTintMode = global::WelneRo.Mitenex.Droid.Resource.Attribute.drawableTintMode;
			global::WelneRo.Framework.Theme.Resource.Attribute.drawableTopCompat = global::WelneRo.Mitenex.Droid.Resource.Attribute.drawableTopCompat;
			global::WelneRo.Framework.Theme.Resource.Attribute.drawerArrowStyle = global::WelneRo.Mitenex.Droid.Resource.Attribute.drawerArrowStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.dropDownListViewStyle = global::WelneRo.Mitenex.Droid.Resource.Attribute.dropDownListViewStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.dropShadow = global::WelneRo.Mitenex.Droid.Resource.Attribute.dropShadow;
			global::WelneRo.Framework.Theme.Resource.Attribute.dropdownListPreferredItemHeight = global::WelneRo.Mitenex.Droid.Resource.Attribute.dropdownListPreferredItemHeight;
			global::WelneRo.Framework.Theme.Resource.Attribute.editTextBackground = global::WelneRo.Mitenex.Droid.Resource.Attribute.editTextBackground;
			global::WelneRo.Framework.Theme.Resource.Attribute.editTextColor = global::WelneRo.Mitenex.Droid.Resource.Attribute.editTextColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.editTextStyle = global::WelneRo.Mitenex.Droid.Resource.Attribute.editTextStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.elevation = global::WelneRo.Mitenex.Droid.Resource.Attribute.elevation;
			global::WelneRo.Framework.Theme.Resource.Attribute.enforceMaterialTheme = global::WelneRo.Mitenex.Droid.Resource.Attribute.enforceMaterialTheme;
			global::WelneRo.Framework.Theme.Resource.Attribute.enforceTextAppearance = global::WelneRo.Mitenex.Droid.Resource.Attribute.enforceTextAppearance;
			global::WelneRo.Framework.Theme.Resource.Attribute.errorColor = global::WelneRo.Mitenex.Droid.Resource.Attribute.errorColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.errorEnabled = global::WelneRo.Mitenex.Droid.Resource.Attribute.errorEnabled;
			global::WelneRo.Framework.Theme.Resource.Attribute.errorTextAppearance = global::WelneRo.Mitenex.Droid.Resource.Attribute.errorTextAppearance;
			global::WelneRo.Framework.Theme.Resource.Attribute.expandActivityOverflowButtonDrawable = global::WelneRo.Mitenex.Droid.Resource.Attribute.expandActivityOverflowButtonDrawable;
			global::WelneRo.Framework.Theme.Resource.Attribute.expanded = global::WelneRo.Mitenex.Droid.Resource.Attribute.expanded;
			global::WelneRo.Framework.Theme.Resource.Attribute.expandedTitleGravity = global::WelneRo.Mitenex.Droid.Resource.Attribute.expandedTitleGravity;
			global::WelneRo.Framework.Theme.Resource.Attribute.expandedTitleMargin = global::WelneRo.Mitenex.Droid.Resource.Attribute.expandedTitleMargin;
			global::WelneRo.Framework.Theme.Resource.Attribute.expandedTitleMarginBottom = global::WelneRo.Mitenex.Droid.Resource.Attribute.expandedTitleMarginBottom;
			global::WelneRo.Framework.Theme.Resource.Attribute.expandedTitleMarginEnd = global::WelneRo.Mitenex.Droid.Resource.Attribute.expandedTitleMarginEnd;
			global::WelneRo.Framework.Theme.Resource.Attribute.expandedTitleMarginStart = global::WelneRo.Mitenex.Droid.Resource.Attribute.expandedTitleMarginStart;
			global::WelneRo.Framework.Theme.Resource.Attribute.expandedTitleMarginTop = global::WelneRo.Mitenex.Droid.Resource.Attribute.expandedTitleMarginTop;
			global::WelneRo.Framework.Theme.Resource.Attribute.expandedTitleTextAppearance = global::WelneRo.Mitenex.Droid.Resource.Attribute.expandedTitleTextAppearance;
			global::WelneRo.Framework.Theme.Resource.Attribute.fabAlignmentMode = global::WelneRo.Mitenex.Droid.Resource.Attribute.fabAlignmentMode;
			global::WelneRo.Framework.Theme.Resource.Attribute.fabCradleMargin = global::WelneRo.Mitenex.Droid.Resource.Attribute.fabCradleMargin;
			global::WelneRo.Framework.Theme.Resource.Attribute.fabCradleRoundedCornerRadius = global::WelneRo.Mitenex.Droid.Resource.Attribute.fabCradleRoundedCornerRadius;
			global::WelneRo.Framework.Theme.Resource.Attribute.fabCradleVerticalOffset = global::WelneRo.Mitenex.Droid.Resource.Attribute.fabCradleVerticalOffset;
			global::WelneRo.Framework.Theme.Resource.Attribute.fabCustomSize = global::WelneRo.Mitenex.Droid.Resource.Attribute.fabCustomSize;
			global::WelneRo.Framework.Theme.Resource.Attribute.fabSize = global::WelneRo.Mitenex.Droid.Resource.Attribute.fabSize;
			global::WelneRo.Framework.Theme.Resource.Attribute.fastScrollEnabled = global::WelneRo.Mitenex.Droid.Resource.Attribute.fastScrollEnabled;
			global::WelneRo.Framework.Theme.Resource.Attribute.fastScrollHorizontalThumbDrawable = global::WelneRo.Mitenex.Droid.Resource.Attribute.fastScrollHorizontalThumbDrawable;
			global::WelneRo.Framework.Theme.Resource.Attribute.fastScrollHorizontalTrackDrawable = global::WelneRo.Mitenex.Droid.Resource.Attribute.fastScrollHorizontalTrackDrawable;
			global::WelneRo.Framework.Theme.Resource.Attribute.fastScrollVerticalThumbDrawable = global::WelneRo.Mitenex.Droid.Resource.Attribute.fastScrollVerticalThumbDrawable;
			global::WelneRo.Framework.Theme.Resource.Attribute.fastScrollVerticalTrackDrawable = global::WelneRo.Mitenex.Droid.Resource.Attribute.fastScrollVerticalTrackDrawable;
			global::WelneRo.Framework.Theme.Resource.Attribute.firstBaselineToTopHeight = global::WelneRo.Mitenex.Droid.Resource.Attribute.firstBaselineToTopHeight;
			global::WelneRo.Framework.Theme.Resource.Attribute.floatingActionButtonStyle = global::WelneRo.Mitenex.Droid.Resource.Attribute.floatingActionButtonStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.flyoutCornerRadiusTop = global::WelneRo.Mitenex.Droid.Resource.Attribute.flyoutCornerRadiusTop;
			global::WelneRo.Framework.Theme.Resource.Attribute.font = global::WelneRo.Mitenex.Droid.Resource.Attribute.font;
			global::WelneRo.Framework.Theme.Resource.Attribute.fontFamily = global::WelneRo.Mitenex.Droid.Resource.Attribute.fontFamily;
			global::WelneRo.Framework.Theme.Resource.Attribute.fontProviderAuthority = global::WelneRo.Mitenex.Droid.Resource.Attribute.fontProviderAuthority;
			global::WelneRo.Framework.Theme.Resource.Attribute.fontProviderCerts = global::WelneRo.Mitenex.Droid.Resource.Attribute.fontProviderCerts;
			global::WelneRo.Framework.Theme.Resource.Attribute.fontProviderFetchStrategy = global::WelneRo.Mitenex.Droid.Resource.Attribute.fontProviderFetchStrategy;
			global::WelneRo.Framework.Theme.Resource.Attribute.fontProviderFetchTimeout = global::WelneRo.Mitenex.Droid.Resource.Attribute.fontProviderFetchTimeout;
			global::WelneRo.Framework.Theme.Resource.Attribute.fontProviderPackage = global::WelneRo.Mitenex.Droid.Resource.Attribute.fontProviderPackage;
			global::WelneRo.Framework.Theme.Resource.Attribute.fontProviderQuery = global::WelneRo.Mitenex.Droid.Resource.Attribute.fontProviderQuery;
			global::WelneRo.Framework.Theme.Resource.Attribute.fontStyle = global::WelneRo.Mitenex.Droid.Resource.Attribute.fontStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.fontVariationSettings = global::WelneRo.Mitenex.Droid.Resource.Attribute.fontVariationSettings;
			global::WelneRo.Framework.Theme.Resource.Attribute.fontWeight = global::WelneRo.Mitenex.Droid.Resource.Attribute.fontWeight;
			global::WelneRo.Framework.Theme.Resource.Attribute.foregroundInsidePadding = global::WelneRo.Mitenex.Droid.Resource.Attribute.foregroundInsidePadding;
			global::WelneRo.Framework.Theme.Resource.Attribute.gapBetweenBars = global::WelneRo.Mitenex.Droid.Resource.Attribute.gapBetweenBars;
			global::WelneRo.Framework.Theme.Resource.Attribute.goIcon = global::WelneRo.Mitenex.Droid.Resource.Attribute.goIcon;
			global::WelneRo.Framework.Theme.Resource.Attribute.headerLayout = global::WelneRo.Mitenex.Droid.Resource.Attribute.headerLayout;
			global::WelneRo.Framework.Theme.Resource.Attribute.height = global::WelneRo.Mitenex.Droid.Resource.Attribute.height;
			global::WelneRo.Framework.Theme.Resource.Attribute.helperText = global::WelneRo.Mitenex.Droid.Resource.Attribute.helperText;
			global::WelneRo.Framework.Theme.Resource.Attribute.helperTextEnabled = global::WelneRo.Mitenex.Droid.Resource.Attribute.helperTextEnabled;
			global::WelneRo.Framework.Theme.Resource.Attribute.helperTextTextAppearance = global::WelneRo.Mitenex.Droid.Resource.Attribute.helperTextTextAppearance;
			global::WelneRo.Framework.Theme.Resource.Attribute.heroButtonBackgroundColor = global::WelneRo.Mitenex.Droid.Resource.Attribute.heroButtonBackgroundColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.heroButtonBorderColor = global::WelneRo.Mitenex.Droid.Resource.Attribute.heroButtonBorderColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.heroButtonBorderWidth = global::WelneRo.Mitenex.Droid.Resource.Attribute.heroButtonBorderWidth;
			global::WelneRo.Framework.Theme.Resource.Attribute.heroButtonCornerRadius = global::WelneRo.Mitenex.Droid.Resource.Attribute.heroButtonCornerRadius;
			global::WelneRo.Framework.Theme.Resource.Attribute.heroButtonDropShadow = global::WelneRo.Mitenex.Droid.Resource.Attribute.heroButtonDropShadow;
			global::WelneRo.Framework.Theme.Resource.Attribute.heroButtonForegroundColor = global::WelneRo.Mitenex.Droid.Resource.Attribute.heroButtonForegroundColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.heroButtonPreferredWidth = global::WelneRo.Mitenex.Droid.Resource.Attribute.heroButtonPreferredWidth;
			global::WelneRo.Framework.Theme.Resource.Attribute.heroColor = global::WelneRo.Mitenex.Droid.Resource.Attribute.heroColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.hideMotionSpec = global::WelneRo.Mitenex.Droid.Resource.Attribute.hideMotionSpec;
			global::WelneRo.Framework.Theme.Resource.Attribute.hideOnContentScroll = global::WelneRo.Mitenex.Droid.Resource.Attribute.hideOnContentScroll;
			global::WelneRo.Framework.Theme.Resource.Attribute.hideOnScroll = global::WelneRo.Mitenex.Droid.Resource.Attribute.hideOnScroll;
			global::WelneRo.Framework.Theme.Resource.Attribute.hintAnimationEnabled = global::WelneRo.Mitenex.Droid.Resource.Attribute.hintAnimationEnabled;
			global::WelneRo.Framework.Theme.Resource.Attribute.hintEnabled = global::WelneRo.Mitenex.Droid.Resource.Attribute.hintEnabled;
			global::WelneRo.Framework.Theme.Resource.Attribute.hintTextAppearance = global::WelneRo.Mitenex.Droid.Resource.Attribute.hintTextAppearance;
			global::WelneRo.Framework.Theme.Resource.Attribute.homeAsUpIndicator = global::WelneRo.Mitenex.Droid.Resource.Attribute.homeAsUpIndicator;
			global::WelneRo.Framework.Theme.Resource.Attribute.homeLayout = global::WelneRo.Mitenex.Droid.Resource.Attribute.homeLayout;
			global::WelneRo.Framework.Theme.Resource.Attribute.hoveredFocusedTranslationZ = global::WelneRo.Mitenex.Droid.Resource.Attribute.hoveredFocusedTranslationZ;
			global::WelneRo.Framework.Theme.Resource.Attribute.icon = global::WelneRo.Mitenex.Droid.Resource.Attribute.icon;
			global::WelneRo.Framework.Theme.Resource.Attribute.iconEndPadding = global::WelneRo.Mitenex.Droid.Resource.Attribute.iconEndPadding;
			global::WelneRo.Framework.Theme.Resource.Attribute.iconGravity = global::WelneRo.Mitenex.Droid.Resource.Attribute.iconGravity;
			global::WelneRo.Framework.Theme.Resource.Attribute.iconPadding = global::WelneRo.Mitenex.Droid.Resource.Attribute.iconPadding;
			global::WelneRo.Framework.Theme.Resource.Attribute.iconSize = global::WelneRo.Mitenex.Droid.Resource.Attribute.iconSize;
			global::WelneRo.Framework.Theme.Resource.Attribute.iconStartPadding = global::WelneRo.Mitenex.Droid.Resource.Attribute.iconStartPadding;
			global::WelneRo.Framework.Theme.Resource.Attribute.iconTint = global::WelneRo.Mitenex.Droid.Resource.Attribute.iconTint;
			global::WelneRo.Framework.Theme.Resource.Attribute.iconTintMode = global::WelneRo.Mitenex.Droid.Resource.Attribute.iconTintMode;
			global::WelneRo.Framework.Theme.Resource.Attribute.iconifiedByDefault = global::WelneRo.Mitenex.Droid.Resource.Attribute.iconifiedByDefault;
			global::WelneRo.Framework.Theme.Resource.Attribute.imageButtonStyle = global::WelneRo.Mitenex.Droid.Resource.Attribute.imageButtonStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.imageCardMarginEnd = global::WelneRo.Mitenex.Droid.Resource.Attribute.imageCardMarginEnd;
			global::WelneRo.Framework.Theme.Resource.Attribute.imageCardMarginStart = global::WelneRo.Mitenex.Droid.Resource.Attribute.imageCardMarginStart;
			global::WelneRo.Framework.Theme.Resource.Attribute.imageCardMarginTop = global::WelneRo.Mitenex.Droid.Resource.Attribute.imageCardMarginTop;
			global::WelneRo.Framework.Theme.Resource.Attribute.inAppNotificationCornerRadius = global::WelneRo.Mitenex.Droid.Resource.Attribute.inAppNotificationCornerRadius;
			global::WelneRo.Framework.Theme.Resource.Attribute.inAppNotificationMaxLines = global::WelneRo.Mitenex.Droid.Resource.Attribute.inAppNotificationMaxLines;
			global::WelneRo.Framework.Theme.Resource.Attribute.inAppNotificationMinHeight = global::WelneRo.Mitenex.Droid.Resource.Attribute.inAppNotificationMinHeight;
			global::WelneRo.Framework.Theme.Resource.Attribute.inAppNotificationPreferredWidth = global::WelneRo.Mitenex.Droid.Resource.Attribute.inAppNotificationPreferredWidth;
			global::WelneRo.Framework.Theme.Resource.Attribute.indeterminateProgressStyle = global::WelneRo.Mitenex.Droid.Resource.Attribute.indeterminateProgressStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.initialActivityCount = global::WelneRo.Mitenex.Droid.Resource.Attribute.initialActivityCount;
			global::WelneRo.Framework.Theme.Resource.Attribute.insetForeground = global::WelneRo.Mitenex.Droid.Resource.Attribute.insetForeground;
			global::WelneRo.Framework.Theme.Resource.Attribute.isLightTheme = global::WelneRo.Mitenex.Droid.Resource.Attribute.isLightTheme;
			global::WelneRo.Framework.Theme.Resource.Attribute.itemBackground = global::WelneRo.Mitenex.Droid.Resource.Attribute.itemBackground;
			global::WelneRo.Framework.Theme.Resource.Attribute.itemHorizontalPadding = global::WelneRo.Mitenex.Droid.Resource.Attribute.itemHorizontalPadding;
			global::WelneRo.Framework.Theme.Resource.Attribute.itemHorizontalTranslationEnabled = global::WelneRo.Mitenex.Droid.Resource.Attribute.itemHorizontalTranslationEnabled;
			global::WelneRo.Framework.Theme.Resource.Attribute.itemIconPadding = global::WelneRo.Mitenex.Droid.Resource.Attribute.itemIconPadding;
			global::WelneRo.Framework.Theme.Resource.Attribute.itemIconSize = global::WelneRo.Mitenex.Droid.Resource.Attribute.itemIconSize;
			global::WelneRo.Framework.Theme.Resource.Attribute.itemIconTint = global::WelneRo.Mitenex.Droid.Resource.Attribute.itemIconTint;
			global::WelneRo.Framework.Theme.Resource.Attribute.itemPadding = global::WelneRo.Mitenex.Droid.Resource.Attribute.itemPadding;
			global::WelneRo.Framework.Theme.Resource.Attribute.itemSpacing = global::WelneRo.Mitenex.Droid.Resource.Attribute.itemSpacing;
			global::WelneRo.Framework.Theme.Resource.Attribute.itemTextAppearance = global::WelneRo.Mitenex.Droid.Resource.Attribute.itemTextAppearance;
			global::WelneRo.Framework.Theme.Resource.Attribute.itemTextAppearanceActive = global::WelneRo.Mitenex.Droid.Resource.Attribute.itemTextAppearanceActive;
			global::WelneRo.Framework.Theme.Resource.Attribute.itemTextAppearanceInactive = global::WelneRo.Mitenex.Droid.Resource.Attribute.itemTextAppearanceInactive;
			global::WelneRo.Framework.Theme.Resource.Attribute.itemTextColor = global::WelneRo.Mitenex.Droid.Resource.Attribute.itemTextColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.keylines = global::WelneRo.Mitenex.Droid.Resource.Attribute.keylines;
			global::WelneRo.Framework.Theme.Resource.Attribute.labelVisibilityMode = global::WelneRo.Mitenex.Droid.Resource.Attribute.labelVisibilityMode;
			global::WelneRo.Framework.Theme.Resource.Attribute.lastBaselineToBottomHeight = global::WelneRo.Mitenex.Droid.Resource.Attribute.lastBaselineToBottomHeight;
			global::WelneRo.Framework.Theme.Resource.Attribute.layout = global::WelneRo.Mitenex.Droid.Resource.Attribute.layout;
			global::WelneRo.Framework.Theme.Resource.Attribute.layoutManager = global::WelneRo.Mitenex.Droid.Resource.Attribute.layoutManager;
			global::WelneRo.Framework.Theme.Resource.Attribute.layout_anchor = global::WelneRo.Mitenex.Droid.Resource.Attribute.layout_anchor;
			global::WelneRo.Framework.Theme.Resource.Attribute.layout_anchorGravity = global::WelneRo.Mitenex.Droid.Resource.Attribute.layout_anchorGravity;
			global::WelneRo.Framework.Theme.Resource.Attribute.layout_behavior = global::WelneRo.Mitenex.Droid.Resource.Attribute.layout_behavior;
			global::WelneRo.Framework.Theme.Resource.Attribute.layout_collapseMode = global::WelneRo.Mitenex.Droid.Resource.Attribute.layout_collapseMode;
			global::WelneRo.Framework.Theme.Resource.Attribute.layout_collapseParallaxMultiplier = global::WelneRo.Mitenex.Droid.Resource.Attribute.layout_collapseParallaxMultiplier;
			global::WelneRo.Framework.Theme.Resource.Attribute.layout_dodgeInsetEdges = global::WelneRo.Mitenex.Droid.Resource.Attribute.layout_dodgeInsetEdges;
			global::WelneRo.Framework.Theme.Resource.Attribute.layout_insetEdge = global::WelneRo.Mitenex.Droid.Resource.Attribute.layout_insetEdge;
			global::WelneRo.Framework.Theme.Resource.Attribute.layout_keyline = global::WelneRo.Mitenex.Droid.Resource.Attribute.layout_keyline;
			global::WelneRo.Framework.Theme.Resource.Attribute.layout_scrollFlags = global::WelneRo.Mitenex.Droid.Resource.Attribute.layout_scrollFlags;
			global::WelneRo.Framework.Theme.Resource.Attribute.layout_scrollInterpolator = global::WelneRo.Mitenex.Droid.Resource.Attribute.layout_scrollInterpolator;
			global::WelneRo.Framework.Theme.Resource.Attribute.liftOnScroll = global::WelneRo.Mitenex.Droid.Resource.Attribute.liftOnScroll;
			global::WelneRo.Framework.Theme.Resource.Attribute.lineHeight = global::WelneRo.Mitenex.Droid.Resource.Attribute.lineHeight;
			global::WelneRo.Framework.Theme.Resource.Attribute.lineSpacing = global::WelneRo.Mitenex.Droid.Resource.Attribute.lineSpacing;
			global::WelneRo.Framework.Theme.Resource.Attribute.linkButtonForegroundColor = global::WelneRo.Mitenex.Droid.Resource.Attribute.linkButtonForegroundColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.listChoiceBackgroundIndicator = global::WelneRo.Mitenex.Droid.Resource.Attribute.listChoiceBackgroundIndicator;
			global::WelneRo.Framework.Theme.Resource.Attribute.listChoiceIndicatorMultipleAnimated = global::WelneRo.Mitenex.Droid.Resource.Attribute.listChoiceIndicatorMultipleAnimated;
			global::WelneRo.Framework.Theme.Resource.Attribute.listChoiceIndicatorSingleAnimated = global::WelneRo.Mitenex.Droid.Resource.Attribute.listChoiceIndicatorSingleAnimated;
			global::WelneRo.Framework.Theme.Resource.Attribute.listDividerAlertDialog = global::WelneRo.Mitenex.Droid.Resource.Attribute.listDividerAlertDialog;
			global::WelneRo.Framework.Theme.Resource.Attribute.listItemLayout = global::WelneRo.Mitenex.Droid.Resource.Attribute.listItemLayout;
			global::WelneRo.Framework.Theme.Resource.Attribute.listLayout = global::WelneRo.Mitenex.Droid.Resource.Attribute.listLayout;
			global::WelneRo.Framework.Theme.Resource.Attribute.listMenuViewStyle = global::WelneRo.Mitenex.Droid.Resource.Attribute.listMenuViewStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.listPopupWindowStyle = global::WelneRo.Mitenex.Droid.Resource.Attribute.listPopupWindowStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.listPreferredItemHeight = global::WelneRo.Mitenex.Droid.Resource.Attribute.listPreferredItemHeight;
			global::WelneRo.Framework.Theme.Resource.Attribute.listPreferredItemHeightLarge = global::WelneRo.Mitenex.Droid.Resource.Attribute.listPreferredItemHeightLarge;
			global::WelneRo.Framework.Theme.Resource.Attribute.listPreferredItemHeightSmall = global::WelneRo.Mitenex.Droid.Resource.Attribute.listPreferredItemHeightSmall;
			global::WelneRo.Framework.Theme.Resource.Attribute.listPreferredItemPaddingEnd = global::WelneRo.Mitenex.Droid.Resource.Attribute.listPreferredItemPaddingEnd;
			global::WelneRo.Framework.Theme.Resource.Attribute.listPreferredItemPaddingLeft = global::WelneRo.Mitenex.Droid.Resource.Attribute.listPreferredItemPaddingLeft;
			global::WelneRo.Framework.Theme.Resource.Attribute.listPreferredItemPaddingRight = global::WelneRo.Mitenex.Droid.Resource.Attribute.listPreferredItemPaddingRight;
			global::WelneRo.Framework.Theme.Resource.Attribute.listPreferredItemPaddingStart = global::WelneRo.Mitenex.Droid.Resource.Attribute.listPreferredItemPaddingStart;
			global::WelneRo.Framework.Theme.Resource.Attribute.logo = global::WelneRo.Mitenex.Droid.Resource.Attribute.logo;
			global::WelneRo.Framework.Theme.Resource.Attribute.logoDescription = global::WelneRo.Mitenex.Droid.Resource.Attribute.logoDescription;
			global::WelneRo.Framework.Theme.Resource.Attribute.materialButtonStyle = global::WelneRo.Mitenex.Droid.Resource.Attribute.materialButtonStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.materialCardViewStyle = global::WelneRo.Mitenex.Droid.Resource.Attribute.materialCardViewStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.maxActionInlineWidth = global::WelneRo.Mitenex.Droid.Resource.Attribute.maxActionInlineWidth;
			global::WelneRo.Framework.Theme.Resource.Attribute.maxButtonHeight = global::WelneRo.Mitenex.Droid.Resource.Attribute.maxButtonHeight;
			global::WelneRo.Framework.Theme.Resource.Attribute.maxImageSize = global::WelneRo.Mitenex.Droid.Resource.Attribute.maxImageSize;
			global::WelneRo.Framework.Theme.Resource.Attribute.measureWithLargestChild = global::WelneRo.Mitenex.Droid.Resource.Attribute.measureWithLargestChild;
			global::WelneRo.Framework.Theme.Resource.Attribute.menu = global::WelneRo.Mitenex.Droid.Resource.Attribute.menu;
			global::WelneRo.Framework.Theme.Resource.Attribute.miscColor = global::WelneRo.Mitenex.Droid.Resource.Attribute.miscColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.miscVariant1Color = global::WelneRo.Mitenex.Droid.Resource.Attribute.miscVariant1Color;
			global::WelneRo.Framework.Theme.Resource.Attribute.multiChoiceItemLayout = global::WelneRo.Mitenex.Droid.Resource.Attribute.multiChoiceItemLayout;
			global::WelneRo.Framework.Theme.Resource.Attribute.navigationContentDescription = global::WelneRo.Mitenex.Droid.Resource.Attribute.navigationContentDescription;
			global::WelneRo.Framework.Theme.Resource.Attribute.navigationIcon = global::WelneRo.Mitenex.Droid.Resource.Attribute.navigationIcon;
			global::WelneRo.Framework.Theme.Resource.Attribute.navigationMode = global::WelneRo.Mitenex.Droid.Resource.Attribute.navigationMode;
			global::WelneRo.Framework.Theme.Resource.Attribute.navigationViewStyle = global::WelneRo.Mitenex.Droid.Resource.Attribute.navigationViewStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.numericModifiers = global::WelneRo.Mitenex.Droid.Resource.Attribute.numericModifiers;
			global::WelneRo.Framework.Theme.Resource.Attribute.onBackgroundColor = global::WelneRo.Mitenex.Droid.Resource.Attribute.onBackgroundColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.onBackgroundVariant1Color = global::WelneRo.Mitenex.Droid.Resource.Attribute.onBackgroundVariant1Color;
			global::WelneRo.Framework.Theme.Resource.Attribute.onBackgroundVariant2Color = global::WelneRo.Mitenex.Droid.Resource.Attribute.onBackgroundVariant2Color;
			global::WelneRo.Framework.Theme.Resource.Attribute.onBackgroundVariant3Color = global::WelneRo.Mitenex.Droid.Resource.Attribute.onBackgroundVariant3Color;
			global::WelneRo.Framework.Theme.Resource.Attribute.onBackgroundVariant4Color = global::WelneRo.Mitenex.Droid.Resource.Attribute.onBackgroundVariant4Color;
			global::WelneRo.Framework.Theme.Resource.Attribute.onDisablingColor = global::WelneRo.Mitenex.Droid.Resource.Attribute.onDisablingColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.onErrorColor = global::WelneRo.Mitenex.Droid.Resource.Attribute.onErrorColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.onHeroColor = global::WelneRo.Mitenex.Droid.Resource.Attribute.onHeroColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.onMiscColor = global::WelneRo.Mitenex.Droid.Resource.Attribute.onMiscColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.onMiscVariant1Color = global::WelneRo.Mitenex.Droid.Resource.Attribute.onMiscVariant1Color;
			global::WelneRo.Framework.Theme.Resource.Attribute.onPrimaryColor = global::WelneRo.Mitenex.Droid.Resource.Attribute.onPrimaryColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.onPrimaryVariantColor = global::WelneRo.Mitenex.Droid.Resource.Attribute.onPrimaryVariantColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.onSecondaryColor = global::WelneRo.Mitenex.Droid.Resource.Attribute.onSecondaryColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.onSuccessColor = global::WelneRo.Mitenex.Droid.Resource.Attribute.onSuccessColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.onSurfaceColor = global::WelneRo.Mitenex.Droid.Resource.Attribute.onSurfaceColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.onSurfaceVariant11Color = global::WelneRo.Mitenex.Droid.Resource.Attribute.onSurfaceVariant11Color;
			global::WelneRo.Framework.Theme.Resource.Attribute.onSurfaceVariant1Color = global::WelneRo.Mitenex.Droid.Resource.Attribute.onSurfaceVariant1Color;
			global::WelneRo.Framework.Theme.Resource.Attribute.onSurfaceVariant2Color = global::WelneRo.Mitenex.Droid.Resource.Attribute.onSurfaceVariant2Color;
			global::WelneRo.Framework.Theme.Resource.Attribute.onSurfaceVariant3Color = global::WelneRo.Mitenex.Droid.Resource.Attribute.onSurfaceVariant3Color;
			global::WelneRo.Framework.Theme.Resource.Attribute.onSurfaceVariant4Color = global::WelneRo.Mitenex.Droid.Resource.Attribute.onSurfaceVariant4Color;
			global::WelneRo.Framework.Theme.Resource.Attribute.onSurfaceVariant5Color = global::WelneRo.Mitenex.Droid.Resource.Attribute.onSurfaceVariant5Color;
			global::WelneRo.Framework.Theme.Resource.Attribute.onSurfaceVariant6Color = global::WelneRo.Mitenex.Droid.Resource.Attribute.onSurfaceVariant6Color;
			global::WelneRo.Framework.Theme.Resource.Attribute.onSurfaceVariant7Color = global::WelneRo.Mitenex.Droid.Resource.Attribute.onSurfaceVariant7Color;
			global::WelneRo.Framework.Theme.Resource.Attribute.onSurfaceVariant8Color = global::WelneRo.Mitenex.Droid.Resource.Attribute.onSurfaceVariant8Color;
			global::WelneRo.Framework.Theme.Resource.Attribute.onSurfaceVariant9Color = global::WelneRo.Mitenex.Droid.Resource.Attribute.onSurfaceVariant9Color;
			global::WelneRo.Framework.Theme.Resource.Attribute.onTertiaryColor = global::WelneRo.Mitenex.Droid.Resource.Attribute.onTertiaryColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.orderBarDropShadow = global::WelneRo.Mitenex.Droid.Resource.Attribute.orderBarDropShadow;
			global::WelneRo.Framework.Theme.Resource.Attribute.overlapAnchor = global::WelneRo.Mitenex.Droid.Resource.Attribute.overlapAnchor;
			global::WelneRo.Framework.Theme.Resource.Attribute.paddingBottomNoButtons = global::WelneRo.Mitenex.Droid.Resource.Attribute.paddingBottomNoButtons;
			global::WelneRo.Framework.Theme.Resource.Attribute.paddingEnd = global::WelneRo.Mitenex.Droid.Resource.Attribute.paddingEnd;
			global::WelneRo.Framework.Theme.Resource.Attribute.paddingStart = global::WelneRo.Mitenex.Droid.Resource.Attribute.paddingStart;
			global::WelneRo.Framework.Theme.Resource.Attribute.paddingTopNoTitle = global::WelneRo.Mitenex.Droid.Resource.Attribute.paddingTopNoTitle;
			global::WelneRo.Framework.Theme.Resource.Attribute.panelBackground = global::WelneRo.Mitenex.Droid.Resource.Attribute.panelBackground;
			global::WelneRo.Framework.Theme.Resource.Attribute.panelMenuListTheme = global::WelneRo.Mitenex.Droid.Resource.Attribute.panelMenuListTheme;
			global::WelneRo.Framework.Theme.Resource.Attribute.panelMenuListWidth = global::WelneRo.Mitenex.Droid.Resource.Attribute.panelMenuListWidth;
			global::WelneRo.Framework.Theme.Resource.Attribute.passwordToggleContentDescription = global::WelneRo.Mitenex.Droid.Resource.Attribute.passwordToggleContentDescription;
			global::WelneRo.Framework.Theme.Resource.Attribute.passwordToggleDrawable = global::WelneRo.Mitenex.Droid.Resource.Attribute.passwordToggleDrawable;
			global::WelneRo.Framework.Theme.Resource.Attribute.passwordToggleEnabled = global::WelneRo.Mitenex.Droid.Resource.Attribute.passwordToggleEnabled;
			global::WelneRo.Framework.Theme.Resource.Attribute.passwordToggleTint = global::WelneRo.Mitenex.Droid.Resource.Attribute.passwordToggleTint;
			global::WelneRo.Framework.Theme.Resource.Attribute.passwordToggleTintMode = global::WelneRo.Mitenex.Droid.Resource.Attribute.passwordToggleTintMode;
			global::WelneRo.Framework.Theme.Resource.Attribute.popupMenuStyle = global::WelneRo.Mitenex.Droid.Resource.Attribute.popupMenuStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.popupTheme = global::WelneRo.Mitenex.Droid.Resource.Attribute.popupTheme;
			global::WelneRo.Framework.Theme.Resource.Attribute.popupWindowStyle = global::WelneRo.Mitenex.Droid.Resource.Attribute.popupWindowStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.preserveIconSpacing = global::WelneRo.Mitenex.Droid.Resource.Attribute.preserveIconSpacing;
			global::WelneRo.Framework.Theme.Resource.Attribute.pressedTranslationZ = global::WelneRo.Mitenex.Droid.Resource.Attribute.pressedTranslationZ;
			global::WelneRo.Framework.Theme.Resource.Attribute.primaryButtonBackgroundColor = global::WelneRo.Mitenex.Droid.Resource.Attribute.primaryButtonBackgroundColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.primaryButtonBorderColor = global::WelneRo.Mitenex.Droid.Resource.Attribute.primaryButtonBorderColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.primaryButtonBorderWidth = global::WelneRo.Mitenex.Droid.Resource.Attribute.primaryButtonBorderWidth;
			global::WelneRo.Framework.Theme.Resource.Attribute.primaryButtonCornerRadius = global::WelneRo.Mitenex.Droid.Resource.Attribute.primaryButtonCornerRadius;
			global::WelneRo.Framework.Theme.Resource.Attribute.primaryButtonDisabledBackgroundColor = global::WelneRo.Mitenex.Droid.Resource.Attribute.primaryButtonDisabledBackgroundColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.primaryButtonDropShadow = global::WelneRo.Mitenex.Droid.Resource.Attribute.primaryButtonDropShadow;
			global::WelneRo.Framework.Theme.Resource.Attribute.primaryButtonForegroundColor = global::WelneRo.Mitenex.Droid.Resource.Attribute.primaryButtonForegroundColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.primaryButtonPreferredWidth = global::WelneRo.Mitenex.Droid.Resource.Attribute.primaryButtonPreferredWidth;
			global::WelneRo.Framework.Theme.Resource.Attribute.primaryColor = global::WelneRo.Mitenex.Droid.Resource.Attribute.primaryColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.primaryVariantColor = global::WelneRo.Mitenex.Droid.Resource.Attribute.primaryVariantColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.progressBarPadding = global::WelneRo.Mitenex.Droid.Resource.Attribute.progressBarPadding;
			global::WelneRo.Framework.Theme.Resource.Attribute.progressBarStyle = global::WelneRo.Mitenex.Droid.Resource.Attribute.progressBarStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.queryBackground = global::WelneRo.Mitenex.Droid.Resource.Attribute.queryBackground;
			global::WelneRo.Framework.Theme.Resource.Attribute.queryHint = global::WelneRo.Mitenex.Droid.Resource.Attribute.queryHint;
			global::WelneRo.Framework.Theme.Resource.Attribute.radioButtonStyle = global::WelneRo.Mitenex.Droid.Resource.Attribute.radioButtonStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.ratingBarStyle = global::WelneRo.Mitenex.Droid.Resource.Attribute.ratingBarStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.ratingBarStyleIndicator = global::WelneRo.Mitenex.Droid.Resource.Attribute.ratingBarStyleIndicator;
			global::WelneRo.Framework.Theme.Resource.Attribute.ratingBarStyleSmall = global::WelneRo.Mitenex.Droid.Resource.Attribute.ratingBarStyleSmall;
			global::WelneRo.Framework.Theme.Resource.Attribute.recyclerViewStyle = global::WelneRo.Mitenex.Droid.Resource.Attribute.recyclerViewStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.reverseLayout = global::WelneRo.Mitenex.Droid.Resource.Attribute.reverseLayout;
			global::WelneRo.Framework.Theme.Resource.Attribute.rippleColor = global::WelneRo.Mitenex.Droid.Resource.Attribute.rippleColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.scrimAnimationDuration = global::WelneRo.Mitenex.Droid.Resource.Attribute.scrimAnimationDuration;
			global::WelneRo.Framework.Theme.Resource.Attribute.scrimBackground = global::WelneRo.Mitenex.Droid.Resource.Attribute.scrimBackground;
			global::WelneRo.Framework.Theme.Resource.Attribute.scrimVisibleHeightTrigger = global::WelneRo.Mitenex.Droid.Resource.Attribute.scrimVisibleHeightTrigger;
			global::WelneRo.Framework.Theme.Resource.Attribute.searchHintIcon = global::WelneRo.Mitenex.Droid.Resource.Attribute.searchHintIcon;
			global::WelneRo.Framework.Theme.Resource.Attribute.searchIcon = global::WelneRo.Mitenex.Droid.Resource.Attribute.searchIcon;
			global::WelneRo.Framework.Theme.Resource.Attribute.searchViewStyle = global::WelneRo.Mitenex.Droid.Resource.Attribute.searchViewStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.secondaryButtonBackgroundColor = global::WelneRo.Mitenex.Droid.Resource.Attribute.secondaryButtonBackgroundColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.secondaryButtonBorderColor = global::WelneRo.Mitenex.Droid.Resource.Attribute.secondaryButtonBorderColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.secondaryButtonBorderWidth = global::WelneRo.Mitenex.Droid.Resource.Attribute.secondaryButtonBorderWidth;
			global::WelneRo.Framework.Theme.Resource.Attribute.secondaryButtonCornerRadius = global::WelneRo.Mitenex.Droid.Resource.Attribute.secondaryButtonCornerRadius;
			global::WelneRo.Framework.Theme.Resource.Attribute.secondaryButtonDropShadow = global::WelneRo.Mitenex.Droid.Resource.Attribute.secondaryButtonDropShadow;
			global::WelneRo.Framework.Theme.Resource.Attribute.secondaryButtonForegroundColor = global::WelneRo.Mitenex.Droid.Resource.Attribute.secondaryButtonForegroundColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.secondaryButtonPreferredWidth = global::WelneRo.Mitenex.Droid.Resource.Attribute.secondaryButtonPreferredWidth;
			global::WelneRo.Framework.Theme.Resource.Attribute.secondaryColor = global::WelneRo.Mitenex.Droid.Resource.Attribute.secondaryColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.seekBarStyle = global::WelneRo.Mitenex.Droid.Resource.Attribute.seekBarStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.selectableItemBackground = global::WelneRo.Mitenex.Droid.Resource.Attribute.selectableItemBackground;
			global::WelneRo.Framework.Theme.Resource.Attribute.selectableItemBackgroundBorderless = global::WelneRo.Mitenex.Droid.Resource.Attribute.selectableItemBackgroundBorderless;
			global::WelneRo.Framework.Theme.Resource.Attribute.showAsAction = global::WelneRo.Mitenex.Droid.Resource.Attribute.showAsAction;
			global::WelneRo.Framework.Theme.Resource.Attribute.showDividers = global::WelneRo.Mitenex.Droid.Resource.Attribute.showDividers;
			global::WelneRo.Framework.Theme.Resource.Attribute.showMotionSpec = global::WelneRo.Mitenex.Droid.Resource.Attribute.showMotionSpec;
			global::WelneRo.Framework.Theme.Resource.Attribute.showText = global::WelneRo.Mitenex.Droid.Resource.Attribute.showText;
			global::WelneRo.Framework.Theme.Resource.Attribute.showTitle = global::WelneRo.Mitenex.Droid.Resource.Attribute.showTitle;
			global::WelneRo.Framework.Theme.Resource.Attribute.singleChoiceItemLayout = global::WelneRo.Mitenex.Droid.Resource.Attribute.singleChoiceItemLayout;
			global::WelneRo.Framework.Theme.Resource.Attribute.singleLine = global::WelneRo.Mitenex.Droid.Resource.Attribute.singleLine;
			global::WelneRo.Framework.Theme.Resource.Attribute.singleSelection = global::WelneRo.Mitenex.Droid.Resource.Attribute.singleSelection;
			global::WelneRo.Framework.Theme.Resource.Attribute.snackbarButtonStyle = global::WelneRo.Mitenex.Droid.Resource.Attribute.snackbarButtonStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.snackbarStyle = global::WelneRo.Mitenex.Droid.Resource.Attribute.snackbarStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.spanCount = global::WelneRo.Mitenex.Droid.Resource.Attribute.spanCount;
			global::WelneRo.Framework.Theme.Resource.Attribute.specialOfferCardButtonsDividerWidth = global::WelneRo.Mitenex.Droid.Resource.Attribute.specialOfferCardButtonsDividerWidth;
			global::WelneRo.Framework.Theme.Resource.Attribute.specialOfferCardCornerRadius = global::WelneRo.Mitenex.Droid.Resource.Attribute.specialOfferCardCornerRadius;
			global::WelneRo.Framework.Theme.Resource.Attribute.specialOfferCardDropShadow = global::WelneRo.Mitenex.Droid.Resource.Attribute.specialOfferCardDropShadow;
			global::WelneRo.Framework.Theme.Resource.Attribute.specialOfferCardOutlineWidth = global::WelneRo.Mitenex.Droid.Resource.Attribute.specialOfferCardOutlineWidth;
			global::WelneRo.Framework.Theme.Resource.Attribute.spinBars = global::WelneRo.Mitenex.Droid.Resource.Attribute.spinBars;
			global::WelneRo.Framework.Theme.Resource.Attribute.spinnerDropDownItemStyle = global::WelneRo.Mitenex.Droid.Resource.Attribute.spinnerDropDownItemStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.spinnerStyle = global::WelneRo.Mitenex.Droid.Resource.Attribute.spinnerStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.splitTrack = global::WelneRo.Mitenex.Droid.Resource.Attribute.splitTrack;
			global::WelneRo.Framework.Theme.Resource.Attribute.srcCompat = global::WelneRo.Mitenex.Droid.Resource.Attribute.srcCompat;
			global::WelneRo.Framework.Theme.Resource.Attribute.stackFromEnd = global::WelneRo.Mitenex.Droid.Resource.Attribute.stackFromEnd;
			global::WelneRo.Framework.Theme.Resource.Attribute.state_above_anchor = global::WelneRo.Mitenex.Droid.Resource.Attribute.state_above_anchor;
			global::WelneRo.Framework.Theme.Resource.Attribute.state_collapsed = global::WelneRo.Mitenex.Droid.Resource.Attribute.state_collapsed;
			global::WelneRo.Framework.Theme.Resource.Attribute.state_collapsible = global::WelneRo.Mitenex.Droid.Resource.Attribute.state_collapsible;
			global::WelneRo.Framework.Theme.Resource.Attribute.state_liftable = global::WelneRo.Mitenex.Droid.Resource.Attribute.state_liftable;
			global::WelneRo.Framework.Theme.Resource.Attribute.state_lifted = global::WelneRo.Mitenex.Droid.Resource.Attribute.state_lifted;
			global::WelneRo.Framework.Theme.Resource.Attribute.statusBarBackground = global::WelneRo.Mitenex.Droid.Resource.Attribute.statusBarBackground;
			global::WelneRo.Framework.Theme.Resource.Attribute.statusBarScrim = global::WelneRo.Mitenex.Droid.Resource.Attribute.statusBarScrim;
			global::WelneRo.Framework.Theme.Resource.Attribute.strokeColor = global::WelneRo.Mitenex.Droid.Resource.Attribute.strokeColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.strokeWidth = global::WelneRo.Mitenex.Droid.Resource.Attribute.strokeWidth;
			global::WelneRo.Framework.Theme.Resource.Attribute.subMenuArrow = global::WelneRo.Mitenex.Droid.Resource.Attribute.subMenuArrow;
			global::WelneRo.Framework.Theme.Resource.Attribute.submitBackground = global::WelneRo.Mitenex.Droid.Resource.Attribute.submitBackground;
			global::WelneRo.Framework.Theme.Resource.Attribute.subtitle = global::WelneRo.Mitenex.Droid.Resource.Attribute.subtitle;
			global::WelneRo.Framework.Theme.Resource.Attribute.subtitleTextAppearance = global::WelneRo.Mitenex.Droid.Resource.Attribute.subtitleTextAppearance;
			global::WelneRo.Framework.Theme.Resource.Attribute.subtitleTextColor = global::WelneRo.Mitenex.Droid.Resource.Attribute.subtitleTextColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.subtitleTextStyle = global::WelneRo.Mitenex.Droid.Resource.Attribute.subtitleTextStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.successColor = global::WelneRo.Mitenex.Droid.Resource.Attribute.successColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.suggestionRowLayout = global::WelneRo.Mitenex.Droid.Resource.Attribute.suggestionRowLayout;
			global::WelneRo.Framework.Theme.Resource.Attribute.surfaceColor = global::WelneRo.Mitenex.Droid.Resource.Attribute.surfaceColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.surfaceVariant11Color = global::WelneRo.Mitenex.Droid.Resource.Attribute.surfaceVariant11Color;
			global::WelneRo.Framework.Theme.Resource.Attribute.surfaceVariant1Color = global::WelneRo.Mitenex.Droid.Resource.Attribute.surfaceVariant1Color;
			global::WelneRo.Framework.Theme.Resource.Attribute.surfaceVariant2Color = global::WelneRo.Mitenex.Droid.Resource.Attribute.surfaceVariant2Color;
			global::WelneRo.Framework.Theme.Resource.Attribute.surfaceVariant3Color = global::WelneRo.Mitenex.Droid.Resource.Attribute.surfaceVariant3Color;
			global::WelneRo.Framework.Theme.Resource.Attribute.surfaceVariant4Color = global::WelneRo.Mitenex.Droid.Resource.Attribute.surfaceVariant4Color;
			global::WelneRo.Framework.Theme.Resource.Attribute.surfaceVariant5Color = global::WelneRo.Mitenex.Droid.Resource.Attribute.surfaceVariant5Color;
			global::WelneRo.Framework.Theme.Resource.Attribute.surfaceVariant6Color = global::WelneRo.Mitenex.Droid.Resource.Attribute.surfaceVariant6Color;
			global::WelneRo.Framework.Theme.Resource.Attribute.surfaceVariant7Color = global::WelneRo.Mitenex.Droid.Resource.Attribute.surfaceVariant7Color;
			global::WelneRo.Framework.Theme.Resource.Attribute.surfaceVariant8Color = global::WelneRo.Mitenex.Droid.Resource.Attribute.surfaceVariant8Color;
			global::WelneRo.Framework.Theme.Resource.Attribute.surfaceVariant9Color = global::WelneRo.Mitenex.Droid.Resource.Attribute.surfaceVariant9Color;
			global::WelneRo.Framework.Theme.Resource.Attribute.switchMinWidth = global::WelneRo.Mitenex.Droid.Resource.Attribute.switchMinWidth;
			global::WelneRo.Framework.Theme.Resource.Attribute.switchPadding = global::WelneRo.Mitenex.Droid.Resource.Attribute.switchPadding;
			global::WelneRo.Framework.Theme.Resource.Attribute.switchStyle = global::WelneRo.Mitenex.Droid.Resource.Attribute.switchStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.switchTextAppearance = global::WelneRo.Mitenex.Droid.Resource.Attribute.switchTextAppearance;
			global::WelneRo.Framework.Theme.Resource.Attribute.tabBackground = global::WelneRo.Mitenex.Droid.Resource.Attribute.tabBackground;
			global::WelneRo.Framework.Theme.Resource.Attribute.tabContentStart = global::WelneRo.Mitenex.Droid.Resource.Attribute.tabContentStart;
			global::WelneRo.Framework.Theme.Resource.Attribute.tabGravity = global::WelneRo.Mitenex.Droid.Resource.Attribute.tabGravity;
			global::WelneRo.Framework.Theme.Resource.Attribute.tabIconTint = global::WelneRo.Mitenex.Droid.Resource.Attribute.tabIconTint;
			global::WelneRo.Framework.Theme.Resource.Attribute.tabIconTintMode = global::WelneRo.Mitenex.Droid.Resource.Attribute.tabIconTintMode;
			global::WelneRo.Framework.Theme.Resource.Attribute.tabIndicator = global::WelneRo.Mitenex.Droid.Resource.Attribute.tabIndicator;
			global::WelneRo.Framework.Theme.Resource.Attribute.tabIndicatorAnimationDuration = global::WelneRo.Mitenex.Droid.Resource.Attribute.tabIndicatorAnimationDuration;
			global::WelneRo.Framework.Theme.Resource.Attribute.tabIndicatorColor = global::WelneRo.Mitenex.Droid.Resource.Attribute.tabIndicatorColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.tabIndicatorFullWidth = global::WelneRo.Mitenex.Droid.Resource.Attribute.tabIndicatorFullWidth;
			global::WelneRo.Framework.Theme.Resource.Attribute.tabIndicatorGravity = global::WelneRo.Mitenex.Droid.Resource.Attribute.tabIndicatorGravity;
			global::WelneRo.Framework.Theme.Resource.Attribute.tabIndicatorHeight = global::WelneRo.Mitenex.Droid.Resource.Attribute.tabIndicatorHeight;
			global::WelneRo.Framework.Theme.Resource.Attribute.tabInlineLabel = global::WelneRo.Mitenex.Droid.Resource.Attribute.tabInlineLabel;
			global::WelneRo.Framework.Theme.Resource.Attribute.tabMaxWidth = global::WelneRo.Mitenex.Droid.Resource.Attribute.tabMaxWidth;
			global::WelneRo.Framework.Theme.Resource.Attribute.tabMinWidth = global::WelneRo.Mitenex.Droid.Resource.Attribute.tabMinWidth;
			global::WelneRo.Framework.Theme.Resource.Attribute.tabMode = global::WelneRo.Mitenex.Droid.Resource.Attribute.tabMode;
			global::WelneRo.Framework.Theme.Resource.Attribute.tabPadding = global::WelneRo.Mitenex.Droid.Resource.Attribute.tabPadding;
			global::WelneRo.Framework.Theme.Resource.Attribute.tabPaddingBottom = global::WelneRo.Mitenex.Droid.Resource.Attribute.tabPaddingBottom;
			global::WelneRo.Framework.Theme.Resource.Attribute.tabPaddingEnd = global::WelneRo.Mitenex.Droid.Resource.Attribute.tabPaddingEnd;
			global::WelneRo.Framework.Theme.Resource.Attribute.tabPaddingStart = global::WelneRo.Mitenex.Droid.Resource.Attribute.tabPaddingStart;
			global::WelneRo.Framework.Theme.Resource.Attribute.tabPaddingTop = global::WelneRo.Mitenex.Droid.Resource.Attribute.tabPaddingTop;
			global::WelneRo.Framework.Theme.Resource.Attribute.tabRippleColor = global::WelneRo.Mitenex.Droid.Resource.Attribute.tabRippleColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.tabSelectedTextColor = global::WelneRo.Mitenex.Droid.Resource.Attribute.tabSelectedTextColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.tabStyle = global::WelneRo.Mitenex.Droid.Resource.Attribute.tabStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.tabTextAppearance = global::WelneRo.Mitenex.Droid.Resource.Attribute.tabTextAppearance;
			global::WelneRo.Framework.Theme.Resource.Attribute.tabTextColor = global::WelneRo.Mitenex.Droid.Resource.Attribute.tabTextColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.tabUnboundedRipple = global::WelneRo.Mitenex.Droid.Resource.Attribute.tabUnboundedRipple;
			global::WelneRo.Framework.Theme.Resource.Attribute.tertiaryButtonBackgroundColor = global::WelneRo.Mitenex.Droid.Resource.Attribute.tertiaryButtonBackgroundColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.tertiaryButtonBorderColor = global::WelneRo.Mitenex.Droid.Resource.Attribute.tertiaryButtonBorderColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.tertiaryButtonBorderWidth = global::WelneRo.Mitenex.Droid.Resource.Attribute.tertiaryButtonBorderWidth;
			global::WelneRo.Framework.Theme.Resource.Attribute.tertiaryButtonCornerRadius = global::WelneRo.Mitenex.Droid.Resource.Attribute.tertiaryButtonCornerRadius;
			global::WelneRo.Framework.Theme.Resource.Attribute.tertiaryButtonDropShadow = global::WelneRo.Mitenex.Droid.Resource.Attribute.tertiaryButtonDropShadow;
			global::WelneRo.Framework.Theme.Resource.Attribute.tertiaryButtonForegroundColor = global::WelneRo.Mitenex.Droid.Resource.Attribute.tertiaryButtonForegroundColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.tertiaryButtonPreferredWidth = global::WelneRo.Mitenex.Droid.Resource.Attribute.tertiaryButtonPreferredWidth;
			global::WelneRo.Framework.Theme.Resource.Attribute.tertiaryColor = global::WelneRo.Mitenex.Droid.Resource.Attribute.tertiaryColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.textAllCaps = global::WelneRo.Mitenex.Droid.Resource.Attribute.textAllCaps;
			global::WelneRo.Framework.Theme.Resource.Attribute.textAppearanceBody1 = global::WelneRo.Mitenex.Droid.Resource.Attribute.textAppearanceBody1;
			global::WelneRo.Framework.Theme.Resource.Attribute.textAppearanceBody2 = global::WelneRo.Mitenex.Droid.Resource.Attribute.textAppearanceBody2;
			global::WelneRo.Framework.Theme.Resource.Attribute.textAppearanceButton = global::WelneRo.Mitenex.Droid.Resource.Attribute.textAppearanceButton;
			global::WelneRo.Framework.Theme.Resource.Attribute.textAppearanceCaption = global::WelneRo.Mitenex.Droid.Resource.Attribute.textAppearanceCaption;
			global::WelneRo.Framework.Theme.Resource.Attribute.textAppearanceHeadline1 = global::WelneRo.Mitenex.Droid.Resource.Attribute.textAppearanceHeadline1;
			global::WelneRo.Framework.Theme.Resource.Attribute.textAppearanceHeadline2 = global::WelneRo.Mitenex.Droid.Resource.Attribute.textAppearanceHeadline2;
			global::WelneRo.Framework.Theme.Resource.Attribute.textAppearanceHeadline3 = global::WelneRo.Mitenex.Droid.Resource.Attribute.textAppearanceHeadline3;
			global::WelneRo.Framework.Theme.Resource.Attribute.textAppearanceHeadline4 = global::WelneRo.Mitenex.Droid.Resource.Attribute.textAppearanceHeadline4;
			global::WelneRo.Framework.Theme.Resource.Attribute.textAppearanceHeadline5 = global::WelneRo.Mitenex.Droid.Resource.Attribute.textAppearanceHeadline5;
			global::WelneRo.Framework.Theme.Resource.Attribute.textAppearanceHeadline6 = global::WelneRo.Mitenex.Droid.Resource.Attribute.textAppearanceHeadline6;
			global::WelneRo.Framework.Theme.Resource.Attribute.textAppearanceLargePopupMenu = global::WelneRo.Mitenex.Droid.Resource.Attribute.textAppearanceLargePopupMenu;
			global::WelneRo.Framework.Theme.Resource.Attribute.textAppearanceListItem = global::WelneRo.Mitenex.Droid.Resource.Attribute.textAppearanceListItem;
			global::WelneRo.Framework.Theme.Resource.Attribute.textAppearanceListItemSecondary = global::WelneRo.Mitenex.Droid.Resource.Attribute.textAppearanceListItemSecondary;
			global::WelneRo.Framework.Theme.Resource.Attribute.textAppearanceListItemSmall = global::WelneRo.Mitenex.Droid.Resource.Attribute.textAppearanceListItemSmall;
			global::WelneRo.Framework.Theme.Resource.Attribute.textAppearanceOverline = global::WelneRo.Mitenex.Droid.Resource.Attribute.textAppearanceOverline;
			global::WelneRo.Framework.Theme.Resource.Attribute.textAppearancePopupMenuHeader = global::WelneRo.Mitenex.Droid.Resource.Attribute.textAppearancePopupMenuHeader;
			global::WelneRo.Framework.Theme.Resource.Attribute.textAppearanceSearchResultSubtitle = global::WelneRo.Mitenex.Droid.Resource.Attribute.textAppearanceSearchResultSubtitle;
			global::WelneRo.Framework.Theme.Resource.Attribute.textAppearanceSearchResultTitle = global::WelneRo.Mitenex.Droid.Resource.Attribute.textAppearanceSearchResultTitle;
			global::WelneRo.Framework.Theme.Resource.Attribute.textAppearanceSmallPopupMenu = global::WelneRo.Mitenex.Droid.Resource.Attribute.textAppearanceSmallPopupMenu;
			global::WelneRo.Framework.Theme.Resource.Attribute.textAppearanceSubtitle1 = global::WelneRo.Mitenex.Droid.Resource.Attribute.textAppearanceSubtitle1;
			global::WelneRo.Framework.Theme.Resource.Attribute.textAppearanceSubtitle2 = global::WelneRo.Mitenex.Droid.Resource.Attribute.textAppearanceSubtitle2;
			global::WelneRo.Framework.Theme.Resource.Attribute.textColorAlertDialogListItem = global::WelneRo.Mitenex.Droid.Resource.Attribute.textColorAlertDialogListItem;
			global::WelneRo.Framework.Theme.Resource.Attribute.textColorSearchUrl = global::WelneRo.Mitenex.Droid.Resource.Attribute.textColorSearchUrl;
			global::WelneRo.Framework.Theme.Resource.Attribute.textEndPadding = global::WelneRo.Mitenex.Droid.Resource.Attribute.textEndPadding;
			global::WelneRo.Framework.Theme.Resource.Attribute.textInputStyle = global::WelneRo.Mitenex.Droid.Resource.Attribute.textInputStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.textLocale = global::WelneRo.Mitenex.Droid.Resource.Attribute.textLocale;
			global::WelneRo.Framework.Theme.Resource.Attribute.textStartPadding = global::WelneRo.Mitenex.Droid.Resource.Attribute.textStartPadding;
			global::WelneRo.Framework.Theme.Resource.Attribute.theme = global::WelneRo.Mitenex.Droid.Resource.Attribute.theme;
			global::WelneRo.Framework.Theme.Resource.Attribute.thickness = global::WelneRo.Mitenex.Droid.Resource.Attribute.thickness;
			global::WelneRo.Framework.Theme.Resource.Attribute.thumbTextPadding = global::WelneRo.Mitenex.Droid.Resource.Attribute.thumbTextPadding;
			global::WelneRo.Framework.Theme.Resource.Attribute.thumbTint = global::WelneRo.Mitenex.Droid.Resource.Attribute.thumbTint;
			global::WelneRo.Framework.Theme.Resource.Attribute.thumbTintMode = global::WelneRo.Mitenex.Droid.Resource.Attribute.thumbTintMode;
			global::WelneRo.Framework.Theme.Resource.Attribute.tickMark = global::WelneRo.Mitenex.Droid.Resource.Attribute.tickMark;
			global::WelneRo.Framework.Theme.Resource.Attribute.tickMarkTint = global::WelneRo.Mitenex.Droid.Resource.Attribute.tickMarkTint;
			global::WelneRo.Framework.Theme.Resource.Attribute.tickMarkTintMode = global::WelneRo.Mitenex.Droid.Resource.Attribute.tickMarkTintMode;
			global::WelneRo.Framework.Theme.Resource.Attribute.tint = global::WelneRo.Mitenex.Droid.Resource.Attribute.tint;
			global::WelneRo.Framework.Theme.Resource.Attribute.tintMode = global::WelneRo.Mitenex.Droid.Resource.Attribute.tintMode;
			global::WelneRo.Framework.Theme.Resource.Attribute.title = global::WelneRo.Mitenex.Droid.Resource.Attribute.title;
			global::WelneRo.Framework.Theme.Resource.Attribute.titleEnabled = global::WelneRo.Mitenex.Droid.Resource.Attribute.titleEnabled;
			global::WelneRo.Framework.Theme.Resource.Attribute.titleMargin = global::WelneRo.Mitenex.Droid.Resource.Attribute.titleMargin;
			global::WelneRo.Framework.Theme.Resource.Attribute.titleMarginBottom = global::WelneRo.Mitenex.Droid.Resource.Attribute.titleMarginBottom;
			global::WelneRo.Framework.Theme.Resource.Attribute.titleMarginEnd = global::WelneRo.Mitenex.Droid.Resource.Attribute.titleMarginEnd;
			global::WelneRo.Framework.Theme.Resource.Attribute.titleMarginStart = global::WelneRo.Mitenex.Droid.Resource.Attribute.titleMarginStart;
			global::WelneRo.Framework.Theme.Resource.Attribute.titleMarginTop = global::WelneRo.Mitenex.Droid.Resource.Attribute.titleMarginTop;
			global::WelneRo.Framework.Theme.Resource.Attribute.titleMargins = global::WelneRo.Mitenex.Droid.Resource.Attribute.titleMargins;
			global::WelneRo.Framework.Theme.Resource.Attribute.titleTextAppearance = global::WelneRo.Mitenex.Droid.Resource.Attribute.titleTextAppearance;
			global::WelneRo.Framework.Theme.Resource.Attribute.titleTextColor = global::WelneRo.Mitenex.Droid.Resource.Attribute.titleTextColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.titleTextStyle = global::WelneRo.Mitenex.Droid.Resource.Attribute.titleTextStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.toolbarId = global::WelneRo.Mitenex.Droid.Resource.Attribute.toolbarId;
			global::WelneRo.Framework.Theme.Resource.Attribute.toolbarNavigationButtonStyle = global::WelneRo.Mitenex.Droid.Resource.Attribute.toolbarNavigationButtonStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.toolbarStyle = global::WelneRo.Mitenex.Droid.Resource.Attribute.toolbarStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.tooltipForegroundColor = global::WelneRo.Mitenex.Droid.Resource.Attribute.tooltipForegroundColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.tooltipFrameBackground = global::WelneRo.Mitenex.Droid.Resource.Attribute.tooltipFrameBackground;
			global::WelneRo.Framework.Theme.Resource.Attribute.tooltipText = global::WelneRo.Mitenex.Droid.Resource.Attribute.tooltipText;
			global::WelneRo.Framework.Theme.Resource.Attribute.topBarShadow = global::WelneRo.Mitenex.Droid.Resource.Attribute.topBarShadow;
			global::WelneRo.Framework.Theme.Resource.Attribute.track = global::WelneRo.Mitenex.Droid.Resource.Attribute.track;
			global::WelneRo.Framework.Theme.Resource.Attribute.trackTint = global::WelneRo.Mitenex.Droid.Resource.Attribute.trackTint;
			global::WelneRo.Framework.Theme.Resource.Attribute.trackTintMode = global::WelneRo.Mitenex.Droid.Resource.Attribute.trackTintMode;
			global::WelneRo.Framework.Theme.Resource.Attribute.ttcIndex = global::WelneRo.Mitenex.Droid.Resource.Attribute.ttcIndex;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleBody1AllCaps = global::WelneRo.Mitenex.Droid.Resource.Attribute.typeScaleStyleBody1AllCaps;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleBody1Font = global::WelneRo.Mitenex.Droid.Resource.Attribute.typeScaleStyleBody1Font;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleBody1FontSize = global::WelneRo.Mitenex.Droid.Resource.Attribute.typeScaleStyleBody1FontSize;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleBody1LetterSpacing = global::WelneRo.Mitenex.Droid.Resource.Attribute.typeScaleStyleBody1LetterSpacing;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleBody1LineHeightMultiplier = global::WelneRo.Mitenex.Droid.Resource.Attribute.typeScaleStyleBody1LineHeightMultiplier;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleBody2AllCaps = global::WelneRo.Mitenex.Droid.Resource.Attribute.typeScaleStyleBody2AllCaps;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleBody2Font = global::WelneRo.Mitenex.Droid.Resource.Attribute.typeScaleStyleBody2Font;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleBody2FontSize = global::WelneRo.Mitenex.Droid.Resource.Attribute.typeScaleStyleBody2FontSize;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleBody2LetterSpacing = global::WelneRo.Mitenex.Droid.Resource.Attribute.typeScaleStyleBody2LetterSpacing;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleBody2LineHeightMultiplier = global::WelneRo.Mitenex.Droid.Resource.Attribute.typeScaleStyleBody2LineHeightMultiplier;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleButtonAllCaps = global::WelneRo.Mitenex.Droid.Resource.Attribute.typeScaleStyleButtonAllCaps;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleButtonFont = global::WelneRo.Mitenex.Droid.Resource.Attribute.typeScaleStyleButtonFont;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleButtonFontSize = global::WelneRo.Mitenex.Droid.Resource.Attribute.typeScaleStyleButtonFontSize;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleButtonLetterSpacing = global::WelneRo.Mitenex.Droid.Resource.Attribute.typeScaleStyleButtonLetterSpacing;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleButtonLineHeightMultiplier = global::WelneRo.Mitenex.Droid.Resource.Attribute.typeScaleStyleButtonLineHeightMultiplier;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleCaptionAllCaps = global::WelneRo.Mitenex.Droid.Resource.Attribute.typeScaleStyleCaptionAllCaps;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleCaptionFont = global::WelneRo.Mitenex.Droid.Resource.Attribute.typeScaleStyleCaptionFont;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleCaptionFontSize = global::WelneRo.Mitenex.Droid.Resource.Attribute.typeScaleStyleCaptionFontSize;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleCaptionLetterSpacing = global::WelneRo.Mitenex.Droid.Resource.Attribute.typeScaleStyleCaptionLetterSpacing;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleCaptionLineHeightMultiplier = global::WelneRo.Mitenex.Droid.Resource.Attribute.typeScaleStyleCaptionLineHeightMultiplier;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleH1HeadlineAllCaps = global::WelneRo.Mitenex.Droid.Resource.Attribute.typeScaleStyleH1HeadlineAllCaps;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleH1HeadlineFont = global::WelneRo.Mitenex.Droid.Resource.Attribute.typeScaleStyleH1HeadlineFont;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleH1HeadlineFontSize = global::WelneRo.Mitenex.Droid.Resource.Attribute.typeScaleStyleH1HeadlineFontSize;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleH1HeadlineLetterSpacing = global::WelneRo.Mitenex.Droid.Resource.Attribute.typeScaleStyleH1HeadlineLetterSpacing;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleH1HeadlineLineHeightMultiplier = global::WelneRo.Mitenex.Droid.Resource.Attribute.typeScaleStyleH1HeadlineLineHeightMultiplier;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleH2HeadlineAllCaps = global::WelneRo.Mitenex.Droid.Resource.Attribute.typeScaleStyleH2HeadlineAllCaps;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleH2HeadlineFont = global::WelneRo.Mitenex.Droid.Resource.Attribute.typeScaleStyleH2HeadlineFont;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleH2HeadlineFontSize = global::WelneRo.Mitenex.Droid.Resource.Attribute.typeScaleStyleH2HeadlineFontSize;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleH2HeadlineLetterSpacing = global::WelneRo.Mitenex.Droid.Resource.Attribute.typeScaleStyleH2HeadlineLetterSpacing;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleH2HeadlineLineHeightMultiplier = global::WelneRo.Mitenex.Droid.Resource.Attribute.typeScaleStyleH2HeadlineLineHeightMultiplier;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleH3HeadlineAllCaps = global::WelneRo.Mitenex.Droid.Resource.Attribute.typeScaleStyleH3HeadlineAllCaps;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleH3HeadlineFont = global::WelneRo.Mitenex.Droid.Resource.Attribute.typeScaleStyleH3HeadlineFont;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleH3HeadlineFontSize = global::WelneRo.Mitenex.Droid.Resource.Attribute.typeScaleStyleH3HeadlineFontSize;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleH3HeadlineLetterSpacing = global::WelneRo.Mitenex.Droid.Resource.Attribute.typeScaleStyleH3HeadlineLetterSpacing;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleH3HeadlineLineHeightMultiplier = global::WelneRo.Mitenex.Droid.Resource.Attribute.typeScaleStyleH3HeadlineLineHeightMultiplier;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleH4HeadlineAllCaps = global::WelneRo.Mitenex.Droid.Resource.Attribute.typeScaleStyleH4HeadlineAllCaps;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleH4HeadlineFont = global::WelneRo.Mitenex.Droid.Resource.Attribute.typeScaleStyleH4HeadlineFont;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleH4HeadlineFontSize = global::WelneRo.Mitenex.Droid.Resource.Attribute.typeScaleStyleH4HeadlineFontSize;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleH4HeadlineLetterSpacing = global::WelneRo.Mitenex.Droid.Resource.Attribute.typeScaleStyleH4HeadlineLetterSpacing;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleH4HeadlineLineHeightMultiplier = global::WelneRo.Mitenex.Droid.Resource.Attribute.typeScaleStyleH4HeadlineLineHeightMultiplier;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleH5HeadlineAllCaps = global::WelneRo.Mitenex.Droid.Resource.Attribute.typeScaleStyleH5HeadlineAllCaps;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleH5HeadlineFont = global::WelneRo.Mitenex.Droid.Resource.Attribute.typeScaleStyleH5HeadlineFont;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleH5HeadlineFontSize = global::WelneRo.Mitenex.Droid.Resource.Attribute.typeScaleStyleH5HeadlineFontSize;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleH5HeadlineLetterSpacing = global::WelneRo.Mitenex.Droid.Resource.Attribute.typeScaleStyleH5HeadlineLetterSpacing;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleH5HeadlineLineHeightMultiplier = global::WelneRo.Mitenex.Droid.Resource.Attribute.typeScaleStyleH5HeadlineLineHeightMultiplier;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleH6HeadlineAllCaps = global::WelneRo.Mitenex.Droid.Resource.Attribute.typeScaleStyleH6HeadlineAllCaps;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleH6HeadlineFont = global::WelneRo.Mitenex.Droid.Resource.Attribute.typeScaleStyleH6HeadlineFont;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleH6HeadlineFontSize = global::WelneRo.Mitenex.Droid.Resource.Attribute.typeScaleStyleH6HeadlineFontSize;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleH6HeadlineLetterSpacing = global::WelneRo.Mitenex.Droid.Resource.Attribute.typeScaleStyleH6HeadlineLetterSpacing;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleH6HeadlineLineHeightMultiplier = global::WelneRo.Mitenex.Droid.Resource.Attribute.typeScaleStyleH6HeadlineLineHeightMultiplier;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleOverline1AllCaps = global::WelneRo.Mitenex.Droid.Resource.Attribute.typeScaleStyleOverline1AllCaps;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleOverline1Font = global::WelneRo.Mitenex.Droid.Resource.Attribute.typeScaleStyleOverline1Font;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleOverline1FontSize = global::WelneRo.Mitenex.Droid.Resource.Attribute.typeScaleStyleOverline1FontSize;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleOverline1LetterSpacing = global::WelneRo.Mitenex.Droid.Resource.Attribute.typeScaleStyleOverline1LetterSpacing;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleOverline1LineHeightMultiplier = global::WelneRo.Mitenex.Droid.Resource.Attribute.typeScaleStyleOverline1LineHeightMultiplier;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleOverline2AllCaps = global::WelneRo.Mitenex.Droid.Resource.Attribute.typeScaleStyleOverline2AllCaps;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleOverline2Font = global::WelneRo.Mitenex.Droid.Resource.Attribute.typeScaleStyleOverline2Font;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleOverline2FontSize = global::WelneRo.Mitenex.Droid.Resource.Attribute.typeScaleStyleOverline2FontSize;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleOverline2LetterSpacing = global::WelneRo.Mitenex.Droid.Resource.Attribute.typeScaleStyleOverline2LetterSpacing;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleOverline2LineHeightMultiplier = global::WelneRo.Mitenex.Droid.Resource.Attribute.typeScaleStyleOverline2LineHeightMultiplier;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleStylizedHeadlineAllCaps = global::WelneRo.Mitenex.Droid.Resource.Attribute.typeScaleStyleStylizedHeadlineAllCaps;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleStylizedHeadlineFont = global::WelneRo.Mitenex.Droid.Resource.Attribute.typeScaleStyleStylizedHeadlineFont;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleStylizedHeadlineFontSize = global::WelneRo.Mitenex.Droid.Resource.Attribute.typeScaleStyleStylizedHeadlineFontSize;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleStylizedHeadlineLetterSpacing = global::WelneRo.Mitenex.Droid.Resource.Attribute.typeScaleStyleStylizedHeadlineLetterSpacing;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleStylizedHeadlineLineHeightMultiplier = global::WelneRo.Mitenex.Droid.Resource.Attribute.typeScaleStyleStylizedHeadlineLineHeightMultiplier;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleSubtitle1AllCaps = global::WelneRo.Mitenex.Droid.Resource.Attribute.typeScaleStyleSubtitle1AllCaps;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleSubtitle1Font = global::WelneRo.Mitenex.Droid.Resource.Attribute.typeScaleStyleSubtitle1Font;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleSubtitle1FontSize = global::WelneRo.Mitenex.Droid.Resource.Attribute.typeScaleStyleSubtitle1FontSize;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleSubtitle1LetterSpacing = global::WelneRo.Mitenex.Droid.Resource.Attribute.typeScaleStyleSubtitle1LetterSpacing;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleSubtitle1LineHeightMultiplier = global::WelneRo.Mitenex.Droid.Resource.Attribute.typeScaleStyleSubtitle1LineHeightMultiplier;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleSubtitle2AllCaps = global::WelneRo.Mitenex.Droid.Resource.Attribute.typeScaleStyleSubtitle2AllCaps;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleSubtitle2Font = global::WelneRo.Mitenex.Droid.Resource.Attribute.typeScaleStyleSubtitle2Font;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleSubtitle2FontSize = global::WelneRo.Mitenex.Droid.Resource.Attribute.typeScaleStyleSubtitle2FontSize;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleSubtitle2LetterSpacing = global::WelneRo.Mitenex.Droid.Resource.Attribute.typeScaleStyleSubtitle2LetterSpacing;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleSubtitle2LineHeightMultiplier = global::WelneRo.Mitenex.Droid.Resource.Attribute.typeScaleStyleSubtitle2LineHeightMultiplier;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleTagAllCaps = global::WelneRo.Mitenex.Droid.Resource.Attribute.typeScaleStyleTagAllCaps;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleTagFont = global::WelneRo.Mitenex.Droid.Resource.Attribute.typeScaleStyleTagFont;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleTagFontSize = global::WelneRo.Mitenex.Droid.Resource.Attribute.typeScaleStyleTagFontSize;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleTagLetterSpacing = global::WelneRo.Mitenex.Droid.Resource.Attribute.typeScaleStyleTagLetterSpacing;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleTagLineHeightMultiplier = global::WelneRo.Mitenex.Droid.Resource.Attribute.typeScaleStyleTagLineHeightMultiplier;
			global::WelneRo.Framework.Theme.Resource.Attribute.useCompatPadding = global::WelneRo.Mitenex.Droid.Resource.Attribute.useCompatPadding;
			global::WelneRo.Framework.Theme.Resource.Attribute.viewInflaterClass = global::WelneRo.Mitenex.Droid.Resource.Attribute.viewInflaterClass;
			global::WelneRo.Framework.Theme.Resource.Attribute.voiceIcon = global::WelneRo.Mitenex.Droid.Resource.Attribute.voiceIcon;
			global::WelneRo.Framework.Theme.Resource.Attribute.windowActionBar = global::WelneRo.Mitenex.Droid.Resource.Attribute.windowActionBar;
			global::WelneRo.Framework.Theme.Resource.Attribute.windowActionBarOverlay = global::WelneRo.Mitenex.Droid.Resource.Attribute.windowActionBarOverlay;
			global::WelneRo.Framework.Theme.Resource.Attribute.windowActionModeOverlay = global::WelneRo.Mitenex.Droid.Resource.Attribute.windowActionModeOverlay;
			global::WelneRo.Framework.Theme.Resource.Attribute.windowFixedHeightMajor = global::WelneRo.Mitenex.Droid.Resource.Attribute.windowFixedHeightMajor;
			global::WelneRo.Framework.Theme.Resource.Attribute.windowFixedHeightMinor = global::WelneRo.Mitenex.Droid.Resource.Attribute.windowFixedHeightMinor;
			global::WelneRo.Framework.Theme.Resource.Attribute.windowFixedWidthMajor = global::WelneRo.Mitenex.Droid.Resource.Attribute.windowFixedWidthMajor;
			global::WelneRo.Framework.Theme.Resource.Attribute.windowFixedWidthMinor = global::WelneRo.Mitenex.Droid.Resource.Attribute.windowFixedWidthMinor;
			global::WelneRo.Framework.Theme.Resource.Attribute.windowMinWidthMajor = global::WelneRo.Mitenex.Droid.Resource.Attribute.windowMinWidthMajor;
			global::WelneRo.Framework.Theme.Resource.Attribute.windowMinWidthMinor = global::WelneRo.Mitenex.Droid.Resource.Attribute.windowMinWidthMinor;
			global::WelneRo.Framework.Theme.Resource.Attribute.windowNoTitle = global::WelneRo.Mitenex.Droid.Resource.Attribute.windowNoTitle;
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
			
			// aapt resource value: 0x7F06C000
			public static int brand_orange = 2131148800;
			
			// aapt resource value: 0x7F06C001
			public static int brand_orange_gradient_to = 2131148801;
			
			// aapt resource value: 0x7F06C002
			public static int customize_product_item_background_color = 2131148802;
			
			// aapt resource value: 0x7F06C003
			public static int customize_product_modifier_selected_item_background_color = 2131148803;
			
			// aapt resource value: 0x7F06C004
			public static int main = 2131148804;
			
			// aapt resource value: 0x7F06C005
			public static int mitenex_dark_gray_4 = 2131148805;
			
			// aapt resource value: 0x7F06C006
			public static int mitenex_red = 2131148806;
			
			// aapt resource value: 0x7F06C007
			public static int textColorOnPrimary = 2131148807;
			
			// aapt resource value: 0x7F06C008
			public static int textColorPrimary = 2131148808;
			
			// aapt resource value: 0x7F061000
			public static int transparent = 2131103744;
			
			// aapt resource value: 0x7F06C009
			public static int white = 2131148809;
			
			
			// aapt resource value: 0x7F06C00A
			public static int error = 2131148810;
			
			// aapt resource value: 0x7F06C00B
			public static int on_secondary = 2131148811;
			
			// aapt resource value: 0x7F06C00C
			public static int primary = 2131148812;
			
			// aapt resource value: 0x7F06C00D
			public static int secondary = 2131148813;
			
			// aapt resource value: 0x7F06C00E
			public static int sunset = 2131148814;
			
			// aapt resource value: 0x7F06C00F
			public static int surface = 2131148815;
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
			
			// aapt resource value: 0x7F07C000
			public static int combo_image_size = 2131214336;
			
			// aapt resource value: 0x7F07C001
			public static int combo_item_width = 2131214337;
			
			// aapt resource value: 0x7F06012E
			public static int combo_group_product_column_width = 2131099950;
			
			// aapt resource value: 0x7F072000
			public static int inset1x = 2131173376;
			
			// aapt resource value: 0x7F072001
			public static int inset2x = 2131173377;
			
			// aapt resource value: 0x7F071002
			public static int size13_5x = 2131169282;
			
			// aapt resource value: 0x7F071003
			public static int size20_5x = 2131169283;
			
			// aapt resource value: 0x7F071004
			public static int size5_5x = 2131169284;
			
			// aapt resource value: 0x7F071005
			public static int size8_5x = 2131169285;
			
			// aapt resource value: 0x7F07C002
			public static int welcomeTextLineSpacingAuthorizeFirstName = 2131214338;
			
			// aapt resource value: 0x7F07C003
			public static int welcomeTextLineSpacingAuthorizeGeneric = 2131214339;
			
			// aapt resource value: 0x7F07C004
			public static int welcome_my_mitenex_header_height = 2131214340;
			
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
			
			// aapt resource value: 0x7F08C000
			public static int content2_border = 2131279872;
			
			// aapt resource value: 0x7F08C001
			public static int content2_border_selected = 2131279873;
			
			// aapt resource value: 0x7F081000
			public static int ic_alert_24 = 2131234816;
			
			// aapt resource value: 0x7F081001
			public static int ic_back_24 = 2131234817;
			
			// aapt resource value: 0x7F081002
			public static int ic_caution_24 = 2131234818;
			
			// aapt resource value: 0x7F081003
			public static int ic_disclosure_indicator_small_24 = 2131234819;
			
			// aapt resource value: 0x7F081004
			public static int ic_edit_24 = 2131234820;
			
			// aapt resource value: 0x7F081005
			public static int ic_favorite_empty_24 = 2131234821;
			
			// aapt resource value: 0x7F081006
			public static int ic_favorite_filled_24 = 2131234822;
			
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
			
			// aapt resource value: 0x7F08C002
			public static int item_background = 2131279874;
			
			// aapt resource value: 0x7F08C003
			public static int item_selected_background = 2131279875;
			
			// aapt resource value: 0x7F08C004
			public static int overlay_product_size_rounded = 2131279876;
			
			// aapt resource value: 0x7F08C005
			public static int section_button_selected_shape = 2131279877;
			
			// aapt resource value: 0x7F08C006
			public static int section_button_shape = 2131279878;
			
			// aapt resource value: 0x7F08C007
			public static int selected_size_border = 2131279879;
			
			// aapt resource value: 0x7F082000
			public static int top_bar_shadow_pattern = 2131238912;
			
			
			// aapt resource value: 0x7F08C008
			public static int ic_arrow_down = 2131279880;
			
			// aapt resource value: 0x7F08C009
			public static int ic_arrow_up = 2131279881;
			
			// aapt resource value: 0x7F08C00A
			public static int notification_icon = 2131279882;
			
			// aapt resource value: 0x7F08C00B
			public static int modifiers_group_item_extra_background = 2131279883;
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
			
			// aapt resource value: 0x7F0BC000
			public static int AcceptTermsCheckBox = 2131476480;
			
			// aapt resource value: 0x7F0BC001
			public static int AcceptTermsErrorImageView = 2131476481;
			
			// aapt resource value: 0x7F0BC002
			public static int AcceptTermsErrorTextView = 2131476482;
			
			// aapt resource value: 0x7F0BC003
			public static int ActivityIndicatorView = 2131476483;
			
			// aapt resource value: 0x7F0B1000
			public static int BackToMapImageButton = 2131431424;
			
			// aapt resource value: 0x7F0BC004
			public static int BirthdayEditTextView = 2131476484;
			
			// aapt resource value: 0x7F0BC005
			public static int CaliforniaPrivacyNoticeButton = 2131476485;
			
			// aapt resource value: 0x7F0B1001
			public static int ChangeMapModeImageButton = 2131431425;
			
			// aapt resource value: 0x7F0BC006
			public static int ConfirmPasswordEditTextView = 2131476486;
			
			// aapt resource value: 0x7F0BC007
			public static int ContentScrollView = 2131476487;
			
			// aapt resource value: 0x7F0BC008
			public static int ContinueWithFacebookButton = 2131476488;
			
			// aapt resource value: 0x7F0BC009
			public static int CreateAccountButton = 2131476489;
			
			// aapt resource value: 0x7F0BC00A
			public static int DoNotSellMyInfoButton = 2131476490;
			
			// aapt resource value: 0x7F0BC00B
			public static int EmailEditTextLayout = 2131476491;
			
			// aapt resource value: 0x7F0BC00C
			public static int EmailEditTextView = 2131476492;
			
			// aapt resource value: 0x7F0BC00D
			public static int EmailNotificationsCheckBox = 2131476493;
			
			// aapt resource value: 0x7F0BC00E
			public static int EmailNotificationsHelperTextView = 2131476494;
			
			// aapt resource value: 0x7F0BC00F
			public static int FirstNameEditTextView = 2131476495;
			
			// aapt resource value: 0x7F0BC010
			public static int FooterTitleTextView = 2131476496;
			
			// aapt resource value: 0x7F0BC011
			public static int ForgotPasswordButton = 2131476497;
			
			// aapt resource value: 0x7F0BC012
			public static int GetStartedLinkButton = 2131476498;
			
			// aapt resource value: 0x7F0BC013
			public static int GuestRewardsContainer = 2131476499;
			
			// aapt resource value: 0x7F0BC014
			public static int GuestRewardsRecyclerView = 2131476500;
			
			// aapt resource value: 0x7F0BC015
			public static int LastNameEditTextView = 2131476501;
			
			// aapt resource value: 0x7F0B1002
			public static int LoadingLayout = 2131431426;
			
			// aapt resource value: 0x7F0BC016
			public static int LoginButton = 2131476502;
			
			// aapt resource value: 0x7F0BC017
			public static int LoginErrorMessageTextView = 2131476503;
			
			// aapt resource value: 0x7F0BC018
			public static int OrderButton = 2131476504;
			
			// aapt resource value: 0x7F0BC019
			public static int PasswordEditTextLayout = 2131476505;
			
			// aapt resource value: 0x7F0BC01A
			public static int PasswordEditTextView = 2131476506;
			
			// aapt resource value: 0x7F0BC01B
			public static int PhoneNumberEditTextView = 2131476507;
			
			// aapt resource value: 0x7F0BC01C
			public static int PointsConversionTextView = 2131476508;
			
			// aapt resource value: 0x7F0BC01D
			public static int PointsConversionThresholdTextView = 2131476509;
			
			// aapt resource value: 0x7F0BC01E
			public static int PrivacyPolicyButton = 2131476510;
			
			// aapt resource value: 0x7F0BC01F
			public static int ReferFriendButton = 2131476511;
			
			// aapt resource value: 0x7F0BC020
			public static int ReferralCodeEditTextView = 2131476512;
			
			// aapt resource value: 0x7F0BC021
			public static int RequiredFieldsFootnoteTextView = 2131476513;
			
			// aapt resource value: 0x7F0B1003
			public static int SearchBar = 2131431427;
			
			// aapt resource value: 0x7F0BC022
			public static int SignUpToolbar = 2131476514;
			
			// aapt resource value: 0x7F0BC023
			public static int SocialAdditionalInfoRequestDescriptionTextView = 2131476515;
			
			// aapt resource value: 0x7F0BC024
			public static int SocialButtonsGroup = 2131476516;
			
			// aapt resource value: 0x7F0B1004
			public static int StoreDetailsNoDistanceView = 2131431428;
			
			// aapt resource value: 0x7F0B1005
			public static int StoreListRecyclerView = 2131431429;
			
			// aapt resource value: 0x7F0BC025
			public static int TermsAndConditionsButton = 2131476517;
			
			// aapt resource value: 0x7F0BC026
			public static int TitleTextView = 2131476518;
			
			// aapt resource value: 0x7F0BC027
			public static int ToolbarLayout = 2131476519;
			
			// aapt resource value: 0x7F0BC028
			public static int actionButton = 2131476520;
			
			// aapt resource value: 0x7F0BC029
			public static int actionTextView = 2131476521;
			
			// aapt resource value: 0x7F0B1006
			public static int action_button = 2131431430;
			
			// aapt resource value: 0x7F0BC02A
			public static int action_menu = 2131476522;
			
			// aapt resource value: 0x7F0BC02B
			public static int action_tv = 2131476523;
			
			// aapt resource value: 0x7F0BC02C
			public static int activityIndicator = 2131476524;
			
			// aapt resource value: 0x7F0BC02D
			public static int activityIndicatorView = 2131476525;
			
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
			
			// aapt resource value: 0x7F0BC0CE
			public static int add_special_instructions_edit_text = 2131476686;
			
			// aapt resource value: 0x7F0BC02E
			public static int add_special_instructions_text_input_layout = 2131476526;
			
			// aapt resource value: 0x7F0BC02F
			public static int addition_info_text_view = 2131476527;
			
			// aapt resource value: 0x7F0BC030
			public static int additional_info_text_view = 2131476528;
			
			// aapt resource value: 0x7F0B2001
			public static int alert_flyout_accept_button = 2131435521;
			
			// aapt resource value: 0x7F0B2002
			public static int alert_flyout_description_text_view = 2131435522;
			
			// aapt resource value: 0x7F0B2003
			public static int alert_flyout_title_text_view = 2131435523;
			
			// aapt resource value: 0x7F0BC031
			public static int alert_image_view = 2131476529;
			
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
			
			// aapt resource value: 0x7F0BC032
			public static int amountTextView = 2131476530;
			
			// aapt resource value: 0x7F0BC033
			public static int available_rewards_description_textview = 2131476531;
			
			// aapt resource value: 0x7F0BC034
			public static int available_rewards_items_view = 2131476532;
			
			// aapt resource value: 0x7F0BC035
			public static int b_learnMore = 2131476533;
			
			// aapt resource value: 0x7F0BC036
			public static int b_placeFirstOrder = 2131476534;
			
			// aapt resource value: 0x7F0BC037
			public static int backgroundImage = 2131476535;
			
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
			
			// aapt resource value: 0x7F0BC038
			public static int borderView = 2131476536;
			
			// aapt resource value: 0x7F0BC039
			public static int border_view = 2131476537;
			
			// aapt resource value: 0x7F0BC03A
			public static int bottomContainer = 2131476538;
			
			// aapt resource value: 0x7F0B2004
			public static int button_stack_primary_button = 2131435524;
			
			// aapt resource value: 0x7F0B2005
			public static int button_stack_secondary_button = 2131435525;
			
			// aapt resource value: 0x7F0BC03B
			public static int californiaPrivacyNoticeButton = 2131476539;
			
			// aapt resource value: 0x7F0BC03C
			public static int caloriesTextView = 2131476540;
			
			// aapt resource value: 0x7F0BC03D
			public static int calories_tv = 2131476541;
			
			// aapt resource value: 0x7F0BC03E
			public static int cateringButton = 2131476542;
			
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
			
			// aapt resource value: 0x7F0B105D
			public static int change_location_confirmation_button = 2131431517;
			
			// aapt resource value: 0x7F0B105E
			public static int change_location_confirmation_location_settings_view = 2131431518;
			
			// aapt resource value: 0x7F0B105F
			public static int change_payment_method_textview_legacy = 2131431519;
			
			// aapt resource value: 0x7F0BC03F
			public static int check_mark_iv = 2131476543;
			
			// aapt resource value: 0x7F0B1060
			public static int checkout_payment_methods_credit_card_view = 2131431520;
			
			// aapt resource value: 0x7F0B1061
			public static int checkout_payment_methods_credit_card_view_legacy = 2131431521;
			
			// aapt resource value: 0x7F0BC040
			public static int choice_item_border = 2131476544;
			
			// aapt resource value: 0x7F0BC041
			public static int choice_item_name = 2131476545;
			
			// aapt resource value: 0x7F0BC042
			public static int closeButton = 2131476546;
			
			// aapt resource value: 0x7F0B2006
			public static int close_button = 2131435526;
			
			// aapt resource value: 0x7F0BC043
			public static int comboDescriptionTextView = 2131476547;
			
			// aapt resource value: 0x7F0BC044
			public static int comboHeaderTextView = 2131476548;
			
			// aapt resource value: 0x7F0BC045
			public static int comboImageView = 2131476549;
			
			// aapt resource value: 0x7F0BC046
			public static int comboPriceTextView = 2131476550;
			
			// aapt resource value: 0x7F0BC047
			public static int comboToggleButton = 2131476551;
			
			// aapt resource value: 0x7F09039B
			public static int combo_group_header_text_view = 2131297179;
			
			// aapt resource value: 0x7F09039A
			public static int combo_group_inline_message_view = 2131297178;
			
			// aapt resource value: 0x7F09039C
			public static int combo_group_products_recycler_view = 2131297180;
			
			// aapt resource value: 0x7F09039D
			public static int combo_group_view_all_button = 2131297181;
			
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
			
			// aapt resource value: 0x7F0BC048
			public static int content = 2131476552;
			
			// aapt resource value: 0x7F0BC049
			public static int contentFrameLayout = 2131476553;
			
			// aapt resource value: 0x7F0BC04A
			public static int contentTitleTextView = 2131476554;
			
			// aapt resource value: 0x7F0BC04B
			public static int continue_button = 2131476555;
			
			// aapt resource value: 0x7F0BC04C
			public static int continue_to_cart_button = 2131476556;
			
			// aapt resource value: 0x7F0BC04D
			public static int cost_tv = 2131476557;
			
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
			
			// aapt resource value: 0x7F0BC04E
			public static int description = 2131476558;
			
			// aapt resource value: 0x7F0BC04F
			public static int descriptionTextView = 2131476559;
			
			// aapt resource value: 0x7F0B1073
			public static int description_text_view = 2131431539;
			
			// aapt resource value: 0x7F0BC050
			public static int doNotSellMyInfoButton = 2131476560;
			
			// aapt resource value: 0x7F0BC051
			public static int drawerLayout = 2131476561;
			
			// aapt resource value: 0x7F0BC052
			public static int earnPointsImageView = 2131476562;
			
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
			
			// aapt resource value: 0x7F0BC053
			public static int email_edit_text = 2131476563;
			
			// aapt resource value: 0x7F0BC054
			public static int emptyStateView = 2131476564;
			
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
			
			// aapt resource value: 0x7F0BC055
			public static int empty_state_view = 2131476565;
			
			// aapt resource value: 0x7F0BC056
			public static int emptystate_view = 2131476566;
			
			// aapt resource value: 0x7F0BC057
			public static int extra_container_layout = 2131476567;
			
			// aapt resource value: 0x7F0BC058
			public static int faqsButton = 2131476568;
			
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
			
			// aapt resource value: 0x7F0BC059
			public static int favoritesAndRecentsButton = 2131476569;
			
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
			
			// aapt resource value: 0x7F0BC05A
			public static int feedbackButton = 2131476570;
			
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
			
			// aapt resource value: 0x7F0BC05B
			public static int forgot_password_activity_indicator = 2131476571;
			
			// aapt resource value: 0x7F0BC05C
			public static int forgot_password_create_account_button = 2131476572;
			
			// aapt resource value: 0x7F0BC05D
			public static int forgot_password_email_sent_container = 2131476573;
			
			// aapt resource value: 0x7F0BC05E
			public static int forgot_password_send_email_button = 2131476574;
			
			// aapt resource value: 0x7F0BC05F
			public static int forgot_password_send_email_container = 2131476575;
			
			// aapt resource value: 0x7F0B10A5
			public static int gift_card_payment_methods_cards_recyclerView = 2131431589;
			
			// aapt resource value: 0x7F0BC060
			public static int go_to_my_rewards_button = 2131476576;
			
			// aapt resource value: 0x7F0BC061
			public static int gr_startOrder = 2131476577;
			
			// aapt resource value: 0x7F0BC062
			public static int guestReward = 2131476578;
			
			// aapt resource value: 0x7F0BC063
			public static int hamburgerMenu = 2131476579;
			
			// aapt resource value: 0x7F0BC064
			public static int helpButton = 2131476580;
			
			// aapt resource value: 0x7F0BC065
			public static int heroImageView = 2131476581;
			
			// aapt resource value: 0x7F0BC066
			public static int homeButton = 2131476582;
			
			// aapt resource value: 0x7F0BC067
			public static int imageView = 2131476583;
			
			// aapt resource value: 0x7F0B10A6
			public static int image_card_image_view = 2131431590;
			
			// aapt resource value: 0x7F0B2021
			public static int in_app_error_notification_close_button = 2131435553;
			
			// aapt resource value: 0x7F0B2022
			public static int in_app_error_notification_message_text_view = 2131435554;
			
			// aapt resource value: 0x7F0B2023
			public static int in_app_message_notification_close_button = 2131435555;
			
			// aapt resource value: 0x7F0B2024
			public static int in_app_message_notification_message_text_view = 2131435556;
			
			// aapt resource value: 0x7F0B10A7
			public static int indicator_progress_bar = 2131431591;
			
			// aapt resource value: 0x7F0BC068
			public static int infoButton = 2131476584;
			
			// aapt resource value: 0x7F0BC069
			public static int infoTextView = 2131476585;
			
			// aapt resource value: 0x7F0B10A8
			public static int informationview_container_viewgroup = 2131431592;
			
			// aapt resource value: 0x7F0B10A9
			public static int informationview_description_textview = 2131431593;
			
			// aapt resource value: 0x7F0B10AA
			public static int informationview_icon_imageview = 2131431594;
			
			// aapt resource value: 0x7F0B10AB
			public static int inline_message_text = 2131431595;
			
			// aapt resource value: 0x7F0BC06A
			public static int iv_welcomeDrink = 2131476586;
			
			// aapt resource value: 0x7F0B10AC
			public static int layout_location_details_activity_indicator_view = 2131431596;
			
			// aapt resource value: 0x7F0B10AD
			public static int layout_location_details_map_fragment = 2131431597;
			
			// aapt resource value: 0x7F0B10AE
			public static int layout_location_details_select_button = 2131431598;
			
			// aapt resource value: 0x7F0B10AF
			public static int layout_location_details_working_hours_recyclerview = 2131431599;
			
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
			
			// aapt resource value: 0x7F0BC06B
			public static int loginButton = 2131476587;
			
			// aapt resource value: 0x7F0B10F0
			public static int lost_product_error_submit_button = 2131431664;
			
			// aapt resource value: 0x7F0B10F1
			public static int lost_product_item = 2131431665;
			
			// aapt resource value: 0x7F0B10F2
			public static int lost_product_recycler_view = 2131431666;
			
			// aapt resource value: 0x7F0BC06C
			public static int loyaltyBarMoving = 2131476588;
			
			// aapt resource value: 0x7F0BC06D
			public static int loyaltyBarView = 2131476589;
			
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
			
			// aapt resource value: 0x7F0BC06E
			public static int menuButton = 2131476590;
			
			// aapt resource value: 0x7F0BC06F
			public static int menu__product_details__bar__apply = 2131476591;
			
			// aapt resource value: 0x7F0BC070
			public static int menu__product_details__bar__basket = 2131476592;
			
			// aapt resource value: 0x7F0BC071
			public static int menu__product_details__bar__calories = 2131476593;
			
			// aapt resource value: 0x7F0BC072
			public static int menu__product_details__bar__price = 2131476594;
			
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
			
			// aapt resource value: 0x7F0BC073
			public static int modifiersRecyclerView = 2131476595;
			
			// aapt resource value: 0x7F0BC074
			public static int modifiers_group_item_additional_info_textview = 2131476596;
			
			// aapt resource value: 0x7F0BC075
			public static int modifiers_group_item_extra_constraintlayout = 2131476597;
			
			// aapt resource value: 0x7F0BC076
			public static int modifiers_group_item_homewrecker_badge_imageview = 2131476598;
			
			// aapt resource value: 0x7F0BC077
			public static int modifiers_group_item_selection_mark_imageview = 2131476599;
			
			// aapt resource value: 0x7F0BC078
			public static int modifiers_group_item_thumbnail_imageview = 2131476600;
			
			// aapt resource value: 0x7F0BC079
			public static int modifiers_group_item_title_textview = 2131476601;
			
			// aapt resource value: 0x7F0BC07A
			public static int myRewardsButton = 2131476602;
			
			// aapt resource value: 0x7F0BC07B
			public static int myRewardsCounterTextView = 2131476603;
			
			// aapt resource value: 0x7F0BC07C
			public static int nameTextView = 2131476604;
			
			// aapt resource value: 0x7F0BC07D
			public static int name_meal_text_input_layout = 2131476605;
			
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
			
			// aapt resource value: 0x7F0B1107
			public static int nutrition_information_products_nutritions_recyclerview = 2131431687;
			
			// aapt resource value: 0x7F0B1108
			public static int order_bar_arrow_image_view = 2131431688;
			
			// aapt resource value: 0x7F0B1109
			public static int order_bar_basket = 2131431689;
			
			// aapt resource value: 0x7F0B110A
			public static int order_bar_location_action_text_view = 2131431690;
			
			// aapt resource value: 0x7F0B110B
			public static int order_bar_location_address_text_view = 2131431691;
			
			// aapt resource value: 0x7F0BC07E
			public static int order_bar_view = 2131476606;
			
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
			
			// aapt resource value: 0x7F0BC07F
			public static int order_more_button = 2131476607;
			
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
			
			// aapt resource value: 0x7F0BC080
			public static int pointsCountTextView = 2131476608;
			
			// aapt resource value: 0x7F0BC081
			public static int priceCaloriesContainer = 2131476609;
			
			// aapt resource value: 0x7F0BC082
			public static int priceTextView = 2131476610;
			
			// aapt resource value: 0x7F0BC083
			public static int privacyPolicyButton = 2131476611;
			
			// aapt resource value: 0x7F0BC084
			public static int productDetailsBar = 2131476612;
			
			// aapt resource value: 0x7F0BC085
			public static int productDetailsBarSegmentRoot = 2131476613;
			
			// aapt resource value: 0x7F0BC086
			public static int productDetailsRecyclerView = 2131476614;
			
			// aapt resource value: 0x7F0BC087
			public static int productDetailsToolbar = 2131476615;
			
			// aapt resource value: 0x7F0BC088
			public static int productSizesRecyclerView = 2131476616;
			
			// aapt resource value: 0x7F0BC089
			public static int product_iv = 2131476617;
			
			// aapt resource value: 0x7F0BC08A
			public static int profileAndSettingsButton = 2131476618;
			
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
			
			// aapt resource value: 0x7F0BC08B
			public static int recyclerView = 2131476619;
			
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
			
			// aapt resource value: 0x7F0BC08C
			public static int return_button = 2131476620;
			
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
			
			// aapt resource value: 0x7F0BC08D
			public static int rewards_indicator_view = 2131476621;
			
			// aapt resource value: 0x7F0BC08E
			public static int rewards_order_bar = 2131476622;
			
			// aapt resource value: 0x7F0BC08F
			public static int rewards_recyclerview = 2131476623;
			
			// aapt resource value: 0x7F0BC090
			public static int rewards_toolbar = 2131476624;
			
			// aapt resource value: 0x7F0BC091
			public static int rewards_toolbar_title = 2131476625;
			
			// aapt resource value: 0x7F0BC092
			public static int sbtn_welcome_favorites = 2131476626;
			
			// aapt resource value: 0x7F0BC093
			public static int sbtn_welcome_menu = 2131476627;
			
			// aapt resource value: 0x7F0BC094
			public static int sbtn_welcome_recents = 2131476628;
			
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
			
			// aapt resource value: 0x7F0BC095
			public static int selectLocationButton = 2131476629;
			
			// aapt resource value: 0x7F0BC096
			public static int select_button = 2131476630;
			
			// aapt resource value: 0x7F0BC097
			public static int select_cancel_product_button = 2131476631;
			
			// aapt resource value: 0x7F0B11E7
			public static int select_location_title_textview = 2131431911;
			
			// aapt resource value: 0x7F0B11E8
			public static int select_location_toolbar = 2131431912;
			
			// aapt resource value: 0x7F0BC098
			public static int select_product_button = 2131476632;
			
			// aapt resource value: 0x7F0BC099
			public static int selectedImageView = 2131476633;
			
			// aapt resource value: 0x7F0BC09A
			public static int selection_indicator = 2131476634;
			
			// aapt resource value: 0x7F0BC09B
			public static int selection_mark_image_view = 2131476635;
			
			// aapt resource value: 0x7F0B11E9
			public static int settingsnavigationbutton_title_textview = 2131431913;
			
			// aapt resource value: 0x7F0BC09C
			public static int sideBarMenuAuthorizedContainerView = 2131476636;
			
			// aapt resource value: 0x7F0BC09D
			public static int sideBarMenuHeaderAvatarImage = 2131476637;
			
			// aapt resource value: 0x7F0BC09E
			public static int sideBarMenuHeaderCloseButton = 2131476638;
			
			// aapt resource value: 0x7F0BC09F
			public static int sideBarMenuHeaderView = 2131476639;
			
			// aapt resource value: 0x7F0BC0A0
			public static int sideBarMenuUnauthorizedContainerView = 2131476640;
			
			// aapt resource value: 0x7F0BC0A1
			public static int sideBarMenuWelcomeMessageText = 2131476641;
			
			// aapt resource value: 0x7F0BC0A2
			public static int sideBarMenuWelcomeSubtextText = 2131476642;
			
			// aapt resource value: 0x7F0BC0A3
			public static int sideBarUnauthorizedLearnMoreButton = 2131476643;
			
			// aapt resource value: 0x7F0BC0A4
			public static int sideBarUnauthorizedLoginButton = 2131476644;
			
			// aapt resource value: 0x7F0BC0A5
			public static int sideBarUnauthorizedSignUpButton = 2131476645;
			
			// aapt resource value: 0x7F0BC0A6
			public static int signUpButton = 2131476646;
			
			// aapt resource value: 0x7F0BC0A7
			public static int sizeCaloriesTextView = 2131476647;
			
			// aapt resource value: 0x7F0BC0A8
			public static int sizeImageView = 2131476648;
			
			// aapt resource value: 0x7F0BC0A9
			public static int sizeNameTextView = 2131476649;
			
			// aapt resource value: 0x7F0BC0AA
			public static int sizePriceTextView = 2131476650;
			
			// aapt resource value: 0x7F0BC0AB
			public static int size_calories_text_view = 2131476651;
			
			// aapt resource value: 0x7F0BC0AC
			public static int size_image_view = 2131476652;
			
			// aapt resource value: 0x7F0BC0AD
			public static int size_name_text_view = 2131476653;
			
			// aapt resource value: 0x7F0BC0AE
			public static int size_price_text_view = 2131476654;
			
			// aapt resource value: 0x7F0BC0AF
			public static int sizes_recycler_view = 2131476655;
			
			// aapt resource value: 0x7F0BC0B0
			public static int startOrderButton = 2131476656;
			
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
			
			// aapt resource value: 0x7F0BC0B1
			public static int tagTextView = 2131476657;
			
			// aapt resource value: 0x7F0BC0B2
			public static int termsAndConditionsButton = 2131476658;
			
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
			
			// aapt resource value: 0x7F0BC0B3
			public static int thumbnailImageView = 2131476659;
			
			// aapt resource value: 0x7F0BC0B4
			public static int thumbnail_icon_image_view = 2131476660;
			
			// aapt resource value: 0x7F0B11FC
			public static int thumbnail_image_view = 2131431932;
			
			// aapt resource value: 0x7F0BC0B5
			public static int tipDescriptionTextView = 2131476661;
			
			// aapt resource value: 0x7F0BC0B6
			public static int tipTitleTextView = 2131476662;
			
			// aapt resource value: 0x7F0BC0B7
			public static int title = 2131476663;
			
			// aapt resource value: 0x7F0BC0B8
			public static int titleTextView = 2131476664;
			
			// aapt resource value: 0x7F0B11FD
			public static int title_text_view = 2131431933;
			
			// aapt resource value: 0x7F0BC0B9
			public static int toggleVisibilityImageView = 2131476665;
			
			// aapt resource value: 0x7F0BC0BA
			public static int toggle_visibility_image_view = 2131476666;
			
			// aapt resource value: 0x7F0BC0BB
			public static int toolbar = 2131476667;
			
			// aapt resource value: 0x7F0BC0BC
			public static int toolbar_title = 2131476668;
			
			// aapt resource value: 0x7F0BC0BD
			public static int tv_placeFirstOrderDescription = 2131476669;
			
			// aapt resource value: 0x7F0BC0BE
			public static int tv_welcomeTitle = 2131476670;
			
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
			
			// aapt resource value: 0x7F0B11FE
			public static int unauthorized_sign_in_button = 2131431934;
			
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
			
			// aapt resource value: 0x7F0BC0BF
			public static int vegie_badge_image_view = 2131476671;
			
			// aapt resource value: 0x7F0BC0C0
			public static int viewMenuButton = 2131476672;
			
			// aapt resource value: 0x7F0BC0C1
			public static int vw_rewards_earnpoints_button = 2131476673;
			
			// aapt resource value: 0x7F0BC0C2
			public static int vw_rewards_redeemrewards_button = 2131476674;
			
			// aapt resource value: 0x7F0BC0C3
			public static int vw_rewards_useincart_button = 2131476675;
			
			// aapt resource value: 0x7F0B2042
			public static int web_view = 2131435586;
			
			// aapt resource value: 0x7F0BC0C4
			public static int welcomeTextView = 2131476676;
			
			// aapt resource value: 0x7F0BC0C5
			public static int welcome_error_guest_state_view = 2131476677;
			
			// aapt resource value: 0x7F0BC0C6
			public static int welcome_recyclerview = 2131476678;
			
			// aapt resource value: 0x7F0B1202
			public static int working_hours_days_text = 2131431938;
			
			// aapt resource value: 0x7F0B1203
			public static int working_hours_time_text = 2131431939;
			
			
			// aapt resource value: 0x7F0BC0C7
			public static int select_product_recycler_view = 2131476679;
			
			// aapt resource value: 0x7F0BC0C8
			public static int view_all_combo_products_toolbar = 2131476680;
			
			// aapt resource value: 0x7F0BC0C9
			public static int view_all_combo_products_title_text_view = 2131476681;
			
			// aapt resource value: 0x7F0BC0CA
			public static int view_all_combo_products_recycler_view = 2131476682;
			
			// aapt resource value: 0x7F0BC0CB
			public static int product_details_reset_product_button = 2131476683;
			
			// aapt resource value: 0x7F0BC0CC
			public static int product_details_nutrition_information_button = 2131476684;
			
			// aapt resource value: 0x7F09017F
			public static int custom_field_edit_text = 2131296639;
			
			// aapt resource value: 0x7F09018B
			public static int custom_field_error_image_view = 2131296651;
			
			// aapt resource value: 0x7F09018C
			public static int custom_field_error_message_text_view = 2131296652;
			
			// aapt resource value: 0x7F0901EA
			public static int custom_field_helper_text_view = 2131296746;
			
			// aapt resource value: 0x7F090584
			public static int custom_field_underline_view = 2131297668;
			
			// aapt resource value: 0x7F0BC0CD
			public static int sideBarMenuFragment = 2131476685;
			
			// aapt resource value: 0x7F090291
			public static int loyaltyProgressBarView = 2131296913;
			
			// aapt resource value: 0x7F090292
			public static int loyaltyHalfThresholdTextView = 2131296914;
			
			// aapt resource value: 0x7F090293
			public static int loyaltyThresholdTextView = 2131296915;
			
			// aapt resource value: 0x7F090458
			public static int vw_rewards_offers_addreward_button = 2131297368;
			
			// aapt resource value: 0x7F090459
			public static int vw_rewards_offers_history_button = 2131297369;
			
			// aapt resource value: 0x7F09045A
			public static int vw_rewards_offers_title_text_view = 2131297370;
			
			// aapt resource value: 0x7F09045B
			public static int vw_rewards_offer_card_view = 2131297371;
			
			// aapt resource value: 0x7F09045D
			public static int vw_rewards_referfriend_button = 2131297373;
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
			
			// aapt resource value: 0x7F0EC000
			public static int SignUpActivity = 2131673088;
			
			// aapt resource value: 0x7F0E1000
			public static int activity_delivery_from_location_selection = 2131628032;
			
			// aapt resource value: 0x7F0E2000
			public static int activity_indicator = 2131632128;
			
			// aapt resource value: 0x7F0E1001
			public static int activity_locations = 2131628033;
			
			// aapt resource value: 0x7F0EC001
			public static int activity_login = 2131673089;
			
			// aapt resource value: 0x7F0EC002
			public static int activity_loyalty_program_details = 2131673090;
			
			// aapt resource value: 0x7F0E1002
			public static int activity_messaging_preferences = 2131628034;
			
			// aapt resource value: 0x7F0EC003
			public static int activity_new_features = 2131673091;
			
			// aapt resource value: 0x7F0E1003
			public static int activity_order_review = 2131628035;
			
			// aapt resource value: 0x7F0E1004
			public static int activity_pickup_time = 2131628036;
			
			// aapt resource value: 0x7F0EC004
			public static int activity_preferred_location = 2131673092;
			
			// aapt resource value: 0x7F0EC005
			public static int activity_rewards_host = 2131673093;
			
			// aapt resource value: 0x7F0EC006
			public static int activity_side_bar = 2131673094;
			
			// aapt resource value: 0x7F0EC007
			public static int activity_tacos = 2131673095;
			
			// aapt resource value: 0x7F0E1005
			public static int activity_unauthorized = 2131628037;
			
			// aapt resource value: 0x7F0E1006
			public static int activity_update_required = 2131628038;
			
			// aapt resource value: 0x7F0E2001
			public static int alert_flyout = 2131632129;
			
			// aapt resource value: 0x7F0EC008
			public static int bottom_overlay_layout = 2131673096;
			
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
			
			// aapt resource value: 0x7F0E1010
			public static int cell_location_list_empty_state_item = 2131628048;
			
			// aapt resource value: 0x7F0E1011
			public static int cell_location_list_item = 2131628049;
			
			// aapt resource value: 0x7F0E1012
			public static int cell_location_list_section_header = 2131628050;
			
			// aapt resource value: 0x7F0E1013
			public static int cell_lost_product = 2131628051;
			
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
			
			// aapt resource value: 0x7F0EC009
			public static int cell_size = 2131673097;
			
			// aapt resource value: 0x7F0E1026
			public static int cell_submenu_category_item = 2131628070;
			
			// aapt resource value: 0x7F0E1027
			public static int cell_submenu_product_item = 2131628071;
			
			// aapt resource value: 0x7F0E1028
			public static int cell_upsell_product_item = 2131628072;
			
			// aapt resource value: 0x7F0E1029
			public static int cell_working_hours = 2131628073;
			
			// aapt resource value: 0x7F0EC00A
			public static int combo_item = 2131673098;
			
			// aapt resource value: 0x7F0E2004
			public static int confirmation_flyout = 2131632132;
			
			// aapt resource value: 0x7F0E2005
			public static int customer_satisfaction_survey = 2131632133;
			
			// aapt resource value: 0x7F0EC00B
			public static int customization_dialog_product_item = 2131673099;
			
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
			
			// aapt resource value: 0x7F0EC00C
			public static int dialog_flyout_select_size = 2131673100;
			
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
			
			// aapt resource value: 0x7F0E2006
			public static int empty_state = 2131632134;
			
			// aapt resource value: 0x7F0E1039
			public static int empty_state_item = 2131628089;
			
			// aapt resource value: 0x7F0EC00D
			public static int favorite_combo_bundle_item = 2131673101;
			
			// aapt resource value: 0x7F0EC00E
			public static int favorite_products_item = 2131673102;
			
			// aapt resource value: 0x7F0EC00F
			public static int favorite_products_item_header = 2131673103;
			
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
			
			// aapt resource value: 0x7F0EC010
			public static int forgot_password = 2131673104;
			
			// aapt resource value: 0x7F0EC011
			public static int fragment_available_rewards = 2131673105;
			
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
			
			// aapt resource value: 0x7F0EC012
			public static int fragment_rewards = 2131673106;
			
			// aapt resource value: 0x7F0EC013
			public static int fragment_sidebar_menu = 2131673107;
			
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
			
			// aapt resource value: 0x7F0EC014
			public static int item_add_special_instructions_group_header = 2131673108;
			
			// aapt resource value: 0x7F0EC015
			public static int item_combo_group = 2131673109;
			
			// aapt resource value: 0x7F0EC016
			public static int item_combo_group_header = 2131673110;
			
			// aapt resource value: 0x7F0EC017
			public static int item_loyalty_guest_rewards = 2131673111;
			
			// aapt resource value: 0x7F0EC018
			public static int item_modifiers_group_guacamole_item = 2131673112;
			
			// aapt resource value: 0x7F0EC019
			public static int item_modifiers_group_header = 2131673113;
			
			// aapt resource value: 0x7F0EC01A
			public static int item_modifiers_group_item = 2131673114;
			
			// aapt resource value: 0x7F0EC01B
			public static int item_product_details_add_instructions_group_header = 2131673115;
			
			// aapt resource value: 0x7F0EC01C
			public static int item_product_details_combo_group_header = 2131673116;
			
			// aapt resource value: 0x7F0EC01D
			public static int item_product_details_combo_group_item = 2131673117;
			
			// aapt resource value: 0x7F0EC01E
			public static int item_product_details_header = 2131673118;
			
			// aapt resource value: 0x7F0EC01F
			public static int item_product_details_modifiers_group_guacamole_item = 2131673119;
			
			// aapt resource value: 0x7F0EC020
			public static int item_product_details_modifiers_group_header = 2131673120;
			
			// aapt resource value: 0x7F0EC021
			public static int item_product_details_modifiers_group_item = 2131673121;
			
			// aapt resource value: 0x7F0EC022
			public static int item_product_details_nutrition_information = 2131673122;
			
			// aapt resource value: 0x7F0EC023
			public static int item_product_details_reset_product_header = 2131673123;
			
			// aapt resource value: 0x7F0EC024
			public static int item_tacos_product_group_action = 2131673124;
			
			// aapt resource value: 0x7F0EC025
			public static int item_tacos_product_group_header = 2131673125;
			
			// aapt resource value: 0x7F0EC026
			public static int item_view_available_reward = 2131673126;
			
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
			
			// aapt resource value: 0x7F0E104A
			public static int layout_pickup_time_information = 2131628106;
			
			// aapt resource value: 0x7F0E104B
			public static int layout_scrollable_alternative_screen_state_component = 2131628107;
			
			// aapt resource value: 0x7F0E104C
			public static int layout_search_bar = 2131628108;
			
			// aapt resource value: 0x7F0E104D
			public static int layout_settings_navigation_button = 2131628109;
			
			// aapt resource value: 0x7F0E104E
			public static int location_details = 2131628110;
			
			// aapt resource value: 0x7F0E200D
			public static int maintenance = 2131632141;
			
			// aapt resource value: 0x7F0E104F
			public static int manual_entering_reward = 2131628111;
			
			// aapt resource value: 0x7F0EC027
			public static int meal_not_made = 2131673127;
			
			// aapt resource value: 0x7F0EC028
			public static int name_meal = 2131673128;
			
			// aapt resource value: 0x7F0E1050
			public static int navigation_button = 2131628112;
			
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
			
			// aapt resource value: 0x7F0E105B
			public static int payment_details = 2131628123;
			
			// aapt resource value: 0x7F0E105C
			public static int pickup_options = 2131628124;
			
			// aapt resource value: 0x7F0E105D
			public static int pickup_options_description_item = 2131628125;
			
			// aapt resource value: 0x7F0E105E
			public static int pickup_options_item = 2131628126;
			
			// aapt resource value: 0x7F0EC029
			public static int product_details_activity = 2131673129;
			
			// aapt resource value: 0x7F0E105F
			public static int prompt = 2131628127;
			
			// aapt resource value: 0x7F0EC02A
			public static int recent_order_item_footer = 2131673130;
			
			// aapt resource value: 0x7F0EC02B
			public static int recent_order_item_header = 2131673131;
			
			// aapt resource value: 0x7F0EC02C
			public static int recent_order_product_item = 2131673132;
			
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
			
			// aapt resource value: 0x7F0EC02D
			public static int select_modifier_fragment = 2131673133;
			
			// aapt resource value: 0x7F0EC02E
			public static int select_modifier_fragment_item = 2131673134;
			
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
			
			// aapt resource value: 0x7F0EC02F
			public static int view_empty_state_item = 2131673135;
			
			// aapt resource value: 0x7F0EC030
			public static int view_rewards_buttons = 2131673136;
			
			// aapt resource value: 0x7F0EC031
			public static int view_rewards_header = 2131673137;
			
			// aapt resource value: 0x7F0EC032
			public static int view_rewards_offer = 2131673138;
			
			// aapt resource value: 0x7F0EC033
			public static int view_rewards_offers_empty = 2131673139;
			
			// aapt resource value: 0x7F0EC034
			public static int view_rewards_offers_footer = 2131673140;
			
			// aapt resource value: 0x7F0EC035
			public static int view_rewards_offers_header = 2131673141;
			
			// aapt resource value: 0x7F0EC036
			public static int view_rewards_refer_friend = 2131673142;
			
			// aapt resource value: 0x7F0EC037
			public static int welcome_footer_item = 2131673143;
			
			// aapt resource value: 0x7F0EC038
			public static int welcome_fragment = 2131673144;
			
			// aapt resource value: 0x7F0EC039
			public static int welcome_header_item = 2131673145;
			
			// aapt resource value: 0x7F0EC03A
			public static int welcome_menu_item = 2131673146;
			
			// aapt resource value: 0x7F0EC03B
			public static int welcome_section_selector_item = 2131673147;
			
			
			// aapt resource value: 0x7F0EC03C
			public static int cell_select_product_cancel_item = 2131673148;
			
			// aapt resource value: 0x7F0EC03D
			public static int cell_select_product_item = 2131673149;
			
			// aapt resource value: 0x7F0EC03E
			public static int dialog_select_product = 2131673150;
			
			// aapt resource value: 0x7F0EC03F
			public static int activity_view_all_combo_products = 2131673151;
			
			// aapt resource value: 0x7F0EC040
			public static int view_custom_edit_text = 2131673152;
			
			// aapt resource value: 0x7F0EC041
			public static int view_loyalty_bar = 2131673153;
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
			
			// aapt resource value: 0x7F0DC000
			public static int rewards = 2131607552;
			
			// aapt resource value: 0x7F0DC001
			public static int welcome_menu = 2131607553;
			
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
			
			// aapt resource value: 0x7F13C000
			public static int available_reward_button_title = 2132000768;
			
			// aapt resource value: 0x7F13C001
			public static int available_reward_removal_btn_title = 2132000769;
			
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
			
			// aapt resource value: 0x7F13C002
			public static int welcome_startOrderingButtonTitle = 2132000770;
			
			// aapt resource value: 0x7F13C003
			public static int welcome_viewMenu_title = 2132000771;
			
			// aapt resource value: 0x7F13C004
			public static int login_login = 2132000772;
			
			// aapt resource value: 0x7F13C005
			public static int login_forgotpassword = 2132000773;
			
			// aapt resource value: 0x7F13C006
			public static int signin_continuewithfacebook_button_text = 2132000774;
			
			// aapt resource value: 0x7F13C007
			public static int signup_createaccount = 2132000775;
			
			// aapt resource value: 0x7F13C008
			public static int signup_termsandconditions = 2132000776;
			
			// aapt resource value: 0x7F13C009
			public static int signup_privacypolicy = 2132000777;
			
			// aapt resource value: 0x7F13C00A
			public static int signup_californiaprivacynotice = 2132000778;
			
			// aapt resource value: 0x7F13C00B
			public static int signup_donotsellmyinfo = 2132000779;
			
			// aapt resource value: 0x7F13C00C
			public static int continuewithfacebook_button = 2132000780;
			
			// aapt resource value: 0x7F13C00D
			public static int signup_social_additionalinforequestdescription = 2132000781;
			
			// aapt resource value: 0x7F13C00E
			public static int sidebarmenu_home = 2132000782;
			
			// aapt resource value: 0x7F13C00F
			public static int sidebarmenu_menu = 2132000783;
			
			// aapt resource value: 0x7F13C010
			public static int sidebarmenu_favoritesandrecents = 2132000784;
			
			// aapt resource value: 0x7F13C011
			public static int sidebarmenu_rewards = 2132000785;
			
			// aapt resource value: 0x7F13C012
			public static int sidebarmenu_profileandsettings = 2132000786;
			
			// aapt resource value: 0x7F13C013
			public static int sidebarmenu_catering = 2132000787;
			
			// aapt resource value: 0x7F13C014
			public static int sidebarmenu_faqs = 2132000788;
			
			// aapt resource value: 0x7F13C015
			public static int sidebarmenu_help = 2132000789;
			
			// aapt resource value: 0x7F13C016
			public static int sidebarmenu_feedback = 2132000790;
			
			// aapt resource value: 0x7F13C017
			public static int sidebarmenu_privacypolicy = 2132000791;
			
			// aapt resource value: 0x7F13C018
			public static int sidebar_termsandconditions = 2132000792;
			
			// aapt resource value: 0x7F13C019
			public static int sidebar_californiaprivacynotice = 2132000793;
			
			// aapt resource value: 0x7F13C01A
			public static int sidebar_donotsellmyinfo = 2132000794;
			
			// aapt resource value: 0x7F13C01B
			public static int sidebar_header_learnmore = 2132000795;
			
			// aapt resource value: 0x7F13C01C
			public static int sidebar_header_login = 2132000796;
			
			// aapt resource value: 0x7F13C01D
			public static int sidebar_header_createaccount = 2132000797;
			
			// aapt resource value: 0x7F13C01E
			public static int preferredlocation_selectlocation = 2132000798;
			
			// aapt resource value: 0x7F13C01F
			public static int mealnotmade_continue = 2132000799;
			
			// aapt resource value: 0x7F13C020
			public static int mealnotmade_return = 2132000800;
			
			// aapt resource value: 0x7F13C021
			public static int namemeal_continue = 2132000801;
			
			// aapt resource value: 0x7F13C022
			public static int namemeal_ordermore = 2132000802;
			
			// aapt resource value: 0x7F13C023
			public static int forgotpassword_send = 2132000803;
			
			// aapt resource value: 0x7F13C024
			public static int forgotpassword_createaccount = 2132000804;
			
			// aapt resource value: 0x7F13C025
			public static int welcome_login = 2132000805;
			
			// aapt resource value: 0x7F13C026
			public static int welcome_signup = 2132000806;
			
			// aapt resource value: 0x7F13C027
			public static int loyaltyprogramdetails_terms_linkbutton = 2132000807;
			
			// aapt resource value: 0x7F13C028
			public static int loyaltyprogramdetails_referfriend_button = 2132000808;
			
			// aapt resource value: 0x7F13C029
			public static int newfeatures_action_button = 2132000809;
			
			// aapt resource value: 0x7F13C02A
			public static int delivery_details_continue = 2132000810;
			
			// aapt resource value: 0x7F13C02B
			public static int productdetails_combogroupitem_viewall = 2132000811;
			
			// aapt resource value: 0x7F13C030
			public static int orderreview_rewardsdescription_text = 2132000816;
			
			// aapt resource value: 0x7F13C031
			public static int orderreview_myrewards_button = 2132000817;
			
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
			
			// aapt resource value: 0x7F14C000
			public static int AppTheme = 2132066304;
			
			// aapt resource value: 0x7F14C001
			public static int AppTheme_SplashScreen = 2132066305;
			
			// aapt resource value: 0x7F142000
			public static int FrameworkFlyoutDialogTheme = 2132025344;
			
			// aapt resource value: 0x7F14C002
			public static int FrameworkTheme = 2132066306;
			
			// aapt resource value: 0x7F14C003
			public static int FrameworkTheme_FullyTransparent = 2132066307;
			
			// aapt resource value: 0x7F14C004
			public static int Theme_Overlay_App_DialogOverlay = 2132066308;
			
			// aapt resource value: 0x7F14C005
			public static int WelcomeTextStyleAuthorizeFirstName = 2132066309;
			
			// aapt resource value: 0x7F14C006
			public static int WelcomeTextStyleAuthorizeGeneric = 2132066310;
			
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
			
			public static int[] SearchBar = new int[] {
					16843088};
			
			// aapt resource value: 0
			public static int SearchBar_android_hint = 0;
			
			public static int[] SettingsNavigationButton = new int[] {
					16843087};
			
			// aapt resource value: 0
			public static int SettingsNavigationButton_android_text = 0;
			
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
