#pragma warning disable 1591

[assembly: global::Android.Runtime.ResourceDesignerAttribute("WelneRo.ZalnoRel.Droid.Resource", IsApplication=true)]

namespace WelneRo.ZalnoRel.Droid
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
			global::WelneRo.ZalnoRel.Framework.Customization.Resource.Drawable.notification_icon = global::WelneRo.ZalnoRel.Droid.Resource.Drawable.notification_icon;
			global::WelneRo.Framework.Resource.Xml.image_share_filepaths = global::WelneRo.ZalnoRel.Droid.Resource.Xml.image_share_filepaths;
			global::WelneRo.Framework.Resource.Xml.xamarin_essentials_fileprovider_file_paths = global::WelneRo.ZalnoRel.Droid.Resource.Xml.xamarin_essentials_fileprovider_file_paths;
			global::WelneRo.Framework.Resource.Attribute.buttonDrawable = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.buttonDrawable;
			global::WelneRo.Framework.Resource.Attribute.buttonVisibility = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.buttonVisibility;
			global::WelneRo.Framework.Resource.Attribute.counterMaxLength = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.counterMaxLength;
			global::WelneRo.Framework.Resource.Attribute.dropShadow = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.dropShadow;
			global::WelneRo.Framework.Resource.Attribute.errorStateColor = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.errorStateColor;
			global::WelneRo.Framework.Resource.Attribute.hint = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.hint;
			global::WelneRo.Framework.Resource.Attribute.normalStateColor = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.normalStateColor;
			global::WelneRo.Framework.Resource.Attribute.required = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.required;
			global::WelneRo.Framework.Resource.Dimension.inset1x = global::WelneRo.ZalnoRel.Droid.Resource.Dimension.inset1x;
			global::WelneRo.Framework.Resource.Dimension.inset2x = global::WelneRo.ZalnoRel.Droid.Resource.Dimension.inset2x;
			global::WelneRo.Framework.Resource.Drawable.top_bar_shadow_pattern = global::WelneRo.ZalnoRel.Droid.Resource.Drawable.top_bar_shadow_pattern;
			global::WelneRo.Framework.Resource.Id.activity_indicator_progress_bar = global::WelneRo.ZalnoRel.Droid.Resource.Id.activity_indicator_progress_bar;
			global::WelneRo.Framework.Resource.Id.alert_flyout_accept_button = global::WelneRo.ZalnoRel.Droid.Resource.Id.alert_flyout_accept_button;
			global::WelneRo.Framework.Resource.Id.alert_flyout_description_text_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.alert_flyout_description_text_view;
			global::WelneRo.Framework.Resource.Id.alert_flyout_title_text_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.alert_flyout_title_text_view;
			global::WelneRo.Framework.Resource.Id.button_stack_primary_button = global::WelneRo.ZalnoRel.Droid.Resource.Id.button_stack_primary_button;
			global::WelneRo.Framework.Resource.Id.button_stack_secondary_button = global::WelneRo.ZalnoRel.Droid.Resource.Id.button_stack_secondary_button;
			global::WelneRo.Framework.Resource.Id.close_button = global::WelneRo.ZalnoRel.Droid.Resource.Id.close_button;
			global::WelneRo.Framework.Resource.Id.confirmation_flyout_cancel_button = global::WelneRo.ZalnoRel.Droid.Resource.Id.confirmation_flyout_cancel_button;
			global::WelneRo.Framework.Resource.Id.confirmation_flyout_continue_button = global::WelneRo.ZalnoRel.Droid.Resource.Id.confirmation_flyout_continue_button;
			global::WelneRo.Framework.Resource.Id.confirmation_flyout_description_text_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.confirmation_flyout_description_text_view;
			global::WelneRo.Framework.Resource.Id.confirmation_flyout_title_text_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.confirmation_flyout_title_text_view;
			global::WelneRo.Framework.Resource.Id.confirmation_flyout_warning_image_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.confirmation_flyout_warning_image_view;
			global::WelneRo.Framework.Resource.Id.confirmation_flyout_warning_text_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.confirmation_flyout_warning_text_view;
			global::WelneRo.Framework.Resource.Id.empty_state_action_button = global::WelneRo.ZalnoRel.Droid.Resource.Id.empty_state_action_button;
			global::WelneRo.Framework.Resource.Id.empty_state_description_text_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.empty_state_description_text_view;
			global::WelneRo.Framework.Resource.Id.empty_state_item_activity_indicator_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.empty_state_item_activity_indicator_view;
			global::WelneRo.Framework.Resource.Id.empty_state_item_empty_state_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.empty_state_item_empty_state_view;
			global::WelneRo.Framework.Resource.Id.empty_state_thumbnail_image_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.empty_state_thumbnail_image_view;
			global::WelneRo.Framework.Resource.Id.empty_state_title_text_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.empty_state_title_text_view;
			global::WelneRo.Framework.Resource.Id.fee_details_button_stack_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.fee_details_button_stack_view;
			global::WelneRo.Framework.Resource.Id.fee_details_description_text_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.fee_details_description_text_view;
			global::WelneRo.Framework.Resource.Id.fee_details_item_amount_text_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.fee_details_item_amount_text_view;
			global::WelneRo.Framework.Resource.Id.fee_details_item_description_text_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.fee_details_item_description_text_view;
			global::WelneRo.Framework.Resource.Id.fee_details_item_name_text_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.fee_details_item_name_text_view;
			global::WelneRo.Framework.Resource.Id.fee_details_items_recycler_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.fee_details_items_recycler_view;
			global::WelneRo.Framework.Resource.Id.fee_details_title_text_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.fee_details_title_text_view;
			global::WelneRo.Framework.Resource.Id.flyout_activity_indicator_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.flyout_activity_indicator_view;
			global::WelneRo.Framework.Resource.Id.flyout_close_button = global::WelneRo.ZalnoRel.Droid.Resource.Id.flyout_close_button;
			global::WelneRo.Framework.Resource.Id.flyout_close_button1 = global::WelneRo.ZalnoRel.Droid.Resource.Id.flyout_close_button1;
			global::WelneRo.Framework.Resource.Id.flyout_content_container = global::WelneRo.ZalnoRel.Droid.Resource.Id.flyout_content_container;
			global::WelneRo.Framework.Resource.Id.flyout_content_container1 = global::WelneRo.ZalnoRel.Droid.Resource.Id.flyout_content_container1;
			global::WelneRo.Framework.Resource.Id.flyout_content_scrollview1 = global::WelneRo.ZalnoRel.Droid.Resource.Id.flyout_content_scrollview1;
			global::WelneRo.Framework.Resource.Id.flyout_disabling_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.flyout_disabling_view;
			global::WelneRo.Framework.Resource.Id.in_app_error_notification_close_button = global::WelneRo.ZalnoRel.Droid.Resource.Id.in_app_error_notification_close_button;
			global::WelneRo.Framework.Resource.Id.in_app_error_notification_message_text_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.in_app_error_notification_message_text_view;
			global::WelneRo.Framework.Resource.Id.in_app_message_notification_close_button = global::WelneRo.ZalnoRel.Droid.Resource.Id.in_app_message_notification_close_button;
			global::WelneRo.Framework.Resource.Id.in_app_message_notification_message_text_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.in_app_message_notification_message_text_view;
			global::WelneRo.Framework.Resource.Id.maintenance_activity_indicator_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.maintenance_activity_indicator_view;
			global::WelneRo.Framework.Resource.Id.maintenance_scrollable_empty_state_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.maintenance_scrollable_empty_state_view;
			global::WelneRo.Framework.Resource.Id.order_total_item_amount_text_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.order_total_item_amount_text_view;
			global::WelneRo.Framework.Resource.Id.order_total_item_info_button = global::WelneRo.ZalnoRel.Droid.Resource.Id.order_total_item_info_button;
			global::WelneRo.Framework.Resource.Id.order_total_item_name_text_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.order_total_item_name_text_view;
			global::WelneRo.Framework.Resource.Id.scrollable_empty_state_empty_state_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.scrollable_empty_state_empty_state_view;
			global::WelneRo.Framework.Resource.Id.text_input_layout_button = global::WelneRo.ZalnoRel.Droid.Resource.Id.text_input_layout_button;
			global::WelneRo.Framework.Resource.Id.text_input_layout_counter_text_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.text_input_layout_counter_text_view;
			global::WelneRo.Framework.Resource.Id.text_input_layout_edit_text_container_layout = global::WelneRo.ZalnoRel.Droid.Resource.Id.text_input_layout_edit_text_container_layout;
			global::WelneRo.Framework.Resource.Id.text_input_layout_error_image_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.text_input_layout_error_image_view;
			global::WelneRo.Framework.Resource.Id.text_input_layout_error_message_text_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.text_input_layout_error_message_text_view;
			global::WelneRo.Framework.Resource.Id.text_input_layout_helper_text_text_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.text_input_layout_helper_text_text_view;
			global::WelneRo.Framework.Resource.Id.text_input_layout_title_text_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.text_input_layout_title_text_view;
			global::WelneRo.Framework.Resource.Id.text_input_layout_underline_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.text_input_layout_underline_view;
			global::WelneRo.Framework.Resource.Id.two_options_flyout_message_text_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.two_options_flyout_message_text_view;
			global::WelneRo.Framework.Resource.Id.two_options_flyout_option1_button = global::WelneRo.ZalnoRel.Droid.Resource.Id.two_options_flyout_option1_button;
			global::WelneRo.Framework.Resource.Id.two_options_flyout_option2_button = global::WelneRo.ZalnoRel.Droid.Resource.Id.two_options_flyout_option2_button;
			global::WelneRo.Framework.Resource.Id.two_options_flyout_title_text_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.two_options_flyout_title_text_view;
			global::WelneRo.Framework.Resource.Id.two_options_flyout_warning_image_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.two_options_flyout_warning_image_view;
			global::WelneRo.Framework.Resource.Id.two_options_flyout_warning_text_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.two_options_flyout_warning_text_view;
			global::WelneRo.Framework.Resource.Id.upsell_picker_button_stack_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.upsell_picker_button_stack_view;
			global::WelneRo.Framework.Resource.Id.upsell_picker_cancel_button = global::WelneRo.ZalnoRel.Droid.Resource.Id.upsell_picker_cancel_button;
			global::WelneRo.Framework.Resource.Id.upsell_picker_continue_button = global::WelneRo.ZalnoRel.Droid.Resource.Id.upsell_picker_continue_button;
			global::WelneRo.Framework.Resource.Id.upsell_picker_cost_and_calories_text_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.upsell_picker_cost_and_calories_text_view;
			global::WelneRo.Framework.Resource.Id.upsell_picker_image_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.upsell_picker_image_view;
			global::WelneRo.Framework.Resource.Id.upsell_picker_items_recycler_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.upsell_picker_items_recycler_view;
			global::WelneRo.Framework.Resource.Id.upsell_picker_name_text_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.upsell_picker_name_text_view;
			global::WelneRo.Framework.Resource.Id.upsell_picker_selection_icon_image_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.upsell_picker_selection_icon_image_view;
			global::WelneRo.Framework.Resource.Id.upsell_picker_title_text_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.upsell_picker_title_text_view;
			global::WelneRo.Framework.Resource.Id.web_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.web_view;
			global::WelneRo.Framework.Resource.Layout.activity_indicator = global::WelneRo.ZalnoRel.Droid.Resource.Layout.activity_indicator;
			global::WelneRo.Framework.Resource.Layout.alert_flyout = global::WelneRo.ZalnoRel.Droid.Resource.Layout.alert_flyout;
			global::WelneRo.Framework.Resource.Layout.button_stack_horizontal_end = global::WelneRo.ZalnoRel.Droid.Resource.Layout.button_stack_horizontal_end;
			global::WelneRo.Framework.Resource.Layout.button_stack_vertical_fill = global::WelneRo.ZalnoRel.Droid.Resource.Layout.button_stack_vertical_fill;
			global::WelneRo.Framework.Resource.Layout.confirmation_flyout = global::WelneRo.ZalnoRel.Droid.Resource.Layout.confirmation_flyout;
			global::WelneRo.Framework.Resource.Layout.customer_satisfaction_survey = global::WelneRo.ZalnoRel.Droid.Resource.Layout.customer_satisfaction_survey;
			global::WelneRo.Framework.Resource.Layout.empty_state = global::WelneRo.ZalnoRel.Droid.Resource.Layout.empty_state;
			global::WelneRo.Framework.Resource.Layout.fee_details = global::WelneRo.ZalnoRel.Droid.Resource.Layout.fee_details;
			global::WelneRo.Framework.Resource.Layout.fee_details_item = global::WelneRo.ZalnoRel.Droid.Resource.Layout.fee_details_item;
			global::WelneRo.Framework.Resource.Layout.flyout = global::WelneRo.ZalnoRel.Droid.Resource.Layout.flyout;
			global::WelneRo.Framework.Resource.Layout.flyout1 = global::WelneRo.ZalnoRel.Droid.Resource.Layout.flyout1;
			global::WelneRo.Framework.Resource.Layout.in_app_error_notification = global::WelneRo.ZalnoRel.Droid.Resource.Layout.in_app_error_notification;
			global::WelneRo.Framework.Resource.Layout.in_app_message_notification = global::WelneRo.ZalnoRel.Droid.Resource.Layout.in_app_message_notification;
			global::WelneRo.Framework.Resource.Layout.maintenance = global::WelneRo.ZalnoRel.Droid.Resource.Layout.maintenance;
			global::WelneRo.Framework.Resource.Layout.order_total_item = global::WelneRo.ZalnoRel.Droid.Resource.Layout.order_total_item;
			global::WelneRo.Framework.Resource.Layout.scrollable_empty_state = global::WelneRo.ZalnoRel.Droid.Resource.Layout.scrollable_empty_state;
			global::WelneRo.Framework.Resource.Layout.text_input_layout = global::WelneRo.ZalnoRel.Droid.Resource.Layout.text_input_layout;
			global::WelneRo.Framework.Resource.Layout.two_options_flyout = global::WelneRo.ZalnoRel.Droid.Resource.Layout.two_options_flyout;
			global::WelneRo.Framework.Resource.Layout.upsell_picker = global::WelneRo.ZalnoRel.Droid.Resource.Layout.upsell_picker;
			global::WelneRo.Framework.Resource.Layout.upsell_picker_item = global::WelneRo.ZalnoRel.Droid.Resource.Layout.upsell_picker_item;
			global::WelneRo.Framework.Resource.Style.FrameworkFlyoutDialogTheme = global::WelneRo.ZalnoRel.Droid.Resource.Style.FrameworkFlyoutDialogTheme;
			global::WelneRo.Framework.Resource.Styleable.FrameworkAppBarLayout = global::WelneRo.ZalnoRel.Droid.Resource.Styleable.FrameworkAppBarLayout;
			global::WelneRo.Framework.Resource.Styleable.FrameworkAppBarLayout_dropShadow = global::WelneRo.ZalnoRel.Droid.Resource.Styleable.FrameworkAppBarLayout_dropShadow;
			global::WelneRo.Framework.Resource.Styleable.FrameworkTextInputLayout = global::WelneRo.ZalnoRel.Droid.Resource.Styleable.FrameworkTextInputLayout;
			global::WelneRo.Framework.Resource.Styleable.FrameworkTextInputLayout_buttonDrawable = global::WelneRo.ZalnoRel.Droid.Resource.Styleable.FrameworkTextInputLayout_buttonDrawable;
			global::WelneRo.Framework.Resource.Styleable.FrameworkTextInputLayout_buttonVisibility = global::WelneRo.ZalnoRel.Droid.Resource.Styleable.FrameworkTextInputLayout_buttonVisibility;
			global::WelneRo.Framework.Resource.Styleable.FrameworkTextInputLayout_counterMaxLength = global::WelneRo.ZalnoRel.Droid.Resource.Styleable.FrameworkTextInputLayout_counterMaxLength;
			global::WelneRo.Framework.Resource.Styleable.FrameworkTextInputLayout_errorStateColor = global::WelneRo.ZalnoRel.Droid.Resource.Styleable.FrameworkTextInputLayout_errorStateColor;
			global::WelneRo.Framework.Resource.Styleable.FrameworkTextInputLayout_hint = global::WelneRo.ZalnoRel.Droid.Resource.Styleable.FrameworkTextInputLayout_hint;
			global::WelneRo.Framework.Resource.Styleable.FrameworkTextInputLayout_normalStateColor = global::WelneRo.ZalnoRel.Droid.Resource.Styleable.FrameworkTextInputLayout_normalStateColor;
			global::WelneRo.Framework.Resource.Styleable.FrameworkTextInputLayout_readonly = global::WelneRo.ZalnoRel.Droid.Resource.Styleable.FrameworkTextInputLayout_readonly;
			global::WelneRo.Framework.Resource.Styleable.FrameworkTextInputLayout_required = global::WelneRo.ZalnoRel.Droid.Resource.Styleable.FrameworkTextInputLayout_required;
			global::WelneRo.Framework.Presentation.Resource.Attribute.background = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.background;
			global::WelneRo.Framework.Presentation.Resource.Attribute.descriptionText = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.descriptionText;
			global::WelneRo.Framework.Presentation.Resource.Attribute.errorColor = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.errorColor;
			global::WelneRo.Framework.Presentation.Resource.Attribute.leftIcon = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.leftIcon;
			global::WelneRo.Framework.Presentation.Resource.Attribute.leftIconPadding = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.leftIconPadding;
			global::WelneRo.Framework.Presentation.Resource.Attribute.leftIconSize = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.leftIconSize;
			global::WelneRo.Framework.Presentation.Resource.Attribute.onBackgroundColor = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.onBackgroundColor;
			global::WelneRo.Framework.Presentation.Resource.Attribute.onSurfaceVariant2Color = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.onSurfaceVariant2Color;
			global::WelneRo.Framework.Presentation.Resource.Attribute.src = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.src;
			global::WelneRo.Framework.Presentation.Resource.Attribute.text = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.text;
			global::WelneRo.Framework.Presentation.Resource.Attribute.textColor = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.textColor;
			global::WelneRo.Framework.Presentation.Resource.Attribute.timeText = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.timeText;
			global::WelneRo.Framework.Presentation.Resource.Color.transparent = global::WelneRo.ZalnoRel.Droid.Resource.Color.transparent;
			global::WelneRo.Framework.Presentation.Resource.Dimension.basket_product_cell_image_height = global::WelneRo.ZalnoRel.Droid.Resource.Dimension.basket_product_cell_image_height;
			global::WelneRo.Framework.Presentation.Resource.Dimension.basket_product_cell_image_width = global::WelneRo.ZalnoRel.Droid.Resource.Dimension.basket_product_cell_image_width;
			global::WelneRo.Framework.Presentation.Resource.Dimension.size13_5x = global::WelneRo.ZalnoRel.Droid.Resource.Dimension.size13_5x;
			global::WelneRo.Framework.Presentation.Resource.Dimension.size20_5x = global::WelneRo.ZalnoRel.Droid.Resource.Dimension.size20_5x;
			global::WelneRo.Framework.Presentation.Resource.Dimension.size5_5x = global::WelneRo.ZalnoRel.Droid.Resource.Dimension.size5_5x;
			global::WelneRo.Framework.Presentation.Resource.Dimension.size8_5x = global::WelneRo.ZalnoRel.Droid.Resource.Dimension.size8_5x;
			global::WelneRo.Framework.Presentation.Resource.Drawable.ic_alert_24 = global::WelneRo.ZalnoRel.Droid.Resource.Drawable.ic_alert_24;
			global::WelneRo.Framework.Presentation.Resource.Drawable.ic_back_24 = global::WelneRo.ZalnoRel.Droid.Resource.Drawable.ic_back_24;
			global::WelneRo.Framework.Presentation.Resource.Drawable.ic_caution_24 = global::WelneRo.ZalnoRel.Droid.Resource.Drawable.ic_caution_24;
			global::WelneRo.Framework.Presentation.Resource.Drawable.ic_disclosure_indicator_small_24 = global::WelneRo.ZalnoRel.Droid.Resource.Drawable.ic_disclosure_indicator_small_24;
			global::WelneRo.Framework.Presentation.Resource.Drawable.ic_edit_24 = global::WelneRo.ZalnoRel.Droid.Resource.Drawable.ic_edit_24;
			global::WelneRo.Framework.Presentation.Resource.Drawable.ic_favorite_empty_24 = global::WelneRo.ZalnoRel.Droid.Resource.Drawable.ic_favorite_empty_24;
			global::WelneRo.Framework.Presentation.Resource.Drawable.ic_favorite_filled_24 = global::WelneRo.ZalnoRel.Droid.Resource.Drawable.ic_favorite_filled_24;
			global::WelneRo.Framework.Presentation.Resource.Drawable.ic_password_eye_closed_24 = global::WelneRo.ZalnoRel.Droid.Resource.Drawable.ic_password_eye_closed_24;
			global::WelneRo.Framework.Presentation.Resource.Drawable.ic_password_eye_closed_error_24 = global::WelneRo.ZalnoRel.Droid.Resource.Drawable.ic_password_eye_closed_error_24;
			global::WelneRo.Framework.Presentation.Resource.Drawable.ic_password_eye_open_24 = global::WelneRo.ZalnoRel.Droid.Resource.Drawable.ic_password_eye_open_24;
			global::WelneRo.Framework.Presentation.Resource.Drawable.ic_password_eye_open_error_24 = global::WelneRo.ZalnoRel.Droid.Resource.Drawable.ic_password_eye_open_error_24;
			global::WelneRo.Framework.Presentation.Resource.Drawable.ic_remove_24 = global::WelneRo.ZalnoRel.Droid.Resource.Drawable.ic_remove_24;
			global::WelneRo.Framework.Presentation.Resource.Drawable.ic_remove_secondary_24 = global::WelneRo.ZalnoRel.Droid.Resource.Drawable.ic_remove_secondary_24;
			global::WelneRo.Framework.Presentation.Resource.Drawable.ic_save_24 = global::WelneRo.ZalnoRel.Droid.Resource.Drawable.ic_save_24;
			global::WelneRo.Framework.Presentation.Resource.Drawable.ic_search_24 = global::WelneRo.ZalnoRel.Droid.Resource.Drawable.ic_search_24;
			global::WelneRo.Framework.Presentation.Resource.Drawable.ic_selector_active_24 = global::WelneRo.ZalnoRel.Droid.Resource.Drawable.ic_selector_active_24;
			global::WelneRo.Framework.Presentation.Resource.Drawable.ic_selector_default_24 = global::WelneRo.ZalnoRel.Droid.Resource.Drawable.ic_selector_default_24;
			global::WelneRo.Framework.Presentation.Resource.Drawable.img_credit_card_light_36 = global::WelneRo.ZalnoRel.Droid.Resource.Drawable.img_credit_card_light_36;
			global::WelneRo.Framework.Presentation.Resource.Drawable.img_empty_state_dark_120 = global::WelneRo.ZalnoRel.Droid.Resource.Drawable.img_empty_state_dark_120;
			global::WelneRo.Framework.Presentation.Resource.Drawable.img_empty_state_light_120 = global::WelneRo.ZalnoRel.Droid.Resource.Drawable.img_empty_state_light_120;
			global::WelneRo.Framework.Presentation.Resource.Drawable.img_gift_card_36 = global::WelneRo.ZalnoRel.Droid.Resource.Drawable.img_gift_card_36;
			global::WelneRo.Framework.Presentation.Resource.Drawable.img_guest_empty_state_dark_120 = global::WelneRo.ZalnoRel.Droid.Resource.Drawable.img_guest_empty_state_dark_120;
			global::WelneRo.Framework.Presentation.Resource.Drawable.img_guest_empty_state_light_120 = global::WelneRo.ZalnoRel.Droid.Resource.Drawable.img_guest_empty_state_light_120;
			global::WelneRo.Framework.Presentation.Resource.Drawable.img_order_type_delivery_120 = global::WelneRo.ZalnoRel.Droid.Resource.Drawable.img_order_type_delivery_120;
			global::WelneRo.Framework.Presentation.Resource.Drawable.img_order_type_pickup_120 = global::WelneRo.ZalnoRel.Droid.Resource.Drawable.img_order_type_pickup_120;
			global::WelneRo.Framework.Presentation.Resource.Drawable.img_order_type_table_side_120 = global::WelneRo.ZalnoRel.Droid.Resource.Drawable.img_order_type_table_side_120;
			global::WelneRo.Framework.Presentation.Resource.Drawable.img_pickup_curbside_120 = global::WelneRo.ZalnoRel.Droid.Resource.Drawable.img_pickup_curbside_120;
			global::WelneRo.Framework.Presentation.Resource.Drawable.img_pickup_station_120 = global::WelneRo.ZalnoRel.Droid.Resource.Drawable.img_pickup_station_120;
			global::WelneRo.Framework.Presentation.Resource.Drawable.img_pickup_window_120 = global::WelneRo.ZalnoRel.Droid.Resource.Drawable.img_pickup_window_120;
			global::WelneRo.Framework.Presentation.Resource.Drawable.img_pin_closed_48 = global::WelneRo.ZalnoRel.Droid.Resource.Drawable.img_pin_closed_48;
			global::WelneRo.Framework.Presentation.Resource.Drawable.img_pin_opened_48 = global::WelneRo.ZalnoRel.Droid.Resource.Drawable.img_pin_opened_48;
			global::WelneRo.Framework.Presentation.Resource.Id.BackToMapImageButton = global::WelneRo.ZalnoRel.Droid.Resource.Id.BackToMapImageButton;
			global::WelneRo.Framework.Presentation.Resource.Id.ChangeMapModeImageButton = global::WelneRo.ZalnoRel.Droid.Resource.Id.ChangeMapModeImageButton;
			global::WelneRo.Framework.Presentation.Resource.Id.LoadingLayout = global::WelneRo.ZalnoRel.Droid.Resource.Id.LoadingLayout;
			global::WelneRo.Framework.Presentation.Resource.Id.SearchBar = global::WelneRo.ZalnoRel.Droid.Resource.Id.SearchBar;
			global::WelneRo.Framework.Presentation.Resource.Id.StoreDetailsNoDistanceView = global::WelneRo.ZalnoRel.Droid.Resource.Id.StoreDetailsNoDistanceView;
			global::WelneRo.Framework.Presentation.Resource.Id.StoreListRecyclerView = global::WelneRo.ZalnoRel.Droid.Resource.Id.StoreListRecyclerView;
			global::WelneRo.Framework.Presentation.Resource.Id.action_button = global::WelneRo.ZalnoRel.Droid.Resource.Id.action_button;
			global::WelneRo.Framework.Presentation.Resource.Id.activity_indicator_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.activity_indicator_view;
			global::WelneRo.Framework.Presentation.Resource.Id.activity_pickup_btn_continue = global::WelneRo.ZalnoRel.Droid.Resource.Id.activity_pickup_btn_continue;
			global::WelneRo.Framework.Presentation.Resource.Id.activity_pickup_info = global::WelneRo.ZalnoRel.Droid.Resource.Id.activity_pickup_info;
			global::WelneRo.Framework.Presentation.Resource.Id.activity_pickup_info_wrapper = global::WelneRo.ZalnoRel.Droid.Resource.Id.activity_pickup_info_wrapper;
			global::WelneRo.Framework.Presentation.Resource.Id.activity_pickup_time_loading_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.activity_pickup_time_loading_view;
			global::WelneRo.Framework.Presentation.Resource.Id.activity_pickup_time_radio_group_mode = global::WelneRo.ZalnoRel.Droid.Resource.Id.activity_pickup_time_radio_group_mode;
			global::WelneRo.Framework.Presentation.Resource.Id.activity_pickup_time_selection_change_time = global::WelneRo.ZalnoRel.Droid.Resource.Id.activity_pickup_time_selection_change_time;
			global::WelneRo.Framework.Presentation.Resource.Id.activity_pickup_time_selection_container = global::WelneRo.ZalnoRel.Droid.Resource.Id.activity_pickup_time_selection_container;
			global::WelneRo.Framework.Presentation.Resource.Id.activity_pickup_time_selection_header = global::WelneRo.ZalnoRel.Droid.Resource.Id.activity_pickup_time_selection_header;
			global::WelneRo.Framework.Presentation.Resource.Id.activity_pickup_time_selection_time = global::WelneRo.ZalnoRel.Droid.Resource.Id.activity_pickup_time_selection_time;
			global::WelneRo.Framework.Presentation.Resource.Id.activity_pickup_time_title = global::WelneRo.ZalnoRel.Droid.Resource.Id.activity_pickup_time_title;
			global::WelneRo.Framework.Presentation.Resource.Id.activity_pickup_time_toolbar_main = global::WelneRo.ZalnoRel.Droid.Resource.Id.activity_pickup_time_toolbar_main;
			global::WelneRo.Framework.Presentation.Resource.Id.add_credit_card_add_card_button = global::WelneRo.ZalnoRel.Droid.Resource.Id.add_credit_card_add_card_button;
			global::WelneRo.Framework.Presentation.Resource.Id.add_credit_card_card_number_text_input_layout = global::WelneRo.ZalnoRel.Droid.Resource.Id.add_credit_card_card_number_text_input_layout;
			global::WelneRo.Framework.Presentation.Resource.Id.add_credit_card_expiration_date_text_input_layout = global::WelneRo.ZalnoRel.Droid.Resource.Id.add_credit_card_expiration_date_text_input_layout;
			global::WelneRo.Framework.Presentation.Resource.Id.add_credit_card_full_name_text_input_layout = global::WelneRo.ZalnoRel.Droid.Resource.Id.add_credit_card_full_name_text_input_layout;
			global::WelneRo.Framework.Presentation.Resource.Id.add_credit_card_save_card_checkbox = global::WelneRo.ZalnoRel.Droid.Resource.Id.add_credit_card_save_card_checkbox;
			global::WelneRo.Framework.Presentation.Resource.Id.add_credit_card_save_card_group = global::WelneRo.ZalnoRel.Droid.Resource.Id.add_credit_card_save_card_group;
			global::WelneRo.Framework.Presentation.Resource.Id.add_credit_card_security_code_text_input_layout = global::WelneRo.ZalnoRel.Droid.Resource.Id.add_credit_card_security_code_text_input_layout;
			global::WelneRo.Framework.Presentation.Resource.Id.add_credit_card_zip_code_text_input_layout = global::WelneRo.ZalnoRel.Droid.Resource.Id.add_credit_card_zip_code_text_input_layout;
			global::WelneRo.Framework.Presentation.Resource.Id.alternative_screen_state_alternative_button = global::WelneRo.ZalnoRel.Droid.Resource.Id.alternative_screen_state_alternative_button;
			global::WelneRo.Framework.Presentation.Resource.Id.alternative_screen_state_alternative_description_text_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.alternative_screen_state_alternative_description_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.alternative_screen_state_description_text_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.alternative_screen_state_description_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.alternative_screen_state_image_image_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.alternative_screen_state_image_image_view;
			global::WelneRo.Framework.Presentation.Resource.Id.alternative_screen_state_primary_button = global::WelneRo.ZalnoRel.Droid.Resource.Id.alternative_screen_state_primary_button;
			global::WelneRo.Framework.Presentation.Resource.Id.alternative_screen_state_title_text_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.alternative_screen_state_title_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.barcode_scan_close_imagebutton = global::WelneRo.ZalnoRel.Droid.Resource.Id.barcode_scan_close_imagebutton;
			global::WelneRo.Framework.Presentation.Resource.Id.basket_combo_bundle_footer_operations_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.basket_combo_bundle_footer_operations_view;
			global::WelneRo.Framework.Presentation.Resource.Id.basket_combo_bundle_header_favorite_button = global::WelneRo.ZalnoRel.Droid.Resource.Id.basket_combo_bundle_header_favorite_button;
			global::WelneRo.Framework.Presentation.Resource.Id.basket_combo_bundle_header_name_text_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.basket_combo_bundle_header_name_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.basket_combo_bundle_header_price_text_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.basket_combo_bundle_header_price_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.basket_combo_bundle_product_custom_tag_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.basket_combo_bundle_product_custom_tag_view;
			global::WelneRo.Framework.Presentation.Resource.Id.basket_combo_bundle_product_customizations_text_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.basket_combo_bundle_product_customizations_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.basket_combo_bundle_product_favorite_state_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.basket_combo_bundle_product_favorite_state_view;
			global::WelneRo.Framework.Presentation.Resource.Id.basket_combo_bundle_product_image_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.basket_combo_bundle_product_image_view;
			global::WelneRo.Framework.Presentation.Resource.Id.basket_combo_bundle_product_size_text_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.basket_combo_bundle_product_size_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.basket_combo_bundle_product_title_text_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.basket_combo_bundle_product_title_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_nutrition_information_calories_calories_value_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.cell_nutrition_information_calories_calories_value_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_nutrition_information_calories_serving_size_value_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.cell_nutrition_information_calories_serving_size_value_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_nutrition_information_header_name_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.cell_nutrition_information_header_name_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_nutrition_information_header_nutrition_name_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.cell_nutrition_information_header_nutrition_name_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_nutrition_information_header_nutrition_percent_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.cell_nutrition_information_header_nutrition_percent_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_nutrition_information_header_nutrition_size_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.cell_nutrition_information_header_nutrition_size_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_nutrition_information_nutrition_name_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.cell_nutrition_information_nutrition_name_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_nutrition_information_nutrition_percent_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.cell_nutrition_information_nutrition_percent_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_nutrition_information_nutrition_size_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.cell_nutrition_information_nutrition_size_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_nutrition_information_products_nutritions_recyclerview = global::WelneRo.ZalnoRel.Droid.Resource.Id.cell_nutrition_information_products_nutritions_recyclerview;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_nutrition_information_subnutrition_name_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.cell_nutrition_information_subnutrition_name_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_nutrition_information_subnutrition_percent_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.cell_nutrition_information_subnutrition_percent_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_nutrition_information_subnutrition_size_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.cell_nutrition_information_subnutrition_size_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_nutrition_information_subnutrition_stroke_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.cell_nutrition_information_subnutrition_stroke_view;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_order_confirmation_summary_item = global::WelneRo.ZalnoRel.Droid.Resource.Id.cell_order_confirmation_summary_item;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_order_confirmation_summary_product = global::WelneRo.ZalnoRel.Droid.Resource.Id.cell_order_confirmation_summary_product;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_order_product_favorite_button = global::WelneRo.ZalnoRel.Droid.Resource.Id.cell_order_product_favorite_button;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_order_product_operations_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.cell_order_product_operations_view;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_order_product_price_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.cell_order_product_price_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_payment_method_balance_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.cell_payment_method_balance_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_payment_method_card_imageview = global::WelneRo.ZalnoRel.Droid.Resource.Id.cell_payment_method_card_imageview;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_payment_method_header_name_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.cell_payment_method_header_name_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_payment_method_number_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.cell_payment_method_number_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_payment_method_number_textview_legacy = global::WelneRo.ZalnoRel.Droid.Resource.Id.cell_payment_method_number_textview_legacy;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_payment_method_replace_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.cell_payment_method_replace_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_payment_method_replace_textview_legacy = global::WelneRo.ZalnoRel.Droid.Resource.Id.cell_payment_method_replace_textview_legacy;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_payment_method_right_space_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.cell_payment_method_right_space_view;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_payment_method_state_imageview = global::WelneRo.ZalnoRel.Droid.Resource.Id.cell_payment_method_state_imageview;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_payment_method_state_imageview_legacy = global::WelneRo.ZalnoRel.Droid.Resource.Id.cell_payment_method_state_imageview_legacy;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_recent_order_date_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.cell_recent_order_date_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_recent_order_product_cost_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.cell_recent_order_product_cost_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_recent_order_product_name_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.cell_recent_order_product_name_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_recent_order_product_options_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.cell_recent_order_product_options_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_recent_order_reorder_button = global::WelneRo.ZalnoRel.Droid.Resource.Id.cell_recent_order_reorder_button;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_recent_order_subtotal_cost_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.cell_recent_order_subtotal_cost_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_recents_favorites_indicator_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.cell_recents_favorites_indicator_view;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_recents_favorites_name_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.cell_recents_favorites_name_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_rewards_history_date_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.cell_rewards_history_date_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_rewards_history_description_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.cell_rewards_history_description_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_rewards_history_event_type_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.cell_rewards_history_event_type_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_submenu_category_name_text_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.cell_submenu_category_name_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_submenu_product_calories_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.cell_submenu_product_calories_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_submenu_product_cost_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.cell_submenu_product_cost_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_submenu_product_image_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.cell_submenu_product_image_view;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_submenu_product_name_text_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.cell_submenu_product_name_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_upsell_product_calories_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.cell_upsell_product_calories_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_upsell_product_cost_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.cell_upsell_product_cost_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_upsell_product_imageview = global::WelneRo.ZalnoRel.Droid.Resource.Id.cell_upsell_product_imageview;
			global::WelneRo.Framework.Presentation.Resource.Id.cell_upsell_product_name_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.cell_upsell_product_name_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.change_location_confirmation_button = global::WelneRo.ZalnoRel.Droid.Resource.Id.change_location_confirmation_button;
			global::WelneRo.Framework.Presentation.Resource.Id.change_location_confirmation_location_settings_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.change_location_confirmation_location_settings_view;
			global::WelneRo.Framework.Presentation.Resource.Id.change_payment_method_textview_legacy = global::WelneRo.ZalnoRel.Droid.Resource.Id.change_payment_method_textview_legacy;
			global::WelneRo.Framework.Presentation.Resource.Id.checkout_payment_methods_credit_card_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.checkout_payment_methods_credit_card_view;
			global::WelneRo.Framework.Presentation.Resource.Id.checkout_payment_methods_credit_card_view_legacy = global::WelneRo.ZalnoRel.Droid.Resource.Id.checkout_payment_methods_credit_card_view_legacy;
			global::WelneRo.Framework.Presentation.Resource.Id.contact_info_email_customtextinputlayout = global::WelneRo.ZalnoRel.Droid.Resource.Id.contact_info_email_customtextinputlayout;
			global::WelneRo.Framework.Presentation.Resource.Id.contact_info_error_inlineMessageView = global::WelneRo.ZalnoRel.Droid.Resource.Id.contact_info_error_inlineMessageView;
			global::WelneRo.Framework.Presentation.Resource.Id.contact_info_first_name_customtextinputlayout = global::WelneRo.ZalnoRel.Droid.Resource.Id.contact_info_first_name_customtextinputlayout;
			global::WelneRo.Framework.Presentation.Resource.Id.contact_info_last_name_customtextinputlayout = global::WelneRo.ZalnoRel.Droid.Resource.Id.contact_info_last_name_customtextinputlayout;
			global::WelneRo.Framework.Presentation.Resource.Id.contact_info_navigationbutton = global::WelneRo.ZalnoRel.Droid.Resource.Id.contact_info_navigationbutton;
			global::WelneRo.Framework.Presentation.Resource.Id.contact_info_phone_number_customtextinputlayout = global::WelneRo.ZalnoRel.Droid.Resource.Id.contact_info_phone_number_customtextinputlayout;
			global::WelneRo.Framework.Presentation.Resource.Id.contact_info_save_button = global::WelneRo.ZalnoRel.Droid.Resource.Id.contact_info_save_button;
			global::WelneRo.Framework.Presentation.Resource.Id.delivery_address_selection_activity_indicator_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.delivery_address_selection_activity_indicator_view;
			global::WelneRo.Framework.Presentation.Resource.Id.delivery_address_selection_address_description_text_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.delivery_address_selection_address_description_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.delivery_address_selection_address_identifier_text_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.delivery_address_selection_address_identifier_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.delivery_address_selection_addresses_recycler_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.delivery_address_selection_addresses_recycler_view;
			global::WelneRo.Framework.Presentation.Resource.Id.delivery_address_selection_empty_state_item_empty_state_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.delivery_address_selection_empty_state_item_empty_state_view;
			global::WelneRo.Framework.Presentation.Resource.Id.delivery_address_selection_name_text_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.delivery_address_selection_name_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.delivery_address_selection_search_bar_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.delivery_address_selection_search_bar_view;
			global::WelneRo.Framework.Presentation.Resource.Id.delivery_address_selection_section_header_title_text_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.delivery_address_selection_section_header_title_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.delivery_address_selection_title_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.delivery_address_selection_title_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.delivery_address_selection_toolbar = global::WelneRo.ZalnoRel.Droid.Resource.Id.delivery_address_selection_toolbar;
			global::WelneRo.Framework.Presentation.Resource.Id.description_text_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.description_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.earn_points_activity_indicator_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.earn_points_activity_indicator_view;
			global::WelneRo.Framework.Presentation.Resource.Id.earn_points_place_in_store_container_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.earn_points_place_in_store_container_view;
			global::WelneRo.Framework.Presentation.Resource.Id.earn_points_place_in_store_scan_barcode_button = global::WelneRo.ZalnoRel.Droid.Resource.Id.earn_points_place_in_store_scan_barcode_button;
			global::WelneRo.Framework.Presentation.Resource.Id.earn_points_qr_code_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.earn_points_qr_code_view;
			global::WelneRo.Framework.Presentation.Resource.Id.earn_points_title_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.earn_points_title_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.earn_points_toolbar = global::WelneRo.ZalnoRel.Droid.Resource.Id.earn_points_toolbar;
			global::WelneRo.Framework.Presentation.Resource.Id.emptyView = global::WelneRo.ZalnoRel.Droid.Resource.Id.emptyView;
			global::WelneRo.Framework.Presentation.Resource.Id.empty_scrollable_alternative_screen_state_component = global::WelneRo.ZalnoRel.Droid.Resource.Id.empty_scrollable_alternative_screen_state_component;
			global::WelneRo.Framework.Presentation.Resource.Id.empty_state_item_activity_indicator_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.empty_state_item_activity_indicator_view;
			global::WelneRo.Framework.Presentation.Resource.Id.empty_state_item_empty_state_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.empty_state_item_empty_state_view;
			global::WelneRo.Framework.Presentation.Resource.Id.favoriteProductAddToBasketLayout = global::WelneRo.ZalnoRel.Droid.Resource.Id.favoriteProductAddToBasketLayout;
			global::WelneRo.Framework.Presentation.Resource.Id.favoriteProductButton = global::WelneRo.ZalnoRel.Droid.Resource.Id.favoriteProductButton;
			global::WelneRo.Framework.Presentation.Resource.Id.favoriteProductCustomizationTextView = global::WelneRo.ZalnoRel.Droid.Resource.Id.favoriteProductCustomizationTextView;
			global::WelneRo.Framework.Presentation.Resource.Id.favoriteProductDietaryRestrictionsLayout = global::WelneRo.ZalnoRel.Droid.Resource.Id.favoriteProductDietaryRestrictionsLayout;
			global::WelneRo.Framework.Presentation.Resource.Id.favoriteProductDietaryRestrictionsTextView = global::WelneRo.ZalnoRel.Droid.Resource.Id.favoriteProductDietaryRestrictionsTextView;
			global::WelneRo.Framework.Presentation.Resource.Id.favoriteProductImageView = global::WelneRo.ZalnoRel.Droid.Resource.Id.favoriteProductImageView;
			global::WelneRo.Framework.Presentation.Resource.Id.favoriteProductNameTextView = global::WelneRo.ZalnoRel.Droid.Resource.Id.favoriteProductNameTextView;
			global::WelneRo.Framework.Presentation.Resource.Id.favoriteProductSizeTextView = global::WelneRo.ZalnoRel.Droid.Resource.Id.favoriteProductSizeTextView;
			global::WelneRo.Framework.Presentation.Resource.Id.favorite_combo_bundle_action_button = global::WelneRo.ZalnoRel.Droid.Resource.Id.favorite_combo_bundle_action_button;
			global::WelneRo.Framework.Presentation.Resource.Id.favorite_combo_bundle_favorite_button = global::WelneRo.ZalnoRel.Droid.Resource.Id.favorite_combo_bundle_favorite_button;
			global::WelneRo.Framework.Presentation.Resource.Id.favorite_combo_bundle_name_text_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.favorite_combo_bundle_name_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.favorite_combo_bundle_product_image_imageview = global::WelneRo.ZalnoRel.Droid.Resource.Id.favorite_combo_bundle_product_image_imageview;
			global::WelneRo.Framework.Presentation.Resource.Id.favorite_combo_bundle_product_name_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.favorite_combo_bundle_product_name_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.favorite_combo_bundle_product_options_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.favorite_combo_bundle_product_options_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.favorite_combo_bundle_product_size_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.favorite_combo_bundle_product_size_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.favorite_combo_bundle_products_recycler_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.favorite_combo_bundle_products_recycler_view;
			global::WelneRo.Framework.Presentation.Resource.Id.favorite_location_confirmation_address_text_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.favorite_location_confirmation_address_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.favorite_location_confirmation_cancel_button = global::WelneRo.ZalnoRel.Droid.Resource.Id.favorite_location_confirmation_cancel_button;
			global::WelneRo.Framework.Presentation.Resource.Id.favorite_location_confirmation_name_text_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.favorite_location_confirmation_name_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.favorite_location_confirmation_set_as_favorite_button = global::WelneRo.ZalnoRel.Droid.Resource.Id.favorite_location_confirmation_set_as_favorite_button;
			global::WelneRo.Framework.Presentation.Resource.Id.favorite_location_remove_error_submit_button = global::WelneRo.ZalnoRel.Droid.Resource.Id.favorite_location_remove_error_submit_button;
			global::WelneRo.Framework.Presentation.Resource.Id.favorite_product_action_button = global::WelneRo.ZalnoRel.Droid.Resource.Id.favorite_product_action_button;
			global::WelneRo.Framework.Presentation.Resource.Id.favorite_product_header_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.favorite_product_header_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.favorite_product_icon_imagebutton = global::WelneRo.ZalnoRel.Droid.Resource.Id.favorite_product_icon_imagebutton;
			global::WelneRo.Framework.Presentation.Resource.Id.favorite_product_image_imageview = global::WelneRo.ZalnoRel.Droid.Resource.Id.favorite_product_image_imageview;
			global::WelneRo.Framework.Presentation.Resource.Id.favorite_product_name_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.favorite_product_name_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.favorite_product_options_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.favorite_product_options_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.favorite_product_size_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.favorite_product_size_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.favorite_products_activity_indicator_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.favorite_products_activity_indicator_view;
			global::WelneRo.Framework.Presentation.Resource.Id.favorite_products_empty_scrollable_alternative_screen_state_component = global::WelneRo.ZalnoRel.Droid.Resource.Id.favorite_products_empty_scrollable_alternative_screen_state_component;
			global::WelneRo.Framework.Presentation.Resource.Id.favorite_products_guest_scrollable_alternative_screen_state_component = global::WelneRo.ZalnoRel.Droid.Resource.Id.favorite_products_guest_scrollable_alternative_screen_state_component;
			global::WelneRo.Framework.Presentation.Resource.Id.favorite_products_recycler_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.favorite_products_recycler_view;
			global::WelneRo.Framework.Presentation.Resource.Id.flyout_activity_indicator_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.flyout_activity_indicator_view;
			global::WelneRo.Framework.Presentation.Resource.Id.flyout_close_button = global::WelneRo.ZalnoRel.Droid.Resource.Id.flyout_close_button;
			global::WelneRo.Framework.Presentation.Resource.Id.flyout_close_button1 = global::WelneRo.ZalnoRel.Droid.Resource.Id.flyout_close_button1;
			global::WelneRo.Framework.Presentation.Resource.Id.flyout_content_container = global::WelneRo.ZalnoRel.Droid.Resource.Id.flyout_content_container;
			global::WelneRo.Framework.Presentation.Resource.Id.flyout_content_container1 = global::WelneRo.ZalnoRel.Droid.Resource.Id.flyout_content_container1;
			global::WelneRo.Framework.Presentation.Resource.Id.flyout_content_scrollview1 = global::WelneRo.ZalnoRel.Droid.Resource.Id.flyout_content_scrollview1;
			global::WelneRo.Framework.Presentation.Resource.Id.flyout_disabling_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.flyout_disabling_view;
			global::WelneRo.Framework.Presentation.Resource.Id.gift_card_payment_methods_cards_recyclerView = global::WelneRo.ZalnoRel.Droid.Resource.Id.gift_card_payment_methods_cards_recyclerView;
			global::WelneRo.Framework.Presentation.Resource.Id.image_card_image_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.image_card_image_view;
			global::WelneRo.Framework.Presentation.Resource.Id.indicator_progress_bar = global::WelneRo.ZalnoRel.Droid.Resource.Id.indicator_progress_bar;
			global::WelneRo.Framework.Presentation.Resource.Id.informationview_container_viewgroup = global::WelneRo.ZalnoRel.Droid.Resource.Id.informationview_container_viewgroup;
			global::WelneRo.Framework.Presentation.Resource.Id.informationview_description_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.informationview_description_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.informationview_icon_imageview = global::WelneRo.ZalnoRel.Droid.Resource.Id.informationview_icon_imageview;
			global::WelneRo.Framework.Presentation.Resource.Id.inline_message_text = global::WelneRo.ZalnoRel.Droid.Resource.Id.inline_message_text;
			global::WelneRo.Framework.Presentation.Resource.Id.layout_location_details_activity_indicator_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.layout_location_details_activity_indicator_view;
			global::WelneRo.Framework.Presentation.Resource.Id.layout_location_details_map_fragment = global::WelneRo.ZalnoRel.Droid.Resource.Id.layout_location_details_map_fragment;
			global::WelneRo.Framework.Presentation.Resource.Id.layout_location_details_select_button = global::WelneRo.ZalnoRel.Droid.Resource.Id.layout_location_details_select_button;
			global::WelneRo.Framework.Presentation.Resource.Id.layout_location_details_working_hours_recyclerview = global::WelneRo.ZalnoRel.Droid.Resource.Id.layout_location_details_working_hours_recyclerview;
			global::WelneRo.Framework.Presentation.Resource.Id.location_confirmation_action_button = global::WelneRo.ZalnoRel.Droid.Resource.Id.location_confirmation_action_button;
			global::WelneRo.Framework.Presentation.Resource.Id.location_confirmation_change_button = global::WelneRo.ZalnoRel.Droid.Resource.Id.location_confirmation_change_button;
			global::WelneRo.Framework.Presentation.Resource.Id.location_confirmation_confirm_button = global::WelneRo.ZalnoRel.Droid.Resource.Id.location_confirmation_confirm_button;
			global::WelneRo.Framework.Presentation.Resource.Id.location_confirmation_delivery_from_description_text_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.location_confirmation_delivery_from_description_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.location_confirmation_delivery_from_status_text_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.location_confirmation_delivery_from_status_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.location_confirmation_delivery_from_time_text_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.location_confirmation_delivery_from_time_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.location_confirmation_delivery_from_title_text_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.location_confirmation_delivery_from_title_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.location_confirmation_delivery_from_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.location_confirmation_delivery_from_view;
			global::WelneRo.Framework.Presentation.Resource.Id.location_confirmation_delivery_to_description_text_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.location_confirmation_delivery_to_description_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.location_confirmation_delivery_to_title_text_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.location_confirmation_delivery_to_title_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.location_confirmation_delivery_to_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.location_confirmation_delivery_to_view;
			global::WelneRo.Framework.Presentation.Resource.Id.location_confirmation_location_settings_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.location_confirmation_location_settings_view;
			global::WelneRo.Framework.Presentation.Resource.Id.location_confirmation_order_type_description_text_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.location_confirmation_order_type_description_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.location_confirmation_order_type_right_image_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.location_confirmation_order_type_right_image_view;
			global::WelneRo.Framework.Presentation.Resource.Id.location_confirmation_order_type_title_text_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.location_confirmation_order_type_title_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.location_confirmation_order_type_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.location_confirmation_order_type_view;
			global::WelneRo.Framework.Presentation.Resource.Id.location_confirmation_subtitle_text_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.location_confirmation_subtitle_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.location_confirmation_table_number_description_text_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.location_confirmation_table_number_description_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.location_confirmation_table_number_header_text_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.location_confirmation_table_number_header_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.location_confirmation_table_number_right_image_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.location_confirmation_table_number_right_image_view;
			global::WelneRo.Framework.Presentation.Resource.Id.location_confirmation_table_number_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.location_confirmation_table_number_view;
			global::WelneRo.Framework.Presentation.Resource.Id.location_confirmation_title_text_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.location_confirmation_title_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.location_details_actions_buttons = global::WelneRo.ZalnoRel.Droid.Resource.Id.location_details_actions_buttons;
			global::WelneRo.Framework.Presentation.Resource.Id.location_details_call_button = global::WelneRo.ZalnoRel.Droid.Resource.Id.location_details_call_button;
			global::WelneRo.Framework.Presentation.Resource.Id.location_details_distance_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.location_details_distance_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.location_details_location_info = global::WelneRo.ZalnoRel.Droid.Resource.Id.location_details_location_info;
			global::WelneRo.Framework.Presentation.Resource.Id.location_details_locationinfo_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.location_details_locationinfo_view;
			global::WelneRo.Framework.Presentation.Resource.Id.location_details_map = global::WelneRo.ZalnoRel.Droid.Resource.Id.location_details_map;
			global::WelneRo.Framework.Presentation.Resource.Id.location_details_navigate_button = global::WelneRo.ZalnoRel.Droid.Resource.Id.location_details_navigate_button;
			global::WelneRo.Framework.Presentation.Resource.Id.location_details_title_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.location_details_title_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.location_details_toggle_favotite_imagebutton = global::WelneRo.ZalnoRel.Droid.Resource.Id.location_details_toggle_favotite_imagebutton;
			global::WelneRo.Framework.Presentation.Resource.Id.location_details_toolbar = global::WelneRo.ZalnoRel.Droid.Resource.Id.location_details_toolbar;
			global::WelneRo.Framework.Presentation.Resource.Id.location_details_working_hours_list = global::WelneRo.ZalnoRel.Droid.Resource.Id.location_details_working_hours_list;
			global::WelneRo.Framework.Presentation.Resource.Id.location_info_address_text_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.location_info_address_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.location_info_name_text_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.location_info_name_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.location_info_pickup_options_text_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.location_info_pickup_options_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.location_info_state_text_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.location_info_state_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.location_info_time_text_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.location_info_time_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.location_info_warning_message_group = global::WelneRo.ZalnoRel.Droid.Resource.Id.location_info_warning_message_group;
			global::WelneRo.Framework.Presentation.Resource.Id.location_info_warning_message_text_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.location_info_warning_message_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.location_list_activity_indicator_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.location_list_activity_indicator_view;
			global::WelneRo.Framework.Presentation.Resource.Id.location_list_item_details_image_button = global::WelneRo.ZalnoRel.Droid.Resource.Id.location_list_item_details_image_button;
			global::WelneRo.Framework.Presentation.Resource.Id.location_list_item_distance_text_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.location_list_item_distance_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.location_list_item_location_info_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.location_list_item_location_info_view;
			global::WelneRo.Framework.Presentation.Resource.Id.location_list_locations_recycler_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.location_list_locations_recycler_view;
			global::WelneRo.Framework.Presentation.Resource.Id.location_list_recycler_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.location_list_recycler_view;
			global::WelneRo.Framework.Presentation.Resource.Id.location_list_search_bar_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.location_list_search_bar_view;
			global::WelneRo.Framework.Presentation.Resource.Id.location_map_enable_location_image_button = global::WelneRo.ZalnoRel.Droid.Resource.Id.location_map_enable_location_image_button;
			global::WelneRo.Framework.Presentation.Resource.Id.location_map_frame_layout = global::WelneRo.ZalnoRel.Droid.Resource.Id.location_map_frame_layout;
			global::WelneRo.Framework.Presentation.Resource.Id.location_map_loading_text_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.location_map_loading_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.location_map_location_info_container = global::WelneRo.ZalnoRel.Droid.Resource.Id.location_map_location_info_container;
			global::WelneRo.Framework.Presentation.Resource.Id.location_map_location_info_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.location_map_location_info_view;
			global::WelneRo.Framework.Presentation.Resource.Id.location_map_search_in_area_button = global::WelneRo.ZalnoRel.Droid.Resource.Id.location_map_search_in_area_button;
			global::WelneRo.Framework.Presentation.Resource.Id.location_map_select_store_button = global::WelneRo.ZalnoRel.Droid.Resource.Id.location_map_select_store_button;
			global::WelneRo.Framework.Presentation.Resource.Id.location_map_zoom_in_image_button = global::WelneRo.ZalnoRel.Droid.Resource.Id.location_map_zoom_in_image_button;
			global::WelneRo.Framework.Presentation.Resource.Id.location_map_zoom_out_image_button = global::WelneRo.ZalnoRel.Droid.Resource.Id.location_map_zoom_out_image_button;
			global::WelneRo.Framework.Presentation.Resource.Id.locations_activity_indicator_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.locations_activity_indicator_view;
			global::WelneRo.Framework.Presentation.Resource.Id.locations_app_bar_layout = global::WelneRo.ZalnoRel.Droid.Resource.Id.locations_app_bar_layout;
			global::WelneRo.Framework.Presentation.Resource.Id.locations_list_content_frame_layout = global::WelneRo.ZalnoRel.Droid.Resource.Id.locations_list_content_frame_layout;
			global::WelneRo.Framework.Presentation.Resource.Id.locations_list_menu_item = global::WelneRo.ZalnoRel.Droid.Resource.Id.locations_list_menu_item;
			global::WelneRo.Framework.Presentation.Resource.Id.locations_map_content_frame_layout = global::WelneRo.ZalnoRel.Droid.Resource.Id.locations_map_content_frame_layout;
			global::WelneRo.Framework.Presentation.Resource.Id.locations_map_menu_item = global::WelneRo.ZalnoRel.Droid.Resource.Id.locations_map_menu_item;
			global::WelneRo.Framework.Presentation.Resource.Id.locations_title_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.locations_title_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.locations_toolbar = global::WelneRo.ZalnoRel.Droid.Resource.Id.locations_toolbar;
			global::WelneRo.Framework.Presentation.Resource.Id.lost_product_error_submit_button = global::WelneRo.ZalnoRel.Droid.Resource.Id.lost_product_error_submit_button;
			global::WelneRo.Framework.Presentation.Resource.Id.lost_product_item = global::WelneRo.ZalnoRel.Droid.Resource.Id.lost_product_item;
			global::WelneRo.Framework.Presentation.Resource.Id.lost_product_recycler_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.lost_product_recycler_view;
			global::WelneRo.Framework.Presentation.Resource.Id.manual_entering_reward_indicator_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.manual_entering_reward_indicator_view;
			global::WelneRo.Framework.Presentation.Resource.Id.manual_entering_reward_range_customtextinputlayout = global::WelneRo.ZalnoRel.Droid.Resource.Id.manual_entering_reward_range_customtextinputlayout;
			global::WelneRo.Framework.Presentation.Resource.Id.manual_entering_reward_range_text_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.manual_entering_reward_range_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.manual_entering_reward_redeem_button = global::WelneRo.ZalnoRel.Droid.Resource.Id.manual_entering_reward_redeem_button;
			global::WelneRo.Framework.Presentation.Resource.Id.messagingPreferences_pLoadingContainer = global::WelneRo.ZalnoRel.Droid.Resource.Id.messagingPreferences_pLoadingContainer;
			global::WelneRo.Framework.Presentation.Resource.Id.messagingPreferences_switchEmailNotifications = global::WelneRo.ZalnoRel.Droid.Resource.Id.messagingPreferences_switchEmailNotifications;
			global::WelneRo.Framework.Presentation.Resource.Id.messagingPreferences_tvSmsNotifications = global::WelneRo.ZalnoRel.Droid.Resource.Id.messagingPreferences_tvSmsNotifications;
			global::WelneRo.Framework.Presentation.Resource.Id.messaging_preferences_activity_indicator_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.messaging_preferences_activity_indicator_view;
			global::WelneRo.Framework.Presentation.Resource.Id.messaging_preferences_email = global::WelneRo.ZalnoRel.Droid.Resource.Id.messaging_preferences_email;
			global::WelneRo.Framework.Presentation.Resource.Id.messaging_preferences_item_description_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.messaging_preferences_item_description_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.messaging_preferences_item_switch = global::WelneRo.ZalnoRel.Droid.Resource.Id.messaging_preferences_item_switch;
			global::WelneRo.Framework.Presentation.Resource.Id.messaging_preferences_item_title_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.messaging_preferences_item_title_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.messaging_preferences_sms = global::WelneRo.ZalnoRel.Droid.Resource.Id.messaging_preferences_sms;
			global::WelneRo.Framework.Presentation.Resource.Id.messaging_preferences_title_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.messaging_preferences_title_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.messaging_preferences_toolbar = global::WelneRo.ZalnoRel.Droid.Resource.Id.messaging_preferences_toolbar;
			global::WelneRo.Framework.Presentation.Resource.Id.navigation_button_description_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.navigation_button_description_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.navigation_button_right_custom_icon_imageview = global::WelneRo.ZalnoRel.Droid.Resource.Id.navigation_button_right_custom_icon_imageview;
			global::WelneRo.Framework.Presentation.Resource.Id.navigation_button_subtitle_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.navigation_button_subtitle_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.navigation_button_title_button = global::WelneRo.ZalnoRel.Droid.Resource.Id.navigation_button_title_button;
			global::WelneRo.Framework.Presentation.Resource.Id.none = global::WelneRo.ZalnoRel.Droid.Resource.Id.none;
			global::WelneRo.Framework.Presentation.Resource.Id.nutrition_information_products_nutritions_recyclerview = global::WelneRo.ZalnoRel.Droid.Resource.Id.nutrition_information_products_nutritions_recyclerview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_bar_arrow_image_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.order_bar_arrow_image_view;
			global::WelneRo.Framework.Presentation.Resource.Id.order_bar_basket = global::WelneRo.ZalnoRel.Droid.Resource.Id.order_bar_basket;
			global::WelneRo.Framework.Presentation.Resource.Id.order_bar_location_action_text_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.order_bar_location_action_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.order_bar_location_address_text_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.order_bar_location_address_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.order_checkout_products_collapse_imagebutton = global::WelneRo.ZalnoRel.Droid.Resource.Id.order_checkout_products_collapse_imagebutton;
			global::WelneRo.Framework.Presentation.Resource.Id.order_checkout_special_instructions_text_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.order_checkout_special_instructions_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.order_checkout_special_instructions_title_text_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.order_checkout_special_instructions_title_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.order_checkout_total_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.order_checkout_total_view;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_close_button = global::WelneRo.ZalnoRel.Droid.Resource.Id.order_confirmation_close_button;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_done_button = global::WelneRo.ZalnoRel.Droid.Resource.Id.order_confirmation_done_button;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_info = global::WelneRo.ZalnoRel.Droid.Resource.Id.order_confirmation_info;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_info_address_header_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.order_confirmation_info_address_header_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_info_address_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.order_confirmation_info_address_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_info_call_button = global::WelneRo.ZalnoRel.Droid.Resource.Id.order_confirmation_info_call_button;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_info_navigate_button = global::WelneRo.ZalnoRel.Droid.Resource.Id.order_confirmation_info_navigate_button;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_info_notify_store_button = global::WelneRo.ZalnoRel.Droid.Resource.Id.order_confirmation_info_notify_store_button;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_info_order_mode_description_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.order_confirmation_info_order_mode_description_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_info_order_mode_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.order_confirmation_info_order_mode_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_info_order_number_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.order_confirmation_info_order_number_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_info_time_header_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.order_confirmation_info_time_header_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_info_time_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.order_confirmation_info_time_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_info_title_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.order_confirmation_info_title_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_recent_orders_button = global::WelneRo.ZalnoRel.Droid.Resource.Id.order_confirmation_recent_orders_button;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_rewards = global::WelneRo.ZalnoRel.Droid.Resource.Id.order_confirmation_rewards;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_rewards_view_rewards_button = global::WelneRo.ZalnoRel.Droid.Resource.Id.order_confirmation_rewards_view_rewards_button;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_scroll_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.order_confirmation_scroll_view;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_summary = global::WelneRo.ZalnoRel.Droid.Resource.Id.order_confirmation_summary;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_summary_combo_item_footer_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.order_confirmation_summary_combo_item_footer_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_summary_combo_item_name_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.order_confirmation_summary_combo_item_name_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_summary_combo_item_price_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.order_confirmation_summary_combo_item_price_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_summary_combo_item_products_recyclerview = global::WelneRo.ZalnoRel.Droid.Resource.Id.order_confirmation_summary_combo_item_products_recyclerview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_summary_item_delivery_fee_header_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.order_confirmation_summary_item_delivery_fee_header_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_summary_item_delivery_fee_value_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.order_confirmation_summary_item_delivery_fee_value_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_summary_item_discount_header_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.order_confirmation_summary_item_discount_header_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_summary_item_discount_value_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.order_confirmation_summary_item_discount_value_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_summary_item_gift_card_header_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.order_confirmation_summary_item_gift_card_header_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_summary_item_gift_card_value_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.order_confirmation_summary_item_gift_card_value_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_summary_item_subtotal_header_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.order_confirmation_summary_item_subtotal_header_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_summary_item_subtotal_value_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.order_confirmation_summary_item_subtotal_value_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_summary_item_tip_header_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.order_confirmation_summary_item_tip_header_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_summary_item_tip_value_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.order_confirmation_summary_item_tip_value_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_summary_item_total_header_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.order_confirmation_summary_item_total_header_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_summary_item_total_taxes_fees_header_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.order_confirmation_summary_item_total_taxes_fees_header_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_summary_item_total_taxes_fees_value_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.order_confirmation_summary_item_total_taxes_fees_value_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_summary_item_total_value_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.order_confirmation_summary_item_total_value_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_summary_product_description_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.order_confirmation_summary_product_description_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_summary_product_footer_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.order_confirmation_summary_product_footer_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_summary_product_header_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.order_confirmation_summary_product_header_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_summary_product_name_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.order_confirmation_summary_product_name_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_summary_product_price_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.order_confirmation_summary_product_price_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_summary_recyclerview = global::WelneRo.ZalnoRel.Droid.Resource.Id.order_confirmation_summary_recyclerview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_confirmation_summary_title_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.order_confirmation_summary_title_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_details_delivery_item = global::WelneRo.ZalnoRel.Droid.Resource.Id.order_details_delivery_item;
			global::WelneRo.Framework.Presentation.Resource.Id.order_details_item_action_button = global::WelneRo.ZalnoRel.Droid.Resource.Id.order_details_item_action_button;
			global::WelneRo.Framework.Presentation.Resource.Id.order_details_item_description_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.order_details_item_description_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_details_item_error_inlinemessage = global::WelneRo.ZalnoRel.Droid.Resource.Id.order_details_item_error_inlinemessage;
			global::WelneRo.Framework.Presentation.Resource.Id.order_details_item_title_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.order_details_item_title_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_details_item_validation_imageview = global::WelneRo.ZalnoRel.Droid.Resource.Id.order_details_item_validation_imageview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_details_location_item = global::WelneRo.ZalnoRel.Droid.Resource.Id.order_details_location_item;
			global::WelneRo.Framework.Presentation.Resource.Id.order_details_table_number_item = global::WelneRo.ZalnoRel.Droid.Resource.Id.order_details_table_number_item;
			global::WelneRo.Framework.Presentation.Resource.Id.order_details_time_item = global::WelneRo.ZalnoRel.Droid.Resource.Id.order_details_time_item;
			global::WelneRo.Framework.Presentation.Resource.Id.order_details_title = global::WelneRo.ZalnoRel.Droid.Resource.Id.order_details_title;
			global::WelneRo.Framework.Presentation.Resource.Id.order_details_type_item = global::WelneRo.ZalnoRel.Droid.Resource.Id.order_details_type_item;
			global::WelneRo.Framework.Presentation.Resource.Id.order_product_customization_description_custom_tag_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.order_product_customization_description_custom_tag_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_product_customization_description_customization_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.order_product_customization_description_customization_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_product_customization_description_size_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.order_product_customization_description_size_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_product_customization_description_title_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.order_product_customization_description_title_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_product_operations_duplicate_button = global::WelneRo.ZalnoRel.Droid.Resource.Id.order_product_operations_duplicate_button;
			global::WelneRo.Framework.Presentation.Resource.Id.order_product_operations_edit_button = global::WelneRo.ZalnoRel.Droid.Resource.Id.order_product_operations_edit_button;
			global::WelneRo.Framework.Presentation.Resource.Id.order_product_operations_remove_button = global::WelneRo.ZalnoRel.Droid.Resource.Id.order_product_operations_remove_button;
			global::WelneRo.Framework.Presentation.Resource.Id.order_review_add_coupon_promocodebutton = global::WelneRo.ZalnoRel.Droid.Resource.Id.order_review_add_coupon_promocodebutton;
			global::WelneRo.Framework.Presentation.Resource.Id.order_review_add_items_button = global::WelneRo.ZalnoRel.Droid.Resource.Id.order_review_add_items_button;
			global::WelneRo.Framework.Presentation.Resource.Id.order_review_content_scrollview = global::WelneRo.ZalnoRel.Droid.Resource.Id.order_review_content_scrollview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_review_details = global::WelneRo.ZalnoRel.Droid.Resource.Id.order_review_details;
			global::WelneRo.Framework.Presentation.Resource.Id.order_review_products_indicator_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.order_review_products_indicator_view;
			global::WelneRo.Framework.Presentation.Resource.Id.order_review_products_recyclerView = global::WelneRo.ZalnoRel.Droid.Resource.Id.order_review_products_recyclerView;
			global::WelneRo.Framework.Presentation.Resource.Id.order_review_rewards_container = global::WelneRo.ZalnoRel.Droid.Resource.Id.order_review_rewards_container;
			global::WelneRo.Framework.Presentation.Resource.Id.order_review_special_instructions_navigationbutton = global::WelneRo.ZalnoRel.Droid.Resource.Id.order_review_special_instructions_navigationbutton;
			global::WelneRo.Framework.Presentation.Resource.Id.order_review_summary_container = global::WelneRo.ZalnoRel.Droid.Resource.Id.order_review_summary_container;
			global::WelneRo.Framework.Presentation.Resource.Id.order_review_title_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.order_review_title_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_review_to_checkout_button = global::WelneRo.ZalnoRel.Droid.Resource.Id.order_review_to_checkout_button;
			global::WelneRo.Framework.Presentation.Resource.Id.order_review_to_checkout_container = global::WelneRo.ZalnoRel.Droid.Resource.Id.order_review_to_checkout_container;
			global::WelneRo.Framework.Presentation.Resource.Id.order_review_toolbar = global::WelneRo.ZalnoRel.Droid.Resource.Id.order_review_toolbar;
			global::WelneRo.Framework.Presentation.Resource.Id.order_review_total_container = global::WelneRo.ZalnoRel.Droid.Resource.Id.order_review_total_container;
			global::WelneRo.Framework.Presentation.Resource.Id.order_review_total_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.order_review_total_view;
			global::WelneRo.Framework.Presentation.Resource.Id.order_review_validation_inline_message_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.order_review_validation_inline_message_view;
			global::WelneRo.Framework.Presentation.Resource.Id.order_tip_item_name_default_button = global::WelneRo.ZalnoRel.Droid.Resource.Id.order_tip_item_name_default_button;
			global::WelneRo.Framework.Presentation.Resource.Id.order_tip_item_name_selected_button = global::WelneRo.ZalnoRel.Droid.Resource.Id.order_tip_item_name_selected_button;
			global::WelneRo.Framework.Presentation.Resource.Id.order_tips_recyclerView = global::WelneRo.ZalnoRel.Droid.Resource.Id.order_tips_recyclerView;
			global::WelneRo.Framework.Presentation.Resource.Id.order_total_receipt_delivery_fee_amount_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.order_total_receipt_delivery_fee_amount_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_total_receipt_delivery_fee_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.order_total_receipt_delivery_fee_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_total_receipt_discount_amount_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.order_total_receipt_discount_amount_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_total_receipt_discount_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.order_total_receipt_discount_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_total_receipt_gift_card_amount_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.order_total_receipt_gift_card_amount_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_total_receipt_gift_card_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.order_total_receipt_gift_card_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_total_receipt_subtotal_amount_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.order_total_receipt_subtotal_amount_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_total_receipt_subtotal_validation_image_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.order_total_receipt_subtotal_validation_image_view;
			global::WelneRo.Framework.Presentation.Resource.Id.order_total_receipt_taxes_fees_item_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.order_total_receipt_taxes_fees_item_view;
			global::WelneRo.Framework.Presentation.Resource.Id.order_total_receipt_tip_amount_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.order_total_receipt_tip_amount_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_total_receipt_tip_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.order_total_receipt_tip_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_total_receipt_tips_viewgroup = global::WelneRo.ZalnoRel.Droid.Resource.Id.order_total_receipt_tips_viewgroup;
			global::WelneRo.Framework.Presentation.Resource.Id.order_total_receipt_total_amount_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.order_total_receipt_total_amount_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_type_item_icon_image_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.order_type_item_icon_image_view;
			global::WelneRo.Framework.Presentation.Resource.Id.order_type_item_title_text_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.order_type_item_title_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.order_type_recycler_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.order_type_recycler_view;
			global::WelneRo.Framework.Presentation.Resource.Id.order_type_title_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.order_type_title_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.order_type_toolbar = global::WelneRo.ZalnoRel.Droid.Resource.Id.order_type_toolbar;
			global::WelneRo.Framework.Presentation.Resource.Id.payment_details_activity_indicator = global::WelneRo.ZalnoRel.Droid.Resource.Id.payment_details_activity_indicator;
			global::WelneRo.Framework.Presentation.Resource.Id.payment_details_empty_state = global::WelneRo.ZalnoRel.Droid.Resource.Id.payment_details_empty_state;
			global::WelneRo.Framework.Presentation.Resource.Id.payment_details_recycler_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.payment_details_recycler_view;
			global::WelneRo.Framework.Presentation.Resource.Id.payment_details_title_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.payment_details_title_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.payment_details_toggle_mode_menu_item = global::WelneRo.ZalnoRel.Droid.Resource.Id.payment_details_toggle_mode_menu_item;
			global::WelneRo.Framework.Presentation.Resource.Id.payment_details_toolbar = global::WelneRo.ZalnoRel.Droid.Resource.Id.payment_details_toolbar;
			global::WelneRo.Framework.Presentation.Resource.Id.payment_methods_action_googlepay_navigationbutton_legacy = global::WelneRo.ZalnoRel.Droid.Resource.Id.payment_methods_action_googlepay_navigationbutton_legacy;
			global::WelneRo.Framework.Presentation.Resource.Id.payment_methods_action_new_card_navigation_button = global::WelneRo.ZalnoRel.Droid.Resource.Id.payment_methods_action_new_card_navigation_button;
			global::WelneRo.Framework.Presentation.Resource.Id.payment_methods_action_new_card_navigationbutton_legacy = global::WelneRo.ZalnoRel.Droid.Resource.Id.payment_methods_action_new_card_navigationbutton_legacy;
			global::WelneRo.Framework.Presentation.Resource.Id.payment_methods_action_new_gift_card_navigation_button = global::WelneRo.ZalnoRel.Droid.Resource.Id.payment_methods_action_new_gift_card_navigation_button;
			global::WelneRo.Framework.Presentation.Resource.Id.payment_methods_activity_indicator_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.payment_methods_activity_indicator_view;
			global::WelneRo.Framework.Presentation.Resource.Id.payment_methods_activity_indicator_view_legacy = global::WelneRo.ZalnoRel.Droid.Resource.Id.payment_methods_activity_indicator_view_legacy;
			global::WelneRo.Framework.Presentation.Resource.Id.payment_methods_cards_recyclerView = global::WelneRo.ZalnoRel.Droid.Resource.Id.payment_methods_cards_recyclerView;
			global::WelneRo.Framework.Presentation.Resource.Id.payment_methods_cards_recyclerView_legacy = global::WelneRo.ZalnoRel.Droid.Resource.Id.payment_methods_cards_recyclerView_legacy;
			global::WelneRo.Framework.Presentation.Resource.Id.payment_methods_error_inlineMessageView = global::WelneRo.ZalnoRel.Droid.Resource.Id.payment_methods_error_inlineMessageView;
			global::WelneRo.Framework.Presentation.Resource.Id.payment_methods_error_inlineMessageView_legacy = global::WelneRo.ZalnoRel.Droid.Resource.Id.payment_methods_error_inlineMessageView_legacy;
			global::WelneRo.Framework.Presentation.Resource.Id.payment_methods_gift_cards_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.payment_methods_gift_cards_view;
			global::WelneRo.Framework.Presentation.Resource.Id.pickup_options_description_item_text_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.pickup_options_description_item_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.pickup_options_item_icon_image_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.pickup_options_item_icon_image_view;
			global::WelneRo.Framework.Presentation.Resource.Id.pickup_options_item_title_text_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.pickup_options_item_title_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.pickup_options_recycler_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.pickup_options_recycler_view;
			global::WelneRo.Framework.Presentation.Resource.Id.pickup_options_title_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.pickup_options_title_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.pickup_options_toolbar = global::WelneRo.ZalnoRel.Droid.Resource.Id.pickup_options_toolbar;
			global::WelneRo.Framework.Presentation.Resource.Id.pickup_time_asap_error_informationview = global::WelneRo.ZalnoRel.Droid.Resource.Id.pickup_time_asap_error_informationview;
			global::WelneRo.Framework.Presentation.Resource.Id.pickup_time_asap_prepare_order_timeinformationview = global::WelneRo.ZalnoRel.Droid.Resource.Id.pickup_time_asap_prepare_order_timeinformationview;
			global::WelneRo.Framework.Presentation.Resource.Id.pickup_time_information_description_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.pickup_time_information_description_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.pickup_time_information_value_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.pickup_time_information_value_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.pickup_time_later_edit_button = global::WelneRo.ZalnoRel.Droid.Resource.Id.pickup_time_later_edit_button;
			global::WelneRo.Framework.Presentation.Resource.Id.pickuptime_pickup_asap_radio_button = global::WelneRo.ZalnoRel.Droid.Resource.Id.pickuptime_pickup_asap_radio_button;
			global::WelneRo.Framework.Presentation.Resource.Id.pickuptime_pickup_later_radio_button = global::WelneRo.ZalnoRel.Droid.Resource.Id.pickuptime_pickup_later_radio_button;
			global::WelneRo.Framework.Presentation.Resource.Id.pickuptime_prepare_order_timeinformationview = global::WelneRo.ZalnoRel.Droid.Resource.Id.pickuptime_prepare_order_timeinformationview;
			global::WelneRo.Framework.Presentation.Resource.Id.plus_icon_image_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.plus_icon_image_view;
			global::WelneRo.Framework.Presentation.Resource.Id.profile_activity_indicator_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.profile_activity_indicator_view;
			global::WelneRo.Framework.Presentation.Resource.Id.profile_birthdate_customtextinputlayout = global::WelneRo.ZalnoRel.Droid.Resource.Id.profile_birthdate_customtextinputlayout;
			global::WelneRo.Framework.Presentation.Resource.Id.profile_cancel_button = global::WelneRo.ZalnoRel.Droid.Resource.Id.profile_cancel_button;
			global::WelneRo.Framework.Presentation.Resource.Id.profile_change_password_button = global::WelneRo.ZalnoRel.Droid.Resource.Id.profile_change_password_button;
			global::WelneRo.Framework.Presentation.Resource.Id.profile_content_scrollview = global::WelneRo.ZalnoRel.Droid.Resource.Id.profile_content_scrollview;
			global::WelneRo.Framework.Presentation.Resource.Id.profile_copyright_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.profile_copyright_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.profile_delete_account_button = global::WelneRo.ZalnoRel.Droid.Resource.Id.profile_delete_account_button;
			global::WelneRo.Framework.Presentation.Resource.Id.profile_edit_button = global::WelneRo.ZalnoRel.Droid.Resource.Id.profile_edit_button;
			global::WelneRo.Framework.Presentation.Resource.Id.profile_email_customtextinputlayout = global::WelneRo.ZalnoRel.Droid.Resource.Id.profile_email_customtextinputlayout;
			global::WelneRo.Framework.Presentation.Resource.Id.profile_empty_state_scroll_container = global::WelneRo.ZalnoRel.Droid.Resource.Id.profile_empty_state_scroll_container;
			global::WelneRo.Framework.Presentation.Resource.Id.profile_first_name_customtextinputlayout = global::WelneRo.ZalnoRel.Droid.Resource.Id.profile_first_name_customtextinputlayout;
			global::WelneRo.Framework.Presentation.Resource.Id.profile_guest_copyright_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.profile_guest_copyright_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.profile_guest_version_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.profile_guest_version_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.profile_indicator_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.profile_indicator_view;
			global::WelneRo.Framework.Presentation.Resource.Id.profile_last_name_customtextinputlayout = global::WelneRo.ZalnoRel.Droid.Resource.Id.profile_last_name_customtextinputlayout;
			global::WelneRo.Framework.Presentation.Resource.Id.profile_messaging_preferences_navigationbutton = global::WelneRo.ZalnoRel.Droid.Resource.Id.profile_messaging_preferences_navigationbutton;
			global::WelneRo.Framework.Presentation.Resource.Id.profile_payment_details_navigationbutton = global::WelneRo.ZalnoRel.Droid.Resource.Id.profile_payment_details_navigationbutton;
			global::WelneRo.Framework.Presentation.Resource.Id.profile_phone_number_customtextinputlayout = global::WelneRo.ZalnoRel.Droid.Resource.Id.profile_phone_number_customtextinputlayout;
			global::WelneRo.Framework.Presentation.Resource.Id.profile_profile_info_container = global::WelneRo.ZalnoRel.Droid.Resource.Id.profile_profile_info_container;
			global::WelneRo.Framework.Presentation.Resource.Id.profile_profile_settings_navigation_container = global::WelneRo.ZalnoRel.Droid.Resource.Id.profile_profile_settings_navigation_container;
			global::WelneRo.Framework.Presentation.Resource.Id.profile_save_button = global::WelneRo.ZalnoRel.Droid.Resource.Id.profile_save_button;
			global::WelneRo.Framework.Presentation.Resource.Id.profile_sign_out_button = global::WelneRo.ZalnoRel.Droid.Resource.Id.profile_sign_out_button;
			global::WelneRo.Framework.Presentation.Resource.Id.profile_title_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.profile_title_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.profile_toolbar = global::WelneRo.ZalnoRel.Droid.Resource.Id.profile_toolbar;
			global::WelneRo.Framework.Presentation.Resource.Id.profile_version_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.profile_version_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.promo_code_button_add_promocode_title_button = global::WelneRo.ZalnoRel.Droid.Resource.Id.promo_code_button_add_promocode_title_button;
			global::WelneRo.Framework.Presentation.Resource.Id.promo_code_button_applied_promocode_title_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.promo_code_button_applied_promocode_title_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.promo_code_button_promocode_description_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.promo_code_button_promocode_description_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.promo_code_button_right_icon_imageview = global::WelneRo.ZalnoRel.Droid.Resource.Id.promo_code_button_right_icon_imageview;
			global::WelneRo.Framework.Presentation.Resource.Id.prompt_confirm_button = global::WelneRo.ZalnoRel.Droid.Resource.Id.prompt_confirm_button;
			global::WelneRo.Framework.Presentation.Resource.Id.prompt_customtextinputlayout = global::WelneRo.ZalnoRel.Droid.Resource.Id.prompt_customtextinputlayout;
			global::WelneRo.Framework.Presentation.Resource.Id.prompt_title_text_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.prompt_title_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.recent_orders_activity_indicator_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.recent_orders_activity_indicator_view;
			global::WelneRo.Framework.Presentation.Resource.Id.recent_orders_empty_scrollable_alternative_screen_state_component = global::WelneRo.ZalnoRel.Droid.Resource.Id.recent_orders_empty_scrollable_alternative_screen_state_component;
			global::WelneRo.Framework.Presentation.Resource.Id.recent_orders_guest_scrollable_alternative_screen_state_component = global::WelneRo.ZalnoRel.Droid.Resource.Id.recent_orders_guest_scrollable_alternative_screen_state_component;
			global::WelneRo.Framework.Presentation.Resource.Id.recent_orders_recycler_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.recent_orders_recycler_view;
			global::WelneRo.Framework.Presentation.Resource.Id.recents_favorites_location_bar = global::WelneRo.ZalnoRel.Droid.Resource.Id.recents_favorites_location_bar;
			global::WelneRo.Framework.Presentation.Resource.Id.recents_favorites_tabs_recycler_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.recents_favorites_tabs_recycler_view;
			global::WelneRo.Framework.Presentation.Resource.Id.recents_favorites_title_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.recents_favorites_title_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.recents_favorites_toolbar = global::WelneRo.ZalnoRel.Droid.Resource.Id.recents_favorites_toolbar;
			global::WelneRo.Framework.Presentation.Resource.Id.recents_favorites_view_pager = global::WelneRo.ZalnoRel.Droid.Resource.Id.recents_favorites_view_pager;
			global::WelneRo.Framework.Presentation.Resource.Id.redeem_in_store_activity_indicator_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.redeem_in_store_activity_indicator_view;
			global::WelneRo.Framework.Presentation.Resource.Id.redeem_in_store_header_text_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.redeem_in_store_header_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.redeem_in_store_learn_more_button = global::WelneRo.ZalnoRel.Droid.Resource.Id.redeem_in_store_learn_more_button;
			global::WelneRo.Framework.Presentation.Resource.Id.redeem_in_store_qr_code_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.redeem_in_store_qr_code_view;
			global::WelneRo.Framework.Presentation.Resource.Id.redeem_in_store_subheader_text_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.redeem_in_store_subheader_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.redeem_in_store_time_remaining_text_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.redeem_in_store_time_remaining_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.redeem_in_store_title_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.redeem_in_store_title_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.redeem_in_store_toolbar = global::WelneRo.ZalnoRel.Droid.Resource.Id.redeem_in_store_toolbar;
			global::WelneRo.Framework.Presentation.Resource.Id.redeem_in_store_tracking_code_text_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.redeem_in_store_tracking_code_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.redeem_reward_container = global::WelneRo.ZalnoRel.Droid.Resource.Id.redeem_reward_container;
			global::WelneRo.Framework.Presentation.Resource.Id.redeem_reward_title_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.redeem_reward_title_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.redeem_reward_toolbar = global::WelneRo.ZalnoRel.Droid.Resource.Id.redeem_reward_toolbar;
			global::WelneRo.Framework.Presentation.Resource.Id.refer_friend_activity_indicator_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.refer_friend_activity_indicator_view;
			global::WelneRo.Framework.Presentation.Resource.Id.refer_friend_referral_code_text_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.refer_friend_referral_code_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.refer_friend_share_referral_code_button = global::WelneRo.ZalnoRel.Droid.Resource.Id.refer_friend_share_referral_code_button;
			global::WelneRo.Framework.Presentation.Resource.Id.refer_friend_title_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.refer_friend_title_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.refer_friend_toolbar = global::WelneRo.ZalnoRel.Droid.Resource.Id.refer_friend_toolbar;
			global::WelneRo.Framework.Presentation.Resource.Id.reward_details_activity_indicator_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.reward_details_activity_indicator_view;
			global::WelneRo.Framework.Presentation.Resource.Id.reward_details_cost_text_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.reward_details_cost_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.reward_details_description_text_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.reward_details_description_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.reward_details_expires_on_text_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.reward_details_expires_on_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.reward_details_name_text_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.reward_details_name_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.reward_details_redeem_in_app_button = global::WelneRo.ZalnoRel.Droid.Resource.Id.reward_details_redeem_in_app_button;
			global::WelneRo.Framework.Presentation.Resource.Id.reward_details_redeem_in_store_button = global::WelneRo.ZalnoRel.Droid.Resource.Id.reward_details_redeem_in_store_button;
			global::WelneRo.Framework.Presentation.Resource.Id.reward_details_reward_image_card_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.reward_details_reward_image_card_view;
			global::WelneRo.Framework.Presentation.Resource.Id.reward_details_title_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.reward_details_title_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.reward_details_toolbar = global::WelneRo.ZalnoRel.Droid.Resource.Id.reward_details_toolbar;
			global::WelneRo.Framework.Presentation.Resource.Id.reward_qr_code_header_text_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.reward_qr_code_header_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.reward_qr_code_learn_more_button = global::WelneRo.ZalnoRel.Droid.Resource.Id.reward_qr_code_learn_more_button;
			global::WelneRo.Framework.Presentation.Resource.Id.reward_qr_code_qr_code_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.reward_qr_code_qr_code_view;
			global::WelneRo.Framework.Presentation.Resource.Id.reward_qr_code_time_remaining_text_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.reward_qr_code_time_remaining_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.reward_qr_code_tracking_code_text_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.reward_qr_code_tracking_code_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.rewards_history_activity_indicator_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.rewards_history_activity_indicator_view;
			global::WelneRo.Framework.Presentation.Resource.Id.rewards_history_alternative_screen_state_component = global::WelneRo.ZalnoRel.Droid.Resource.Id.rewards_history_alternative_screen_state_component;
			global::WelneRo.Framework.Presentation.Resource.Id.rewards_history_events_recyclerview = global::WelneRo.ZalnoRel.Droid.Resource.Id.rewards_history_events_recyclerview;
			global::WelneRo.Framework.Presentation.Resource.Id.rewards_history_title_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.rewards_history_title_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.rewards_history_toolbar = global::WelneRo.ZalnoRel.Droid.Resource.Id.rewards_history_toolbar;
			global::WelneRo.Framework.Presentation.Resource.Id.scan_barcode_activity_indicator_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.scan_barcode_activity_indicator_view;
			global::WelneRo.Framework.Presentation.Resource.Id.scan_barcode_barcode_text_input_layout = global::WelneRo.ZalnoRel.Droid.Resource.Id.scan_barcode_barcode_text_input_layout;
			global::WelneRo.Framework.Presentation.Resource.Id.scan_barcode_continue_button = global::WelneRo.ZalnoRel.Droid.Resource.Id.scan_barcode_continue_button;
			global::WelneRo.Framework.Presentation.Resource.Id.scan_barcode_title_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.scan_barcode_title_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.scan_barcode_toolbar = global::WelneRo.ZalnoRel.Droid.Resource.Id.scan_barcode_toolbar;
			global::WelneRo.Framework.Presentation.Resource.Id.scrollable_alternative_screen_state_component_content_alternative_screen_state_component = global::WelneRo.ZalnoRel.Droid.Resource.Id.scrollable_alternative_screen_state_component_content_alternative_screen_state_component;
			global::WelneRo.Framework.Presentation.Resource.Id.select_location_title_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.select_location_title_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.select_location_toolbar = global::WelneRo.ZalnoRel.Droid.Resource.Id.select_location_toolbar;
			global::WelneRo.Framework.Presentation.Resource.Id.settingsnavigationbutton_title_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.settingsnavigationbutton_title_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.submenu_activity_indicator_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.submenu_activity_indicator_view;
			global::WelneRo.Framework.Presentation.Resource.Id.submenu_location_bar = global::WelneRo.ZalnoRel.Droid.Resource.Id.submenu_location_bar;
			global::WelneRo.Framework.Presentation.Resource.Id.submenu_recycler_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.submenu_recycler_view;
			global::WelneRo.Framework.Presentation.Resource.Id.submenu_title_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.submenu_title_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.submenu_toolbar = global::WelneRo.ZalnoRel.Droid.Resource.Id.submenu_toolbar;
			global::WelneRo.Framework.Presentation.Resource.Id.subtitle_text_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.subtitle_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.table_side_location_info_address_text_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.table_side_location_info_address_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.table_side_location_info_status_text_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.table_side_location_info_status_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.table_side_location_info_time_text_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.table_side_location_info_time_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.table_side_location_info_title_text_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.table_side_location_info_title_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.table_side_number_activity_indicator_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.table_side_number_activity_indicator_view;
			global::WelneRo.Framework.Presentation.Resource.Id.table_side_number_continue_button = global::WelneRo.ZalnoRel.Droid.Resource.Id.table_side_number_continue_button;
			global::WelneRo.Framework.Presentation.Resource.Id.table_side_number_description_text_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.table_side_number_description_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.table_side_number_header_text_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.table_side_number_header_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.table_side_number_location_info_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.table_side_number_location_info_view;
			global::WelneRo.Framework.Presentation.Resource.Id.table_side_number_text_input_layout = global::WelneRo.ZalnoRel.Droid.Resource.Id.table_side_number_text_input_layout;
			global::WelneRo.Framework.Presentation.Resource.Id.table_side_number_title_textview = global::WelneRo.ZalnoRel.Droid.Resource.Id.table_side_number_title_textview;
			global::WelneRo.Framework.Presentation.Resource.Id.table_side_number_toolbar = global::WelneRo.ZalnoRel.Droid.Resource.Id.table_side_number_toolbar;
			global::WelneRo.Framework.Presentation.Resource.Id.thumbnail_image_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.thumbnail_image_view;
			global::WelneRo.Framework.Presentation.Resource.Id.title_text_view = global::WelneRo.ZalnoRel.Droid.Resource.Id.title_text_view;
			global::WelneRo.Framework.Presentation.Resource.Id.unauthorized_sign_in_button = global::WelneRo.ZalnoRel.Droid.Resource.Id.unauthorized_sign_in_button;
			global::WelneRo.Framework.Presentation.Resource.Id.update_required_open_app_store_page_button = global::WelneRo.ZalnoRel.Droid.Resource.Id.update_required_open_app_store_page_button;
			global::WelneRo.Framework.Presentation.Resource.Id.upsell_selection_cancel_button = global::WelneRo.ZalnoRel.Droid.Resource.Id.upsell_selection_cancel_button;
			global::WelneRo.Framework.Presentation.Resource.Id.upsell_selection_recyclerview = global::WelneRo.ZalnoRel.Droid.Resource.Id.upsell_selection_recyclerview;
			global::WelneRo.Framework.Presentation.Resource.Id.working_hours_days_text = global::WelneRo.ZalnoRel.Droid.Resource.Id.working_hours_days_text;
			global::WelneRo.Framework.Presentation.Resource.Id.working_hours_time_text = global::WelneRo.ZalnoRel.Droid.Resource.Id.working_hours_time_text;
			global::WelneRo.Framework.Presentation.Resource.Layout.activity_delivery_from_location_selection = global::WelneRo.ZalnoRel.Droid.Resource.Layout.activity_delivery_from_location_selection;
			global::WelneRo.Framework.Presentation.Resource.Layout.activity_locations = global::WelneRo.ZalnoRel.Droid.Resource.Layout.activity_locations;
			global::WelneRo.Framework.Presentation.Resource.Layout.activity_messaging_preferences = global::WelneRo.ZalnoRel.Droid.Resource.Layout.activity_messaging_preferences;
			global::WelneRo.Framework.Presentation.Resource.Layout.activity_order_review = global::WelneRo.ZalnoRel.Droid.Resource.Layout.activity_order_review;
			global::WelneRo.Framework.Presentation.Resource.Layout.activity_pickup_time = global::WelneRo.ZalnoRel.Droid.Resource.Layout.activity_pickup_time;
			global::WelneRo.Framework.Presentation.Resource.Layout.activity_unauthorized = global::WelneRo.ZalnoRel.Droid.Resource.Layout.activity_unauthorized;
			global::WelneRo.Framework.Presentation.Resource.Layout.activity_update_required = global::WelneRo.ZalnoRel.Droid.Resource.Layout.activity_update_required;
			global::WelneRo.Framework.Presentation.Resource.Layout.cell_basket_combo_bundle_footer = global::WelneRo.ZalnoRel.Droid.Resource.Layout.cell_basket_combo_bundle_footer;
			global::WelneRo.Framework.Presentation.Resource.Layout.cell_basket_combo_bundle_header = global::WelneRo.ZalnoRel.Droid.Resource.Layout.cell_basket_combo_bundle_header;
			global::WelneRo.Framework.Presentation.Resource.Layout.cell_basket_combo_bundle_product = global::WelneRo.ZalnoRel.Droid.Resource.Layout.cell_basket_combo_bundle_product;
			global::WelneRo.Framework.Presentation.Resource.Layout.cell_credit_card_payment_method = global::WelneRo.ZalnoRel.Droid.Resource.Layout.cell_credit_card_payment_method;
			global::WelneRo.Framework.Presentation.Resource.Layout.cell_favorite_combo_bundle_item = global::WelneRo.ZalnoRel.Droid.Resource.Layout.cell_favorite_combo_bundle_item;
			global::WelneRo.Framework.Presentation.Resource.Layout.cell_favorite_combo_bundle_product_item = global::WelneRo.ZalnoRel.Droid.Resource.Layout.cell_favorite_combo_bundle_product_item;
			global::WelneRo.Framework.Presentation.Resource.Layout.cell_favorite_product_header = global::WelneRo.ZalnoRel.Droid.Resource.Layout.cell_favorite_product_header;
			global::WelneRo.Framework.Presentation.Resource.Layout.cell_favorite_product_item = global::WelneRo.ZalnoRel.Droid.Resource.Layout.cell_favorite_product_item;
			global::WelneRo.Framework.Presentation.Resource.Layout.cell_gift_card_payment_method = global::WelneRo.ZalnoRel.Droid.Resource.Layout.cell_gift_card_payment_method;
			global::WelneRo.Framework.Presentation.Resource.Layout.cell_location_list_empty_state_item = global::WelneRo.ZalnoRel.Droid.Resource.Layout.cell_location_list_empty_state_item;
			global::WelneRo.Framework.Presentation.Resource.Layout.cell_location_list_item = global::WelneRo.ZalnoRel.Droid.Resource.Layout.cell_location_list_item;
			global::WelneRo.Framework.Presentation.Resource.Layout.cell_location_list_section_header = global::WelneRo.ZalnoRel.Droid.Resource.Layout.cell_location_list_section_header;
			global::WelneRo.Framework.Presentation.Resource.Layout.cell_lost_product = global::WelneRo.ZalnoRel.Droid.Resource.Layout.cell_lost_product;
			global::WelneRo.Framework.Presentation.Resource.Layout.cell_nutrition_information_calories_item = global::WelneRo.ZalnoRel.Droid.Resource.Layout.cell_nutrition_information_calories_item;
			global::WelneRo.Framework.Presentation.Resource.Layout.cell_nutrition_information_header_item = global::WelneRo.ZalnoRel.Droid.Resource.Layout.cell_nutrition_information_header_item;
			global::WelneRo.Framework.Presentation.Resource.Layout.cell_nutrition_information_header_nutrition_item = global::WelneRo.ZalnoRel.Droid.Resource.Layout.cell_nutrition_information_header_nutrition_item;
			global::WelneRo.Framework.Presentation.Resource.Layout.cell_nutrition_information_nutrition_facts_item = global::WelneRo.ZalnoRel.Droid.Resource.Layout.cell_nutrition_information_nutrition_facts_item;
			global::WelneRo.Framework.Presentation.Resource.Layout.cell_nutrition_information_nutrition_item = global::WelneRo.ZalnoRel.Droid.Resource.Layout.cell_nutrition_information_nutrition_item;
			global::WelneRo.Framework.Presentation.Resource.Layout.cell_nutrition_information_separator_item = global::WelneRo.ZalnoRel.Droid.Resource.Layout.cell_nutrition_information_separator_item;
			global::WelneRo.Framework.Presentation.Resource.Layout.cell_nutrition_information_subnutrition_item = global::WelneRo.ZalnoRel.Droid.Resource.Layout.cell_nutrition_information_subnutrition_item;
			global::WelneRo.Framework.Presentation.Resource.Layout.cell_order_confirmation_summary_combo_item = global::WelneRo.ZalnoRel.Droid.Resource.Layout.cell_order_confirmation_summary_combo_item;
			global::WelneRo.Framework.Presentation.Resource.Layout.cell_order_confirmation_summary_item = global::WelneRo.ZalnoRel.Droid.Resource.Layout.cell_order_confirmation_summary_item;
			global::WelneRo.Framework.Presentation.Resource.Layout.cell_order_confirmation_summary_product = global::WelneRo.ZalnoRel.Droid.Resource.Layout.cell_order_confirmation_summary_product;
			global::WelneRo.Framework.Presentation.Resource.Layout.cell_order_product = global::WelneRo.ZalnoRel.Droid.Resource.Layout.cell_order_product;
			global::WelneRo.Framework.Presentation.Resource.Layout.cell_payment_method = global::WelneRo.ZalnoRel.Droid.Resource.Layout.cell_payment_method;
			global::WelneRo.Framework.Presentation.Resource.Layout.cell_payment_method_header = global::WelneRo.ZalnoRel.Droid.Resource.Layout.cell_payment_method_header;
			global::WelneRo.Framework.Presentation.Resource.Layout.cell_recent_order_product_item = global::WelneRo.ZalnoRel.Droid.Resource.Layout.cell_recent_order_product_item;
			global::WelneRo.Framework.Presentation.Resource.Layout.cell_recent_order_section_footer = global::WelneRo.ZalnoRel.Droid.Resource.Layout.cell_recent_order_section_footer;
			global::WelneRo.Framework.Presentation.Resource.Layout.cell_recent_order_section_header = global::WelneRo.ZalnoRel.Droid.Resource.Layout.cell_recent_order_section_header;
			global::WelneRo.Framework.Presentation.Resource.Layout.cell_recents_favorites_tabs_item = global::WelneRo.ZalnoRel.Droid.Resource.Layout.cell_recents_favorites_tabs_item;
			global::WelneRo.Framework.Presentation.Resource.Layout.cell_rewards_history_event_item = global::WelneRo.ZalnoRel.Droid.Resource.Layout.cell_rewards_history_event_item;
			global::WelneRo.Framework.Presentation.Resource.Layout.cell_submenu_category_item = global::WelneRo.ZalnoRel.Droid.Resource.Layout.cell_submenu_category_item;
			global::WelneRo.Framework.Presentation.Resource.Layout.cell_submenu_product_item = global::WelneRo.ZalnoRel.Droid.Resource.Layout.cell_submenu_product_item;
			global::WelneRo.Framework.Presentation.Resource.Layout.cell_upsell_product_item = global::WelneRo.ZalnoRel.Droid.Resource.Layout.cell_upsell_product_item;
			global::WelneRo.Framework.Presentation.Resource.Layout.cell_working_hours = global::WelneRo.ZalnoRel.Droid.Resource.Layout.cell_working_hours;
			global::WelneRo.Framework.Presentation.Resource.Layout.delivery_address_selection = global::WelneRo.ZalnoRel.Droid.Resource.Layout.delivery_address_selection;
			global::WelneRo.Framework.Presentation.Resource.Layout.delivery_address_selection_address_item = global::WelneRo.ZalnoRel.Droid.Resource.Layout.delivery_address_selection_address_item;
			global::WelneRo.Framework.Presentation.Resource.Layout.delivery_address_selection_empty_state_item = global::WelneRo.ZalnoRel.Droid.Resource.Layout.delivery_address_selection_empty_state_item;
			global::WelneRo.Framework.Presentation.Resource.Layout.delivery_address_selection_section_header_item = global::WelneRo.ZalnoRel.Droid.Resource.Layout.delivery_address_selection_section_header_item;
			global::WelneRo.Framework.Presentation.Resource.Layout.dialog_add_credit_card = global::WelneRo.ZalnoRel.Droid.Resource.Layout.dialog_add_credit_card;
			global::WelneRo.Framework.Presentation.Resource.Layout.dialog_basket_contact_info = global::WelneRo.ZalnoRel.Droid.Resource.Layout.dialog_basket_contact_info;
			global::WelneRo.Framework.Presentation.Resource.Layout.dialog_change_location_confirmation = global::WelneRo.ZalnoRel.Droid.Resource.Layout.dialog_change_location_confirmation;
			global::WelneRo.Framework.Presentation.Resource.Layout.dialog_favorite_location_confirmation = global::WelneRo.ZalnoRel.Droid.Resource.Layout.dialog_favorite_location_confirmation;
			global::WelneRo.Framework.Presentation.Resource.Layout.dialog_favorite_location_remove_error = global::WelneRo.ZalnoRel.Droid.Resource.Layout.dialog_favorite_location_remove_error;
			global::WelneRo.Framework.Presentation.Resource.Layout.dialog_location_confirmation = global::WelneRo.ZalnoRel.Droid.Resource.Layout.dialog_location_confirmation;
			global::WelneRo.Framework.Presentation.Resource.Layout.dialog_location_settings_confirmation = global::WelneRo.ZalnoRel.Droid.Resource.Layout.dialog_location_settings_confirmation;
			global::WelneRo.Framework.Presentation.Resource.Layout.dialog_lost_products = global::WelneRo.ZalnoRel.Droid.Resource.Layout.dialog_lost_products;
			global::WelneRo.Framework.Presentation.Resource.Layout.dialog_nutrition_information = global::WelneRo.ZalnoRel.Droid.Resource.Layout.dialog_nutrition_information;
			global::WelneRo.Framework.Presentation.Resource.Layout.dialog_upsell_selection = global::WelneRo.ZalnoRel.Droid.Resource.Layout.dialog_upsell_selection;
			global::WelneRo.Framework.Presentation.Resource.Layout.earn_points = global::WelneRo.ZalnoRel.Droid.Resource.Layout.earn_points;
			global::WelneRo.Framework.Presentation.Resource.Layout.empty_state_item = global::WelneRo.ZalnoRel.Droid.Resource.Layout.empty_state_item;
			global::WelneRo.Framework.Presentation.Resource.Layout.flyout2 = global::WelneRo.ZalnoRel.Droid.Resource.Layout.flyout2;
			global::WelneRo.Framework.Presentation.Resource.Layout.fragment_favorite_products = global::WelneRo.ZalnoRel.Droid.Resource.Layout.fragment_favorite_products;
			global::WelneRo.Framework.Presentation.Resource.Layout.fragment_location_list = global::WelneRo.ZalnoRel.Droid.Resource.Layout.fragment_location_list;
			global::WelneRo.Framework.Presentation.Resource.Layout.fragment_location_map = global::WelneRo.ZalnoRel.Droid.Resource.Layout.fragment_location_map;
			global::WelneRo.Framework.Presentation.Resource.Layout.fragment_profile = global::WelneRo.ZalnoRel.Droid.Resource.Layout.fragment_profile;
			global::WelneRo.Framework.Presentation.Resource.Layout.fragment_recent_orders = global::WelneRo.ZalnoRel.Droid.Resource.Layout.fragment_recent_orders;
			global::WelneRo.Framework.Presentation.Resource.Layout.fragment_recents_favorites = global::WelneRo.ZalnoRel.Droid.Resource.Layout.fragment_recents_favorites;
			global::WelneRo.Framework.Presentation.Resource.Layout.fragment_submenu = global::WelneRo.ZalnoRel.Droid.Resource.Layout.fragment_submenu;
			global::WelneRo.Framework.Presentation.Resource.Layout.image_card = global::WelneRo.ZalnoRel.Droid.Resource.Layout.image_card;
			global::WelneRo.Framework.Presentation.Resource.Layout.inline_message = global::WelneRo.ZalnoRel.Droid.Resource.Layout.inline_message;
			global::WelneRo.Framework.Presentation.Resource.Layout.layout_alternative_screen_state_component = global::WelneRo.ZalnoRel.Droid.Resource.Layout.layout_alternative_screen_state_component;
			global::WelneRo.Framework.Presentation.Resource.Layout.layout_clearable_edit_text = global::WelneRo.ZalnoRel.Droid.Resource.Layout.layout_clearable_edit_text;
			global::WelneRo.Framework.Presentation.Resource.Layout.layout_divider = global::WelneRo.ZalnoRel.Droid.Resource.Layout.layout_divider;
			global::WelneRo.Framework.Presentation.Resource.Layout.layout_empty_state = global::WelneRo.ZalnoRel.Droid.Resource.Layout.layout_empty_state;
			global::WelneRo.Framework.Presentation.Resource.Layout.layout_information_view = global::WelneRo.ZalnoRel.Droid.Resource.Layout.layout_information_view;
			global::WelneRo.Framework.Presentation.Resource.Layout.layout_location_details_map = global::WelneRo.ZalnoRel.Droid.Resource.Layout.layout_location_details_map;
			global::WelneRo.Framework.Presentation.Resource.Layout.layout_pickup_time_information = global::WelneRo.ZalnoRel.Droid.Resource.Layout.layout_pickup_time_information;
			global::WelneRo.Framework.Presentation.Resource.Layout.layout_scrollable_alternative_screen_state_component = global::WelneRo.ZalnoRel.Droid.Resource.Layout.layout_scrollable_alternative_screen_state_component;
			global::WelneRo.Framework.Presentation.Resource.Layout.layout_search_bar = global::WelneRo.ZalnoRel.Droid.Resource.Layout.layout_search_bar;
			global::WelneRo.Framework.Presentation.Resource.Layout.layout_settings_navigation_button = global::WelneRo.ZalnoRel.Droid.Resource.Layout.layout_settings_navigation_button;
			global::WelneRo.Framework.Presentation.Resource.Layout.location_details = global::WelneRo.ZalnoRel.Droid.Resource.Layout.location_details;
			global::WelneRo.Framework.Presentation.Resource.Layout.manual_entering_reward = global::WelneRo.ZalnoRel.Droid.Resource.Layout.manual_entering_reward;
			global::WelneRo.Framework.Presentation.Resource.Layout.navigation_button = global::WelneRo.ZalnoRel.Droid.Resource.Layout.navigation_button;
			global::WelneRo.Framework.Presentation.Resource.Layout.order_confirmation = global::WelneRo.ZalnoRel.Droid.Resource.Layout.order_confirmation;
			global::WelneRo.Framework.Presentation.Resource.Layout.order_confirmation_info = global::WelneRo.ZalnoRel.Droid.Resource.Layout.order_confirmation_info;
			global::WelneRo.Framework.Presentation.Resource.Layout.order_confirmation_rewards = global::WelneRo.ZalnoRel.Droid.Resource.Layout.order_confirmation_rewards;
			global::WelneRo.Framework.Presentation.Resource.Layout.order_confirmation_summary = global::WelneRo.ZalnoRel.Droid.Resource.Layout.order_confirmation_summary;
			global::WelneRo.Framework.Presentation.Resource.Layout.order_confirmation_summary_item = global::WelneRo.ZalnoRel.Droid.Resource.Layout.order_confirmation_summary_item;
			global::WelneRo.Framework.Presentation.Resource.Layout.order_confirmation_summary_product = global::WelneRo.ZalnoRel.Droid.Resource.Layout.order_confirmation_summary_product;
			global::WelneRo.Framework.Presentation.Resource.Layout.order_promo_code = global::WelneRo.ZalnoRel.Droid.Resource.Layout.order_promo_code;
			global::WelneRo.Framework.Presentation.Resource.Layout.order_tip_item = global::WelneRo.ZalnoRel.Droid.Resource.Layout.order_tip_item;
			global::WelneRo.Framework.Presentation.Resource.Layout.order_type = global::WelneRo.ZalnoRel.Droid.Resource.Layout.order_type;
			global::WelneRo.Framework.Presentation.Resource.Layout.order_type_item = global::WelneRo.ZalnoRel.Droid.Resource.Layout.order_type_item;
			global::WelneRo.Framework.Presentation.Resource.Layout.payment_details = global::WelneRo.ZalnoRel.Droid.Resource.Layout.payment_details;
			global::WelneRo.Framework.Presentation.Resource.Layout.pickup_options = global::WelneRo.ZalnoRel.Droid.Resource.Layout.pickup_options;
			global::WelneRo.Framework.Presentation.Resource.Layout.pickup_options_description_item = global::WelneRo.ZalnoRel.Droid.Resource.Layout.pickup_options_description_item;
			global::WelneRo.Framework.Presentation.Resource.Layout.pickup_options_item = global::WelneRo.ZalnoRel.Droid.Resource.Layout.pickup_options_item;
			global::WelneRo.Framework.Presentation.Resource.Layout.prompt = global::WelneRo.ZalnoRel.Droid.Resource.Layout.prompt;
			global::WelneRo.Framework.Presentation.Resource.Layout.redeem_in_store = global::WelneRo.ZalnoRel.Droid.Resource.Layout.redeem_in_store;
			global::WelneRo.Framework.Presentation.Resource.Layout.redeem_reward = global::WelneRo.ZalnoRel.Droid.Resource.Layout.redeem_reward;
			global::WelneRo.Framework.Presentation.Resource.Layout.refer_friend = global::WelneRo.ZalnoRel.Droid.Resource.Layout.refer_friend;
			global::WelneRo.Framework.Presentation.Resource.Layout.reward_details = global::WelneRo.ZalnoRel.Droid.Resource.Layout.reward_details;
			global::WelneRo.Framework.Presentation.Resource.Layout.reward_qr_code = global::WelneRo.ZalnoRel.Droid.Resource.Layout.reward_qr_code;
			global::WelneRo.Framework.Presentation.Resource.Layout.rewards_history = global::WelneRo.ZalnoRel.Droid.Resource.Layout.rewards_history;
			global::WelneRo.Framework.Presentation.Resource.Layout.scan_barcode = global::WelneRo.ZalnoRel.Droid.Resource.Layout.scan_barcode;
			global::WelneRo.Framework.Presentation.Resource.Layout.scan_barcode_overlay = global::WelneRo.ZalnoRel.Droid.Resource.Layout.scan_barcode_overlay;
			global::WelneRo.Framework.Presentation.Resource.Layout.select_car_item = global::WelneRo.ZalnoRel.Droid.Resource.Layout.select_car_item;
			global::WelneRo.Framework.Presentation.Resource.Layout.table_side_number = global::WelneRo.ZalnoRel.Droid.Resource.Layout.table_side_number;
			global::WelneRo.Framework.Presentation.Resource.String.promo_code_save = global::WelneRo.ZalnoRel.Droid.Resource.String.promo_code_save;
			global::WelneRo.Framework.Presentation.Resource.String.special_instructions_confirm = global::WelneRo.ZalnoRel.Droid.Resource.String.special_instructions_confirm;
			global::WelneRo.Framework.Presentation.Resource.String.special_instructions_title = global::WelneRo.ZalnoRel.Droid.Resource.String.special_instructions_title;
			global::WelneRo.Framework.Presentation.Resource.String.tips_add_custom_save = global::WelneRo.ZalnoRel.Droid.Resource.String.tips_add_custom_save;
			global::WelneRo.Framework.Presentation.Resource.String.tips_add_custom_title = global::WelneRo.ZalnoRel.Droid.Resource.String.tips_add_custom_title;
			global::WelneRo.Framework.Presentation.Resource.Style.FrameworkFlyoutDialogTheme = global::WelneRo.ZalnoRel.Droid.Resource.Style.FrameworkFlyoutDialogTheme;
			global::WelneRo.Framework.Presentation.Resource.Styleable.ClearableEditText = global::WelneRo.ZalnoRel.Droid.Resource.Styleable.ClearableEditText;
			global::WelneRo.Framework.Presentation.Resource.Styleable.ClearableEditText_android_hint = global::WelneRo.ZalnoRel.Droid.Resource.Styleable.ClearableEditText_android_hint;
			global::WelneRo.Framework.Presentation.Resource.Styleable.ClearableEditText_android_imeOptions = global::WelneRo.ZalnoRel.Droid.Resource.Styleable.ClearableEditText_android_imeOptions;
			global::WelneRo.Framework.Presentation.Resource.Styleable.ClearableEditText_android_inputType = global::WelneRo.ZalnoRel.Droid.Resource.Styleable.ClearableEditText_android_inputType;
			global::WelneRo.Framework.Presentation.Resource.Styleable.ClearableEditText_android_nextFocusDown = global::WelneRo.ZalnoRel.Droid.Resource.Styleable.ClearableEditText_android_nextFocusDown;
			global::WelneRo.Framework.Presentation.Resource.Styleable.IconButton = global::WelneRo.ZalnoRel.Droid.Resource.Styleable.IconButton;
			global::WelneRo.Framework.Presentation.Resource.Styleable.IconButton_leftIcon = global::WelneRo.ZalnoRel.Droid.Resource.Styleable.IconButton_leftIcon;
			global::WelneRo.Framework.Presentation.Resource.Styleable.IconButton_leftIconPadding = global::WelneRo.ZalnoRel.Droid.Resource.Styleable.IconButton_leftIconPadding;
			global::WelneRo.Framework.Presentation.Resource.Styleable.IconButton_leftIconSize = global::WelneRo.ZalnoRel.Droid.Resource.Styleable.IconButton_leftIconSize;
			global::WelneRo.Framework.Presentation.Resource.Styleable.InformationView = global::WelneRo.ZalnoRel.Droid.Resource.Styleable.InformationView;
			global::WelneRo.Framework.Presentation.Resource.Styleable.InformationView_background = global::WelneRo.ZalnoRel.Droid.Resource.Styleable.InformationView_background;
			global::WelneRo.Framework.Presentation.Resource.Styleable.InformationView_src = global::WelneRo.ZalnoRel.Droid.Resource.Styleable.InformationView_src;
			global::WelneRo.Framework.Presentation.Resource.Styleable.InformationView_text = global::WelneRo.ZalnoRel.Droid.Resource.Styleable.InformationView_text;
			global::WelneRo.Framework.Presentation.Resource.Styleable.InformationView_textColor = global::WelneRo.ZalnoRel.Droid.Resource.Styleable.InformationView_textColor;
			global::WelneRo.Framework.Presentation.Resource.Styleable.SearchBar = global::WelneRo.ZalnoRel.Droid.Resource.Styleable.SearchBar;
			global::WelneRo.Framework.Presentation.Resource.Styleable.SearchBar_android_hint = global::WelneRo.ZalnoRel.Droid.Resource.Styleable.SearchBar_android_hint;
			global::WelneRo.Framework.Presentation.Resource.Styleable.SettingsNavigationButton = global::WelneRo.ZalnoRel.Droid.Resource.Styleable.SettingsNavigationButton;
			global::WelneRo.Framework.Presentation.Resource.Styleable.SettingsNavigationButton_android_text = global::WelneRo.ZalnoRel.Droid.Resource.Styleable.SettingsNavigationButton_android_text;
			global::WelneRo.Framework.Presentation.Resource.Styleable.TimeInformationView = global::WelneRo.ZalnoRel.Droid.Resource.Styleable.TimeInformationView;
			global::WelneRo.Framework.Presentation.Resource.Styleable.TimeInformationView_descriptionText = global::WelneRo.ZalnoRel.Droid.Resource.Styleable.TimeInformationView_descriptionText;
			global::WelneRo.Framework.Presentation.Resource.Styleable.TimeInformationView_timeText = global::WelneRo.ZalnoRel.Droid.Resource.Styleable.TimeInformationView_timeText;
			global::WelneRo.Framework.Theme.Resource.Xml.image_share_filepaths = global::WelneRo.ZalnoRel.Droid.Resource.Xml.image_share_filepaths;
			global::WelneRo.Framework.Theme.Resource.Xml.xamarin_essentials_fileprovider_file_paths = global::WelneRo.ZalnoRel.Droid.Resource.Xml.xamarin_essentials_fileprovider_file_paths;
			global::WelneRo.Framework.Theme.Resource.Attribute.actionBarDivider = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.actionBarDivider;
			global::WelneRo.Framework.Theme.Resource.Attribute.actionBarItemBackground = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.actionBarItemBackground;
			global::WelneRo.Framework.Theme.Resource.Attribute.actionBarPopupTheme = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.actionBarPopupTheme;
			global::WelneRo.Framework.Theme.Resource.Attribute.actionBarSize = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.actionBarSize;
			global::WelneRo.Framework.Theme.Resource.Attribute.actionBarSplitStyle = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.actionBarSplitStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.actionBarStyle = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.actionBarStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.actionBarTabBarStyle = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.actionBarTabBarStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.actionBarTabStyle = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.actionBarTabStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.actionBarTabTextStyle = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.actionBarTabTextStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.actionBarTheme = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.actionBarTheme;
			global::WelneRo.Framework.Theme.Resource.Attribute.actionBarWidgetTheme = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.actionBarWidgetTheme;
			global::WelneRo.Framework.Theme.Resource.Attribute.actionButtonStyle = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.actionButtonStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.actionDropDownStyle = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.actionDropDownStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.actionLayout = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.actionLayout;
			global::WelneRo.Framework.Theme.Resource.Attribute.actionMenuTextAppearance = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.actionMenuTextAppearance;
			global::WelneRo.Framework.Theme.Resource.Attribute.actionMenuTextColor = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.actionMenuTextColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.actionModeBackground = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.actionModeBackground;
			global::WelneRo.Framework.Theme.Resource.Attribute.actionModeCloseButtonStyle = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.actionModeCloseButtonStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.actionModeCloseDrawable = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.actionModeCloseDrawable;
			global::WelneRo.Framework.Theme.Resource.Attribute.actionModeCopyDrawable = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.actionModeCopyDrawable;
			global::WelneRo.Framework.Theme.Resource.Attribute.actionModeCutDrawable = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.actionModeCutDrawable;
			global::WelneRo.Framework.Theme.Resource.Attribute.actionModeFindDrawable = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.actionModeFindDrawable;
			global::WelneRo.Framework.Theme.Resource.Attribute.actionModePasteDrawable = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.actionModePasteDrawable;
			global::WelneRo.Framework.Theme.Resource.Attribute.actionModePopupWindowStyle = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.actionModePopupWindowStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.actionModeSelectAllDrawable = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.actionModeSelectAllDrawable;
			global::WelneRo.Framework.Theme.Resource.Attribute.actionModeShareDrawable = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.actionModeShareDrawable;
			global::WelneRo.Framework.Theme.Resource.Attribute.actionModeSplitBackground = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.actionModeSplitBackground;
			global::WelneRo.Framework.Theme.Resource.Attribute.actionModeStyle = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.actionModeStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.actionModeWebSearchDrawable = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.actionModeWebSearchDrawable;
			global::WelneRo.Framework.Theme.Resource.Attribute.actionOverflowButtonStyle = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.actionOverflowButtonStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.actionOverflowMenuStyle = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.actionOverflowMenuStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.actionProviderClass = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.actionProviderClass;
			global::WelneRo.Framework.Theme.Resource.Attribute.actionViewClass = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.actionViewClass;
			global::WelneRo.Framework.Theme.Resource.Attribute.activityChooserViewStyle = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.activityChooserViewStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.alertDialogButtonGroupStyle = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.alertDialogButtonGroupStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.alertDialogCenterButtons = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.alertDialogCenterButtons;
			global::WelneRo.Framework.Theme.Resource.Attribute.alertDialogStyle = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.alertDialogStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.alertDialogTheme = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.alertDialogTheme;
			global::WelneRo.Framework.Theme.Resource.Attribute.allowStacking = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.allowStacking;
			global::WelneRo.Framework.Theme.Resource.Attribute.alpha = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.alpha;
			global::WelneRo.Framework.Theme.Resource.Attribute.alphabeticModifiers = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.alphabeticModifiers;
			global::WelneRo.Framework.Theme.Resource.Attribute.arrowHeadLength = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.arrowHeadLength;
			global::WelneRo.Framework.Theme.Resource.Attribute.arrowShaftLength = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.arrowShaftLength;
			global::WelneRo.Framework.Theme.Resource.Attribute.autoCompleteTextViewStyle = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.autoCompleteTextViewStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.autoSizeMaxTextSize = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.autoSizeMaxTextSize;
			global::WelneRo.Framework.Theme.Resource.Attribute.autoSizeMinTextSize = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.autoSizeMinTextSize;
			global::WelneRo.Framework.Theme.Resource.Attribute.autoSizePresetSizes = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.autoSizePresetSizes;
			global::WelneRo.Framework.Theme.Resource.Attribute.autoSizeStepGranularity = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.autoSizeStepGranularity;
			global::WelneRo.Framework.Theme.Resource.Attribute.autoSizeTextType = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.autoSizeTextType;
			global::WelneRo.Framework.Theme.Resource.Attribute.background = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.background;
			global::WelneRo.Framework.Theme.Resource.Attribute.backgroundColor = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.backgroundColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.backgroundSplit = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.backgroundSplit;
			global::WelneRo.Framework.Theme.Resource.Attribute.backgroundStacked = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.backgroundStacked;
			global::WelneRo.Framework.Theme.Resource.Attribute.backgroundTint = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.backgroundTint;
			global::WelneRo.Framework.Theme.Resource.Attribute.backgroundTintMode = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.backgroundTintMode;
			global::WelneRo.Framework.Theme.Resource.Attribute.backgroundVariant1Color = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.backgroundVariant1Color;
			global::WelneRo.Framework.Theme.Resource.Attribute.backgroundVariant2Color = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.backgroundVariant2Color;
			global::WelneRo.Framework.Theme.Resource.Attribute.backgroundVariant3Color = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.backgroundVariant3Color;
			global::WelneRo.Framework.Theme.Resource.Attribute.backgroundVariant4Color = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.backgroundVariant4Color;
			global::WelneRo.Framework.Theme.Resource.Attribute.barLength = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.barLength;
			global::WelneRo.Framework.Theme.Resource.Attribute.behavior_autoHide = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.behavior_autoHide;
			global::WelneRo.Framework.Theme.Resource.Attribute.behavior_fitToContents = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.behavior_fitToContents;
			global::WelneRo.Framework.Theme.Resource.Attribute.behavior_hideable = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.behavior_hideable;
			global::WelneRo.Framework.Theme.Resource.Attribute.behavior_overlapTop = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.behavior_overlapTop;
			global::WelneRo.Framework.Theme.Resource.Attribute.behavior_peekHeight = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.behavior_peekHeight;
			global::WelneRo.Framework.Theme.Resource.Attribute.behavior_skipCollapsed = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.behavior_skipCollapsed;
			global::WelneRo.Framework.Theme.Resource.Attribute.borderWidth = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.borderWidth;
			global::WelneRo.Framework.Theme.Resource.Attribute.borderlessButtonForegroundColor = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.borderlessButtonForegroundColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.borderlessButtonStyle = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.borderlessButtonStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.bottomAppBarStyle = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.bottomAppBarStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.bottomNavigationStyle = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.bottomNavigationStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.bottomSheetDialogTheme = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.bottomSheetDialogTheme;
			global::WelneRo.Framework.Theme.Resource.Attribute.bottomSheetStyle = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.bottomSheetStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.boxBackgroundColor = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.boxBackgroundColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.boxBackgroundMode = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.boxBackgroundMode;
			global::WelneRo.Framework.Theme.Resource.Attribute.boxCollapsedPaddingTop = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.boxCollapsedPaddingTop;
			global::WelneRo.Framework.Theme.Resource.Attribute.boxCornerRadiusBottomEnd = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.boxCornerRadiusBottomEnd;
			global::WelneRo.Framework.Theme.Resource.Attribute.boxCornerRadiusBottomStart = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.boxCornerRadiusBottomStart;
			global::WelneRo.Framework.Theme.Resource.Attribute.boxCornerRadiusTopEnd = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.boxCornerRadiusTopEnd;
			global::WelneRo.Framework.Theme.Resource.Attribute.boxCornerRadiusTopStart = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.boxCornerRadiusTopStart;
			global::WelneRo.Framework.Theme.Resource.Attribute.boxStrokeColor = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.boxStrokeColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.boxStrokeWidth = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.boxStrokeWidth;
			global::WelneRo.Framework.Theme.Resource.Attribute.buttonBarButtonStyle = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.buttonBarButtonStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.buttonBarNegativeButtonStyle = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.buttonBarNegativeButtonStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.buttonBarNeutralButtonStyle = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.buttonBarNeutralButtonStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.buttonBarPositiveButtonStyle = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.buttonBarPositiveButtonStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.buttonBarStyle = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.buttonBarStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.buttonCompat = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.buttonCompat;
			global::WelneRo.Framework.Theme.Resource.Attribute.buttonGravity = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.buttonGravity;
			global::WelneRo.Framework.Theme.Resource.Attribute.buttonIconDimen = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.buttonIconDimen;
			global::WelneRo.Framework.Theme.Resource.Attribute.buttonPanelSideLayout = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.buttonPanelSideLayout;
			global::WelneRo.Framework.Theme.Resource.Attribute.buttonStackButtonAlignment = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.buttonStackButtonAlignment;
			global::WelneRo.Framework.Theme.Resource.Attribute.buttonStyle = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.buttonStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.buttonStyleSmall = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.buttonStyleSmall;
			global::WelneRo.Framework.Theme.Resource.Attribute.buttonTint = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.buttonTint;
			global::WelneRo.Framework.Theme.Resource.Attribute.buttonTintMode = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.buttonTintMode;
			global::WelneRo.Framework.Theme.Resource.Attribute.cardBackgroundColor = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.cardBackgroundColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.cardCornerRadius = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.cardCornerRadius;
			global::WelneRo.Framework.Theme.Resource.Attribute.cardElevation = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.cardElevation;
			global::WelneRo.Framework.Theme.Resource.Attribute.cardMaxElevation = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.cardMaxElevation;
			global::WelneRo.Framework.Theme.Resource.Attribute.cardPreventCornerOverlap = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.cardPreventCornerOverlap;
			global::WelneRo.Framework.Theme.Resource.Attribute.cardUseCompatPadding = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.cardUseCompatPadding;
			global::WelneRo.Framework.Theme.Resource.Attribute.cardViewStyle = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.cardViewStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.checkboxStyle = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.checkboxStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.checkedChip = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.checkedChip;
			global::WelneRo.Framework.Theme.Resource.Attribute.checkedIcon = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.checkedIcon;
			global::WelneRo.Framework.Theme.Resource.Attribute.checkedIconEnabled = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.checkedIconEnabled;
			global::WelneRo.Framework.Theme.Resource.Attribute.checkedIconVisible = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.checkedIconVisible;
			global::WelneRo.Framework.Theme.Resource.Attribute.checkedTextViewStyle = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.checkedTextViewStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.chipBackgroundColor = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.chipBackgroundColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.chipCornerRadius = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.chipCornerRadius;
			global::WelneRo.Framework.Theme.Resource.Attribute.chipEndPadding = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.chipEndPadding;
			global::WelneRo.Framework.Theme.Resource.Attribute.chipGroupStyle = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.chipGroupStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.chipIcon = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.chipIcon;
			global::WelneRo.Framework.Theme.Resource.Attribute.chipIconEnabled = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.chipIconEnabled;
			global::WelneRo.Framework.Theme.Resource.Attribute.chipIconSize = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.chipIconSize;
			global::WelneRo.Framework.Theme.Resource.Attribute.chipIconTint = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.chipIconTint;
			global::WelneRo.Framework.Theme.Resource.Attribute.chipIconVisible = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.chipIconVisible;
			global::WelneRo.Framework.Theme.Resource.Attribute.chipMinHeight = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.chipMinHeight;
			global::WelneRo.Framework.Theme.Resource.Attribute.chipSpacing = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.chipSpacing;
			global::WelneRo.Framework.Theme.Resource.Attribute.chipSpacingHorizontal = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.chipSpacingHorizontal;
			global::WelneRo.Framework.Theme.Resource.Attribute.chipSpacingVertical = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.chipSpacingVertical;
			global::WelneRo.Framework.Theme.Resource.Attribute.chipStandaloneStyle = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.chipStandaloneStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.chipStartPadding = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.chipStartPadding;
			global::WelneRo.Framework.Theme.Resource.Attribute.chipStrokeColor = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.chipStrokeColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.chipStrokeWidth = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.chipStrokeWidth;
			global::WelneRo.Framework.Theme.Resource.Attribute.chipStyle = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.chipStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.closeIcon = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.closeIcon;
			global::WelneRo.Framework.Theme.Resource.Attribute.closeIconEnabled = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.closeIconEnabled;
			global::WelneRo.Framework.Theme.Resource.Attribute.closeIconEndPadding = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.closeIconEndPadding;
			global::WelneRo.Framework.Theme.Resource.Attribute.closeIconSize = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.closeIconSize;
			global::WelneRo.Framework.Theme.Resource.Attribute.closeIconStartPadding = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.closeIconStartPadding;
			global::WelneRo.Framework.Theme.Resource.Attribute.closeIconTint = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.closeIconTint;
			global::WelneRo.Framework.Theme.Resource.Attribute.closeIconVisible = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.closeIconVisible;
			global::WelneRo.Framework.Theme.Resource.Attribute.closeItemLayout = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.closeItemLayout;
			global::WelneRo.Framework.Theme.Resource.Attribute.collapseContentDescription = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.collapseContentDescription;
			global::WelneRo.Framework.Theme.Resource.Attribute.collapseIcon = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.collapseIcon;
			global::WelneRo.Framework.Theme.Resource.Attribute.collapsedTitleGravity = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.collapsedTitleGravity;
			global::WelneRo.Framework.Theme.Resource.Attribute.collapsedTitleTextAppearance = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.collapsedTitleTextAppearance;
			global::WelneRo.Framework.Theme.Resource.Attribute.color = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.color;
			global::WelneRo.Framework.Theme.Resource.Attribute.colorAccent = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.colorAccent;
			global::WelneRo.Framework.Theme.Resource.Attribute.colorBackgroundFloating = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.colorBackgroundFloating;
			global::WelneRo.Framework.Theme.Resource.Attribute.colorButtonNormal = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.colorButtonNormal;
			global::WelneRo.Framework.Theme.Resource.Attribute.colorControlActivated = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.colorControlActivated;
			global::WelneRo.Framework.Theme.Resource.Attribute.colorControlHighlight = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.colorControlHighlight;
			global::WelneRo.Framework.Theme.Resource.Attribute.colorControlNormal = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.colorControlNormal;
			global::WelneRo.Framework.Theme.Resource.Attribute.colorError = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.colorError;
			global::WelneRo.Framework.Theme.Resource.Attribute.colorPrimary = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.colorPrimary;
			global::WelneRo.Framework.Theme.Resource.Attribute.colorPrimaryDark = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.colorPrimaryDark;
			global::WelneRo.Framework.Theme.Resource.Attribute.colorSecondary = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.colorSecondary;
			global::WelneRo.Framework.Theme.Resource.Attribute.colorSwitchThumbNormal = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.colorSwitchThumbNormal;
			global::WelneRo.Framework.Theme.Resource.Attribute.commitIcon = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.commitIcon;
			global::WelneRo.Framework.Theme.Resource.Attribute.containerCardCornerRadius = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.containerCardCornerRadius;
			global::WelneRo.Framework.Theme.Resource.Attribute.containerCardDropShadow = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.containerCardDropShadow;
			global::WelneRo.Framework.Theme.Resource.Attribute.containerCardMarginBottom = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.containerCardMarginBottom;
			global::WelneRo.Framework.Theme.Resource.Attribute.containerCardMarginEnd = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.containerCardMarginEnd;
			global::WelneRo.Framework.Theme.Resource.Attribute.containerCardMarginStart = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.containerCardMarginStart;
			global::WelneRo.Framework.Theme.Resource.Attribute.containerCardPreferredWidth = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.containerCardPreferredWidth;
			global::WelneRo.Framework.Theme.Resource.Attribute.containerCardShouldBeAlignedToBottom = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.containerCardShouldBeAlignedToBottom;
			global::WelneRo.Framework.Theme.Resource.Attribute.containerCardTopBorderImage = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.containerCardTopBorderImage;
			global::WelneRo.Framework.Theme.Resource.Attribute.contentBackground = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.contentBackground;
			global::WelneRo.Framework.Theme.Resource.Attribute.contentDescription = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.contentDescription;
			global::WelneRo.Framework.Theme.Resource.Attribute.contentInsetEnd = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.contentInsetEnd;
			global::WelneRo.Framework.Theme.Resource.Attribute.contentInsetEndWithActions = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.contentInsetEndWithActions;
			global::WelneRo.Framework.Theme.Resource.Attribute.contentInsetLeft = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.contentInsetLeft;
			global::WelneRo.Framework.Theme.Resource.Attribute.contentInsetRight = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.contentInsetRight;
			global::WelneRo.Framework.Theme.Resource.Attribute.contentInsetStart = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.contentInsetStart;
			global::WelneRo.Framework.Theme.Resource.Attribute.contentInsetStartWithNavigation = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.contentInsetStartWithNavigation;
			global::WelneRo.Framework.Theme.Resource.Attribute.contentPadding = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.contentPadding;
			global::WelneRo.Framework.Theme.Resource.Attribute.contentPaddingBottom = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.contentPaddingBottom;
			global::WelneRo.Framework.Theme.Resource.Attribute.contentPaddingEnd = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.contentPaddingEnd;
			global::WelneRo.Framework.Theme.Resource.Attribute.contentPaddingLeft = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.contentPaddingLeft;
			global::WelneRo.Framework.Theme.Resource.Attribute.contentPaddingRight = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.contentPaddingRight;
			global::WelneRo.Framework.Theme.Resource.Attribute.contentPaddingStart = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.contentPaddingStart;
			global::WelneRo.Framework.Theme.Resource.Attribute.contentPaddingTop = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.contentPaddingTop;
			global::WelneRo.Framework.Theme.Resource.Attribute.contentPreferredWidth = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.contentPreferredWidth;
			global::WelneRo.Framework.Theme.Resource.Attribute.contentScrim = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.contentScrim;
			global::WelneRo.Framework.Theme.Resource.Attribute.controlBackground = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.controlBackground;
			global::WelneRo.Framework.Theme.Resource.Attribute.coordinatorLayoutStyle = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.coordinatorLayoutStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.cornerRadius = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.cornerRadius;
			global::WelneRo.Framework.Theme.Resource.Attribute.counterEnabled = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.counterEnabled;
			global::WelneRo.Framework.Theme.Resource.Attribute.counterMaxLength = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.counterMaxLength;
			global::WelneRo.Framework.Theme.Resource.Attribute.counterOverflowTextAppearance = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.counterOverflowTextAppearance;
			global::WelneRo.Framework.Theme.Resource.Attribute.counterTextAppearance = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.counterTextAppearance;
			global::WelneRo.Framework.Theme.Resource.Attribute.customNavigationLayout = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.customNavigationLayout;
			global::WelneRo.Framework.Theme.Resource.Attribute.defaultQueryHint = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.defaultQueryHint;
			global::WelneRo.Framework.Theme.Resource.Attribute.dialogCornerRadius = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.dialogCornerRadius;
			global::WelneRo.Framework.Theme.Resource.Attribute.dialogPreferredPadding = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.dialogPreferredPadding;
			global::WelneRo.Framework.Theme.Resource.Attribute.dialogTheme = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.dialogTheme;
			global::WelneRo.Framework.Theme.Resource.Attribute.disablingColor = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.disablingColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.displayOptions = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.displayOptions;
			global::WelneRo.Framework.Theme.Resource.Attribute.divider = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.divider;
			global::WelneRo.Framework.Theme.Resource.Attribute.dividerHorizontal = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.dividerHorizontal;
			global::WelneRo.Framework.Theme.Resource.Attribute.dividerPadding = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.dividerPadding;
			global::WelneRo.Framework.Theme.Resource.Attribute.dividerVertical = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.dividerVertical;
			global::WelneRo.Framework.Theme.Resource.Attribute.drawableBottomCompat = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.drawableBottomCompat;
			global::WelneRo.Framework.Theme.Resource.Attribute.drawableEndCompat = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.drawableEndCompat;
			global::WelneRo.Framework.Theme.Resource.Attribute.drawableLeftCompat = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.drawableLeftCompat;
			global::WelneRo.Framework.Theme.Resource.Attribute.drawableRightCompat = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.drawableRightCompat;
			global::WelneRo.Framework.Theme.Resource.Attribute.drawableSize = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.drawableSize;
			global::WelneRo.Framework.Theme.Resource.Attribute.drawableStartCompat = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.drawableStartCompat;
			global::WelneRo.Framework.Theme.Resource.Attribute.drawableTint = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.drawableTint;
			global::WelneRo.Framework.Theme.Resource.Attribute.drawableTintMode = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.drawableTintMode;
			global::WelneRo.Framework.Theme.Resource.Attribute.drawableTopCompat = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.drawableTopCompat;
			global::WelneRo.Framework.Theme.Resource.Attribute.drawerArrowStyle = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.drawerArrowStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.dropDownListViewStyle = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.dropDownListViewStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.dropShadow = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.dropShadow;
			global::WelneRo.Framework.Theme.Resource.Attribute.dropdownListPreferredItemHeight = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.dropdownListPreferredItemHeight;
			global::WelneRo.Framework.Theme.Resource.Attribute.editTextBackground = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.editTextBackground;
			global::WelneRo.Framework.Theme.Resource.Attribute.editTextColor = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.editTextColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.editTextStyle = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.editTextStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.elevation = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.elevation;
			global::WelneRo.Framework.Theme.Resource.Attribute.enforceMaterialTheme = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.enforceMaterialTheme;
			global::WelneRo.Framework.Theme.Resource.Attribute.enforceTextAppearance = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.enforceTextAppearance;
			global::WelneRo.Framework.Theme.Resource.Attribute.errorColor = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.errorColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.errorEnabled = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.errorEnabled;
			global::WelneRo.Framework.Theme.Resource.Attribute.errorTextAppearance = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.errorTextAppearance;
			global::WelneRo.Framework.Theme.Resource.Attribute.expandActivityOverflowButtonDrawable = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.expandActivityOverflowButtonDrawable;
			global::WelneRo.Framework.Theme.Resource.Attribute.expanded = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.expanded;
			global::WelneRo.Framework.Theme.Resource.Attribute.expandedTitleGravity = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.expandedTitleGravity;
			global::WelneRo.Framework.Theme.Resource.Attribute.expandedTitleMargin = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.expandedTitleMargin;
			global::WelneRo.Framework.Theme.Resource.Attribute.expandedTitleMarginBottom = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.expandedTitleMarginBottom;
			global::WelneRo.Framework.Theme.Resource.Attribute.expandedTitleMarginEnd = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.expandedTitleMarginEnd;
			global::WelneRo.Framework.Theme.Resource.Attribute.expandedTitleMarginStart = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.expandedTitleMarginStart;
			global::WelneRo.Framework.Theme.Resource.Attribute.expandedTitleMarginTop = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.expandedTitleMarginTop;
			global::WelneRo.Framework.Theme.Resource.Attribute.expandedTitleTextAppearance = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.expandedTitleTextAppearance;
			global::WelneRo.Framework.Theme.Resource.Attribute.fabAlignmentMode = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.fabAlignmentMode;
			global::WelneRo.Framework.Theme.Resource.Attribute.fabCradleMargin = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.fabCradleMargin;
			global::WelneRo.Framework.Theme.Resource.Attribute.fabCradleRoundedCornerRadius = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.fabCradleRoundedCornerRadius;
			global::WelneRo.Framework.Theme.Resource.Attribute.fabCradleVerticalOffset = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.fabCradleVerticalOffset;
			global::WelneRo.Framework.Theme.Resource.Attribute.fabCustomSize = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.fabCustomSize;
			global::WelneRo.Framework.Theme.Resource.Attribute.fabSize = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.fabSize;
			global::WelneRo.Framework.Theme.Resource.Attribute.fastScrollEnabled = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.fastScrollEnabled;
			global::WelneRo.Framework.Theme.Resource.Attribute.fastScrollHorizontalThumbDrawable = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.fastScrollHorizontalThumbDrawable;
			global::WelneRo.Framework.Theme.Resource.Attribute.fastScrollHorizontalTrackDrawable = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.fastScrollHorizontalTrackDrawable;
			global::WelneRo.Framework.Theme.Resource.Attribute.fastScrollVerticalThumbDrawable = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.fastScrollVerticalThumbDrawable;
			global::WelneRo.Framework.Theme.Resource.Attribute.fastScrollVerticalTrackDrawable = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.fastScrollVerticalTrackDrawable;
			global::WelneRo.Framework.Theme.Resource.Attribute.firstBaselineToTopHeight = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.firstBaselineToTopHeight;
			global::WelneRo.Framework.Theme.Resource.Attribute.floatingActionButtonStyle = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.floatingActionButtonStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.flyoutCornerRadiusTop = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.flyoutCornerRadiusTop;
			global::WelneRo.Framework.Theme.Resource.Attribute.font = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.font;
			global::WelneRo.Framework.Theme.Resource.Attribute.fontFamily = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.fontFamily;
			global::WelneRo.Framework.Theme.Resource.Attribute.fontProviderAuthority = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.fontProviderAuthority;
			global::WelneRo.Framework.Theme.Resource.Attribute.fontProviderCerts = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.fontProviderCerts;
			global::WelneRo.Framework.Theme.Resource.Attribute.fontProviderFetchStrategy = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.fontProviderFetchStrategy;
			global::WelneRo.Framework.Theme.Resource.Attribute.fontProviderFetchTimeout = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.fontProviderFetchTimeout;
			global::WelneRo.Framework.Theme.Resource.Attribute.fontProviderPackage = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.fontProviderPackage;
			global::WelneRo.Framework.Theme.Resource.Attribute.fontProviderQuery = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.fontProviderQuery;
			global::WelneRo.Framework.Theme.Resource.Attribute.fontStyle = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.fontStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.fontVariationSettings = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.fontVariationSettings;
			global::WelneRo.Framework.Theme.Resource.Attribute.fontWeight = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.fontWeight;
			global::WelneRo.Framework.Theme.Resource.Attribute.foregroundInsidePadding = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.foregroundInsidePadding;
			global::WelneRo.Framework.Theme.Resource.Attribute.gapBetweenBars = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.gapBetweenBars;
			global::WelneRo.Framework.Theme.Resource.Attribute.goIcon = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.goIcon;
			global::WelneRo.Framework.Theme.Resource.Attribute.headerLayout = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.headerLayout;
			global::WelneRo.Framework.Theme.Resource.Attribute.height = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.height;
			global::WelneRo.Framework.Theme.Resource.Attribute.helperText = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.helperText;
			global::WelneRo.Framework.Theme.Resource.Attribute.helperTextEnabled = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.helperTextEnabled;
			global::WelneRo.Framework.Theme.Resource.Attribute.helperTextTextAppearance = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.helperTextTextAppearance;
			global::WelneRo.Framework.Theme.Resource.Attribute.heroButtonBackgroundColor = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.heroButtonBackgroundColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.heroButtonBorderColor = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.heroButtonBorderColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.heroButtonBorderWidth = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.heroButtonBorderWidth;
			global::WelneRo.Framework.Theme.Resource.Attribute.heroButtonCornerRadius = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.heroButtonCornerRadius;
			global::WelneRo.Framework.Theme.Resource.Attribute.heroButtonDropShadow = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.heroButtonDropShadow;
			global::WelneRo.Framework.Theme.Resource.Attribute.heroButtonForegroundColor = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.heroButtonForegroundColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.heroButtonPreferredWidth = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.heroButtonPreferredWidth;
			global::WelneRo.Framework.Theme.Resource.Attribute.heroColor = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.heroColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.hideMotionSpec = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.hideMotionSpec;
			global::WelneRo.Framework.Theme.Resource.Attribute.hideOnContentScroll = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.hideOnContentScroll;
			global::WelneRo.Framework.Theme.Resource.Attribute.hideOnScroll = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.hideOnScroll;
			global::WelneRo.Framework.Theme.Resource.Attribute.hintAnimationEnabled = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.hintAnimationEnabled;
			global::WelneRo.Framework.Theme.Resource.Attribute.hintEnabled = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.hintEnabled;
			global::WelneRo.Framework.Theme.Resource.Attribute.hintTextAppearance = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.hintTextAppearance;
			global::WelneRo.Framework.Theme.Resource.Attribute.homeAsUpIndicator = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.homeAsUpIndicator;
			global::WelneRo.Framework.Theme.Resource.Attribute.homeLayout = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.homeLayout;
			global::WelneRo.Framework.Theme.Resource.Attribute.hoveredFocusedTranslationZ = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.hoveredFocusedTranslationZ;
			global::WelneRo.Framework.Theme.Resource.Attribute.icon = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.icon;
			global::WelneRo.Framework.Theme.Resource.Attribute.iconEndPadding = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.iconEndPadding;
			global::WelneRo.Framework.Theme.Resource.Attribute.iconGravity = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.iconGravity;
			global::WelneRo.Framework.Theme.Resource.Attribute.iconPadding = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.iconPadding;
			global::WelneRo.Framework.Theme.Resource.Attribute.iconSize = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.iconSize;
			global::WelneRo.Framework.Theme.Resource.Attribute.iconStartPadding = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.iconStartPadding;
			global::WelneRo.Framework.Theme.Resource.Attribute.iconTint = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.iconTint;
			global::WelneRo.Framework.Theme.Resource.Attribute.iconTintMode = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.iconTintMode;
			global::WelneRo.Framework.Theme.Resource.Attribute.iconifiedByDefault = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.iconifiedByDefault;
			global::WelneRo.Framework.Theme.Resource.Attribute.imageButtonStyle = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.imageButtonStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.imageCardMarginEnd = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.imageCardMarginEnd;
			global::WelneRo.Framework.Theme.Resource.Attribute.imageCardMarginStart = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.imageCardMarginStart;
			global::WelneRo.Framework.Theme.Resource.Attribute.imageCardMarginTop = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.imageCardMarginTop;
			global::WelneRo.Framework.Theme.Resource.Attribute.inAppNotificationCornerRadius = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.inAppNotificationCornerRadius;
			global::WelneRo.Framework.Theme.Resource.Attribute.inAppNotificationMaxLines = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.inAppNotificationMaxLines;
			global::WelneRo.Framework.Theme.Resource.Attribute.inAppNotificationMinHeight = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.inAppNotificationMinHeight;
			global::WelneRo.Framework.Theme.Resource.Attribute.inAppNotificationPreferredWidth = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.inAppNotificationPreferredWidth;
			global::WelneRo.Framework.Theme.Resource.Attribute.indeterminateProgressStyle = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.indeterminateProgressStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.initialActivityCount = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.initialActivityCount;
			global::WelneRo.Framework.Theme.Resource.Attribute.insetForeground = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.insetForeground;
			global::WelneRo.Framework.Theme.Resource.Attribute.isLightTheme = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.isLightTheme;
			global::WelneRo.Framework.Theme.Resource.Attribute.itemBackground = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.itemBackground;
			global::WelneRo.Framework.Theme.Resource.Attribute.itemHorizontalPadding = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.itemHorizontalPadding;
			global::WelneRo.Framework.Theme.Resource.Attribute.itemHorizontalTranslationEnabled = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.itemHorizontalTranslationEnabled;
			global::WelneRo.Framework.Theme.Resource.Attribute.itemIconPadding = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.itemIconPadding;
			global::WelneRo.Framework.Theme.Resource.Attribute.itemIconSize = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.itemIconSize;
			global::WelneRo.Framework.Theme.Resource.Attribute.itemIconTint = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.itemIconTint;
			global::WelneRo.Framework.Theme.Resource.Attribute.itemPadding = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.itemPadding;
			global::WelneRo.Framework.Theme.Resource.Attribute.itemSpacing = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.itemSpacing;
			global::WelneRo.Framework.Theme.Resource.Attribute.itemTextAppearance = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.itemTextAppearance;
			global::WelneRo.Framework.Theme.Resource.Attribute.itemTextAppearanceActive = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.itemTextAppearanceActive;
			global::WelneRo.Framework.Theme.Resource.Attribute.itemTextAppearanceInactive = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.itemTextAppearanceInactive;
			global::WelneRo.Framework.Theme.Resource.Attribute.itemTextColor = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.itemTextColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.keylines = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.keylines;
			global::WelneRo.Framework.Theme.Resource.Attribute.labelVisibilityMode = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.labelVisibilityMode;
			global::WelneRo.Framework.Theme.Resource.Attribute.lastBaselineToBottomHeight = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.lastBaselineToBottomHeight;
			global::WelneRo.Framework.Theme.Resource.Attribute.layout = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.layout;
			global::WelneRo.Framework.Theme.Resource.Attribute.layoutManager = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.layoutManager;
			global::WelneRo.Framework.Theme.Resource.Attribute.layout_anchor = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.layout_anchor;
			global::WelneRo.Framework.Theme.Resource.Attribute.layout_anchorGravity = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.layout_anchorGravity;
			global::WelneRo.Framework.Theme.Resource.Attribute.layout_behavior = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.layout_behavior;
			global::WelneRo.Framework.Theme.Resource.Attribute.layout_collapseMode = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.layout_collapseMode;
			global::WelneRo.Framework.Theme.Resource.Attribute.layout_collapseParallaxMultiplier = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.layout_collapseParallaxMultiplier;
			global::WelneRo.Framework.Theme.Resource.Attribute.layout_dodgeInsetEdges = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.layout_dodgeInsetEdges;
			global::WelneRo.Framework.Theme.Resource.Attribute.layout_insetEdge = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.layout_insetEdge;
			global::WelneRo.Framework.Theme.Resource.Attribute.layout_keyline = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.layout_keyline;
			global::WelneRo.Framework.Theme.Resource.Attribute.layout_scrollFlags = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.layout_scrollFlags;
			global::WelneRo.Framework.Theme.Resource.Attribute.layout_scrollInterpolator = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.layout_scrollInterpolator;
			global::WelneRo.Framework.Theme.Resource.Attribute.liftOnScroll = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.liftOnScroll;
			global::WelneRo.Framework.Theme.Resource.Attribute.lineHeight = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.lineHeight;
			global::WelneRo.Framework.Theme.Resource.Attribute.lineSpacing = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.lineSpacing;
			global::WelneRo.Framework.Theme.Resource.Attribute.linkButtonForegroundColor = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.linkButtonForegroundColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.listChoiceBackgroundIndicator = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.listChoiceBackgroundIndicator;
			global::WelneRo.Framework.Theme.Resource.Attribute.listChoiceIndicatorMultipleAnimated = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.listChoiceIndicatorMultipleAnimated;
			global::WelneRo.Framework.Theme.Resource.Attribute.listChoiceIndicatorSingleAnimated = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.listChoiceIndicatorSingleAnimated;
			global::WelneRo.Framework.Theme.Resource.Attribute.listDividerAlertDialog = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.listDividerAlertDialog;
			global::WelneRo.Framework.Theme.Resource.Attribute.listItemLayout = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.listItemLayout;
			global::WelneRo.Framework.Theme.Resource.Attribute.listLayout = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.listLayout;
			global::WelneRo.Framework.Theme.Resource.Attribute.listMenuViewStyle = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.listMenuViewStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.listPopupWindowStyle = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.listPopupWindowStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.listPreferredItemHeight = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.listPreferredItemHeight;
			global::WelneRo.Framework.Theme.Resource.Attribute.listPreferredItemHeightLarge = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.listPreferredItemHeightLarge;
			global::WelneRo.Framework.Theme.Resource.Attribute.listPreferredItemHeightSmall = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.listPreferredItemHeightSmall;
			global::WelneRo.Framework.Theme.Resource.Attribute.listPreferredItemPaddingEnd = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.listPreferredItemPaddingEnd;
			global::WelneRo.Framework.Theme.Resource.Attribute.listPreferredItemPaddingLeft = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.listPreferredItemPaddingLeft;
			global::WelneRo.Framework.Theme.Resource.Attribute.listPreferredItemPaddingRight = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.listPreferredItemPaddingRight;
			global::WelneRo.Framework.Theme.Resource.Attribute.listPreferredItemPaddingStart = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.listPreferredItemPaddingStart;
			global::WelneRo.Framework.Theme.Resource.Attribute.logo = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.logo;
			global::WelneRo.Framework.Theme.Resource.Attribute.logoDescription = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.logoDescription;
			global::WelneRo.Framework.Theme.Resource.Attribute.materialButtonStyle = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.materialButtonStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.materialCardViewStyle = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.materialCardViewStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.maxActionInlineWidth = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.maxActionInlineWidth;
			global::WelneRo.Framework.Theme.Resource.Attribute.maxButtonHeight = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.maxButtonHeight;
			global::WelneRo.Framework.Theme.Resource.Attribute.maxImageSize = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.maxImageSize;
			global::WelneRo.Framework.Theme.Resource.Attribute.measureWithLargestChild = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.measureWithLargestChild;
			global::WelneRo.Framework.Theme.Resource.Attribute.menu = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.menu;
			global::WelneRo.Framework.Theme.Resource.Attribute.miscColor = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.miscColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.miscVariant1Color = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.miscVariant1Color;
			global::WelneRo.Framework.Theme.Resource.Attribute.multiChoiceItemLayout = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.multiChoiceItemLayout;
			global::WelneRo.Framework.Theme.Resource.Attribute.navigationContentDescription = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.navigationContentDescription;
			global::WelneRo.Framework.Theme.Resource.Attribute.navigationIcon = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.navigationIcon;
			global::WelneRo.Framework.Theme.Resource.Attribute.navigationMode = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.navigationMode;
			global::WelneRo.Framework.Theme.Resource.Attribute.navigationViewStyle = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.navigationViewStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.numericModifiers = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.numericModifiers;
			global::WelneRo.Framework.Theme.Resource.Attribute.onBackgroundColor = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.onBackgroundColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.onBackgroundVariant1Color = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.onBackgroundVariant1Color;
			global::WelneRo.Framework.Theme.Resource.Attribute.onBackgroundVariant2Color = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.onBackgroundVariant2Color;
			global::WelneRo.Framework.Theme.Resource.Attribute.onBackgroundVariant3Color = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.onBackgroundVariant3Color;
			global::WelneRo.Framework.Theme.Resource.Attribute.onBackgroundVariant4Color = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.onBackgroundVariant4Color;
			global::WelneRo.Framework.Theme.Resource.Attribute.onDisablingColor = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.onDisablingColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.onErrorColor = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.onErrorColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.onHeroColor = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.onHeroColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.onMiscColor = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.onMiscColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.onMiscVariant1Color = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.onMiscVariant1Color;
			global::WelneRo.Framework.Theme.Resource.Attribute.onPrimaryColor = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.onPrimaryColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.onPrimaryVariantColor = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.onPrimaryVariantColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.onSecondaryColor = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.onSecondaryColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.onSuccessColor = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.onSuccessColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.onSurfaceColor = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.onSurfaceColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.onSurfaceVariant11Color = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.onSurfaceVariant11Color;
			global::WelneRo.Framework.Theme.Resource.Attribute.onSurfaceVariant1Color = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.onSurfaceVariant1Color;
			global::WelneRo.Framework.Theme.Resource.Attribute.onSurfaceVariant2Color = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.onSurfaceVariant2Color;
			global::WelneRo.Framework.Theme.Resource.Attribute.onSurfaceVariant3Color = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.onSurfaceVariant3Color;
			global::WelneRo.Framework.Theme.Resource.Attribute.onSurfaceVariant4Color = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.onSurfaceVariant4Color;
			global::WelneRo.Framework.Theme.Resource.Attribute.onSurfaceVariant5Color = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.onSurfaceVariant5Color;
			global::WelneRo.Framework.Theme.Resource.Attribute.onSurfaceVariant6Color = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.onSurfaceVariant6Color;
			global::WelneRo.Framework.Theme.Resource.Attribute.onSurfaceVariant7Color = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.onSurfaceVariant7Color;
			global::WelneRo.Framework.Theme.Resource.Attribute.onSurfaceVariant8Color = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.onSurfaceVariant8Color;
			global::WelneRo.Framework.Theme.Resource.Attribute.onSurfaceVariant9Color = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.onSurfaceVariant9Color;
			global::WelneRo.Framework.Theme.Resource.Attribute.onTertiaryColor = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.onTertiaryColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.orderBarDropShadow = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.orderBarDropShadow;
			global::WelneRo.Framework.Theme.Resource.Attribute.overlapAnchor = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.overlapAnchor;
			global::WelneRo.Framework.Theme.Resource.Attribute.paddingBottomNoButtons = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.paddingBottomNoButtons;
			global::WelneRo.Framework.Theme.Resource.Attribute.paddingEnd = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.paddingEnd;
			global::WelneRo.Framework.Theme.Resource.Attribute.paddingStart = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.paddingStart;
			global::WelneRo.Framework.Theme.Resource.Attribute.paddingTopNoTitle = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.paddingTopNoTitle;
			global::WelneRo.Framework.Theme.Resource.Attribute.panelBackground = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.panelBackground;
			global::WelneRo.Framework.Theme.Resource.Attribute.panelMenuListTheme = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.panelMenuListTheme;
			global::WelneRo.Framework.Theme.Resource.Attribute.panelMenuListWidth = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.panelMenuListWidth;
			global::WelneRo.Framework.Theme.Resource.Attribute.passwordToggleContentDescription = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.passwordToggleContentDescription;
			global::WelneRo.Framework.Theme.Resource.Attribute.passwordToggleDrawable = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.passwordToggleDrawable;
			global::WelneRo.Framework.Theme.Resource.Attribute.passwordToggleEnabled = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.passwordToggleEnabled;
			global::WelneRo.Framework.Theme.Resource.Attribute.passwordToggleTint = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.passwordToggleTint;
			global::WelneRo.Framework.Theme.Resource.Attribute.passwordToggleTintMode = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.passwordToggleTintMode;
			global::WelneRo.Framework.Theme.Resource.Attribute.popupMenuStyle = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.popupMenuStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.popupTheme = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.popupTheme;
			global::WelneRo.Framework.Theme.Resource.Attribute.popupWindowStyle = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.popupWindowStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.preserveIconSpacing = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.preserveIconSpacing;
			global::WelneRo.Framework.Theme.Resource.Attribute.pressedTranslationZ = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.pressedTranslationZ;
			global::WelneRo.Framework.Theme.Resource.Attribute.primaryButtonBackgroundColor = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.primaryButtonBackgroundColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.primaryButtonBorderColor = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.primaryButtonBorderColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.primaryButtonBorderWidth = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.primaryButtonBorderWidth;
			global::WelneRo.Framework.Theme.Resource.Attribute.primaryButtonCornerRadius = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.primaryButtonCornerRadius;
			global::WelneRo.Framework.Theme.Resource.Attribute.primaryButtonDisabledBackgroundColor = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.primaryButtonDisabledBackgroundColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.primaryButtonDropShadow = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.primaryButtonDropShadow;
			global::WelneRo.Framework.Theme.Resource.Attribute.primaryButtonForegroundColor = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.primaryButtonForegroundColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.primaryButtonPreferredWidth = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.primaryButtonPreferredWidth;
			global::WelneRo.Framework.Theme.Resource.Attribute.primaryColor = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.primaryColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.primaryVariantColor = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.primaryVariantColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.progressBarPadding = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.progressBarPadding;
			global::WelneRo.Framework.Theme.Resource.Attribute.progressBarStyle = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.progressBarStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.queryBackground = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.queryBackground;
			global::WelneRo.Framework.Theme.Resource.Attribute.queryHint = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.queryHint;
			global::WelneRo.Framework.Theme.Resource.Attribute.radioButtonStyle = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.radioButtonStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.ratingBarStyle = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.ratingBarStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.ratingBarStyleIndicator = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.ratingBarStyleIndicator;
			global::WelneRo.Framework.Theme.Resource.Attribute.ratingBarStyleSmall = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.ratingBarStyleSmall;
			global::WelneRo.Framework.Theme.Resource.Attribute.recyclerViewStyle = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.recyclerViewStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.reverseLayout = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.reverseLayout;
			global::WelneRo.Framework.Theme.Resource.Attribute.rippleColor = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.rippleColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.scrimAnimationDuration = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.scrimAnimationDuration;
			global::WelneRo.Framework.Theme.Resource.Attribute.scrimBackground = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.scrimBackground;
			global::WelneRo.Framework.Theme.Resource.Attribute.scrimVisibleHeightTrigger = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.scrimVisibleHeightTrigger;
			global::WelneRo.Framework.Theme.Resource.Attribute.searchHintIcon = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.searchHintIcon;
			global::WelneRo.Framework.Theme.Resource.Attribute.searchIcon = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.searchIcon;
			global::WelneRo.Framework.Theme.Resource.Attribute.searchViewStyle = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.searchViewStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.secondaryButtonBackgroundColor = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.secondaryButtonBackgroundColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.secondaryButtonBorderColor = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.secondaryButtonBorderColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.secondaryButtonBorderWidth = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.secondaryButtonBorderWidth;
			global::WelneRo.Framework.Theme.Resource.Attribute.secondaryButtonCornerRadius = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.secondaryButtonCornerRadius;
			global::WelneRo.Framework.Theme.Resource.Attribute.secondaryButtonDropShadow = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.secondaryButtonDropShadow;
			global::WelneRo.Framework.Theme.Resource.Attribute.secondaryButtonForegroundColor = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.secondaryButtonForegroundColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.secondaryButtonPreferredWidth = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.secondaryButtonPreferredWidth;
			global::WelneRo.Framework.Theme.Resource.Attribute.secondaryColor = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.secondaryColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.seekBarStyle = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.seekBarStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.selectableItemBackground = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.selectableItemBackground;
			global::WelneRo.Framework.Theme.Resource.Attribute.selectableItemBackgroundBorderless = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.selectableItemBackgroundBorderless;
			global::WelneRo.Framework.Theme.Resource.Attribute.showAsAction = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.showAsAction;
			global::WelneRo.Framework.Theme.Resource.Attribute.showDividers = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.showDividers;
			global::WelneRo.Framework.Theme.Resource.Attribute.showMotionSpec = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.showMotionSpec;
			global::WelneRo.Framework.Theme.Resource.Attribute.showText = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.showText;
			global::WelneRo.Framework.Theme.Resource.Attribute.showTitle = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.showTitle;
			global::WelneRo.Framework.Theme.Resource.Attribute.singleChoiceItemLayout = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.singleChoiceItemLayout;
			global::WelneRo.Framework.Theme.Resource.Attribute.singleLine = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.singleLine;
			global::WelneRo.Framework.Theme.Resource.Attribute.singleSelection = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.singleSelection;
			global::WelneRo.Framework.Theme.Resource.Attribute.snackbarButtonStyle = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.snackbarButtonStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.snackbarStyle = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.snackbarStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.spanCount = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.spanCount;
			global::WelneRo.Framework.Theme.Resource.Attribute.specialOfferCardButtonsDividerWidth = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.specialOfferCardButtonsDividerWidth;
			global::WelneRo.Framework.Theme.Resource.Attribute.specialOfferCardCornerRadius = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.specialOfferCardCornerRadius;
			global::WelneRo.Framework.Theme.Resource.Attribute.specialOfferCardDropShadow = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.specialOfferCardDropShadow;
			global::WelneRo.Framework.Theme.Resource.Attribute.specialOfferCardOutlineWidth = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.specialOfferCardOutlineWidth;
			global::WelneRo.Framework.Theme.Resource.Attribute.spinBars = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.spinBars;
			global::WelneRo.Framework.Theme.Resource.Attribute.spinnerDropDownItemStyle = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.spinnerDropDownItemStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.spinnerStyle = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.spinnerStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.splitTrack = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.splitTrack;
			global::WelneRo.Framework.Theme.Resource.Attribute.srcCompat = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.srcCompat;
			global::WelneRo.Framework.Theme.Resource.Attribute.stackFromEnd = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.stackFromEnd;
			global::WelneRo.Framework.Theme.Resource.Attribute.state_above_anchor = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.state_above_anchor;
			global::WelneRo.Framework.Theme.Resource.Attribute.state_collapsed = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.state_collapsed;
			global::WelneRo.Framework.Theme.Resource.Attribute.state_collapsible = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.state_collapsible;
			global::WelneRo.Framework.Theme.Resource.Attribute.state_liftable = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.state_liftable;
			global::WelneRo.Framework.Theme.Resource.Attribute.state_lifted = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.state_lifted;
			global::WelneRo.Framework.Theme.Resource.Attribute.statusBarBackground = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.statusBarBackground;
			global::WelneRo.Framework.Theme.Resource.Attribute.statusBarScrim = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.statusBarScrim;
			global::WelneRo.Framework.Theme.Resource.Attribute.strokeColor = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.strokeColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.strokeWidth = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.strokeWidth;
			global::WelneRo.Framework.Theme.Resource.Attribute.subMenuArrow = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.subMenuArrow;
			global::WelneRo.Framework.Theme.Resource.Attribute.submitBackground = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.submitBackground;
			global::WelneRo.Framework.Theme.Resource.Attribute.subtitle = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.subtitle;
			global::WelneRo.Framework.Theme.Resource.Attribute.subtitleTextAppearance = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.subtitleTextAppearance;
			global::WelneRo.Framework.Theme.Resource.Attribute.subtitleTextColor = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.subtitleTextColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.subtitleTextStyle = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.subtitleTextStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.successColor = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.successColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.suggestionRowLayout = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.suggestionRowLayout;
			global::WelneRo.Framework.Theme.Resource.Attribute.surfaceColor = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.surfaceColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.surfaceVariant11Color = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.surfaceVariant11Color;
			global::WelneRo.Framework.Theme.Resource.Attribute.surfaceVariant1Color = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.surfaceVariant1Color;
			global::WelneRo.Framework.Theme.Resource.Attribute.surfaceVariant2Color = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.surfaceVariant2Color;
			global::WelneRo.Framework.Theme.Resource.Attribute.surfaceVariant3Color = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.surfaceVariant3Color;
			global::WelneRo.Framework.Theme.Resource.Attribute.surfaceVariant4Color = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.surfaceVariant4Color;
			global::WelneRo.Framework.Theme.Resource.Attribute.surfaceVariant5Color = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.surfaceVariant5Color;
			global::WelneRo.Framework.Theme.Resource.Attribute.surfaceVariant6Color = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.surfaceVariant6Color;
			global::WelneRo.Framework.Theme.Resource.Attribute.surfaceVariant7Color = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.surfaceVariant7Color;
			global::WelneRo.Framework.Theme.Resource.Attribute.surfaceVariant8Color = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.surfaceVariant8Color;
			global::WelneRo.Framework.Theme.Resource.Attribute.surfaceVariant9Color = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.surfaceVariant9Color;
			global::WelneRo.Framework.Theme.Resource.Attribute.switchMinWidth = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.switchMinWidth;
			global::WelneRo.Framework.Theme.Resource.Attribute.switchPadding = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.switchPadding;
			global::WelneRo.Framework.Theme.Resource.Attribute.switchStyle = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.switchStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.switchTextAppearance = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.switchTextAppearance;
			global::WelneRo.Framework.Theme.Resource.Attribute.tabBackground = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.tabBackground;
			global::WelneRo.Framework.Theme.Resource.Attribute.tabContentStart = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.tabContentStart;
			global::WelneRo.Framework.Theme.Resource.Attribute.tabGravity = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.tabGravity;
			global::WelneRo.Framework.Theme.Resource.Attribute.tabIconTint = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.tabIconTint;
			global::WelneRo.Framework.Theme.Resource.Attribute.tabIconTintMode = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.tabIconTintMode;
			global::WelneRo.Framework.Theme.Resource.Attribute.tabIndicator = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.tabIndicator;
			global::WelneRo.Framework.Theme.Resource.Attribute.tabIndicatorAnimationDuration = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.tabIndicatorAnimationDuration;
			global::WelneRo.Framework.Theme.Resource.Attribute.tabIndicatorColor = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.tabIndicatorColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.tabIndicatorFullWidth = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.tabIndicatorFullWidth;
			global::WelneRo.Framework.Theme.Resource.Attribute.tabIndicatorGravity = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.tabIndicatorGravity;
			global::WelneRo.Framework.Theme.Resource.Attribute.tabIndicatorHeight = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.tabIndicatorHeight;
			global::WelneRo.Framework.Theme.Resource.Attribute.tabInlineLabel = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.tabInlineLabel;
			global::WelneRo.Framework.Theme.Resource.Attribute.tabMaxWidth = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.tabMaxWidth;
			global::WelneRo.Framework.Theme.Resource.Attribute.tabMinWidth = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.tabMinWidth;
			global::WelneRo.Framework.Theme.Resource.Attribute.tabMode = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.tabMode;
			global::WelneRo.Framework.Theme.Resource.Attribute.tabPadding = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.tabPadding;
			global::WelneRo.Framework.Theme.Resource.Attribute.tabPaddingBottom = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.tabPaddingBottom;
			global::WelneRo.Framework.Theme.Resource.Attribute.tabPaddingEnd = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.tabPaddingEnd;
			global::WelneRo.Framework.Theme.Resource.Attribute.tabPaddingStart = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.tabPaddingStart;
			global::WelneRo.Framework.Theme.Resource.Attribute.tabPaddingTop = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.tabPaddingTop;
			global::WelneRo.Framework.Theme.Resource.Attribute.tabRippleColor = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.tabRippleColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.tabSelectedTextColor = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.tabSelectedTextColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.tabStyle = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.tabStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.tabTextAppearance = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.tabTextAppearance;
			global::WelneRo.Framework.Theme.Resource.Attribute.tabTextColor = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.tabTextColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.tabUnboundedRipple = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.tabUnboundedRipple;
			global::WelneRo.Framework.Theme.Resource.Attribute.tertiaryButtonBackgroundColor = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.tertiaryButtonBackgroundColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.tertiaryButtonBorderColor = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.tertiaryButtonBorderColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.tertiaryButtonBorderWidth = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.tertiaryButtonBorderWidth;
			global::WelneRo.Framework.Theme.Resource.Attribute.tertiaryButtonCornerRadius = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.tertiaryButtonCornerRadius;
			global::WelneRo.Framework.Theme.Resource.Attribute.tertiaryButtonDropShadow = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.tertiaryButtonDropShadow;
			global::WelneRo.Framework.Theme.Resource.Attribute.tertiaryButtonForegroundColor = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.tertiaryButtonForegroundColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.tertiaryButtonPreferredWidth = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.tertiaryButtonPreferredWidth;
			global::WelneRo.Framework.Theme.Resource.Attribute.tertiaryColor = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.tertiaryColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.textAllCaps = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.textAllCaps;
			global::WelneRo.Framework.Theme.Resource.Attribute.textAppearanceBody1 = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.textAppearanceBody1;
			global::WelneRo.Framework.Theme.Resource.Attribute.textAppearanceBody2 = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.textAppearanceBody2;
			global::WelneRo.Framework.Theme.Resource.Attribute.textAppearanceButton = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.textAppearanceButton;
			global::WelneRo.Framework.Theme.Resource.Attribute.textAppearanceCaption = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.textAppearanceCaption;
			global::WelneRo.Framework.Theme.Resource.Attribute.textAppearanceHeadline1 = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.textAppearanceHeadline1;
			global::WelneRo.Framework.Theme.Resource.Attribute.textAppearanceHeadline2 = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.textAppearanceHeadline2;
			global::WelneRo.Framework.Theme.Resource.Attribute.textAppearanceHeadline3 = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.textAppearanceHeadline3;
			global::WelneRo.Framework.Theme.Resource.Attribute.textAppearanceHeadline4 = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.textAppearanceHeadline4;
			global::WelneRo.Framework.Theme.Resource.Attribute.textAppearanceHeadline5 = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.textAppearanceHeadline5;
			global::WelneRo.Framework.Theme.Resource.Attribute.textAppearanceHeadline6 = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.textAppearanceHeadline6;
			global::WelneRo.Framework.Theme.Resource.Attribute.textAppearanceLargePopupMenu = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.textAppearanceLargePopupMenu;
			global::WelneRo.Framework.Theme.Resource.Attribute.textAppearanceListItem = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.textAppearanceListItem;
			global::WelneRo.Framework.Theme.Resource.Attribute.textAppearanceListItemSecondary = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.textAppearanceListItemSecondary;
			global::WelneRo.Framework.Theme.Resource.Attribute.textAppearanceListItemSmall = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.textAppearanceListItemSmall;
			global::WelneRo.Framework.Theme.Resource.Attribute.textAppearanceOverline = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.textAppearanceOverline;
			global::WelneRo.Framework.Theme.Resource.Attribute.textAppearancePopupMenuHeader = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.textAppearancePopupMenuHeader;
			global::WelneRo.Framework.Theme.Resource.Attribute.textAppearanceSearchResultSubtitle = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.textAppearanceSearchResultSubtitle;
			global::WelneRo.Framework.Theme.Resource.Attribute.textAppearanceSearchResultTitle = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.textAppearanceSearchResultTitle;
			global::WelneRo.Framework.Theme.Resource.Attribute.textAppearanceSmallPopupMenu = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.textAppearanceSmallPopupMenu;
			global::WelneRo.Framework.Theme.Resource.Attribute.textAppearanceSubtitle1 = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.textAppearanceSubtitle1;
			global::WelneRo.Framework.Theme.Resource.Attribute.textAppearanceSubtitle2 = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.textAppearanceSubtitle2;
			global::WelneRo.Framework.Theme.Resource.Attribute.textColorAlertDialogListItem = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.textColorAlertDialogListItem;
			global::WelneRo.Framework.Theme.Resource.Attribute.textColorSearchUrl = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.textColorSearchUrl;
			global::WelneRo.Framework.Theme.Resource.Attribute.textEndPadding = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.textEndPadding;
			global::WelneRo.Framework.Theme.Resource.Attribute.textInputStyle = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.textInputStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.textLocale = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.textLocale;
			global::WelneRo.Framework.Theme.Resource.Attribute.textStartPadding = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.textStartPadding;
			global::WelneRo.Framework.Theme.Resource.Attribute.theme = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.theme;
			global::WelneRo.Framework.Theme.Resource.Attribute.thickness = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.thickness;
			global::WelneRo.Framework.Theme.Resource.Attribute.thumbTextPadding = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.thumbTextPadding;
			global::WelneRo.Framework.Theme.Resource.Attribute.thumbTint = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.thumbTint;
			global::WelneRo.Framework.Theme.Resource.Attribute.thumbTintMode = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.thumbTintMode;
			global::WelneRo.Framework.Theme.Resource.Attribute.tickMark = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.tickMark;
			global::WelneRo.Framework.Theme.Resource.Attribute.tickMarkTint = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.tickMarkTint;
			global::WelneRo.Framework.Theme.Resource.Attribute.tickMarkTintMode = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.tickMarkTintMode;
			global::WelneRo.Framework.Theme.Resource.Attribute.tint = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.tint;
			global::WelneRo.Framework.Theme.Resource.Attribute.tintMode = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.tintMode;
			global::WelneRo.Framework.Theme.Resource.Attribute.title = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.title;
			global::WelneRo.Framework.Theme.Resource.Attribute.titleEnabled = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.titleEnabled;
			global::WelneRo.Framework.Theme.Resource.Attribute.titleMargin = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.titleMargin;
			global::WelneRo.Framework.Theme.Resource.Attribute.titleMarginBottom = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.titleMarginBottom;
			global::WelneRo.Framework.Theme.Resource.Attribute.titleMarginEnd = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.titleMarginEnd;
			global::WelneRo.Framework.Theme.Resource.Attribute.titleMarginStart = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.titleMarginStart;
			global::WelneRo.Framework.Theme.Resource.Attribute.titleMarginTop = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.titleMarginTop;
			global::WelneRo.Framework.Theme.Resource.Attribute.titleMargins = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.titleMargins;
			global::WelneRo.Framework.Theme.Resource.Attribute.titleTextAppearance = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.titleTextAppearance;
			global::WelneRo.Framework.Theme.Resource.Attribute.titleTextColor = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.titleTextColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.titleTextStyle = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.titleTextStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.toolbarId = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.toolbarId;
			global::WelneRo.Framework.Theme.Resource.Attribute.toolbarNavigationButtonStyle = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.toolbarNavigationButtonStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.toolbarStyle = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.toolbarStyle;
			global::WelneRo.Framework.Theme.Resource.Attribute.tooltipForegroundColor = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.tooltipForegroundColor;
			global::WelneRo.Framework.Theme.Resource.Attribute.tooltipFrameBackground = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.tooltipFrameBackground;
			global::WelneRo.Framework.Theme.Resource.Attribute.tooltipText = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.tooltipText;
			global::WelneRo.Framework.Theme.Resource.Attribute.topBarShadow = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.topBarShadow;
			global::WelneRo.Framework.Theme.Resource.Attribute.track = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.track;
			global::WelneRo.Framework.Theme.Resource.Attribute.trackTint = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.trackTint;
			global::WelneRo.Framework.Theme.Resource.Attribute.trackTintMode = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.trackTintMode;
			global::WelneRo.Framework.Theme.Resource.Attribute.ttcIndex = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.ttcIndex;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleBody1AllCaps = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.typeScaleStyleBody1AllCaps;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleBody1Font = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.typeScaleStyleBody1Font;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleBody1FontSize = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.typeScaleStyleBody1FontSize;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleBody1LetterSpacing = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.typeScaleStyleBody1LetterSpacing;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleBody1LineHeightMultiplier = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.typeScaleStyleBody1LineHeightMultiplier;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleBody2AllCaps = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.typeScaleStyleBody2AllCaps;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleBody2Font = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.typeScaleStyleBody2Font;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleBody2FontSize = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.typeScaleStyleBody2FontSize;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleBody2LetterSpacing = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.typeScaleStyleBody2LetterSpacing;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleBody2LineHeightMultiplier = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.typeScaleStyleBody2LineHeightMultiplier;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleButtonAllCaps = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.typeScaleStyleButtonAllCaps;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleButtonFont = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.typeScaleStyleButtonFont;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleButtonFontSize = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.typeScaleStyleButtonFontSize;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleButtonLetterSpacing = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.typeScaleStyleButtonLetterSpacing;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleButtonLineHeightMultiplier = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.typeScaleStyleButtonLineHeightMultiplier;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleCaptionAllCaps = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.typeScaleStyleCaptionAllCaps;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleCaptionFont = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.typeScaleStyleCaptionFont;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleCaptionFontSize = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.typeScaleStyleCaptionFontSize;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleCaptionLetterSpacing = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.typeScaleStyleCaptionLetterSpacing;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleCaptionLineHeightMultiplier = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.typeScaleStyleCaptionLineHeightMultiplier;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleH1HeadlineAllCaps = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.typeScaleStyleH1HeadlineAllCaps;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleH1HeadlineFont = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.typeScaleStyleH1HeadlineFont;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleH1HeadlineFontSize = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.typeScaleStyleH1HeadlineFontSize;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleH1HeadlineLetterSpacing = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.typeScaleStyleH1HeadlineLetterSpacing;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleH1HeadlineLineHeightMultiplier = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.typeScaleStyleH1HeadlineLineHeightMultiplier;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleH2HeadlineAllCaps = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.typeScaleStyleH2HeadlineAllCaps;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleH2HeadlineFont = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.typeScaleStyleH2HeadlineFont;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleH2HeadlineFontSize = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.typeScaleStyleH2HeadlineFontSize;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleH2HeadlineLetterSpacing = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.typeScaleStyleH2HeadlineLetterSpacing;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleH2HeadlineLineHeightMultiplier = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.typeScaleStyleH2HeadlineLineHeightMultiplier;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleH3HeadlineAllCaps = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.typeScaleStyleH3HeadlineAllCaps;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleH3HeadlineFont = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.typeScaleStyleH3HeadlineFont;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleH3HeadlineFontSize = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.typeScaleStyleH3HeadlineFontSize;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleH3HeadlineLetterSpacing = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.typeScaleStyleH3HeadlineLetterSpacing;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleH3HeadlineLineHeightMultiplier = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.typeScaleStyleH3HeadlineLineHeightMultiplier;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleH4HeadlineAllCaps = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.typeScaleStyleH4HeadlineAllCaps;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleH4HeadlineFont = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.typeScaleStyleH4HeadlineFont;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleH4HeadlineFontSize = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.typeScaleStyleH4HeadlineFontSize;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleH4HeadlineLetterSpacing = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.typeScaleStyleH4HeadlineLetterSpacing;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleH4HeadlineLineHeightMultiplier = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.typeScaleStyleH4HeadlineLineHeightMultiplier;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleH5HeadlineAllCaps = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.typeScaleStyleH5HeadlineAllCaps;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleH5HeadlineFont = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.typeScaleStyleH5HeadlineFont;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleH5HeadlineFontSize = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.typeScaleStyleH5HeadlineFontSize;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleH5HeadlineLetterSpacing = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.typeScaleStyleH5HeadlineLetterSpacing;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleH5HeadlineLineHeightMultiplier = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.typeScaleStyleH5HeadlineLineHeightMultiplier;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleH6HeadlineAllCaps = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.typeScaleStyleH6HeadlineAllCaps;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleH6HeadlineFont = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.typeScaleStyleH6HeadlineFont;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleH6HeadlineFontSize = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.typeScaleStyleH6HeadlineFontSize;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleH6HeadlineLetterSpacing = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.typeScaleStyleH6HeadlineLetterSpacing;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleH6HeadlineLineHeightMultiplier = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.typeScaleStyleH6HeadlineLineHeightMultiplier;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleOverline1AllCaps = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.typeScaleStyleOverline1AllCaps;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleOverline1Font = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.typeScaleStyleOverline1Font;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleOverline1FontSize = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.typeScaleStyleOverline1FontSize;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleOverline1LetterSpacing = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.typeScaleStyleOverline1LetterSpacing;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleOverline1LineHeightMultiplier = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.typeScaleStyleOverline1LineHeightMultiplier;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleOverline2AllCaps = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.typeScaleStyleOverline2AllCaps;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleOverline2Font = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.typeScaleStyleOverline2Font;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleOverline2FontSize = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.typeScaleStyleOverline2FontSize;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleOverline2LetterSpacing = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.typeScaleStyleOverline2LetterSpacing;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleOverline2LineHeightMultiplier = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.typeScaleStyleOverline2LineHeightMultiplier;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleStylizedHeadlineAllCaps = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.typeScaleStyleStylizedHeadlineAllCaps;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleStylizedHeadlineFont = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.typeScaleStyleStylizedHeadlineFont;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleStylizedHeadlineFontSize = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.typeScaleStyleStylizedHeadlineFontSize;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleStylizedHeadlineLetterSpacing = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.typeScaleStyleStylizedHeadlineLetterSpacing;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleStylizedHeadlineLineHeightMultiplier = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.typeScaleStyleStylizedHeadlineLineHeightMultiplier;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleSubtitle1AllCaps = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.typeScaleStyleSubtitle1AllCaps;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleSubtitle1Font = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.typeScaleStyleSubtitle1Font;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleSubtitle1FontSize = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.typeScaleStyleSubtitle1FontSize;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleSubtitle1LetterSpacing = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.typeScaleStyleSubtitle1LetterSpacing;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleSubtitle1LineHeightMultiplier = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.typeScaleStyleSubtitle1LineHeightMultiplier;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleSubtitle2AllCaps = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.typeScaleStyleSubtitle2AllCaps;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleSubtitle2Font = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.typeScaleStyleSubtitle2Font;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleSubtitle2FontSize = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.typeScaleStyleSubtitle2FontSize;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleSubtitle2LetterSpacing = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.typeScaleStyleSubtitle2LetterSpacing;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleSubtitle2LineHeightMultiplier = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.typeScaleStyleSubtitle2LineHeightMultiplier;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleTagAllCaps = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.typeScaleStyleTagAllCaps;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleTagFont = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.typeScaleStyleTagFont;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleTagFontSize = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.typeScaleStyleTagFontSize;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleTagLetterSpacing = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.typeScaleStyleTagLetterSpacing;
			global::WelneRo.Framework.Theme.Resource.Attribute.typeScaleStyleTagLineHeightMultiplier = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.typeScaleStyleTagLineHeightMultiplier;
			global::WelneRo.Framework.Theme.Resource.Attribute.useCompatPadding = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.useCompatPadding;
			global::WelneRo.Framework.Theme.Resource.Attribute.viewInflaterClass = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.viewInflaterClass;
			global::WelneRo.Framework.Theme.Resource.Attribute.voiceIcon = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.voiceIcon;
			global::WelneRo.Framework.Theme.Resource.Attribute.windowActionBar = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.windowActionBar;
			global::WelneRo.Framework.Theme.Resource.Attribute.windowActionBarOverlay = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.windowActionBarOverlay;
			global::WelneRo.Framework.Theme.Resource.Attribute.windowActionModeOverlay = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.windowActionModeOverlay;
			global::WelneRo.Framework.Theme.Resource.Attribute.windowFixedHeightMajor = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.windowFixedHeightMajor;
			global::WelneRo.Framework.Theme.Resource.Attribute.windowFixedHeightMinor = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.windowFixedHeightMinor;
			global::WelneRo.Framework.Theme.Resource.Attribute.windowFixedWidthMajor = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.windowFixedWidthMajor;
			global::WelneRo.Framework.Theme.Resource.Attribute.windowFixedWidthMinor = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.windowFixedWidthMinor;
			global::WelneRo.Framework.Theme.Resource.Attribute.windowMinWidthMajor = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.windowMinWidthMajor;
			global::WelneRo.Framework.Theme.Resource.Attribute.windowMinWidthMinor = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.windowMinWidthMinor;
			global::WelneRo.Framework.Theme.Resource.Attribute.windowNoTitle = global::WelneRo.ZalnoRel.Droid.Resource.Attribute.windowNoTitle;
			global::WelneRo.ZalnoRel.Infrastructure.Resource.Xml.image_share_filepaths = global::WelneRo.ZalnoRel.Droid.Resource.Xml.image_share_filepaths;
			global::WelneRo.ZalnoRel.Infrastructure.Resource.Xml.xamarin_essentials_fileprovider_file_paths = global::WelneRo.ZalnoRel.Droid.Resource.Xml.xamarin_essentials_fileprovider_file_paths;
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
			
			// aapt resource value: 0x7F048000
			public static int editor_action = 2131001344;
			
			// aapt resource value: 0x7F0300D3
			public static int elevation = 2130903251;
			
			// aapt resource value: 0x7F048001
			public static int emptyStateDetails = 2131001345;
			
			// aapt resource value: 0x7F048002
			public static int emptyStateImageSrc = 2131001346;
			
			// aapt resource value: 0x7F048003
			public static int emptyStateTitle = 2131001347;
			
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
			
			// aapt resource value: 0x7F048004
			public static int groupTitle = 2131001348;
			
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
			
			// aapt resource value: 0x7F048005
			public static int maxLength = 2131001349;
			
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
			
			// aapt resource value: 0x7F048006
			public static int next_focus_down_id = 2131001350;
			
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
			
			// aapt resource value: 0x7F048007
			public static int text_hint = 2131001351;
			
			// aapt resource value: 0x7F048008
			public static int text_input_type = 2131001352;
			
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
			
			// aapt resource value: 0x7F068000
			public static int JJConceptBlack = 2131132416;
			
			// aapt resource value: 0x7F068001
			public static int OrderType_Text_NotSelected = 2131132417;
			
			// aapt resource value: 0x7F068002
			public static int OrderType_Text_Selected = 2131132418;
			
			// aapt resource value: 0x7F068003
			public static int background_color = 2131132419;
			
			// aapt resource value: 0x7F068004
			public static int black = 2131132420;
			
			// aapt resource value: 0x7F068005
			public static int brand = 2131132421;
			
			// aapt resource value: 0x7F068006
			public static int button_dim = 2131132422;
			
			// aapt resource value: 0x7F068007
			public static int dark_gray = 2131132423;
			
			// aapt resource value: 0x7F068008
			public static int default_background = 2131132424;
			
			// aapt resource value: 0x7F068009
			public static int engagementBlue = 2131132425;
			
			// aapt resource value: 0x7F06800A
			public static int gray700 = 2131132426;
			
			// aapt resource value: 0x7F06800B
			public static int inline_message_error_background = 2131132427;
			
			// aapt resource value: 0x7F06800C
			public static int inline_message_information_background = 2131132428;
			
			// aapt resource value: 0x7F06800D
			public static int inline_message_warning_background = 2131132429;
			
			// aapt resource value: 0x7F06800E
			public static int jj_grey = 2131132430;
			
			// aapt resource value: 0x7F06800F
			public static int jj_orange = 2131132431;
			
			// aapt resource value: 0x7F068010
			public static int light_white = 2131132432;
			
			// aapt resource value: 0x7F068011
			public static int menu_featured_header_view = 2131132433;
			
			// aapt resource value: 0x7F068012
			public static int pridetecBlue = 2131132434;
			
			// aapt resource value: 0x7F068013
			public static int pridetecColorContentBackground = 2131132435;
			
			// aapt resource value: 0x7F068014
			public static int pridetecColorContentTitle = 2131132436;
			
			// aapt resource value: 0x7F068015
			public static int pridetecColorSelectedItem = 2131132437;
			
			// aapt resource value: 0x7F068016
			public static int pridetecOrange = 2131132438;
			
			// aapt resource value: 0x7F068017
			public static int pridetecRed = 2131132439;
			
			// aapt resource value: 0x7F068018
			public static int pridetec_egg_yellow = 2131132440;
			
			// aapt resource value: 0x7F068019
			public static int pridetec_green_start = 2131132441;
			
			// aapt resource value: 0x7F06801A
			public static int ring_celebration = 2131132442;
			
			// aapt resource value: 0x7F06801B
			public static int ring_progress = 2131132443;
			
			// aapt resource value: 0x7F06801C
			public static int ring_reward_unlocked = 2131132444;
			
			// aapt resource value: 0x7F06801D
			public static int secondary = 2131132445;
			
			// aapt resource value: 0x7F06801E
			public static int state_label_close_text = 2131132446;
			
			// aapt resource value: 0x7F06801F
			public static int state_label_open_text = 2131132447;
			
			// aapt resource value: 0x7F068020
			public static int tea_milk = 2131132448;
			
			// aapt resource value: 0x7F061000
			public static int transparent = 2131103744;
			
			// aapt resource value: 0x7F068021
			public static int white = 2131132449;
			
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
			
			// aapt resource value: 0x7F078000
			public static int AddTipMarghin = 2131197952;
			
			// aapt resource value: 0x7F078001
			public static int ExtraSmallMargin = 2131197953;
			
			// aapt resource value: 0x7F078002
			public static int SmallMargin = 2131197954;
			
			// aapt resource value: 0x7F071000
			public static int basket_product_cell_image_height = 2131169280;
			
			// aapt resource value: 0x7F071001
			public static int basket_product_cell_image_width = 2131169281;
			
			// aapt resource value: 0x7F078003
			public static int boost_library_spacing = 2131197955;
			
			// aapt resource value: 0x7F078004
			public static int boost_view_height = 2131197956;
			
			// aapt resource value: 0x7F078005
			public static int boost_view_width = 2131197957;
			
			// aapt resource value: 0x7F078006
			public static int card_offer_height = 2131197958;
			
			// aapt resource value: 0x7F078007
			public static int cellCardHozMargin = 2131197959;
			
			// aapt resource value: 0x7F078008
			public static int favoriteProductImageHeight = 2131197960;
			
			// aapt resource value: 0x7F078009
			public static int favoriteProductImageWidth = 2131197961;
			
			// aapt resource value: 0x7F07800A
			public static int horizontal_list_item_margin = 2131197962;
			
			// aapt resource value: 0x7F072000
			public static int inset1x = 2131173376;
			
			// aapt resource value: 0x7F072001
			public static int inset2x = 2131173377;
			
			// aapt resource value: 0x7F07800B
			public static int interCardMargin = 2131197963;
			
			// aapt resource value: 0x7F07800C
			public static int list_bottom_margin = 2131197964;
			
			// aapt resource value: 0x7F07800D
			public static int margin_horizontal = 2131197965;
			
			// aapt resource value: 0x7F07800E
			public static int margin_offer_available_synced_item_bottom = 2131197966;
			
			// aapt resource value: 0x7F07800F
			public static int menu_product_image_height = 2131197967;
			
			// aapt resource value: 0x7F078010
			public static int menu_product_image_width = 2131197968;
			
			// aapt resource value: 0x7F078011
			public static int offer_expiry_text_margin_top = 2131197969;
			
			// aapt resource value: 0x7F078012
			public static int order_total_item_icon_height_margin = 2131197970;
			
			// aapt resource value: 0x7F078013
			public static int order_total_item_icon_width_margin = 2131197971;
			
			// aapt resource value: 0x7F078014
			public static int page_control_large_margin = 2131197972;
			
			// aapt resource value: 0x7F078015
			public static int recyclerview_total_height = 2131197973;
			
			// aapt resource value: 0x7F078016
			public static int reward_container_padding = 2131197974;
			
			// aapt resource value: 0x7F078017
			public static int reward_container_vertical_expand_height = 2131197975;
			
			// aapt resource value: 0x7F078018
			public static int reward_grid_item_vertical_spacing = 2131197976;
			
			// aapt resource value: 0x7F078019
			public static int reward_item_layout_left_margin = 2131197977;
			
			// aapt resource value: 0x7F07801A
			public static int rewardsandofferssectionoffersmutedheight = 2131197978;
			
			// aapt resource value: 0x7F07801B
			public static int rewardsliteitemsheight = 2131197979;
			
			// aapt resource value: 0x7F07801C
			public static int rewardsliteitemshorizontalmargin = 2131197980;
			
			// aapt resource value: 0x7F07801D
			public static int rewardsliteitemsverticalmargin = 2131197981;
			
			// aapt resource value: 0x7F071002
			public static int size13_5x = 2131169282;
			
			// aapt resource value: 0x7F071003
			public static int size20_5x = 2131169283;
			
			// aapt resource value: 0x7F071004
			public static int size5_5x = 2131169284;
			
			// aapt resource value: 0x7F071005
			public static int size8_5x = 2131169285;
			
			// aapt resource value: 0x7F07801E
			public static int size_32 = 2131197982;
			
			// aapt resource value: 0x7F07801F
			public static int size_product_image_item = 2131197983;
			
			// aapt resource value: 0x7F078020
			public static int spacing_small2 = 2131197984;
			
			// aapt resource value: 0x7F078021
			public static int spanItemWidth = 2131197985;
			
			// aapt resource value: 0x7F078022
			public static int reward_container_layout_bottom_margin = 2131197986;
			
			// aapt resource value: 0x7F078023
			public static int reward_item_info_text_available_size = 2131197987;
			
			// aapt resource value: 0x7F078024
			public static int reward_item_info_text_not_available_size = 2131197988;
			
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
			
			// aapt resource value: 0x7F088048
			public static int notification_icon = 2131263560;
			
			// aapt resource value: 0x7F088000
			public static int ChoosingTipRoundIcon = 2131263488;
			
			// aapt resource value: 0x7F088001
			public static int MenuFavorite = 2131263489;
			
			// aapt resource value: 0x7F088002
			public static int MenuFavorited = 2131263490;
			
			// aapt resource value: 0x7F088003
			public static int RoundWarningIcon = 2131263491;
			
			// aapt resource value: 0x7F088004
			public static int TipRoundIcon = 2131263492;
			
			// aapt resource value: 0x7F088005
			public static int back_icon = 2131263493;
			
			// aapt resource value: 0x7F088006
			public static int caret_down_black = 2131263494;
			
			// aapt resource value: 0x7F088007
			public static int caret_up_black = 2131263495;
			
			// aapt resource value: 0x7F088008
			public static int checkbox_rewards_checked = 2131263496;
			
			// aapt resource value: 0x7F088009
			public static int checkbox_rewards_unchecked = 2131263497;
			
			// aapt resource value: 0x7F08800A
			public static int coupon_icon = 2131263498;
			
			// aapt resource value: 0x7F08800B
			public static int customize_cell = 2131263499;
			
			// aapt resource value: 0x7F08800C
			public static int customize_cell_selected = 2131263500;
			
			// aapt resource value: 0x7F08800D
			public static int empty_state_screen_image = 2131263501;
			
			// aapt resource value: 0x7F08800E
			public static int error_state_screen_image = 2131263502;
			
			// aapt resource value: 0x7F08800F
			public static int favorite_empty_store_list = 2131263503;
			
			// aapt resource value: 0x7F088010
			public static int favorite_filled_store_list = 2131263504;
			
			// aapt resource value: 0x7F081000
			public static int ic_alert_24 = 2131234816;
			
			// aapt resource value: 0x7F088011
			public static int ic_arrow_back_24dp = 2131263505;
			
			// aapt resource value: 0x7F088012
			public static int ic_back = 2131263506;
			
			// aapt resource value: 0x7F081001
			public static int ic_back_24 = 2131234817;
			
			// aapt resource value: 0x7F088013
			public static int ic_block_favorite_active = 2131263507;
			
			// aapt resource value: 0x7F088014
			public static int ic_block_favorite_inactive = 2131263508;
			
			// aapt resource value: 0x7F081002
			public static int ic_caution_24 = 2131234818;
			
			// aapt resource value: 0x7F088015
			public static int ic_chevron_down_red = 2131263509;
			
			// aapt resource value: 0x7F088016
			public static int ic_chevron_up_red = 2131263510;
			
			// aapt resource value: 0x7F088017
			public static int ic_close_white = 2131263511;
			
			// aapt resource value: 0x7F088018
			public static int ic_customize_cup = 2131263512;
			
			// aapt resource value: 0x7F081003
			public static int ic_disclosure_indicator_small_24 = 2131234819;
			
			// aapt resource value: 0x7F088019
			public static int ic_drink_customization_arrow_down = 2131263513;
			
			// aapt resource value: 0x7F08801A
			public static int ic_drink_customization_arrow_up = 2131263514;
			
			// aapt resource value: 0x7F081004
			public static int ic_edit_24 = 2131234820;
			
			// aapt resource value: 0x7F08801B
			public static int ic_eye_hide_error = 2131263515;
			
			// aapt resource value: 0x7F08801C
			public static int ic_eye_hide_normal = 2131263516;
			
			// aapt resource value: 0x7F08801D
			public static int ic_eye_show_error = 2131263517;
			
			// aapt resource value: 0x7F08801E
			public static int ic_eye_show_normal = 2131263518;
			
			// aapt resource value: 0x7F081005
			public static int ic_favorite_empty_24 = 2131234821;
			
			// aapt resource value: 0x7F081006
			public static int ic_favorite_filled_24 = 2131234822;
			
			// aapt resource value: 0x7F08801F
			public static int ic_footer = 2131263519;
			
			// aapt resource value: 0x7F088020
			public static int ic_item_selected = 2131263520;
			
			// aapt resource value: 0x7F088021
			public static int ic_item_unselected = 2131263521;
			
			// aapt resource value: 0x7F088022
			public static int ic_no_result_not_found = 2131263522;
			
			// aapt resource value: 0x7F081007
			public static int ic_password_eye_closed_24 = 2131234823;
			
			// aapt resource value: 0x7F081008
			public static int ic_password_eye_closed_error_24 = 2131234824;
			
			// aapt resource value: 0x7F081009
			public static int ic_password_eye_open_24 = 2131234825;
			
			// aapt resource value: 0x7F08100A
			public static int ic_password_eye_open_error_24 = 2131234826;
			
			// aapt resource value: 0x7F088023
			public static int ic_payment_giftcard = 2131263523;
			
			// aapt resource value: 0x7F088024
			public static int ic_payment_option_selection_indicator_selected = 2131263524;
			
			// aapt resource value: 0x7F088025
			public static int ic_payment_option_selection_indicator_unselected = 2131263525;
			
			// aapt resource value: 0x7F088026
			public static int ic_profile_wallet_credit_card = 2131263526;
			
			// aapt resource value: 0x7F088027
			public static int ic_profile_wallet_gift_card = 2131263527;
			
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
			
			// aapt resource value: 0x7F088028
			public static int ic_store_small_favourite = 2131263528;
			
			// aapt resource value: 0x7F088029
			public static int ic_store_small_favourite_selected = 2131263529;
			
			// aapt resource value: 0x7F08802A
			public static int ic_validation_error = 2131263530;
			
			// aapt resource value: 0x7F08802B
			public static int ic_validation_success = 2131263531;
			
			// aapt resource value: 0x7F08802C
			public static int ic_warning_yellow = 2131263532;
			
			// aapt resource value: 0x7F08802D
			public static int iconDeleteActivated = 2131263533;
			
			// aapt resource value: 0x7F08802E
			public static int icon_alert = 2131263534;
			
			// aapt resource value: 0x7F08802F
			public static int icon_favourite_star_unselected = 2131263535;
			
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
			
			// aapt resource value: 0x7F088030
			public static int in_app_notification_background_error = 2131263536;
			
			// aapt resource value: 0x7F088031
			public static int in_app_notification_background_success = 2131263537;
			
			// aapt resource value: 0x7F088032
			public static int indicator_menu_features_default = 2131263538;
			
			// aapt resource value: 0x7F088033
			public static int indicator_menu_features_selected = 2131263539;
			
			// aapt resource value: 0x7F088034
			public static int information_error_icon = 2131263540;
			
			// aapt resource value: 0x7F088035
			public static int information_success_icon = 2131263541;
			
			// aapt resource value: 0x7F088036
			public static int information_text_icon_blue = 2131263542;
			
			// aapt resource value: 0x7F088037
			public static int information_warning_icon = 2131263543;
			
			// aapt resource value: 0x7F088038
			public static int map_pin_closed = 2131263544;
			
			// aapt resource value: 0x7F088039
			public static int map_pin_noordering = 2131263545;
			
			// aapt resource value: 0x7F08803A
			public static int map_pin_opened = 2131263546;
			
			// aapt resource value: 0x7F08803B
			public static int need_support_bg = 2131263547;
			
			// aapt resource value: 0x7F08803C
			public static int offer_item_frame_non_selected = 2131263548;
			
			// aapt resource value: 0x7F08803D
			public static int offer_item_frame_selected = 2131263549;
			
			// aapt resource value: 0x7F08803E
			public static int pick_bg = 2131263550;
			
			// aapt resource value: 0x7F08803F
			public static int points_disc = 2131263551;
			
			// aapt resource value: 0x7F088040
			public static int pridetecIconFilledCheckmarkOrange = 2131263552;
			
			// aapt resource value: 0x7F088041
			public static int rewards_item_background_non_selected = 2131263553;
			
			// aapt resource value: 0x7F088042
			public static int rewards_item_background_selected = 2131263554;
			
			// aapt resource value: 0x7F088043
			public static int rewards_progress_avaliable_in_drawable = 2131263555;
			
			// aapt resource value: 0x7F088044
			public static int rewards_progress_in_rewards_drawable = 2131263556;
			
			// aapt resource value: 0x7F088045
			public static int rounded_dark_gray_shape = 2131263557;
			
			// aapt resource value: 0x7F088046
			public static int rounded_white_rectangle = 2131263558;
			
			// aapt resource value: 0x7F088047
			public static int shape_close_icon = 2131263559;
			
			// aapt resource value: 0x7F082000
			public static int top_bar_shadow_pattern = 2131238912;
			
			// aapt resource value: 0x7F088049
			public static int AbcAsBackIcon = 2131263561;
			
			// aapt resource value: 0x7F08804A
			public static int AppErrorBackground = 2131263562;
			
			// aapt resource value: 0x7F08804B
			public static int AppIcErrorCircle = 2131263563;
			
			// aapt resource value: 0x7F08804C
			public static int AppErrorMessageBackground = 2131263564;
			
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
			
			// aapt resource value: 0x7F0B8000
			public static int AddTipButton = 2131460096;
			
			// aapt resource value: 0x7F0B8001
			public static int ApplyButton = 2131460097;
			
			// aapt resource value: 0x7F0B1000
			public static int BackToMapImageButton = 2131431424;
			
			// aapt resource value: 0x7F0B8002
			public static int BottomTabBar = 2131460098;
			
			// aapt resource value: 0x7F0B8003
			public static int CategoryTitleTextView = 2131460099;
			
			// aapt resource value: 0x7F0B1001
			public static int ChangeMapModeImageButton = 2131431425;
			
			// aapt resource value: 0x7F0B8004
			public static int CloseButton = 2131460100;
			
			// aapt resource value: 0x7F0B8005
			public static int ConfirmationPointsCountView_PointsCountTextView = 2131460101;
			
			// aapt resource value: 0x7F0B8006
			public static int ContentContainerView = 2131460102;
			
			// aapt resource value: 0x7F0B8007
			public static int ContentFrame = 2131460103;
			
			// aapt resource value: 0x7F0B8008
			public static int CustomTipContainer = 2131460104;
			
			// aapt resource value: 0x7F0B8009
			public static int CustomTipInputEditText = 2131460105;
			
			// aapt resource value: 0x7F0B800A
			public static int CustomTipInputLayout = 2131460106;
			
			// aapt resource value: 0x7F0B800B
			public static int DeliveryAddressTitle = 2131460107;
			
			// aapt resource value: 0x7F0B800C
			public static int DeliveryAddressView = 2131460108;
			
			// aapt resource value: 0x7F0B800D
			public static int DescriptionBarLabel = 2131460109;
			
			// aapt resource value: 0x7F0B800E
			public static int EmptyPromoCodeContainer = 2131460110;
			
			// aapt resource value: 0x7F0B800F
			public static int EmptyStateView = 2131460111;
			
			// aapt resource value: 0x7F0B8010
			public static int EmptyViewContainer = 2131460112;
			
			// aapt resource value: 0x7F0B8011
			public static int ErrorStateView = 2131460113;
			
			// aapt resource value: 0x7F0B8012
			public static int ErrorViewContainer = 2131460114;
			
			// aapt resource value: 0x7F0B8013
			public static int FavoriteProducts_EmptyState = 2131460115;
			
			// aapt resource value: 0x7F0B8014
			public static int FavoriteProducts_EmptyStateContainer = 2131460116;
			
			// aapt resource value: 0x7F0B8015
			public static int FavoriteProducts_ErrorStateContainer = 2131460117;
			
			// aapt resource value: 0x7F0B8016
			public static int FavoriteProducts_Join_Guest = 2131460118;
			
			// aapt resource value: 0x7F0B8017
			public static int FavoriteProducts_LoadingContainer = 2131460119;
			
			// aapt resource value: 0x7F0B8018
			public static int FavoriteProducts_RecyclerView = 2131460120;
			
			// aapt resource value: 0x7F0B8019
			public static int Favorites_ViewPager = 2131460121;
			
			// aapt resource value: 0x7F0B801A
			public static int FeaturedProducts_AddProductLinearLayout = 2131460122;
			
			// aapt resource value: 0x7F0B801B
			public static int FeaturedProducts_DietaryRestrictionsLayout = 2131460123;
			
			// aapt resource value: 0x7F0B801C
			public static int FeaturedProducts_DietaryRestrictionsTextView = 2131460124;
			
			// aapt resource value: 0x7F0B801D
			public static int FeaturedProducts_NameTextView = 2131460125;
			
			// aapt resource value: 0x7F0B801E
			public static int FeaturedProducts_ProductImageView = 2131460126;
			
			// aapt resource value: 0x7F0B801F
			public static int HeaderLayout = 2131460127;
			
			// aapt resource value: 0x7F0B8020
			public static int HeaderTextView = 2131460128;
			
			// aapt resource value: 0x7F0B8021
			public static int InitialStateNotification = 2131460129;
			
			// aapt resource value: 0x7F0B1002
			public static int LoadingLayout = 2131431426;
			
			// aapt resource value: 0x7F0B8022
			public static int LoadingLayout_Content = 2131460130;
			
			// aapt resource value: 0x7F0B8023
			public static int LocationBar = 2131460131;
			
			// aapt resource value: 0x7F0B8024
			public static int LocationBarControl_LoadingView = 2131460132;
			
			// aapt resource value: 0x7F0B8025
			public static int MenuRecyclerView = 2131460133;
			
			// aapt resource value: 0x7F0B8026
			public static int MigrationLoyaltyPointVerify_ActivityProgressBar = 2131460134;
			
			// aapt resource value: 0x7F0B8027
			public static int MigrationLoyaltyPointVerify_CompleteButton = 2131460135;
			
			// aapt resource value: 0x7F0B8028
			public static int MigrationLoyaltyPointVerify_MayBeLaterButton = 2131460136;
			
			// aapt resource value: 0x7F0B8029
			public static int MigrationLoyaltyPointVerify_ReSendCodeButton = 2131460137;
			
			// aapt resource value: 0x7F0B802A
			public static int MigrationLoyaltyPointVerify_VerifycationCodeEditText = 2131460138;
			
			// aapt resource value: 0x7F0B802B
			public static int MigrationLoyaltyPointVerify_VerifycationCodeTextInputLayout = 2131460139;
			
			// aapt resource value: 0x7F0B802C
			public static int MyOffersText = 2131460140;
			
			// aapt resource value: 0x7F0B802D
			public static int NavigationButton = 2131460141;
			
			// aapt resource value: 0x7F0B802E
			public static int NoHeader_LocationBarControl_CloseButton = 2131460142;
			
			// aapt resource value: 0x7F0B802F
			public static int NoHeader_LocationBarControl_DeliveryToView = 2131460143;
			
			// aapt resource value: 0x7F0B8030
			public static int NoHeader_LocationBarControl_DeliveryToView_Title = 2131460144;
			
			// aapt resource value: 0x7F0B8031
			public static int NoHeader_LocationBarControl_DirectionFromText = 2131460145;
			
			// aapt resource value: 0x7F0B8032
			public static int NoHeader_LocationBarControl_DirectionFromTitle = 2131460146;
			
			// aapt resource value: 0x7F0B8033
			public static int NoHeader_LocationBarControl_DirectionOpenStateText = 2131460147;
			
			// aapt resource value: 0x7F0B8034
			public static int NoHeader_LocationBarControl_DirectionTimeText = 2131460148;
			
			// aapt resource value: 0x7F0B8035
			public static int NoHeader_LocationBarControl_DirectionToText = 2131460149;
			
			// aapt resource value: 0x7F0B8036
			public static int NoHeader_LocationBarControl_DirectionToTitle = 2131460150;
			
			// aapt resource value: 0x7F0B8037
			public static int NoHeader_LocationBarControl_DividerView = 2131460151;
			
			// aapt resource value: 0x7F0B8038
			public static int NoHeader_LocationBarControl_HideLocationDetailView = 2131460152;
			
			// aapt resource value: 0x7F0B8039
			public static int NoHeader_LocationBarControl_OrderTypeText = 2131460153;
			
			// aapt resource value: 0x7F0B803A
			public static int NoHeader_LocationBarControl_OrderTypeTitle = 2131460154;
			
			// aapt resource value: 0x7F0B803B
			public static int NoHeader_LocationBarControl_ShowLocationDetailView = 2131460155;
			
			// aapt resource value: 0x7F0B803C
			public static int NoOffersCard = 2131460156;
			
			// aapt resource value: 0x7F0B803D
			public static int NotEmptyPromoCodeContainer = 2131460157;
			
			// aapt resource value: 0x7F0B803E
			public static int OfferExpiryText = 2131460158;
			
			// aapt resource value: 0x7F0B803F
			public static int OfferItemImageView = 2131460159;
			
			// aapt resource value: 0x7F0B8040
			public static int OfferList = 2131460160;
			
			// aapt resource value: 0x7F0B8041
			public static int OfferTitleText = 2131460161;
			
			// aapt resource value: 0x7F0B8042
			public static int OffersButton = 2131460162;
			
			// aapt resource value: 0x7F0B8043
			public static int Optional_Label = 2131460163;
			
			// aapt resource value: 0x7F0B8044
			public static int OrderCustomMessageView_CounterView = 2131460164;
			
			// aapt resource value: 0x7F0B8045
			public static int OrderCustomMessageView_DeliveryInstructionsContainerLayout = 2131460165;
			
			// aapt resource value: 0x7F0B8046
			public static int OrderCustomMessageView_EditTextView = 2131460166;
			
			// aapt resource value: 0x7F0B8047
			public static int OrderCustomMessageView_MessageTextView = 2131460167;
			
			// aapt resource value: 0x7F0B8048
			public static int OrderCustomMessageView_SpecialInstructionsContainerLayout = 2131460168;
			
			// aapt resource value: 0x7F0B8049
			public static int OrderOptionHeader = 2131460169;
			
			// aapt resource value: 0x7F0B804A
			public static int ProductDetailsFragment_AdditionsRecyclerView = 2131460170;
			
			// aapt resource value: 0x7F0B804B
			public static int ProductDetailsFragment_ApplyProductButton = 2131460171;
			
			// aapt resource value: 0x7F0B804C
			public static int ProductDetailsFragment_DescriptionContainer = 2131460172;
			
			// aapt resource value: 0x7F0B804D
			public static int ProductDetailsFragment_DescriptionHeaderTextView = 2131460173;
			
			// aapt resource value: 0x7F0B804E
			public static int ProductDetailsFragment_DescriptionTextView = 2131460174;
			
			// aapt resource value: 0x7F0B804F
			public static int ProductDetailsFragment_Loading = 2131460175;
			
			// aapt resource value: 0x7F0B8050
			public static int ProductDetailsFragment_MainScrollView = 2131460176;
			
			// aapt resource value: 0x7F0B8051
			public static int ProductDetailsFragment_NutritionFactsContainerView = 2131460177;
			
			// aapt resource value: 0x7F0B8052
			public static int ProductDetailsFragment_ProductAllergensIcon = 2131460178;
			
			// aapt resource value: 0x7F0B8053
			public static int ProductDetailsFragment_ProductAllergensTextView = 2131460179;
			
			// aapt resource value: 0x7F0B8054
			public static int ProductDetailsFragment_ProductCalories = 2131460180;
			
			// aapt resource value: 0x7F0B8055
			public static int ProductDetailsFragment_ProductCost = 2131460181;
			
			// aapt resource value: 0x7F0B8056
			public static int ProductDetailsFragment_ProductDetailsContainer = 2131460182;
			
			// aapt resource value: 0x7F0B8057
			public static int ProductDetailsFragment_ProductDetailsEmptystateContainer = 2131460183;
			
			// aapt resource value: 0x7F0B8058
			public static int ProductDetailsFragment_ProductImage = 2131460184;
			
			// aapt resource value: 0x7F0B8059
			public static int ProductDetailsFragment_ProductIngredientsContainerView = 2131460185;
			
			// aapt resource value: 0x7F0B805A
			public static int ProductDetailsFragment_ProductSizesRecyclerView = 2131460186;
			
			// aapt resource value: 0x7F0B805B
			public static int ProductDetailsFragment_ProductTitle = 2131460187;
			
			// aapt resource value: 0x7F0B805C
			public static int ProductSizeCell_ImageViewSelect = 2131460188;
			
			// aapt resource value: 0x7F0B805D
			public static int ProductSizeCell_TextViewName = 2131460189;
			
			// aapt resource value: 0x7F0B805E
			public static int ProductSizeCell_TextViewVolume = 2131460190;
			
			// aapt resource value: 0x7F0B805F
			public static int PromoCodeAddImage = 2131460191;
			
			// aapt resource value: 0x7F0B8060
			public static int PromoCodeAddLabel = 2131460192;
			
			// aapt resource value: 0x7F0B8061
			public static int PromoCodeEditText = 2131460193;
			
			// aapt resource value: 0x7F0B8062
			public static int PromoCodeLabel = 2131460194;
			
			// aapt resource value: 0x7F0B8063
			public static int PromoCodeLayout = 2131460195;
			
			// aapt resource value: 0x7F0B8064
			public static int PromoCodeRemoveImage = 2131460196;
			
			// aapt resource value: 0x7F0B8065
			public static int RetryErrorStateButton = 2131460197;
			
			// aapt resource value: 0x7F0B8066
			public static int RewardImageView = 2131460198;
			
			// aapt resource value: 0x7F0B8067
			public static int RingView = 2131460199;
			
			// aapt resource value: 0x7F0B8068
			public static int SaveItemMenu = 2131460200;
			
			// aapt resource value: 0x7F0B8069
			public static int SavedItemsView = 2131460201;
			
			// aapt resource value: 0x7F0B806A
			public static int SavedItemsView_RecyclerView = 2131460202;
			
			// aapt resource value: 0x7F0B1003
			public static int SearchBar = 2131431427;
			
			// aapt resource value: 0x7F0B806B
			public static int SearchResultItemsView = 2131460203;
			
			// aapt resource value: 0x7F0B806C
			public static int SearchResultItemsView_RecyclerView = 2131460204;
			
			// aapt resource value: 0x7F0B806D
			public static int SecureToggleEdit_TextEdit = 2131460205;
			
			// aapt resource value: 0x7F0B806E
			public static int SecureToggleEdit_TextInputLayout = 2131460206;
			
			// aapt resource value: 0x7F0B806F
			public static int SecureToggleEdit_ToggleImageButton = 2131460207;
			
			// aapt resource value: 0x7F0B8070
			public static int SelectedImageView = 2131460208;
			
			// aapt resource value: 0x7F0B8071
			public static int SelectionMenuView = 2131460209;
			
			// aapt resource value: 0x7F0B8072
			public static int ShowMoreButton = 2131460210;
			
			// aapt resource value: 0x7F0B1004
			public static int StoreDetailsNoDistanceView = 2131431428;
			
			// aapt resource value: 0x7F0B8073
			public static int StoreListHeaderTextView = 2131460211;
			
			// aapt resource value: 0x7F0B1005
			public static int StoreListRecyclerView = 2131431429;
			
			// aapt resource value: 0x7F0B8074
			public static int TabCollectionView = 2131460212;
			
			// aapt resource value: 0x7F0B8075
			public static int TagImageView = 2131460213;
			
			// aapt resource value: 0x7F0B8076
			public static int TipsRecyclerView = 2131460214;
			
			// aapt resource value: 0x7F0B8077
			public static int TitleTextView = 2131460215;
			
			// aapt resource value: 0x7F0B8078
			public static int ViewAllButton = 2131460216;
			
			// aapt resource value: 0x7F0B8079
			public static int acceptButton = 2131460217;
			
			// aapt resource value: 0x7F0B807A
			public static int accept_b = 2131460218;
			
			// aapt resource value: 0x7F0B807B
			public static int account_california_privacy_notice_navigation_button = 2131460219;
			
			// aapt resource value: 0x7F0B807C
			public static int account_delete_account_button = 2131460220;
			
			// aapt resource value: 0x7F0B807D
			public static int account_dietary_restrictions_navigation_button = 2131460221;
			
			// aapt resource value: 0x7F0B807E
			public static int account_feedback_navigation_button = 2131460222;
			
			// aapt resource value: 0x7F0B807F
			public static int account_info_navigation_button = 2131460223;
			
			// aapt resource value: 0x7F0B8080
			public static int account_join_now_button = 2131460224;
			
			// aapt resource value: 0x7F0B8081
			public static int account_messaging_preferences_navigation_button = 2131460225;
			
			// aapt resource value: 0x7F0B8082
			public static int account_migrate_loyalty_point = 2131460226;
			
			// aapt resource value: 0x7F0B8083
			public static int account_payment_options_navigation_button = 2131460227;
			
			// aapt resource value: 0x7F0B8084
			public static int account_privacy_statement_navigation_button = 2131460228;
			
			// aapt resource value: 0x7F0B8085
			public static int account_recent_orders_navigation_button = 2131460229;
			
			// aapt resource value: 0x7F0B8086
			public static int account_terms_and_conditions_navigation_button = 2131460230;
			
			// aapt resource value: 0x7F0B1006
			public static int action_button = 2131431430;
			
			// aapt resource value: 0x7F0B8087
			public static int activityIndicator = 2131460231;
			
			// aapt resource value: 0x7F0B8088
			public static int activity_change_delivery_store_loader_layout = 2131460232;
			
			// aapt resource value: 0x7F0B8089
			public static int activity_indicator = 2131460233;
			
			// aapt resource value: 0x7F0B2000
			public static int activity_indicator_progress_bar = 2131435520;
			
			// aapt resource value: 0x7F0B1007
			public static int activity_indicator_view = 2131431431;
			
			// aapt resource value: 0x7F0B808A
			public static int activity_layout = 2131460234;
			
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
			
			// aapt resource value: 0x7F0B808B
			public static int addToBasketLinearLayout = 2131460235;
			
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
			
			// aapt resource value: 0x7F0B808C
			public static int additionalDeliveryInfoTextView = 2131460236;
			
			// aapt resource value: 0x7F0B808D
			public static int additionsRecyclerView = 2131460237;
			
			// aapt resource value: 0x7F0B808E
			public static int addressInput = 2131460238;
			
			// aapt resource value: 0x7F0B808F
			public static int addressOutsideClose = 2131460239;
			
			// aapt resource value: 0x7F0B8090
			public static int addressOutsideEmptyStateView = 2131460240;
			
			// aapt resource value: 0x7F0B8091
			public static int addressTextView = 2131460241;
			
			// aapt resource value: 0x7F0B2001
			public static int alert_flyout_accept_button = 2131435521;
			
			// aapt resource value: 0x7F0B2002
			public static int alert_flyout_description_text_view = 2131435522;
			
			// aapt resource value: 0x7F0B2003
			public static int alert_flyout_title_text_view = 2131435523;
			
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
			
			// aapt resource value: 0x7F0B8092
			public static int amountTextView = 2131460242;
			
			// aapt resource value: 0x7F0B8093
			public static int app_bar_container = 2131460243;
			
			// aapt resource value: 0x7F0B8094
			public static int app_bar_layout = 2131460244;
			
			// aapt resource value: 0x7F0B8095
			public static int appbar = 2131460245;
			
			// aapt resource value: 0x7F0B8096
			public static int apply_coupon_button = 2131460246;
			
			// aapt resource value: 0x7F0B8097
			public static int available_points_text = 2131460247;
			
			// aapt resource value: 0x7F0B8098
			public static int barcodeCloseButton = 2131460248;
			
			// aapt resource value: 0x7F0B8099
			public static int barcodeHeaderTextView = 2131460249;
			
			// aapt resource value: 0x7F0B809A
			public static int barcodeLoaderView = 2131460250;
			
			// aapt resource value: 0x7F0B809B
			public static int barcodeView = 2131460251;
			
			// aapt resource value: 0x7F0B809C
			public static int barcode_continue_button = 2131460252;
			
			// aapt resource value: 0x7F0B1021
			public static int barcode_scan_close_imagebutton = 2131431457;
			
			// aapt resource value: 0x7F0B809D
			public static int barcode_text_input_edit_text = 2131460253;
			
			// aapt resource value: 0x7F0B809E
			public static int barcode_text_input_layout = 2131460254;
			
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
			
			// aapt resource value: 0x7F0B809F
			public static int bday_edit_text_view = 2131460255;
			
			// aapt resource value: 0x7F0B80A0
			public static int bday_helper_text_view = 2131460256;
			
			// aapt resource value: 0x7F0B80A1
			public static int boostCalories = 2131460257;
			
			// aapt resource value: 0x7F0B80A2
			public static int boostImage = 2131460258;
			
			// aapt resource value: 0x7F0B80A3
			public static int boostName = 2131460259;
			
			// aapt resource value: 0x7F0B80A4
			public static int boostPrice = 2131460260;
			
			// aapt resource value: 0x7F0B80A5
			public static int boostsRecyclerView = 2131460261;
			
			// aapt resource value: 0x7F0B80A6
			public static int boosts_category_recycler_view = 2131460262;
			
			// aapt resource value: 0x7F0B80A7
			public static int bottomAnchor = 2131460263;
			
			// aapt resource value: 0x7F0B80A8
			public static int bottomDividerView = 2131460264;
			
			// aapt resource value: 0x7F0B80A9
			public static int bottom_sheet = 2131460265;
			
			// aapt resource value: 0x7F0B80AA
			public static int bottom_sheet_close_button_layout = 2131460266;
			
			// aapt resource value: 0x7F0B80AB
			public static int btnOrderAtTargetStore = 2131460267;
			
			// aapt resource value: 0x7F0B80AC
			public static int btnPickUp = 2131460268;
			
			// aapt resource value: 0x7F0B80AD
			public static int btnReEnter = 2131460269;
			
			// aapt resource value: 0x7F0B80AE
			public static int btnSearchInArea = 2131460270;
			
			// aapt resource value: 0x7F0B80AF
			public static int btn_promocode_to_reward_or_offer_option1 = 2131460271;
			
			// aapt resource value: 0x7F0B80B0
			public static int btn_promocode_to_reward_or_offer_option2 = 2131460272;
			
			// aapt resource value: 0x7F0B80B1
			public static int button_close = 2131460273;
			
			// aapt resource value: 0x7F0B2004
			public static int button_stack_primary_button = 2131435524;
			
			// aapt resource value: 0x7F0B2005
			public static int button_stack_secondary_button = 2131435525;
			
			// aapt resource value: 0x7F0B80B2
			public static int cancelButton = 2131460274;
			
			// aapt resource value: 0x7F0B80B3
			public static int cardNumber_et = 2131460275;
			
			// aapt resource value: 0x7F0B80B4
			public static int cardNumber_til = 2131460276;
			
			// aapt resource value: 0x7F0B80B5
			public static int card_accept_button = 2131460277;
			
			// aapt resource value: 0x7F0B80B6
			public static int card_number_edit_text = 2131460278;
			
			// aapt resource value: 0x7F0B80B7
			public static int card_number_text_input_layout = 2131460279;
			
			// aapt resource value: 0x7F0B80B8
			public static int categoryNameTextView = 2131460280;
			
			// aapt resource value: 0x7F0B80B9
			public static int cellMenuCategoryHeaderTextview = 2131460281;
			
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
			
			// aapt resource value: 0x7F0B80BA
			public static int cellview_store_info_store_details = 2131460282;
			
			// aapt resource value: 0x7F0B80BB
			public static int change_delivery_store_screen_stores_list_recycler_view = 2131460283;
			
			// aapt resource value: 0x7F0B80BC
			public static int change_delivery_store_screen_title_text_view = 2131460284;
			
			// aapt resource value: 0x7F0B105D
			public static int change_location_confirmation_button = 2131431517;
			
			// aapt resource value: 0x7F0B105E
			public static int change_location_confirmation_location_settings_view = 2131431518;
			
			// aapt resource value: 0x7F0B80BD
			public static int change_password_button = 2131460285;
			
			// aapt resource value: 0x7F0B80BE
			public static int change_password_text_view = 2131460286;
			
			// aapt resource value: 0x7F0B105F
			public static int change_payment_method_textview_legacy = 2131431519;
			
			// aapt resource value: 0x7F0B80BF
			public static int checkboxFrame = 2131460287;
			
			// aapt resource value: 0x7F0B80C0
			public static int checkmarkIcon = 2131460288;
			
			// aapt resource value: 0x7F0B1060
			public static int checkout_payment_methods_credit_card_view = 2131431520;
			
			// aapt resource value: 0x7F0B1061
			public static int checkout_payment_methods_credit_card_view_legacy = 2131431521;
			
			// aapt resource value: 0x7F0B80C1
			public static int childItemsRecyclerView = 2131460289;
			
			// aapt resource value: 0x7F0B80C2
			public static int clearable_edit_text_clear_button = 2131460290;
			
			// aapt resource value: 0x7F0B80C3
			public static int clearable_edit_text_clearable_view_parent = 2131460291;
			
			// aapt resource value: 0x7F0B80C4
			public static int clearable_edit_text_edit_text = 2131460292;
			
			// aapt resource value: 0x7F0B80C5
			public static int closeButton = 2131460293;
			
			// aapt resource value: 0x7F0B2006
			public static int close_button = 2131435526;
			
			// aapt resource value: 0x7F0B80C6
			public static int companyNameInput = 2131460294;
			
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
			
			// aapt resource value: 0x7F0B80C7
			public static int containerAddTip = 2131460295;
			
			// aapt resource value: 0x7F0B80C8
			public static int containerDelivery = 2131460296;
			
			// aapt resource value: 0x7F0B80C9
			public static int containerDiscount = 2131460297;
			
			// aapt resource value: 0x7F0B80CA
			public static int containerFees = 2131460298;
			
			// aapt resource value: 0x7F0B80CB
			public static int containerTaxes = 2131460299;
			
			// aapt resource value: 0x7F0B80CC
			public static int containerTip = 2131460300;
			
			// aapt resource value: 0x7F0B80CD
			public static int containerTitleTextView = 2131460301;
			
			// aapt resource value: 0x7F0B80CE
			public static int container_frame_layout = 2131460302;
			
			// aapt resource value: 0x7F0B80CF
			public static int contentContainer = 2131460303;
			
			// aapt resource value: 0x7F0B80D0
			public static int continueWithFacebook = 2131460304;
			
			// aapt resource value: 0x7F0B80D1
			public static int continue_as_guest_button = 2131460305;
			
			// aapt resource value: 0x7F0B80D2
			public static int copyright_app_text_view = 2131460306;
			
			// aapt resource value: 0x7F0B80D3
			public static int counter_text = 2131460307;
			
			// aapt resource value: 0x7F0B80D4
			public static int coupon_code_input_layout = 2131460308;
			
			// aapt resource value: 0x7F0B80D5
			public static int coupon_edit_text = 2131460309;
			
			// aapt resource value: 0x7F0B80D6
			public static int credit_card_number = 2131460310;
			
			// aapt resource value: 0x7F0B80D7
			public static int customizationsTextView = 2131460311;
			
			// aapt resource value: 0x7F0B80D8
			public static int dairy_togglebutton = 2131460312;
			
			// aapt resource value: 0x7F0B80D9
			public static int datePickerContainerEditText = 2131460313;
			
			// aapt resource value: 0x7F0B80DA
			public static int datePickerContainerTextInputLayout = 2131460314;
			
			// aapt resource value: 0x7F0B80DB
			public static int date_picker_text_input_edit_text = 2131460315;
			
			// aapt resource value: 0x7F0B80DC
			public static int date_picker_text_input_layout = 2131460316;
			
			// aapt resource value: 0x7F0B80DD
			public static int deliveryAdsBannerViewText = 2131460317;
			
			// aapt resource value: 0x7F0B80DE
			public static int deliveryButton = 2131460318;
			
			// aapt resource value: 0x7F0B80DF
			public static int deliveryDescriptionText = 2131460319;
			
			// aapt resource value: 0x7F0B80E0
			public static int deliveryFeeContainer = 2131460320;
			
			// aapt resource value: 0x7F0B80E1
			public static int deliveryFeeTextView = 2131460321;
			
			// aapt resource value: 0x7F0B80E2
			public static int deliveryFeeTitleTextView = 2131460322;
			
			// aapt resource value: 0x7F0B80E3
			public static int deliveryOrderButton = 2131460323;
			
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
			
			// aapt resource value: 0x7F0B80E4
			public static int delivery_from_text_static = 2131460324;
			
			// aapt resource value: 0x7F0B80E5
			public static int delivery_to_text = 2131460325;
			
			// aapt resource value: 0x7F0B80E6
			public static int delivery_to_text_static = 2131460326;
			
			// aapt resource value: 0x7F0B80E7
			public static int descriptionText = 2131460327;
			
			// aapt resource value: 0x7F0B80E8
			public static int descriptionTextView = 2131460328;
			
			// aapt resource value: 0x7F0B80E9
			public static int descriptionTitleText = 2131460329;
			
			// aapt resource value: 0x7F0B1073
			public static int description_text_view = 2131431539;
			
			// aapt resource value: 0x7F0B80EA
			public static int design_bottom_sheet = 2131460330;
			
			// aapt resource value: 0x7F0B80EB
			public static int dialog_content_accept_btn = 2131460331;
			
			// aapt resource value: 0x7F0B80EC
			public static int dialog_content_decline_btn = 2131460332;
			
			// aapt resource value: 0x7F0B80ED
			public static int dialog_content_description = 2131460333;
			
			// aapt resource value: 0x7F0B80EE
			public static int dialog_content_title = 2131460334;
			
			// aapt resource value: 0x7F0B80EF
			public static int dietary_preferences_activity_loading_view = 2131460335;
			
			// aapt resource value: 0x7F0B80F0
			public static int dietary_restrictions_appbar = 2131460336;
			
			// aapt resource value: 0x7F0B80F1
			public static int dietary_restrictions_note_textView = 2131460337;
			
			// aapt resource value: 0x7F0B80F2
			public static int dietary_restrictions_prompt_textView = 2131460338;
			
			// aapt resource value: 0x7F0B80F3
			public static int dietary_restrictions_scrollview = 2131460339;
			
			// aapt resource value: 0x7F0B80F4
			public static int dietary_restrictions_title_textView = 2131460340;
			
			// aapt resource value: 0x7F0B80F5
			public static int dietary_restrictions_toolbar = 2131460341;
			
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
			
			// aapt resource value: 0x7F0B80F6
			public static int emailEditText = 2131460342;
			
			// aapt resource value: 0x7F0B80F7
			public static int emailTextInputLayout = 2131460343;
			
			// aapt resource value: 0x7F0B80F8
			public static int email_text_input_edit_text = 2131460344;
			
			// aapt resource value: 0x7F0B80F9
			public static int email_text_view = 2131460345;
			
			// aapt resource value: 0x7F0B80FA
			public static int emptyStateContainer = 2131460346;
			
			// aapt resource value: 0x7F0B107A
			public static int emptyView = 2131431546;
			
			// aapt resource value: 0x7F0B107B
			public static int empty_scrollable_alternative_screen_state_component = 2131431547;
			
			// aapt resource value: 0x7F0B200D
			public static int empty_state_action_button = 2131435533;
			
			// aapt resource value: 0x7F0B80FB
			public static int empty_state_button = 2131460347;
			
			// aapt resource value: 0x7F0B80FC
			public static int empty_state_container = 2131460348;
			
			// aapt resource value: 0x7F0B200E
			public static int empty_state_description_text_view = 2131435534;
			
			// aapt resource value: 0x7F0B80FD
			public static int empty_state_details_text_view = 2131460349;
			
			// aapt resource value: 0x7F0B200F
			public static int empty_state_item_activity_indicator_view = 2131435535;
			
			// aapt resource value: 0x7F0B2010
			public static int empty_state_item_empty_state_view = 2131435536;
			
			// aapt resource value: 0x7F0B80FE
			public static int empty_state_scrollable_empty_state_view = 2131460350;
			
			// aapt resource value: 0x7F0B2011
			public static int empty_state_thumbnail_image_view = 2131435537;
			
			// aapt resource value: 0x7F0B2012
			public static int empty_state_title_text_view = 2131435538;
			
			// aapt resource value: 0x7F0B80FF
			public static int empty_state_view = 2131460351;
			
			// aapt resource value: 0x7F0B8100
			public static int empty_state_view_image_view = 2131460352;
			
			// aapt resource value: 0x7F0B8101
			public static int emty_state_button = 2131460353;
			
			// aapt resource value: 0x7F0B8102
			public static int errorMessage_con = 2131460354;
			
			// aapt resource value: 0x7F0B8103
			public static int errorMessage_tv = 2131460355;
			
			// aapt resource value: 0x7F0B8104
			public static int errorStateContainer = 2131460356;
			
			// aapt resource value: 0x7F0B8105
			public static int expandArrowImageView = 2131460357;
			
			// aapt resource value: 0x7F0B8106
			public static int expiration_date_edit_text = 2131460358;
			
			// aapt resource value: 0x7F0B8107
			public static int expiration_date_text_input_layout = 2131460359;
			
			// aapt resource value: 0x7F0B8108
			public static int extended_navigation_button_bottom_divider_line = 2131460360;
			
			// aapt resource value: 0x7F0B8109
			public static int extended_navigation_button_header_text_view = 2131460361;
			
			// aapt resource value: 0x7F0B810A
			public static int extended_navigation_button_icon_image_view = 2131460362;
			
			// aapt resource value: 0x7F0B810B
			public static int extended_navigation_button_subtitle_text_view = 2131460363;
			
			// aapt resource value: 0x7F0B810C
			public static int extended_navigation_button_title_text_view = 2131460364;
			
			// aapt resource value: 0x7F0B810D
			public static int extended_navigation_button_top_divider_line = 2131460365;
			
			// aapt resource value: 0x7F0B810E
			public static int favoriteAvailableProductsRecyclerView = 2131460366;
			
			// aapt resource value: 0x7F0B810F
			public static int favoriteAvailableProductsSectionContainer = 2131460367;
			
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
			
			// aapt resource value: 0x7F0B8110
			public static int favoriteUnavailableProductsDetailsInformationView = 2131460368;
			
			// aapt resource value: 0x7F0B8111
			public static int favoriteUnavailableProductsRecyclerView = 2131460369;
			
			// aapt resource value: 0x7F0B8112
			public static int favoriteUnavailableProductsSectionLinearLayout = 2131460370;
			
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
			
			// aapt resource value: 0x7F0B8113
			public static int featured_image_view = 2131460371;
			
			// aapt resource value: 0x7F0B8114
			public static int featured_text_view = 2131460372;
			
			// aapt resource value: 0x7F0B8115
			public static int feeDetailsButton = 2131460373;
			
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
			
			// aapt resource value: 0x7F0B8116
			public static int feesIcon = 2131460374;
			
			// aapt resource value: 0x7F0B8117
			public static int first_authorization_option_button = 2131460375;
			
			// aapt resource value: 0x7F0B8118
			public static int first_name_text_input_edit_text = 2131460376;
			
			// aapt resource value: 0x7F0B8119
			public static int first_name_text_input_layout = 2131460377;
			
			// aapt resource value: 0x7F0B811A
			public static int flLoadingContainer = 2131460378;
			
			// aapt resource value: 0x7F0B811B
			public static int floorInput = 2131460379;
			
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
			
			// aapt resource value: 0x7F0B811C
			public static int forgotPasswordCloseImageButton = 2131460380;
			
			// aapt resource value: 0x7F0B811D
			public static int forgotPasswordEmailEditText = 2131460381;
			
			// aapt resource value: 0x7F0B811E
			public static int forgotPasswordEmailTextInput = 2131460382;
			
			// aapt resource value: 0x7F0B811F
			public static int forgotPasswordLoadingLayout = 2131460383;
			
			// aapt resource value: 0x7F0B8120
			public static int forgotPasswordSubmitButton = 2131460384;
			
			// aapt resource value: 0x7F0B8121
			public static int forgotPasswordTextView = 2131460385;
			
			// aapt resource value: 0x7F0B8122
			public static int fragment_my_rewards_unlock_gift_control_sub_layout = 2131460386;
			
			// aapt resource value: 0x7F0B8123
			public static int fragment_onboarding_pages_panel = 2131460387;
			
			// aapt resource value: 0x7F0B8124
			public static int fragment_unlock_congrats_text = 2131460388;
			
			// aapt resource value: 0x7F0B8125
			public static int full_name_edit_text = 2131460389;
			
			// aapt resource value: 0x7F0B8126
			public static int full_name_text_input_layout = 2131460390;
			
			// aapt resource value: 0x7F0B8127
			public static int gift_card_number = 2131460391;
			
			// aapt resource value: 0x7F0B10A5
			public static int gift_card_payment_methods_cards_recyclerView = 2131431589;
			
			// aapt resource value: 0x7F0B8128
			public static int goToWelcomeButton = 2131460392;
			
			// aapt resource value: 0x7F0B8129
			public static int group_header_title_text_view = 2131460393;
			
			// aapt resource value: 0x7F0B812A
			public static int guestStateContainer = 2131460394;
			
			// aapt resource value: 0x7F0B812B
			public static int guestStateView = 2131460395;
			
			// aapt resource value: 0x7F0B812C
			public static int guest_account_join_guest_view = 2131460396;
			
			// aapt resource value: 0x7F0B812D
			public static int guest_california_privacy_notice_navigation_button = 2131460397;
			
			// aapt resource value: 0x7F0B812E
			public static int guest_feedback_navigation_button = 2131460398;
			
			// aapt resource value: 0x7F0B812F
			public static int guest_privacy_statement_navigation_button = 2131460399;
			
			// aapt resource value: 0x7F0B8130
			public static int guest_state_view = 2131460400;
			
			// aapt resource value: 0x7F0B8131
			public static int guest_terms_and_conditions_navigation_button = 2131460401;
			
			// aapt resource value: 0x7F0B8132
			public static int headerTextView = 2131460402;
			
			// aapt resource value: 0x7F0B8133
			public static int header_text = 2131460403;
			
			// aapt resource value: 0x7F0B8134
			public static int header_text_view = 2131460404;
			
			// aapt resource value: 0x7F0B8135
			public static int how_much_per_size = 2131460405;
			
			// aapt resource value: 0x7F0B8136
			public static int how_much_per_unit = 2131460406;
			
			// aapt resource value: 0x7F0B8137
			public static int iScheduleTimePicker_rb_asap = 2131460407;
			
			// aapt resource value: 0x7F0B8138
			public static int iScheduleTimePicker_rb_scheduled = 2131460408;
			
			// aapt resource value: 0x7F0B8139
			public static int iconImageView = 2131460409;
			
			// aapt resource value: 0x7F0B813A
			public static int imageViewBackground = 2131460410;
			
			// aapt resource value: 0x7F0B10A6
			public static int image_card_image_view = 2131431590;
			
			// aapt resource value: 0x7F0B813B
			public static int imgbBack = 2131460411;
			
			// aapt resource value: 0x7F0B813C
			public static int imgbChangeMode = 2131460412;
			
			// aapt resource value: 0x7F0B813D
			public static int imgbLocation = 2131460413;
			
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
			
			// aapt resource value: 0x7F0B813E
			public static int info_field_with_navigate_header_text_view = 2131460414;
			
			// aapt resource value: 0x7F0B813F
			public static int info_field_with_navigate_link_text_view = 2131460415;
			
			// aapt resource value: 0x7F0B8140
			public static int info_field_with_navigate_text_view = 2131460416;
			
			// aapt resource value: 0x7F0B8141
			public static int informationDescriptionTextView = 2131460417;
			
			// aapt resource value: 0x7F0B8142
			public static int informationTitleTextView = 2131460418;
			
			// aapt resource value: 0x7F0B8143
			public static int information_info_image_view = 2131460419;
			
			// aapt resource value: 0x7F0B8144
			public static int information_info_text_view = 2131460420;
			
			// aapt resource value: 0x7F0B10A8
			public static int informationview_container_viewgroup = 2131431592;
			
			// aapt resource value: 0x7F0B10A9
			public static int informationview_description_textview = 2131431593;
			
			// aapt resource value: 0x7F0B10AA
			public static int informationview_icon_imageview = 2131431594;
			
			// aapt resource value: 0x7F0B8145
			public static int ingredient_container = 2131460421;
			
			// aapt resource value: 0x7F0B8146
			public static int ingredient_replacement_container = 2131460422;
			
			// aapt resource value: 0x7F0B8147
			public static int ingredient_replacement_recyclerView = 2131460423;
			
			// aapt resource value: 0x7F0B8148
			public static int ingredient_replacement_warning_icon = 2131460424;
			
			// aapt resource value: 0x7F0B8149
			public static int ingredient_title_text_view = 2131460425;
			
			// aapt resource value: 0x7F0B814A
			public static int ingredients_customize_button = 2131460426;
			
			// aapt resource value: 0x7F0B814B
			public static int ingredients_dietary_highlights = 2131460427;
			
			// aapt resource value: 0x7F0B814C
			public static int ingredients_header = 2131460428;
			
			// aapt resource value: 0x7F0B814D
			public static int ingredients_recyclerView = 2131460429;
			
			// aapt resource value: 0x7F0B814E
			public static int ingredients_title_with_replacement = 2131460430;
			
			// aapt resource value: 0x7F0B10AB
			public static int inline_message_text = 2131431595;
			
			// aapt resource value: 0x7F0B814F
			public static int inputsContainer = 2131460431;
			
			// aapt resource value: 0x7F0B8150
			public static int inputs_scroll_view = 2131460432;
			
			// aapt resource value: 0x7F0B8151
			public static int itemPaymentOption_ivDeleteIcon = 2131460433;
			
			// aapt resource value: 0x7F0B8152
			public static int itemPaymentOption_ivIcon = 2131460434;
			
			// aapt resource value: 0x7F0B8153
			public static int itemPaymentOption_ivSelectionIndicator = 2131460435;
			
			// aapt resource value: 0x7F0B8154
			public static int itemPaymentOption_tvBalance = 2131460436;
			
			// aapt resource value: 0x7F0B8155
			public static int itemPaymentOption_tvName = 2131460437;
			
			// aapt resource value: 0x7F0B8156
			public static int item_promocode_card_expired_date = 2131460438;
			
			// aapt resource value: 0x7F0B8157
			public static int item_promocode_card_terms_and_conditions_button = 2131460439;
			
			// aapt resource value: 0x7F0B8158
			public static int item_promocode_card_text = 2131460440;
			
			// aapt resource value: 0x7F0B8159
			public static int itemsRecyclerView = 2131460441;
			
			// aapt resource value: 0x7F0B815A
			public static int items_ll = 2131460442;
			
			// aapt resource value: 0x7F0B815B
			public static int joinNowButton = 2131460443;
			
			// aapt resource value: 0x7F0B815C
			public static int join_guest_view = 2131460444;
			
			// aapt resource value: 0x7F0B815D
			public static int labelInput = 2131460445;
			
			// aapt resource value: 0x7F0B815E
			public static int labelLayout = 2131460446;
			
			// aapt resource value: 0x7F0B815F
			public static int labelText = 2131460447;
			
			// aapt resource value: 0x7F0B8160
			public static int last_name_text_input_edit_text = 2131460448;
			
			// aapt resource value: 0x7F0B8161
			public static int last_name_text_input_layout = 2131460449;
			
			// aapt resource value: 0x7F0B10AC
			public static int layout_location_details_activity_indicator_view = 2131431596;
			
			// aapt resource value: 0x7F0B10AD
			public static int layout_location_details_map_fragment = 2131431597;
			
			// aapt resource value: 0x7F0B10AE
			public static int layout_location_details_select_button = 2131431598;
			
			// aapt resource value: 0x7F0B10AF
			public static int layout_location_details_working_hours_recyclerview = 2131431599;
			
			// aapt resource value: 0x7F0B8162
			public static int llStoreDetails = 2131460450;
			
			// aapt resource value: 0x7F0B8163
			public static int llStoreShortInfo = 2131460451;
			
			// aapt resource value: 0x7F0B8164
			public static int loadingContainer = 2131460452;
			
			// aapt resource value: 0x7F0B8165
			public static int loadingLayout = 2131460453;
			
			// aapt resource value: 0x7F0B8166
			public static int loadingLayoutView = 2131460454;
			
			// aapt resource value: 0x7F0B8167
			public static int loading_aware_button_button = 2131460455;
			
			// aapt resource value: 0x7F0B8168
			public static int loading_aware_button_progress_bar = 2131460456;
			
			// aapt resource value: 0x7F0B8169
			public static int loading_container = 2131460457;
			
			// aapt resource value: 0x7F0B816A
			public static int loading_indicator_overlay = 2131460458;
			
			// aapt resource value: 0x7F0B816B
			public static int loading_layout_view_container = 2131460459;
			
			// aapt resource value: 0x7F0B816C
			public static int loading_view = 2131460460;
			
			// aapt resource value: 0x7F0B816D
			public static int loadingindicator = 2131460461;
			
			// aapt resource value: 0x7F0B816E
			public static int locationText = 2131460462;
			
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
			
			// aapt resource value: 0x7F0B816F
			public static int location_container = 2131460463;
			
			// aapt resource value: 0x7F0B8170
			public static int location_delivery_textview = 2131460464;
			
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
			
			// aapt resource value: 0x7F0B8171
			public static int location_textview = 2131460465;
			
			// aapt resource value: 0x7F0B8172
			public static int locations_activity_frame_layout = 2131460466;
			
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
			
			// aapt resource value: 0x7F0B8173
			public static int locationview_noheader_short_EditText = 2131460467;
			
			// aapt resource value: 0x7F0B8174
			public static int locationview_noheader_short_LocationText = 2131460468;
			
			// aapt resource value: 0x7F0B8175
			public static int locationview_noheader_short_OrderTypeText = 2131460469;
			
			// aapt resource value: 0x7F0B8176
			public static int locationview_noheader_short_SubLocationText = 2131460470;
			
			// aapt resource value: 0x7F0B8177
			public static int loginButton = 2131460471;
			
			// aapt resource value: 0x7F0B8178
			public static int loginButtonProgressBar = 2131460472;
			
			// aapt resource value: 0x7F0B8179
			public static int loginErrorContainer = 2131460473;
			
			// aapt resource value: 0x7F0B817A
			public static int logout_navigation_button = 2131460474;
			
			// aapt resource value: 0x7F0B10F0
			public static int lost_product_error_submit_button = 2131431664;
			
			// aapt resource value: 0x7F0B10F1
			public static int lost_product_item = 2131431665;
			
			// aapt resource value: 0x7F0B10F2
			public static int lost_product_recycler_view = 2131431666;
			
			// aapt resource value: 0x7F0B817B
			public static int loyaltyPointsControl = 2131460475;
			
			// aapt resource value: 0x7F0B817C
			public static int loyaltyRetryStateView = 2131460476;
			
			// aapt resource value: 0x7F0B817D
			public static int loyalty_points_text = 2131460477;
			
			// aapt resource value: 0x7F0B817E
			public static int loyalty_rewards_progress_bar = 2131460478;
			
			// aapt resource value: 0x7F0B817F
			public static int loyaltypoints_container_view = 2131460479;
			
			// aapt resource value: 0x7F0B8180
			public static int loyaltypoints_content_description_text_view = 2131460480;
			
			// aapt resource value: 0x7F0B8181
			public static int loyaltypoints_content_progessbar = 2131460481;
			
			// aapt resource value: 0x7F0B8182
			public static int loyaltypoints_header_container = 2131460482;
			
			// aapt resource value: 0x7F0B8183
			public static int loyaltypoints_header_esrnedpoints_text_view = 2131460483;
			
			// aapt resource value: 0x7F0B8184
			public static int loyaltypoints_header_info_button = 2131460484;
			
			// aapt resource value: 0x7F0B8185
			public static int loyaltypoints_header_loyaltypointstitle_text_view = 2131460485;
			
			// aapt resource value: 0x7F0B8186
			public static int loyaltypoints_header_subtitle_text_view = 2131460486;
			
			public const int mOrderNav_btn_menu = 2131460487;
			
			public const int mOrderNav_btn_order = 2131460488;
			
			public const int mOrderNav_btn_pridetecPerks = 2131460489;
			
			public const int mOrderNav_btn_qrCode = 2131460490;
			
			public const int mOrderNav_btn_rewards = 2131460491;
			
			public const int mOrderNav_btn_stub = 2131460492;
			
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
			
			// aapt resource value: 0x7F0B818D
			public static int map = 2131460493;
			
			// aapt resource value: 0x7F0B818E
			public static int mapContainer = 2131460494;
			
			// aapt resource value: 0x7F0B818F
			public static int map_activity_frame_layout = 2131460495;
			
			// aapt resource value: 0x7F0B8190
			public static int mass = 2131460496;
			
			// aapt resource value: 0x7F0B8191
			public static int messageText = 2131460497;
			
			// aapt resource value: 0x7F0B8192
			public static int message_text_view = 2131460498;
			
			// aapt resource value: 0x7F0B10F7
			public static int messagingPreferences_pLoadingContainer = 2131431671;
			
			// aapt resource value: 0x7F0B10F8
			public static int messagingPreferences_switchEmailNotifications = 2131431672;
			
			// aapt resource value: 0x7F0B8193
			public static int messagingPreferences_toolbar = 2131460499;
			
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
			
			// aapt resource value: 0x7F0B8194
			public static int migrate_rewards_link_textview = 2131460500;
			
			// aapt resource value: 0x7F0B8195
			public static int migration_loyalty_point_button = 2131460501;
			
			// aapt resource value: 0x7F0B8196
			public static int migration_loyalty_point_button_progress_bar = 2131460502;
			
			// aapt resource value: 0x7F0B8197
			public static int migration_loyalty_point_maybe_button = 2131460503;
			
			// aapt resource value: 0x7F0B8198
			public static int migration_loyalty_point_success_button = 2131460504;
			
			// aapt resource value: 0x7F0B8199
			public static int name = 2131460505;
			
			// aapt resource value: 0x7F0B819A
			public static int nameTextView = 2131460506;
			
			// aapt resource value: 0x7F0B819B
			public static int name_text_view = 2131460507;
			
			// aapt resource value: 0x7F0B1102
			public static int navigation_button_description_textview = 2131431682;
			
			// aapt resource value: 0x7F0B1103
			public static int navigation_button_right_custom_icon_imageview = 2131431683;
			
			// aapt resource value: 0x7F0B1104
			public static int navigation_button_subtitle_textview = 2131431684;
			
			// aapt resource value: 0x7F0B1105
			public static int navigation_button_title_button = 2131431685;
			
			// aapt resource value: 0x7F0B819C
			public static int nested_scroll_view = 2131460508;
			
			// aapt resource value: 0x7F0B1106
			public static int none = 2131431686;
			
			// aapt resource value: 0x7F0B819D
			public static int notification_action_layout = 2131460509;
			
			// aapt resource value: 0x7F0B819E
			public static int notification_icon = 2131460510;
			
			// aapt resource value: 0x7F0B819F
			public static int notification_message_text_view = 2131460511;
			
			// aapt resource value: 0x7F0B81A0
			public static int nutrition_facts_calories = 2131460512;
			
			// aapt resource value: 0x7F0B81A1
			public static int nutrition_facts_description = 2131460513;
			
			// aapt resource value: 0x7F0B81A2
			public static int nutrition_facts_item_mass = 2131460514;
			
			// aapt resource value: 0x7F0B81A3
			public static int nutrition_facts_item_name = 2131460515;
			
			// aapt resource value: 0x7F0B81A4
			public static int nutrition_facts_item_percent = 2131460516;
			
			// aapt resource value: 0x7F0B81A5
			public static int nutrition_facts_recycler_view = 2131460517;
			
			// aapt resource value: 0x7F0B81A6
			public static int nutrition_facts_sub_title = 2131460518;
			
			// aapt resource value: 0x7F0B81A7
			public static int nutrition_facts_title = 2131460519;
			
			// aapt resource value: 0x7F0B81A8
			public static int nutrition_facts_title_note_sign = 2131460520;
			
			// aapt resource value: 0x7F0B1107
			public static int nutrition_information_products_nutritions_recyclerview = 2131431687;
			
			// aapt resource value: 0x7F0B81A9
			public static int nuts_togglebutton = 2131460521;
			
			// aapt resource value: 0x7F0B81AA
			public static int offerCheckbox = 2131460522;
			
			// aapt resource value: 0x7F0B81AB
			public static int offerDescription = 2131460523;
			
			// aapt resource value: 0x7F0B81AC
			public static int offerImage = 2131460524;
			
			// aapt resource value: 0x7F0B81AD
			public static int offerName = 2131460525;
			
			// aapt resource value: 0x7F0B81AE
			public static int offers_expand = 2131460526;
			
			// aapt resource value: 0x7F0B81AF
			public static int offers_retry_text_view = 2131460527;
			
			// aapt resource value: 0x7F0B81B0
			public static int offerslist_checkout = 2131460528;
			
			// aapt resource value: 0x7F0B81B1
			public static int offersonly_overlay = 2131460529;
			
			// aapt resource value: 0x7F0B81B2
			public static int option1Button = 2131460530;
			
			// aapt resource value: 0x7F0B81B3
			public static int option2Button = 2131460531;
			
			// aapt resource value: 0x7F0B81B4
			public static int optionsDone = 2131460532;
			
			// aapt resource value: 0x7F0B81B5
			public static int orderConfirmationReceiptName = 2131460533;
			
			// aapt resource value: 0x7F0B81B6
			public static int orderConfirmationReceiptPrice = 2131460534;
			
			// aapt resource value: 0x7F0B81B7
			public static int orderGuestPersonalInfoCloseImageButton = 2131460535;
			
			// aapt resource value: 0x7F0B81B8
			public static int orderGuestPersonalInfoGuestEmailTextInputEditText = 2131460536;
			
			// aapt resource value: 0x7F0B81B9
			public static int orderGuestPersonalInfoGuestEmailTextInputLayout = 2131460537;
			
			// aapt resource value: 0x7F0B81BA
			public static int orderGuestPersonalInfoGuestFirstNameTextInputEditText = 2131460538;
			
			// aapt resource value: 0x7F0B81BB
			public static int orderGuestPersonalInfoGuestFirstNameTextInputLayout = 2131460539;
			
			// aapt resource value: 0x7F0B81BC
			public static int orderGuestPersonalInfoGuestLastNameTextInputEditText = 2131460540;
			
			// aapt resource value: 0x7F0B81BD
			public static int orderGuestPersonalInfoGuestLastNameTextInputLayout = 2131460541;
			
			// aapt resource value: 0x7F0B81BE
			public static int orderGuestPersonalInfoGuestPhoneTextInputEditText = 2131460542;
			
			// aapt resource value: 0x7F0B81BF
			public static int orderGuestPersonalInfoGuestPhoneTextInputLayout = 2131460543;
			
			// aapt resource value: 0x7F0B81C0
			public static int orderGuestPersonalInfoSaveButton = 2131460544;
			
			// aapt resource value: 0x7F0B81C1
			public static int orderStateInformationView = 2131460545;
			
			// aapt resource value: 0x7F0B81C2
			public static int orderTotalPriceTextView = 2131460546;
			
			// aapt resource value: 0x7F0B81C3
			public static int orderTypeImageView = 2131460547;
			
			// aapt resource value: 0x7F0B81C4
			public static int orderTypeTextView = 2131460548;
			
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
			
			// aapt resource value: 0x7F0B81C5
			public static int order_confirmation_delivery_container = 2131460549;
			
			// aapt resource value: 0x7F0B81C6
			public static int order_confirmation_delivery_fees_container = 2131460550;
			
			// aapt resource value: 0x7F0B81C7
			public static int order_confirmation_delivery_header_text = 2131460551;
			
			// aapt resource value: 0x7F0B81C8
			public static int order_confirmation_delivery_phone_button = 2131460552;
			
			// aapt resource value: 0x7F0B81C9
			public static int order_confirmation_delivery_text = 2131460553;
			
			// aapt resource value: 0x7F0B81CA
			public static int order_confirmation_delivery_wrapper = 2131460554;
			
			// aapt resource value: 0x7F0B81CB
			public static int order_confirmation_discount_container = 2131460555;
			
			// aapt resource value: 0x7F0B81CC
			public static int order_confirmation_discount_header_text = 2131460556;
			
			// aapt resource value: 0x7F0B81CD
			public static int order_confirmation_discount_text = 2131460557;
			
			// aapt resource value: 0x7F0B1111
			public static int order_confirmation_done_button = 2131431697;
			
			// aapt resource value: 0x7F0B81CE
			public static int order_confirmation_due_at_restaurant_container = 2131460558;
			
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
			
			// aapt resource value: 0x7F0B81CF
			public static int order_confirmation_locate_button = 2131460559;
			
			// aapt resource value: 0x7F0B81D0
			public static int order_confirmation_location_favorite_button = 2131460560;
			
			// aapt resource value: 0x7F0B81D1
			public static int order_confirmation_order_close_imagebutton = 2131460561;
			
			// aapt resource value: 0x7F0B81D2
			public static int order_confirmation_order_done_button = 2131460562;
			
			// aapt resource value: 0x7F0B81D3
			public static int order_confirmation_order_number_textview = 2131460563;
			
			// aapt resource value: 0x7F0B81D4
			public static int order_confirmation_phone_button = 2131460564;
			
			// aapt resource value: 0x7F0B81D5
			public static int order_confirmation_pickup_wrapper = 2131460565;
			
			// aapt resource value: 0x7F0B81D6
			public static int order_confirmation_points = 2131460566;
			
			// aapt resource value: 0x7F0B81D7
			public static int order_confirmation_price_view = 2131460567;
			
			// aapt resource value: 0x7F0B81D8
			public static int order_confirmation_receipt_recyclerview = 2131460568;
			
			// aapt resource value: 0x7F0B111E
			public static int order_confirmation_recent_orders_button = 2131431710;
			
			// aapt resource value: 0x7F0B111F
			public static int order_confirmation_rewards = 2131431711;
			
			// aapt resource value: 0x7F0B1120
			public static int order_confirmation_rewards_view_rewards_button = 2131431712;
			
			// aapt resource value: 0x7F0B1121
			public static int order_confirmation_scroll_view = 2131431713;
			
			// aapt resource value: 0x7F0B81D9
			public static int order_confirmation_subtotal_text = 2131460569;
			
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
			
			// aapt resource value: 0x7F0B81DA
			public static int order_confirmation_tip_container = 2131460570;
			
			// aapt resource value: 0x7F0B81DB
			public static int order_confirmation_tip_text = 2131460571;
			
			// aapt resource value: 0x7F0B81DC
			public static int order_confirmation_title = 2131460572;
			
			// aapt resource value: 0x7F0B81DD
			public static int order_confirmation_total_text = 2131460573;
			
			// aapt resource value: 0x7F0B81DE
			public static int order_confirmation_tracking_info_header = 2131460574;
			
			// aapt resource value: 0x7F0B81DF
			public static int order_confirmation_tracking_information = 2131460575;
			
			// aapt resource value: 0x7F0B81E0
			public static int order_date_daytextview = 2131460576;
			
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
			
			// aapt resource value: 0x7F0B81E1
			public static int order_now_button = 2131460577;
			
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
			
			// aapt resource value: 0x7F0B81E2
			public static int order_review_add_more_items_button = 2131460578;
			
			// aapt resource value: 0x7F0B81E3
			public static int order_review_content_container = 2131460579;
			
			// aapt resource value: 0x7F0B81E4
			public static int order_review_content_scroll_view = 2131460580;
			
			// aapt resource value: 0x7F0B1150
			public static int order_review_content_scrollview = 2131431760;
			
			// aapt resource value: 0x7F0B81E5
			public static int order_review_continue_button = 2131460581;
			
			// aapt resource value: 0x7F0B81E6
			public static int order_review_deliver_to_button = 2131460582;
			
			// aapt resource value: 0x7F0B1151
			public static int order_review_details = 2131431761;
			
			// aapt resource value: 0x7F0B81E7
			public static int order_review_empty_basket_view = 2131460583;
			
			// aapt resource value: 0x7F0B81E8
			public static int order_review_empty_state_view = 2131460584;
			
			// aapt resource value: 0x7F0B81E9
			public static int order_review_explore_menu_button = 2131460585;
			
			// aapt resource value: 0x7F0B81EA
			public static int order_review_favorite_product_toggle_button = 2131460586;
			
			// aapt resource value: 0x7F0B81EB
			public static int order_review_inline_message_view = 2131460587;
			
			// aapt resource value: 0x7F0B81EC
			public static int order_review_location_navigation_button = 2131460588;
			
			// aapt resource value: 0x7F0B81ED
			public static int order_review_min_order_value_text = 2131460589;
			
			// aapt resource value: 0x7F0B81EE
			public static int order_review_min_order_warning_layout = 2131460590;
			
			// aapt resource value: 0x7F0B81EF
			public static int order_review_order_type_button = 2131460591;
			
			// aapt resource value: 0x7F0B81F0
			public static int order_review_price_view = 2131460592;
			
			// aapt resource value: 0x7F0B81F1
			public static int order_review_product_decrease_quantity_button = 2131460593;
			
			// aapt resource value: 0x7F0B81F2
			public static int order_review_product_increase_quantity_button = 2131460594;
			
			// aapt resource value: 0x7F0B81F3
			public static int order_review_product_item_customizations_text_view = 2131460595;
			
			// aapt resource value: 0x7F0B81F4
			public static int order_review_product_item_image_view = 2131460596;
			
			// aapt resource value: 0x7F0B81F5
			public static int order_review_product_item_name = 2131460597;
			
			// aapt resource value: 0x7F0B81F6
			public static int order_review_product_item_price = 2131460598;
			
			// aapt resource value: 0x7F0B81F7
			public static int order_review_product_item_size = 2131460599;
			
			// aapt resource value: 0x7F0B81F8
			public static int order_review_product_items_recycler_view = 2131460600;
			
			// aapt resource value: 0x7F0B1152
			public static int order_review_products_indicator_view = 2131431762;
			
			// aapt resource value: 0x7F0B1153
			public static int order_review_products_recyclerView = 2131431763;
			
			// aapt resource value: 0x7F0B1154
			public static int order_review_rewards_container = 2131431764;
			
			// aapt resource value: 0x7F0B1155
			public static int order_review_special_instructions_navigationbutton = 2131431765;
			
			// aapt resource value: 0x7F0B81F9
			public static int order_review_special_instructions_view = 2131460601;
			
			// aapt resource value: 0x7F0B1156
			public static int order_review_summary_container = 2131431766;
			
			// aapt resource value: 0x7F0B81FA
			public static int order_review_time_navigation_button = 2131460602;
			
			// aapt resource value: 0x7F0B81FB
			public static int order_review_time_warning_image_view = 2131460603;
			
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
			
			// aapt resource value: 0x7F0B81FC
			public static int order_time_datetextview = 2131460604;
			
			// aapt resource value: 0x7F0B81FD
			public static int order_time_descriptiontextview = 2131460605;
			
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
			
			// aapt resource value: 0x7F0B81FE
			public static int order_total_item_toggle_breakdown_button = 2131460606;
			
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
			
			// aapt resource value: 0x7F0B81FF
			public static int orderprice_tip_add_view = 2131460607;
			
			// aapt resource value: 0x7F0B8200
			public static int orderreview_progress_view_holder = 2131460608;
			
			// aapt resource value: 0x7F0B8201
			public static int pageTitleText = 2131460609;
			
			// aapt resource value: 0x7F0B8202
			public static int passwordEditText = 2131460610;
			
			// aapt resource value: 0x7F0B8203
			public static int passwordTextInputLayout = 2131460611;
			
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
			
			// aapt resource value: 0x7F0B8204
			public static int percent = 2131460612;
			
			// aapt resource value: 0x7F0B8205
			public static int phone_text_input_edit_text = 2131460613;
			
			// aapt resource value: 0x7F0B8206
			public static int phone_text_input_layout = 2131460614;
			
			// aapt resource value: 0x7F0B8207
			public static int pickUpButton = 2131460615;
			
			// aapt resource value: 0x7F0B8208
			public static int pickUpOrderButton = 2131460616;
			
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
			
			// aapt resource value: 0x7F0B8209
			public static int pinCode_et = 2131460617;
			
			// aapt resource value: 0x7F0B820A
			public static int placeholderTextView = 2131460618;
			
			// aapt resource value: 0x7F0B1192
			public static int plus_icon_image_view = 2131431826;
			
			// aapt resource value: 0x7F0B820B
			public static int points_3_description = 2131460619;
			
			// aapt resource value: 0x7F0B820C
			public static int priceTextView = 2131460620;
			
			// aapt resource value: 0x7F0B820D
			public static int pridetecStarImage = 2131460621;
			
			// aapt resource value: 0x7F0B820E
			public static int proceedButton = 2131460622;
			
			// aapt resource value: 0x7F0B820F
			public static int productAllergens = 2131460623;
			
			// aapt resource value: 0x7F0B8210
			public static int productAllergensWarningTextImg = 2131460624;
			
			// aapt resource value: 0x7F0B8211
			public static int productImage = 2131460625;
			
			// aapt resource value: 0x7F0B8212
			public static int productName = 2131460626;
			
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
			
			// aapt resource value: 0x7F0B8213
			public static int qr_code_image = 2131460627;
			
			// aapt resource value: 0x7F0B8214
			public static int recentOrdersRecyclerView = 2131460628;
			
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
			
			// aapt resource value: 0x7F0B8215
			public static int retry_state_view = 2131460629;
			
			// aapt resource value: 0x7F0B8216
			public static int rewardCheck = 2131460630;
			
			// aapt resource value: 0x7F0B8217
			public static int rewardClickableContainer = 2131460631;
			
			// aapt resource value: 0x7F0B8218
			public static int rewardFooterView = 2131460632;
			
			// aapt resource value: 0x7F0B8219
			public static int rewardGuestView = 2131460633;
			
			// aapt resource value: 0x7F0B821A
			public static int rewardMyOffersControl = 2131460634;
			
			// aapt resource value: 0x7F0B821B
			public static int rewardPoints = 2131460635;
			
			// aapt resource value: 0x7F0B821C
			public static int rewardTitle = 2131460636;
			
			// aapt resource value: 0x7F0B821D
			public static int rewardUnlockGiftControl = 2131460637;
			
			// aapt resource value: 0x7F0B821E
			public static int reward_button_textview = 2131460638;
			
			// aapt resource value: 0x7F0B821F
			public static int reward_container_description = 2131460639;
			
			// aapt resource value: 0x7F0B8220
			public static int reward_container_expand_button = 2131460640;
			
			// aapt resource value: 0x7F0B8221
			public static int reward_container_gradient_background = 2131460641;
			
			// aapt resource value: 0x7F0B8222
			public static int reward_container_recyclerView = 2131460642;
			
			// aapt resource value: 0x7F0B8223
			public static int reward_container_title = 2131460643;
			
			// aapt resource value: 0x7F0B8224
			public static int reward_container_view = 2131460644;
			
			// aapt resource value: 0x7F0B8225
			public static int reward_container_view_all_button = 2131460645;
			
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
			
			// aapt resource value: 0x7F0B8226
			public static int reward_image_imageview = 2131460646;
			
			// aapt resource value: 0x7F0B8227
			public static int reward_item_checkmark = 2131460647;
			
			// aapt resource value: 0x7F0B8228
			public static int reward_item_image = 2131460648;
			
			// aapt resource value: 0x7F0B8229
			public static int reward_item_info_text = 2131460649;
			
			// aapt resource value: 0x7F0B822A
			public static int reward_item_info_text_container = 2131460650;
			
			// aapt resource value: 0x7F0B822B
			public static int reward_item_subtitle = 2131460651;
			
			// aapt resource value: 0x7F0B822C
			public static int reward_item_title = 2131460652;
			
			// aapt resource value: 0x7F0B822D
			public static int reward_name_textview = 2131460653;
			
			// aapt resource value: 0x7F0B822E
			public static int reward_page_group = 2131460654;
			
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
			
			// aapt resource value: 0x7F0B822F
			public static int rewardsContainerView = 2131460655;
			
			// aapt resource value: 0x7F0B8230
			public static int rewardsSpendAndEarnDescriptionTextView = 2131460656;
			
			// aapt resource value: 0x7F0B8231
			public static int rewards_btn_MyRewards = 2131460657;
			
			// aapt resource value: 0x7F0B8232
			public static int rewards_container_history_button = 2131460658;
			
			// aapt resource value: 0x7F0B8233
			public static int rewards_container_how_it_works_button = 2131460659;
			
			// aapt resource value: 0x7F0B8234
			public static int rewards_container_term_condition_button = 2131460660;
			
			// aapt resource value: 0x7F0B11DC
			public static int rewards_history_activity_indicator_view = 2131431900;
			
			// aapt resource value: 0x7F0B11DD
			public static int rewards_history_alternative_screen_state_component = 2131431901;
			
			// aapt resource value: 0x7F0B11DE
			public static int rewards_history_events_recyclerview = 2131431902;
			
			// aapt resource value: 0x7F0B8235
			public static int rewards_history_loader_view = 2131460661;
			
			// aapt resource value: 0x7F0B8236
			public static int rewards_history_recycler_view = 2131460662;
			
			// aapt resource value: 0x7F0B11DF
			public static int rewards_history_title_textview = 2131431903;
			
			// aapt resource value: 0x7F0B11E0
			public static int rewards_history_toolbar = 2131431904;
			
			// aapt resource value: 0x7F0B8237
			public static int rewards_info_icon = 2131460663;
			
			// aapt resource value: 0x7F0B8238
			public static int rewards_member_image = 2131460664;
			
			// aapt resource value: 0x7F0B8239
			public static int rewards_progress_bar_text = 2131460665;
			
			// aapt resource value: 0x7F0B823A
			public static int rewards_text_container = 2131460666;
			
			// aapt resource value: 0x7F0B823B
			public static int rewardsandoffers_offers = 2131460667;
			
			// aapt resource value: 0x7F0B823C
			public static int rewardsandoffers_rewards = 2131460668;
			
			// aapt resource value: 0x7F0B823D
			public static int rewardsandoffers_rewards_expand = 2131460669;
			
			// aapt resource value: 0x7F0B823E
			public static int rewardsandoffers_rewards_list = 2131460670;
			
			// aapt resource value: 0x7F0B823F
			public static int rewardsonly_overlay = 2131460671;
			
			// aapt resource value: 0x7F0B8240
			public static int root = 2131460672;
			
			// aapt resource value: 0x7F0B8241
			public static int saveAddressCheckBox = 2131460673;
			
			// aapt resource value: 0x7F0B8242
			public static int saveAddressContainer = 2131460674;
			
			// aapt resource value: 0x7F0B8243
			public static int saveAddressTextView = 2131460675;
			
			// aapt resource value: 0x7F0B8244
			public static int saveCheck_cb = 2131460676;
			
			// aapt resource value: 0x7F0B8245
			public static int saveOptionContainer = 2131460677;
			
			// aapt resource value: 0x7F0B8246
			public static int save_button = 2131460678;
			
			// aapt resource value: 0x7F0B8247
			public static int save_changes_button = 2131460679;
			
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
			
			// aapt resource value: 0x7F0B8248
			public static int scane_barcode_image_button = 2131460680;
			
			// aapt resource value: 0x7F0B8249
			public static int screen_loading_layout = 2131460681;
			
			// aapt resource value: 0x7F0B11E6
			public static int scrollable_alternative_screen_state_component_content_alternative_screen_state_component = 2131431910;
			
			// aapt resource value: 0x7F0B202A
			public static int scrollable_empty_state_empty_state_view = 2131435562;
			
			// aapt resource value: 0x7F0B824A
			public static int scrollable_inputs = 2131460682;
			
			// aapt resource value: 0x7F0B824B
			public static int scrollview = 2131460683;
			
			// aapt resource value: 0x7F0B824C
			public static int searchMenuButton = 2131460684;
			
			// aapt resource value: 0x7F0B824D
			public static int search_bar_cancel_button = 2131460685;
			
			// aapt resource value: 0x7F0B824E
			public static int search_bar_query_edit_text = 2131460686;
			
			// aapt resource value: 0x7F0B824F
			public static int search_bar_search_mode_button = 2131460687;
			
			// aapt resource value: 0x7F0B8250
			public static int second_authorization_option_button = 2131460688;
			
			// aapt resource value: 0x7F0B8251
			public static int security_code_secure_edit_text = 2131460689;
			
			// aapt resource value: 0x7F0B11E7
			public static int select_location_title_textview = 2131431911;
			
			// aapt resource value: 0x7F0B11E8
			public static int select_location_toolbar = 2131431912;
			
			// aapt resource value: 0x7F0B11E9
			public static int settingsnavigationbutton_title_textview = 2131431913;
			
			// aapt resource value: 0x7F0B8252
			public static int should_save_chk = 2131460690;
			
			// aapt resource value: 0x7F0B8253
			public static int should_save_relative_layout = 2131460691;
			
			// aapt resource value: 0x7F0B8254
			public static int should_save_title = 2131460692;
			
			// aapt resource value: 0x7F0B8255
			public static int signUpAcceptTermsCheckbox = 2131460693;
			
			// aapt resource value: 0x7F0B8256
			public static int signUpAcceptTermsErrorImageView = 2131460694;
			
			// aapt resource value: 0x7F0B8257
			public static int signUpAcceptTermsErrorTextView = 2131460695;
			
			// aapt resource value: 0x7F0B8258
			public static int signUpAcceptTermsLinkTextView = 2131460696;
			
			// aapt resource value: 0x7F0B8259
			public static int signUpButton = 2131460697;
			
			// aapt resource value: 0x7F0B825A
			public static int signUpConfirmPasswordEditText = 2131460698;
			
			// aapt resource value: 0x7F0B825B
			public static int signUpConfirmPasswordTextInputLayout = 2131460699;
			
			// aapt resource value: 0x7F0B825C
			public static int signUpDataContainer = 2131460700;
			
			// aapt resource value: 0x7F0B825D
			public static int signUpEmailEditText = 2131460701;
			
			// aapt resource value: 0x7F0B825E
			public static int signUpEmailNotificationsCheckbox = 2131460702;
			
			// aapt resource value: 0x7F0B825F
			public static int signUpEmailTextInputLayout = 2131460703;
			
			// aapt resource value: 0x7F0B8260
			public static int signUpFirstNameEditText = 2131460704;
			
			// aapt resource value: 0x7F0B8261
			public static int signUpFirstNameTextInputLayout = 2131460705;
			
			// aapt resource value: 0x7F0B8262
			public static int signUpHeaderTextView = 2131460706;
			
			// aapt resource value: 0x7F0B8263
			public static int signUpLastNameEditText = 2131460707;
			
			// aapt resource value: 0x7F0B8264
			public static int signUpLastNameTextInputLayout = 2131460708;
			
			// aapt resource value: 0x7F0B8265
			public static int signUpPasswordEditText = 2131460709;
			
			// aapt resource value: 0x7F0B8266
			public static int signUpPasswordTextInputLayout = 2131460710;
			
			// aapt resource value: 0x7F0B8267
			public static int signUpPhoneEditText = 2131460711;
			
			// aapt resource value: 0x7F0B8268
			public static int signUpPhoneTextInputLayout = 2131460712;
			
			// aapt resource value: 0x7F0B8269
			public static int signUpSmsNotificationsCheckbox = 2131460713;
			
			// aapt resource value: 0x7F0B826A
			public static int signUpSocialExplanationHeaderTextView = 2131460714;
			
			// aapt resource value: 0x7F0B826B
			public static int signUpToolbar = 2131460715;
			
			// aapt resource value: 0x7F0B826C
			public static int soy_togglebutton = 2131460716;
			
			// aapt resource value: 0x7F0B826D
			public static int startOrderButton = 2131460717;
			
			// aapt resource value: 0x7F0B826E
			public static int store_details_address_text_view = 2131460718;
			
			// aapt resource value: 0x7F0B826F
			public static int store_details_distance_text_view = 2131460719;
			
			// aapt resource value: 0x7F0B8270
			public static int store_details_error_linear_layout = 2131460720;
			
			// aapt resource value: 0x7F0B8271
			public static int store_details_error_text_view = 2131460721;
			
			// aapt resource value: 0x7F0B8272
			public static int store_details_favorite_image_button = 2131460722;
			
			// aapt resource value: 0x7F0B8273
			public static int store_details_info_image_view = 2131460723;
			
			// aapt resource value: 0x7F0B8274
			public static int store_details_name_text_view = 2131460724;
			
			// aapt resource value: 0x7F0B8275
			public static int store_details_open_state_text_view = 2131460725;
			
			// aapt resource value: 0x7F0B8276
			public static int store_details_time_text_view = 2131460726;
			
			// aapt resource value: 0x7F0B8277
			public static int subheader_text_view = 2131460727;
			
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
			
			// aapt resource value: 0x7F0B8278
			public static int submitReceiptView = 2131460728;
			
			// aapt resource value: 0x7F0B8279
			public static int submit_button_container = 2131460729;
			
			// aapt resource value: 0x7F0B11EF
			public static int subtitle_text_view = 2131431919;
			
			// aapt resource value: 0x7F0B827A
			public static int subtotalWarningIcon = 2131460730;
			
			// aapt resource value: 0x7F0B827B
			public static int successStateButton = 2131460731;
			
			// aapt resource value: 0x7F0B827C
			public static int successStateContainerView = 2131460732;
			
			// aapt resource value: 0x7F0B827D
			public static int successStateView = 2131460733;
			
			// aapt resource value: 0x7F0B827E
			public static int success_state_details_text_view = 2131460734;
			
			// aapt resource value: 0x7F0B827F
			public static int success_state_group = 2131460735;
			
			// aapt resource value: 0x7F0B8280
			public static int success_state_title_text_view = 2131460736;
			
			// aapt resource value: 0x7F0B8281
			public static int success_state_view_image_view = 2131460737;
			
			// aapt resource value: 0x7F0B8282
			public static int success_view = 2131460738;
			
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
			
			// aapt resource value: 0x7F0B8283
			public static int textDeliveryFee = 2131460739;
			
			// aapt resource value: 0x7F0B8284
			public static int textDeliveryFeeValue = 2131460740;
			
			// aapt resource value: 0x7F0B8285
			public static int textDiscountHeader = 2131460741;
			
			// aapt resource value: 0x7F0B8286
			public static int textDiscountValue = 2131460742;
			
			// aapt resource value: 0x7F0B8287
			public static int textSubtotalValue = 2131460743;
			
			// aapt resource value: 0x7F0B8288
			public static int textTextView = 2131460744;
			
			// aapt resource value: 0x7F0B8289
			public static int textTipValue = 2131460745;
			
			// aapt resource value: 0x7F0B828A
			public static int textTotalValue = 2131460746;
			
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
			
			// aapt resource value: 0x7F0B828B
			public static int text_view_onboarding_pages_dietaryrestrictions_heading1 = 2131460747;
			
			// aapt resource value: 0x7F0B828C
			public static int text_view_onboarding_pages_dietaryrestrictions_heading2 = 2131460748;
			
			// aapt resource value: 0x7F0B828D
			public static int text_view_onboarding_pages_dietaryrestrictions_headingprompt = 2131460749;
			
			// aapt resource value: 0x7F0B828E
			public static int text_view_onboarding_pages_dietaryrestrictions_note = 2131460750;
			
			// aapt resource value: 0x7F0B828F
			public static int thank_you_button = 2131460751;
			
			// aapt resource value: 0x7F0B11FC
			public static int thumbnail_image_view = 2131431932;
			
			// aapt resource value: 0x7F0B8290
			public static int titleText = 2131460752;
			
			// aapt resource value: 0x7F0B8291
			public static int titleTextView = 2131460753;
			
			// aapt resource value: 0x7F0B11FD
			public static int title_text_view = 2131431933;
			
			// aapt resource value: 0x7F0B8292
			public static int toggle_button_fragment_onboarding_pages_dietaryrestrictions_dairy = 2131460754;
			
			// aapt resource value: 0x7F0B8293
			public static int toggle_button_fragment_onboarding_pages_dietaryrestrictions_nuts = 2131460755;
			
			// aapt resource value: 0x7F0B8294
			public static int toggle_button_fragment_onboarding_pages_dietaryrestrictions_soy = 2131460756;
			
			// aapt resource value: 0x7F0B8295
			public static int toolbar = 2131460757;
			
			// aapt resource value: 0x7F0B8296
			public static int topAnchor = 2131460758;
			
			// aapt resource value: 0x7F0B8297
			public static int topDividerView = 2131460759;
			
			// aapt resource value: 0x7F0B8298
			public static int tvLoading = 2131460760;
			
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
			
			// aapt resource value: 0x7F0B8299
			public static int txt_promocode_to_reward_or_offer_replacement_message = 2131460761;
			
			// aapt resource value: 0x7F0B829A
			public static int txt_promocode_to_reward_or_offer_replacement_title = 2131460762;
			
			// aapt resource value: 0x7F0B829B
			public static int ufm_btn_add_credit_card = 2131460763;
			
			// aapt resource value: 0x7F0B829C
			public static int ufm_btn_add_gift_card = 2131460764;
			
			// aapt resource value: 0x7F0B829D
			public static int ufm_btn_authorize = 2131460765;
			
			// aapt resource value: 0x7F0B829E
			public static int ufm_btn_continueWithFacebook = 2131460766;
			
			// aapt resource value: 0x7F0B829F
			public static int ufm_btn_goToStore = 2131460767;
			
			// aapt resource value: 0x7F0B82A0
			public static int ufm_fl_loading = 2131460768;
			
			// aapt resource value: 0x7F0B82A1
			public static int ufm_iv_card = 2131460769;
			
			// aapt resource value: 0x7F0B82A2
			public static int ufm_iv_selection_icon = 2131460770;
			
			// aapt resource value: 0x7F0B82A3
			public static int ufm_layout_credit_cards_container = 2131460771;
			
			// aapt resource value: 0x7F0B82A4
			public static int ufm_layout_gift_cards_container = 2131460772;
			
			// aapt resource value: 0x7F0B82A5
			public static int ufm_rv_credit_cards = 2131460773;
			
			// aapt resource value: 0x7F0B82A6
			public static int ufm_rv_gift_cards = 2131460774;
			
			// aapt resource value: 0x7F0B82A7
			public static int ufm_tv_balance = 2131460775;
			
			// aapt resource value: 0x7F0B82A8
			public static int ufm_tv_card_number = 2131460776;
			
			// aapt resource value: 0x7F0B82A9
			public static int ufm_tv_subtitle = 2131460777;
			
			// aapt resource value: 0x7F0B82AA
			public static int ufm_tv_title = 2131460778;
			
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
			
			// aapt resource value: 0x7F0B82AB
			public static int userStateView = 2131460779;
			
			// aapt resource value: 0x7F0B82AC
			public static int user_state_view = 2131460780;
			
			// aapt resource value: 0x7F0B82AD
			public static int usingDescriptionTextView = 2131460781;
			
			// aapt resource value: 0x7F0B82AE
			public static int validationIconImageView = 2131460782;
			
			// aapt resource value: 0x7F0B82AF
			public static int validationInlineMessageView = 2131460783;
			
			// aapt resource value: 0x7F0B82B0
			public static int validationMessageIconImageView = 2131460784;
			
			// aapt resource value: 0x7F0B82B1
			public static int validation_icon_image_view = 2131460785;
			
			// aapt resource value: 0x7F0B82B2
			public static int validation_inline_message_view = 2131460786;
			
			// aapt resource value: 0x7F0B82B3
			public static int version_app_text_view = 2131460787;
			
			// aapt resource value: 0x7F0B82B4
			public static int viewAllButton = 2131460788;
			
			// aapt resource value: 0x7F0B82B5
			public static int viewFavouriteProducts_errorState = 2131460789;
			
			// aapt resource value: 0x7F0B82B6
			public static int view_favorite_product_catalog_loadingContainer = 2131460790;
			
			// aapt resource value: 0x7F0B82B7
			public static int view_guest_user_promo_message = 2131460791;
			
			// aapt resource value: 0x7F0B82B8
			public static int view_guest_user_promo_title = 2131460792;
			
			// aapt resource value: 0x7F0B82B9
			public static int view_order_checkout_product_customizations_text_view = 2131460793;
			
			// aapt resource value: 0x7F0B82BA
			public static int view_order_checkout_product_image_cached_image_view = 2131460794;
			
			// aapt resource value: 0x7F0B82BB
			public static int view_order_checkout_product_name_text_view = 2131460795;
			
			// aapt resource value: 0x7F0B82BC
			public static int view_order_checkout_product_price_text_view = 2131460796;
			
			// aapt resource value: 0x7F0B82BD
			public static int view_order_checkout_product_separator_view = 2131460797;
			
			// aapt resource value: 0x7F0B82BE
			public static int view_order_checkout_product_size_text_view = 2131460798;
			
			// aapt resource value: 0x7F0B82BF
			public static int warningIcon = 2131460799;
			
			// aapt resource value: 0x7F0B2042
			public static int web_view = 2131435586;
			
			// aapt resource value: 0x7F0B1202
			public static int working_hours_days_text = 2131431938;
			
			// aapt resource value: 0x7F0B1203
			public static int working_hours_time_text = 2131431939;
			
			// aapt resource value: 0x7F0B82C0
			public static int zip_code_edit_text = 2131460800;
			
			// aapt resource value: 0x7F0B82C1
			public static int zip_code_text_input_layout = 2131460801;
			
			// aapt resource value: 0x7F0B8400
			public static int button_onboarding_page_skip = 2131461120;
			
			// aapt resource value: 0x7F0B8401
			public static int button_onboarding_page_next = 2131461121;
			
			// aapt resource value: 0x7F0B8402
			public static int onboarding_page_container = 2131461122;
			
			// aapt resource value: 0x7F0B8403
			public static int text_view_onboarding_intro_header = 2131461123;
			
			// aapt resource value: 0x7F0B8404
			public static int button_onboarding_intro_continue = 2131461124;
			
			// aapt resource value: 0x7F0B8405
			public static int button_onboarding_intro_maybe_later = 2131461125;
			
			// aapt resource value: 0x7F0B8406
			public static int text_view_onboarding_outro_prompt = 2131461126;
			
			// aapt resource value: 0x7F0B8407
			public static int button_onboarding_outro_done = 2131461127;
			
			// aapt resource value: 0x7F0B8408
			public static int home_welcome_text_view = 2131461128;
			
			// aapt resource value: 0x7F0B8409
			public static int home_action_button = 2131461129;
			
			// aapt resource value: 0x7F0B840A
			public static int home_account_button = 2131461130;
			
			// aapt resource value: 0x7F0B840B
			public static int menu_search_edit_text = 2131461131;
			
			// aapt resource value: 0x7F0B840C
			public static int menu_search_state_text_view = 2131461132;
			
			// aapt resource value: 0x7F0B840D
			public static int menu_search_placeholder_text_view = 2131461133;
			
			// aapt resource value: 0x7F0B840E
			public static int menu_search_back_button = 2131461134;
			
			// aapt resource value: 0x7F0B840F
			public static int product_customization_name_text_view = 2131461135;
			
			// aapt resource value: 0x7F0B8410
			public static int product_customization_calories_text_view = 2131461136;
			// aapt resource value: 0x7F0B82C2
			public static int payment_options_edit_button = 2131460802;
			
			// aapt resource value: 0x7F0B82C3
			public static int payment_options_credit_cards_recycler_view = 2131460803;
			
			// aapt resource value: 0x7F0B82C4
			public static int payment_options_gift_cards_recycler_view = 2131460804;
			
			// aapt resource value: 0x7F0B82C5
			public static int payment_options_empty_state_text_view = 2131460805;
			// aapt resource value: 0x7f0b8411F0B82C2
			public static int cellMenuCategoryPreviewTitleTextview = 2131461137;
			
			// aapt resource value: 0x7f0b8412F0B82C3
			public static int cellMenuCategoryPreviewViewAllButton = 2131461138;
			
			// aapt resource value: 0x7f0b8413F0B82C4
			public static int cellMenuCategoryPreviewRecyclerView = 2131461139;
			
			// aapt resource value: 0x7f0b8414F0B82C5
			public static int productInfo = 2131461140;
			
			// aapt resource value: 0x7F0B82C6
			public static int MenuCategoryRecyclerView = 2131460806;
			
			// aapt resource value: 0x7F0B82C7
			public static int loadingView = 2131460807;
			
			// aapt resource value: 0x7F0B82C8
			public static int mainScrollView = 2131460808;
			
			// aapt resource value: 0x7F0B82C9
			public static int orderTypeNavigationButton = 2131460809;
			
			// aapt resource value: 0x7F0B82CA
			public static int deliveryToNavigationButton = 2131460810;
			
			// aapt resource value: 0x7F0B82CB
			public static int locationNavigationButton = 2131460811;
			
			// aapt resource value: 0x7F0B82CC
			public static int timeNavigationButton = 2131460812;
			
			// aapt resource value: 0x7F0B82CD
			public static int orderCheckoutPersonalInformationNavigationButton = 2131460813;
			
			// aapt resource value: 0x7F0B82CE
			public static int orderProductsRecyclerView = 2131460814;
			
			// aapt resource value: 0x7F0B82CF
			public static int orderPriceView = 2131460815;
			
			// aapt resource value: 0x7F0B82D0
			public static int addPromoCodeNavigationButton = 2131460816;
			
			// aapt resource value: 0x7F0B82D1
			public static int personalInformationInlineMessageView = 2131460817;
			
			// aapt resource value: 0x7F0B82D2
			public static int personalInformationInlineMessageTextView = 2131460818;
			
			// aapt resource value: 0x7F0B82D3
			public static int personalInformationInlineMessageImageView = 2131460819;
			
			// aapt resource value: 0x7F0B82D4
			public static int personalInformationHeaderRelativeLayout = 2131460820;
			
			// aapt resource value: 0x7F0B82D5
			public static int timeInlineMessageView = 2131460821;
			
			// aapt resource value: 0x7F0B82D6
			public static int timeInlineMessageTextView = 2131460822;
			
			// aapt resource value: 0x7F0B82D7
			public static int timeInlineMessageImageView = 2131460823;
			
			// aapt resource value: 0x7F0B82D8
			public static int timeRelativeLayout = 2131460824;
			
			// aapt resource value: 0x7F0B82D9
			public static int paymentsInlineMessageView = 2131460825;
			
			// aapt resource value: 0x7F0B82DA
			public static int paymentsInlineMessageTextView = 2131460826;
			
			// aapt resource value: 0x7F0B82DB
			public static int paymentsInlineMessageImageView = 2131460827;
			
			// aapt resource value: 0x7F0B82DC
			public static int paymentMethodsView = 2131460828;
			
			// aapt resource value: 0x7F0B82DD
			public static int rewardsAndOffersView = 2131460829;
			
			// aapt resource value: 0x7F0B82DE
			public static int placeOrderButton = 2131460830;
			
			// aapt resource value: 0x7F0B82DF
			public static int specialInstructionsView = 2131460831;
			
			// aapt resource value: 0x7F0B82E0
			public static int guestPromoView = 2131460832;
			
			// aapt resource value: 0x7F0B82E1
			public static int addTipSectionView = 2131460833;
			
			// aapt resource value: 0x7F0B8415
			public static int store_details_store_view = 2131461141;
			
			// aapt resource value: 0x7F0B8416
			public static int store_details_working_hours_recycler_view = 2131461142;
			
			// aapt resource value: 0x7F0B8417
			public static int store_details_phone_button = 2131461143;
			
			// aapt resource value: 0x7F0B8418
			public static int store_details_directions_button = 2131461144;
			
			// aapt resource value: 0x7F0B8419
			public static int rewardInfoFieldReceiptView = 2131461145;
			
			// aapt resource value: 0x7F0B841A
			public static int menu_search_products_recycler_view = 2131461146;
			
			// aapt resource value: 0x7F0B841B
			public static int product_customization_container = 2131461147;
			
			// aapt resource value: 0x7F0B841C
			public static int ingredient_substitution_recycler_view = 2131461148;
			
			// aapt resource value: 0x7F0B841D
			public static int ingredient_substitution_reset_button = 2131461149;
			
			// aapt resource value: 0x7F0B841E
			public static int ingredient_substitution_done_button = 2131461150;
			
			// aapt resource value: 0x7F0B841F
			public static int ingredient_substitution_image = 2131461151;
			
			// aapt resource value: 0x7F0B8420
			public static int ingredient_substitution_name = 2131461152;
			
			// aapt resource value: 0x7F0B8421
			public static int ingredient_substitution_calories = 2131461153;
			
			// aapt resource value: 0x7F0B8422
			public static int ingredient_substitution_replaced_name = 2131461154;
			
			// aapt resource value: 0x7F0B8423
			public static int ingredient_substitution_dietary_restrictions = 2131461155;
			
			// aapt resource value: 0x7F0B8424
			public static int ingredient_replacement_cancel_button = 2131461156;
			
			// aapt resource value: 0x7F0B8425
			public static int ingredient_replacement_substitute_image = 2131461157;
			
			// aapt resource value: 0x7F0B8426
			public static int ingredient_replacement_substitute_name = 2131461158;
			
			// aapt resource value: 0x7F0B8427
			public static int ingredient_replacement_substitute_calories = 2131461159;
			
			// aapt resource value: 0x7F0B8428
			public static int ingredient_replacement_choices_recycler_view = 2131461160;
			
			// aapt resource value: 0x7F0B8429
			public static int ingredient_replacement_image = 2131461161;
			
			// aapt resource value: 0x7F0B842A
			public static int ingredient_replacement_name = 2131461162;
			
			// aapt resource value: 0x7F0B842B
			public static int ingredient_replacement_calories = 2131461163;
			
			// aapt resource value: 0x7F0B842C
			public static int ingredient_replacement_dietary_restrictions = 2131461164;
			
			// aapt resource value: 0x7F0B842D
			public static int loginFirstErrorTextView = 2131461165;
			
			// aapt resource value: 0x7F0B842E
			public static int loginSplitErrorTextView = 2131461166;
			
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
			
			// aapt resource value: 0x7F0E8000
			public static int Barcode_View = 2131656704;
			
			// aapt resource value: 0x7F0E8001
			public static int FavoriteProductsListItem = 2131656705;
			
			// aapt resource value: 0x7F0E8002
			public static int FavoriteProducts_Fragment = 2131656706;
			
			// aapt resource value: 0x7F0E8003
			public static int Favorites_Fragment = 2131656707;
			
			// aapt resource value: 0x7F0E8004
			public static int ForgotPasswordActivity = 2131656708;
			
			// aapt resource value: 0x7F0E8005
			public static int MainView = 2131656709;
			
			// aapt resource value: 0x7F0E8006
			public static int MenuCategoryProductCell = 2131656710;
			
			// aapt resource value: 0x7F0E8007
			public static int OrderConfirmationPointsView = 2131656711;
			
			// aapt resource value: 0x7F0E8008
			public static int ProductDetailsFragment = 2131656712;
			
			// aapt resource value: 0x7F0E8009
			public static int SignUpActivity = 2131656713;
			
			// aapt resource value: 0x7F0E800A
			public static int activity_account = 2131656714;
			
			// aapt resource value: 0x7F0E800B
			public static int activity_account_info = 2131656715;
			
			// aapt resource value: 0x7F0E800C
			public static int activity_additional_delivery_info = 2131656716;
			
			// aapt resource value: 0x7F0E800D
			public static int activity_addressoutsidedeliveryarea = 2131656717;
			
			// aapt resource value: 0x7F0E800E
			public static int activity_authorization_type = 2131656718;
			
			// aapt resource value: 0x7F0E800F
			public static int activity_change_password = 2131656719;
			
			// aapt resource value: 0x7F0E1000
			public static int activity_delivery_from_location_selection = 2131628032;
			
			// aapt resource value: 0x7F0E8010
			public static int activity_delivery_store_change = 2131656720;
			
			// aapt resource value: 0x7F0E8011
			public static int activity_dietary_restrictions_preference = 2131656721;
			
			// aapt resource value: 0x7F0E8012
			public static int activity_dispatch_order_options = 2131656722;
			
			// aapt resource value: 0x7F0E2000
			public static int activity_indicator = 2131632128;
			
			// aapt resource value: 0x7F0E1001
			public static int activity_locations = 2131628033;
			
			// aapt resource value: 0x7F0E8013
			public static int activity_login = 2131656723;
			
			// aapt resource value: 0x7F0E1002
			public static int activity_messaging_preferences = 2131628034;
			
			// aapt resource value: 0x7F0E8014
			public static int activity_migration_loyalty_member_verify = 2131656724;
			
			// aapt resource value: 0x7F0E8015
			public static int activity_migration_loyalty_point = 2131656725;
			
			// aapt resource value: 0x7F0E8016
			public static int activity_migration_loyalty_point_success = 2131656726;
			
			// aapt resource value: 0x7F0E8017
			public static int activity_no_header_location_bar_control = 2131656727;
			
			// aapt resource value: 0x7F0E8018
			public static int activity_order_guest_personal_info = 2131656728;
			
			// aapt resource value: 0x7F0E1003
			public static int activity_order_review = 2131628035;
			
			// aapt resource value: 0x7F0E1004
			public static int activity_pickup_time = 2131628036;
			
			// aapt resource value: 0x7F0E1005
			public static int activity_unauthorized = 2131628037;
			
			// aapt resource value: 0x7F0E8019
			public static int activity_update_application = 2131656729;
			
			// aapt resource value: 0x7F0E1006
			public static int activity_update_required = 2131628038;
			
			// aapt resource value: 0x7F0E801A
			public static int add_tip_item = 2131656730;
			
			// aapt resource value: 0x7F0E801B
			public static int add_tip_view = 2131656731;
			
			// aapt resource value: 0x7F0E2001
			public static int alert_flyout = 2131632129;
			
			// aapt resource value: 0x7F0E801C
			public static int all_additions_fragment = 2131656732;
			
			// aapt resource value: 0x7F0E801D
			public static int barcode_enter_view_layout = 2131656733;
			
			// aapt resource value: 0x7F0E801E
			public static int barcode_layout = 2131656734;
			
			// aapt resource value: 0x7F0E801F
			public static int boost_library_category_cellview = 2131656735;
			
			// aapt resource value: 0x7F0E8020
			public static int boost_library_container_cellview = 2131656736;
			
			// aapt resource value: 0x7F0E8021
			public static int bottom_overlay_dialog_layout = 2131656737;
			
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
			
			// aapt resource value: 0x7F0E1026
			public static int cell_submenu_category_item = 2131628070;
			
			// aapt resource value: 0x7F0E1027
			public static int cell_submenu_product_item = 2131628071;
			
			// aapt resource value: 0x7F0E1028
			public static int cell_upsell_product_item = 2131628072;
			
			// aapt resource value: 0x7F0E1029
			public static int cell_working_hours = 2131628073;
			
			// aapt resource value: 0x7F0E8022
			public static int cellview_delivery_store_change = 2131656738;
			
			// aapt resource value: 0x7F0E8023
			public static int component_paymentmethods = 2131656739;
			
			// aapt resource value: 0x7F0E2004
			public static int confirmation_flyout = 2131632132;
			
			// aapt resource value: 0x7F0E8024
			public static int control_account_guest_state = 2131656740;
			
			// aapt resource value: 0x7F0E8025
			public static int control_account_join_guest_view = 2131656741;
			
			// aapt resource value: 0x7F0E8026
			public static int control_account_user_state = 2131656742;
			
			// aapt resource value: 0x7F0E8027
			public static int control_loyalty_points = 2131656743;
			
			// aapt resource value: 0x7F0E8028
			public static int control_migrate_loyalty_point_acount_settings = 2131656744;
			
			// aapt resource value: 0x7F0E8029
			public static int coupon_flyout = 2131656745;
			
			// aapt resource value: 0x7F0E802A
			public static int coupon_success_flyout = 2131656746;
			
			// aapt resource value: 0x7F0E2005
			public static int customer_satisfaction_survey = 2131632133;
			
			// aapt resource value: 0x7F0E802B
			public static int customize_ingredients_view = 2131656747;
			
			// aapt resource value: 0x7F0E102A
			public static int delivery_address_selection = 2131628074;
			
			// aapt resource value: 0x7F0E102B
			public static int delivery_address_selection_address_item = 2131628075;
			
			// aapt resource value: 0x7F0E102C
			public static int delivery_address_selection_empty_state_item = 2131628076;
			
			// aapt resource value: 0x7F0E102D
			public static int delivery_address_selection_section_header_item = 2131628077;
			
			// aapt resource value: 0x7F0E802C
			public static int delivery_address_view = 2131656748;
			
			// aapt resource value: 0x7F0E102E
			public static int dialog_add_credit_card = 2131628078;
			
			// aapt resource value: 0x7F0E802D
			public static int dialog_base_dialog = 2131656749;
			
			// aapt resource value: 0x7F0E102F
			public static int dialog_basket_contact_info = 2131628079;
			
			// aapt resource value: 0x7F0E1030
			public static int dialog_change_location_confirmation = 2131628080;
			
			// aapt resource value: 0x7F0E802E
			public static int dialog_confirm_bottom_overlay = 2131656750;
			
			// aapt resource value: 0x7F0E802F
			public static int dialog_confirm_bottom_sheet = 2131656751;
			
			// aapt resource value: 0x7F0E1031
			public static int dialog_favorite_location_confirmation = 2131628081;
			
			// aapt resource value: 0x7F0E1032
			public static int dialog_favorite_location_remove_error = 2131628082;
			
			// aapt resource value: 0x7F0E1033
			public static int dialog_location_confirmation = 2131628083;
			
			// aapt resource value: 0x7F0E1034
			public static int dialog_location_settings_confirmation = 2131628084;
			
			// aapt resource value: 0x7F0E1035
			public static int dialog_lost_products = 2131628085;
			
			// aapt resource value: 0x7F0E1036
			public static int dialog_nutrition_information = 2131628086;
			
			// aapt resource value: 0x7F0E8030
			public static int dialog_promo_code = 2131656752;
			
			// aapt resource value: 0x7F0E8031
			public static int dialog_two_options_flyout = 2131656753;
			
			// aapt resource value: 0x7F0E1037
			public static int dialog_upsell_selection = 2131628087;
			
			// aapt resource value: 0x7F0E8032
			public static int divider_line_control = 2131656754;
			
			// aapt resource value: 0x7F0E1038
			public static int earn_points = 2131628088;
			
			// aapt resource value: 0x7F0E2006
			public static int empty_state = 2131632134;
			
			// aapt resource value: 0x7F0E1039
			public static int empty_state_item = 2131628089;
			
			// aapt resource value: 0x7F0E8033
			public static int favorites_tabs_cell = 2131656755;
			
			// aapt resource value: 0x7F0E2007
			public static int fee_details = 2131632135;
			
			// aapt resource value: 0x7F0E8034
			public static int fee_details_dialog_layout = 2131656756;
			
			// aapt resource value: 0x7F0E2008
			public static int fee_details_item = 2131632136;
			
			// aapt resource value: 0x7F0E8035
			public static int fee_details_item_control = 2131656757;
			
			// aapt resource value: 0x7F0E2009
			public static int flyout = 2131632137;
			
			// aapt resource value: 0x7F0E200A
			public static int flyout1 = 2131632138;
			
			// aapt resource value: 0x7F0E103A
			public static int flyout2 = 2131628090;
			
			// aapt resource value: 0x7F0E103B
			public static int fragment_favorite_products = 2131628091;
			
			// aapt resource value: 0x7F0E103C
			public static int fragment_location_list = 2131628092;
			
			// aapt resource value: 0x7F0E103D
			public static int fragment_location_map = 2131628093;
			
			// aapt resource value: 0x7F0E8036
			public static int fragment_map = 2131656758;
			
			// aapt resource value: 0x7F0E8037
			public static int fragment_my_rewards_unlock_gift_control = 2131656759;
			
			// aapt resource value: 0x7F0E8038
			public static int fragment_onboarding_pages_dietaryrestrictions = 2131656760;
			
			// aapt resource value: 0x7F0E8039
			public static int fragment_orderreview = 2131656761;
			
			// aapt resource value: 0x7F0E103E
			public static int fragment_profile = 2131628094;
			
			// aapt resource value: 0x7F0E103F
			public static int fragment_recent_orders = 2131628095;
			
			// aapt resource value: 0x7F0E1040
			public static int fragment_recents_favorites = 2131628096;
			
			// aapt resource value: 0x7F0E1041
			public static int fragment_submenu = 2131628097;
			
			// aapt resource value: 0x7F0E1042
			public static int image_card = 2131628098;
			
			// aapt resource value: 0x7F0E200B
			public static int in_app_error_notification = 2131632139;
			
			// aapt resource value: 0x7F0E200C
			public static int in_app_message_notification = 2131632140;
			
			// aapt resource value: 0x7F0E803A
			public static int in_app_notification_layout = 2131656762;
			
			// aapt resource value: 0x7F0E803B
			public static int information_details_layout = 2131656763;
			
			// aapt resource value: 0x7F0E803C
			public static int ingredients_cell = 2131656764;
			
			// aapt resource value: 0x7F0E803D
			public static int ingredients_replacement_cell = 2131656765;
			
			// aapt resource value: 0x7F0E1043
			public static int inline_message = 2131628099;
			
			// aapt resource value: 0x7F0E803E
			public static int inline_message_view = 2131656766;
			
			// aapt resource value: 0x7F0E803F
			public static int item_addressdelivery = 2131656767;
			
			// aapt resource value: 0x7F0E8040
			public static int item_favorite_product = 2131656768;
			
			// aapt resource value: 0x7F0E8041
			public static int item_my_offer = 2131656769;
			
			// aapt resource value: 0x7F0E8042
			public static int item_order_checkout_reward = 2131656770;
			
			// aapt resource value: 0x7F0E8043
			public static int item_payment_method = 2131656771;
			
			// aapt resource value: 0x7F0E8044
			public static int item_payment_option_gift_card = 2131656772;
			
			// aapt resource value: 0x7F0E8045
			public static int item_promocode_card = 2131656773;
			
			// aapt resource value: 0x7F0E8046
			public static int item_rewards_list_image = 2131656774;
			
			// aapt resource value: 0x7F0E8047
			public static int join_guest_painter_view = 2131656775;
			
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
			
			// aapt resource value: 0x7F0E8048
			public static int layout_order_change_payment_method_add_credit_card_dialog = 2131656776;
			
			// aapt resource value: 0x7F0E8049
			public static int layout_order_change_payment_method_add_gift_card_dialog = 2131656777;
			
			// aapt resource value: 0x7F0E804A
			public static int layout_order_special_instructions = 2131656778;
			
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
			
			// aapt resource value: 0x7F0E804B
			public static int location_list_header = 2131656779;
			
			// aapt resource value: 0x7F0E804C
			public static int location_list_item = 2131656780;
			
			// aapt resource value: 0x7F0E804D
			public static int loyalty_points_control = 2131656781;
			
			// aapt resource value: 0x7F0E200D
			public static int maintenance = 2131632141;
			
			// aapt resource value: 0x7F0E104F
			public static int manual_entering_reward = 2131628111;
			
			// aapt resource value: 0x7F0E804E
			public static int map_activity = 2131656782;
			
			// aapt resource value: 0x7F0E804F
			public static int menu_featured_header = 2131656783;
			
			// aapt resource value: 0x7F0E8050
			public static int menu_fragment = 2131656784;
			
			// aapt resource value: 0x7F0E8051
			public static int menu_item = 2131656785;
			
			// aapt resource value: 0x7F0E8052
			public static int my_offers = 2131656786;
			
			// aapt resource value: 0x7F0E1050
			public static int navigation_button = 2131628112;
			
			// aapt resource value: 0x7F0E8053
			public static int navigation_button_control = 2131656787;
			
			// aapt resource value: 0x7F0E8054
			public static int nutrition_facts_child_item_cell = 2131656788;
			
			// aapt resource value: 0x7F0E8055
			public static int nutrition_facts_hierarchical_item_cell = 2131656789;
			
			// aapt resource value: 0x7F0E8056
			public static int nutrition_facts_plain_item_cell = 2131656790;
			
			// aapt resource value: 0x7F0E8057
			public static int nutrition_facts_view = 2131656791;
			
			// aapt resource value: 0x7F0E1051
			public static int order_confirmation = 2131628113;
			
			// aapt resource value: 0x7F0E1052
			public static int order_confirmation_info = 2131628114;
			
			// aapt resource value: 0x7F0E8058
			public static int order_confirmation_layout = 2131656792;
			
			// aapt resource value: 0x7F0E8059
			public static int order_confirmation_price_view = 2131656793;
			
			// aapt resource value: 0x7F0E805A
			public static int order_confirmation_receipt_ingedient_cell = 2131656794;
			
			// aapt resource value: 0x7F0E1053
			public static int order_confirmation_rewards = 2131628115;
			
			// aapt resource value: 0x7F0E1054
			public static int order_confirmation_summary = 2131628116;
			
			// aapt resource value: 0x7F0E1055
			public static int order_confirmation_summary_item = 2131628117;
			
			// aapt resource value: 0x7F0E1056
			public static int order_confirmation_summary_product = 2131628118;
			
			// aapt resource value: 0x7F0E805B
			public static int order_price_view = 2131656795;
			
			// aapt resource value: 0x7F0E1057
			public static int order_promo_code = 2131628119;
			
			// aapt resource value: 0x7F0E805C
			public static int order_review_product_item_view = 2131656796;
			
			// aapt resource value: 0x7F0E1058
			public static int order_tip_item = 2131628120;
			
			// aapt resource value: 0x7F0E200E
			public static int order_total_item = 2131632142;
			
			// aapt resource value: 0x7F0E1059
			public static int order_type = 2131628121;
			
			// aapt resource value: 0x7F0E105A
			public static int order_type_item = 2131628122;
			
			// aapt resource value: 0x7F0E805D
			public static int page_indicator_view = 2131656797;
			
			// aapt resource value: 0x7F0E105B
			public static int payment_details = 2131628123;
			
			// aapt resource value: 0x7F0E105C
			public static int pickup_options = 2131628124;
			
			// aapt resource value: 0x7F0E105D
			public static int pickup_options_description_item = 2131628125;
			
			// aapt resource value: 0x7F0E105E
			public static int pickup_options_item = 2131628126;
			
			// aapt resource value: 0x7F0E805E
			public static int points_description_view = 2131656798;
			
			// aapt resource value: 0x7F0E805F
			public static int productBoostLibrary_cellview = 2131656799;
			
			// aapt resource value: 0x7F0E8060
			public static int product_detail_size_cell_layout = 2131656800;
			
			// aapt resource value: 0x7F0E8061
			public static int promo_code_button = 2131656801;
			
			// aapt resource value: 0x7F0E8062
			public static int promocode_to_reward_or_offer_replacement_layout = 2131656802;
			
			// aapt resource value: 0x7F0E105F
			public static int prompt = 2131628127;
			
			// aapt resource value: 0x7F0E8063
			public static int qr_code_view = 2131656803;
			
			// aapt resource value: 0x7F0E1060
			public static int redeem_in_store = 2131628128;
			
			// aapt resource value: 0x7F0E1061
			public static int redeem_reward = 2131628129;
			
			// aapt resource value: 0x7F0E1062
			public static int refer_friend = 2131628130;
			
			// aapt resource value: 0x7F0E1063
			public static int reward_details = 2131628131;
			
			// aapt resource value: 0x7F0E8064
			public static int reward_guest_state_layout = 2131656804;
			
			// aapt resource value: 0x7F0E8065
			public static int reward_join_guest_view = 2131656805;
			
			// aapt resource value: 0x7F0E1064
			public static int reward_qr_code = 2131628132;
			
			// aapt resource value: 0x7F0E8066
			public static int reward_tab_badge = 2131656806;
			
			// aapt resource value: 0x7F0E8067
			public static int rewards_and_offers_section_offer_item = 2131656807;
			
			// aapt resource value: 0x7F0E8068
			public static int rewards_and_offers_section_reward_item = 2131656808;
			
			// aapt resource value: 0x7F0E8069
			public static int rewards_container_view = 2131656809;
			
			// aapt resource value: 0x7F0E806A
			public static int rewards_description_flyout_fragment = 2131656810;
			
			// aapt resource value: 0x7F0E806B
			public static int rewards_footer_view = 2131656811;
			
			// aapt resource value: 0x7F0E806C
			public static int rewards_fragment = 2131656812;
			
			// aapt resource value: 0x7F0E1065
			public static int rewards_history = 2131628133;
			
			// aapt resource value: 0x7F0E806D
			public static int rewards_history_cell_layout = 2131656813;
			
			// aapt resource value: 0x7F0E806E
			public static int rewards_history_fragment_layout = 2131656814;
			
			// aapt resource value: 0x7F0E806F
			public static int rewards_item_view = 2131656815;
			
			// aapt resource value: 0x7F0E8070
			public static int rewards_terms_and_codition_dialog_content_view = 2131656816;
			
			// aapt resource value: 0x7F0E8071
			public static int rewardsandoffersview = 2131656817;
			
			// aapt resource value: 0x7F0E1066
			public static int scan_barcode = 2131628134;
			
			// aapt resource value: 0x7F0E1067
			public static int scan_barcode_overlay = 2131628135;
			
			// aapt resource value: 0x7F0E200F
			public static int scrollable_empty_state = 2131632143;
			
			// aapt resource value: 0x7F0E1068
			public static int select_car_item = 2131628136;
			
			// aapt resource value: 0x7F0E8072
			public static int selection_control = 2131656818;
			
			// aapt resource value: 0x7F0E8073
			public static int shared_control_search_bar = 2131656819;
			
			// aapt resource value: 0x7F0E8074
			public static int shared_control_secure_toggle_edittext = 2131656820;
			
			// aapt resource value: 0x7F0E8075
			public static int submit_receipt_view = 2131656821;
			
			// aapt resource value: 0x7F0E1069
			public static int table_side_number = 2131628137;
			
			// aapt resource value: 0x7F0E2010
			public static int text_input_layout = 2131632144;
			
			// aapt resource value: 0x7F0E2011
			public static int two_options_flyout = 2131632145;
			
			// aapt resource value: 0x7F0E8076
			public static int unauthorized_activity = 2131656822;
			
			// aapt resource value: 0x7F0E2012
			public static int upsell_picker = 2131632146;
			
			// aapt resource value: 0x7F0E2013
			public static int upsell_picker_item = 2131632147;
			
			// aapt resource value: 0x7F0E8077
			public static int view_clearable_edit_text = 2131656823;
			
			// aapt resource value: 0x7F0E8078
			public static int view_empty_state = 2131656824;
			
			// aapt resource value: 0x7F0E8079
			public static int view_empty_state_scrollable = 2131656825;
			
			// aapt resource value: 0x7F0E807A
			public static int view_extended_navigation_button = 2131656826;
			
			// aapt resource value: 0x7F0E807B
			public static int view_favorite_product_catalog = 2131656827;
			
			// aapt resource value: 0x7F0E807C
			public static int view_group_header = 2131656828;
			
			// aapt resource value: 0x7F0E807D
			public static int view_guest_user_promo = 2131656829;
			
			// aapt resource value: 0x7F0E807E
			public static int view_info_field_with_navigate = 2131656830;
			
			// aapt resource value: 0x7F0E807F
			public static int view_information = 2131656831;
			
			// aapt resource value: 0x7F0E8080
			public static int view_loading_aware_button = 2131656832;
			
			// aapt resource value: 0x7F0E8081
			public static int view_order_checkout_product = 2131656833;
			
			// aapt resource value: 0x7F0E8082
			public static int view_recentOrders = 2131656834;
			
			// aapt resource value: 0x7F0E8083
			public static int view_recent_orders_footer = 2131656835;
			
			// aapt resource value: 0x7F0E8084
			public static int view_recent_orders_header = 2131656836;
			
			// aapt resource value: 0x7F0E8085
			public static int view_recent_orders_product = 2131656837;
			
			// aapt resource value: 0x7F0E8086
			public static int view_recycler_menu_category_header = 2131656838;
			
			// aapt resource value: 0x7F0E8087
			public static int view_recycler_menu_category_preview_cell = 2131656839;
			
			// aapt resource value: 0x7F0E8088
			public static int view_recycler_menu_category_product_cell = 2131656840;
			
			// aapt resource value: 0x7F0E8089
			public static int view_retry_state = 2131656841;
			
			// aapt resource value: 0x7F0E808A
			public static int view_store_details = 2131656842;
			
			// aapt resource value: 0x7F0E808B
			public static int view_success_state = 2131656843;
			
			// aapt resource value: 0x7F0E808C
			public static int welcome_activity = 2131656844;
			
			// aapt resource value: 0x7F0E8100
			public static int fragment_onboarding_page = 2131656960;
			
			// aapt resource value: 0x7F0E8101
			public static int activity_onboarding = 2131656961;
			
			// aapt resource value: 0x7F0E8102
			public static int activity_onboarding_intro = 2131656962;
			
			// aapt resource value: 0x7F0E8103
			public static int activity_onboarding_outro = 2131656963;
			
			// aapt resource value: 0x7F0E8104
			public static int fragment_home = 2131656964;
			
			// aapt resource value: 0x7F0E8105
			public static int fragment_menu_search = 2131656965;
			
			// aapt resource value: 0x7F0E8106
			public static int activity_product_customization = 2131656966;
			
			// aapt resource value: 0x7F0E8107
			public static int activity_store_details = 2131656967;
			// aapt resource value: 0x7F0E808D
			public static int activity_payment_options = 2131656845;
			// aapt resource value: 0x7f0e8108F0E808D
			public static int menu_category_fragment = 2131656968;
			
			// aapt resource value: 0x7F0E808E
			public static int OrderCheckoutActivity = 2131656846;
			
			// aapt resource value: 0x7F0E8109
			public static int fragment_ingredient_substitution = 2131656969;
			
			// aapt resource value: 0x7F0E810A
			public static int ingredient_substitution_cell = 2131656970;
			
			// aapt resource value: 0x7F0E810B
			public static int fragment_ingredient_replacement = 2131656971;
			
			// aapt resource value: 0x7F0E810C
			public static int ingredient_replacement_cell = 2131656972;
			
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
			
			// aapt resource value: 0x7F0D8000
			public static int Favorite = 2131591168;
			
			// aapt resource value: 0x7F0D8001
			public static int order_Toolbar = 2131591169;
			
			// aapt resource value: 0x7F0D8002
			public static int people_list_menu = 2131591170;
			
			// aapt resource value: 0x7F108100
			public static int bottom_tab_bar = 2131787008;
			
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
			
			// aapt resource value: 0x7F108000
			public static int ic_launcher = 2131787776;
			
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
			
			// aapt resource value: 0x7F138000
			public static int LoginActivityTitle = 2131984384;
			
			// aapt resource value: 0x7F138001
			public static int accountinfo_changepassword_title = 2131984385;
			
			// aapt resource value: 0x7F138002
			public static int barcode_activity_title = 2131984386;
			
			// aapt resource value: 0x7F138003
			public static int forget_password_title = 2131984387;
			
			// aapt resource value: 0x7F138004
			public static int migration_loyalty_point_success_title = 2131984388;
			
			// aapt resource value: 0x7F138005
			public static int migration_loyalty_point_title = 2131984389;
			
			// aapt resource value: 0x7F138006
			public static int pickup_time_title = 2131984390;
			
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
			
			// aapt resource value: 0x7F138007
			public static int payment_options_title = 2131984391;
			
			// aapt resource value: 0x7F138008
			public static int payment_options_edit = 2131984392;
			
			// aapt resource value: 0x7F138009
			public static int payment_options_done = 2131984393;
			
			// aapt resource value: 0x7F13800A
			public static int payment_options_empty_state = 2131984394;
			
			// aapt resource value: 0x7F13800B
			public static int unauthorized_go_to_welcome = 2131984395;
			
			// aapt resource value: 0x7F13800C
			public static int continue_with_facebook = 2131984396;
			
			// aapt resource value: 0x7F13800D
			public static int order_here = 2131984397;
			
			// aapt resource value: 0x7F13800E
			public static int login_first_error_text = 2131984398;
			
			// aapt resource value: 0x7F13800F
			public static int login_split_error_text = 2131984399;
			
			// aapt resource value: 0x7F138010
			public static int login_login_button = 2131984400;
			
			// aapt resource value: 0x7F138011
			public static int login_forgotpassword_button = 2131984401;
			
			// aapt resource value: 0x7F138012
			public static int change_password_submit_button_text = 2131984402;
			
			// aapt resource value: 0x7F138013
			public static int update_application_go_to_store_button = 2131984403;
			
			// aapt resource value: 0x7F138014
			public static int migration_loyalty_points_continue_button_text = 2131984404;
			
			// aapt resource value: 0x7F138015
			public static int migration_loyalty_points_maybe_later_button_text = 2131984405;
			
			// aapt resource value: 0x7F138016
			public static int migration_loyalty_points_verify_complete_button_text = 2131984406;
			
			// aapt resource value: 0x7F138017
			public static int migration_loyalty_points_verify_resend_code_button_text = 2131984407;
			
			// aapt resource value: 0x7F138018
			public static int migration_loyalty_points_success_submit_button_text = 2131984408;
			
			// aapt resource value: 0x7F138019
			public static int account_info_save_changes_button_text = 2131984409;
			
			// aapt resource value: 0x7F13801A
			public static int account_change_password_text = 2131984410;
			
			// aapt resource value: 0x7F13801B
			public static int rewards_viewrewardshistory_button = 2131984411;
			
			// aapt resource value: 0x7F13801C
			public static int rewards_terms_and_conditions_button_text = 2131984412;
			
			// aapt resource value: 0x7F13801D
			public static int forgot_password_forgot_button = 2131984413;
			
			// aapt resource value: 0x7F13801E
			public static int account_settings_dietary_save_changes_text = 2131984414;
			
			// aapt resource value: 0x7F13801F
			public static int orderpersonalinfo_save_button = 2131984415;
			
			// aapt resource value: 0x7F138020
			public static int addtip_button_title = 2131984416;
			
			// aapt resource value: 0x7F138021
			public static int barcode_enter_continue_button = 2131984417;
			
			// aapt resource value: 0x7F138022
			public static int barcode_success_submit_button = 2131984418;
			
			// aapt resource value: 0x7F138023
			public static int reward_couponsuccessthankyoubutton_text = 2131984419;
			
			// aapt resource value: 0x7F138024
			public static int order_fees_details_continue_button_title = 2131984420;
			
			// aapt resource value: 0x7F138025
			public static int map_searchinarea_button = 2131984421;
			
			// aapt resource value: 0x7F138026
			public static int map_isloading_text = 2131984422;
			
			// aapt resource value: 0x7F138027
			public static int orderreview_additems_button = 2131984423;
			
			// aapt resource value: 0x7F138028
			public static int orderreview_emptystate_button = 2131984424;
			
			// aapt resource value: 0x7F138029
			public static int rewardshistory_emptystate_button = 2131984425;
			
			// aapt resource value: 0x7F13802A
			public static int creditcard_addcard_button = 2131984426;
			
			// aapt resource value: 0x7F13802B
			public static int creditcard_savepayment_text = 2131984427;
			
			// aapt resource value: 0x7F13802C
			public static int addgiftcard_savepayment_text = 2131984428;
			
			// aapt resource value: 0x7F13802D
			public static int order_confirmation_order_done_button = 2131984429;
			
			// aapt resource value: 0x7F13802E
			public static int view_all_button = 2131984430;
			
			// aapt resource value: 0x7F13802F
			public static int account_settings_migration_loyalty_point_button = 2131984431;
			
			// aapt resource value: 0x7F138030
			public static int error_state_button_text = 2131984432;
			
			// aapt resource value: 0x7F138031
			public static int retry_state_control_button_text = 2131984433;
			
			// aapt resource value: 0x7F138032
			public static int special_instructions_optional_text = 2131984434;
			
			// aapt resource value: 0x7F138033
			public static int order_checkout_add_promo_code_button_text = 2131984435;
			
			// aapt resource value: 0x7F138034
			public static int reward_available_points = 2131984436;
			
			// aapt resource value: 0x7F138035
			public static int productdetails_customization_header_text = 2131984437;
			
			// aapt resource value: 0x7F138036
			public static int signup_acceptterms_link_text = 2131984438;
			
			// aapt resource value: 0x7F138037
			public static int signup_acceptterms_text = 2131984439;
			
			// aapt resource value: 0x7F138038
			public static int signup_emailnotification_text = 2131984440;
			
			// aapt resource value: 0x7F138039
			public static int signup_smsnotification_text = 2131984441;
			
			// aapt resource value: 0x7F13803A
			public static int order_confirmation_join_guest_button = 2131984442;
			
			// aapt resource value: 0x7F13803B
			public static int messaging_preferences_header_text = 2131984443;
			
			// aapt resource value: 0x7F13803C
			public static int messaging_preferences_email_notifications_text = 2131984444;
			
			// aapt resource value: 0x7F13803D
			public static int onboarding_dietary_dairy = 2131984445;
			
			// aapt resource value: 0x7F13803E
			public static int onboarding_dietary_nuts = 2131984446;
			
			// aapt resource value: 0x7F13803F
			public static int onboarding_dietary_soy = 2131984447;
			
			// aapt resource value: 0x7F138040
			public static int reward_join_guest_description_text = 2131984448;
			
			// aapt resource value: 0x7F138100
			public static int addgiftcard_cardnumber_placeholder = 2131984640;
			
			// aapt resource value: 0x7F138101
			public static int addgiftcard_pincode_placeholder = 2131984641;
			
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
			
			// aapt resource value: 0x7F148000
			public static int AlertDialogTheme = 2132049920;
			
			// aapt resource value: 0x7F148001
			public static int AppTheme = 2132049921;
			
			// aapt resource value: 0x7F148002
			public static int AppTheme_NoActionBar = 2132049922;
			
			// aapt resource value: 0x7F148003
			public static int AppTheme_NoActionBar_Dark = 2132049923;
			
			// aapt resource value: 0x7F148004
			public static int AppTheme_NoWindowPreview = 2132049924;
			
			// aapt resource value: 0x7F148005
			public static int AppTheme_SplashScreen = 2132049925;
			
			// aapt resource value: 0x7F148006
			public static int Body2TextAppearance = 2132049926;
			
			// aapt resource value: 0x7F148007
			public static int Coupon = 2132049927;
			
			// aapt resource value: 0x7F148008
			public static int CustomerSatisfactionSurveyTheme = 2132049928;
			
			// aapt resource value: 0x7F148009
			public static int DatetimePicker = 2132049929;
			
			// aapt resource value: 0x7F14800A
			public static int DialogTheme = 2132049930;
			
			// aapt resource value: 0x7F14800B
			public static int Font_HelpText = 2132049931;
			
			// aapt resource value: 0x7F142000
			public static int FrameworkFlyoutDialogTheme = 2132025344;
			
			// aapt resource value: 0x7F14800C
			public static int FrameworkTheme = 2132049932;
			
			// aapt resource value: 0x7F14800D
			public static int FrameworkTheme_FullyTransparent = 2132049933;
			
			// aapt resource value: 0x7F14800E
			public static int FullScreenDialog = 2132049934;
			
			// aapt resource value: 0x7F14800F
			public static int InformationDetailsDialog = 2132049935;
			
			// aapt resource value: 0x7F148010
			public static int LocationListTheme = 2132049936;
			
			// aapt resource value: 0x7F148011
			public static int MenuDialogTheme = 2132049937;
			
			// aapt resource value: 0x7F148012
			public static int OrderCheckoutTheme = 2132049938;
			
			// aapt resource value: 0x7F14801E
			public static int OrderConfirmationTheme = 2132049950;
			
			// aapt resource value: 0x7F148013
			public static int RewardsDescriptionDialog = 2132049939;
			
			// aapt resource value: 0x7F148014
			public static int ScheduleTimeTheme = 2132049940;
			
			// aapt resource value: 0x7F148015
			public static int TextAppearance_CalleTro_Premier3_GreensCrush = 2132049941;
			
			// aapt resource value: 0x7F148016
			public static int TextAppearance_CalleTro_Premier4_RichRed = 2132049942;
			
			// aapt resource value: 0x7F148017
			public static int TextAppearance_CalleTro_Translations_Black = 2132049943;
			
			// aapt resource value: 0x7F148018
			public static int TextAppearance_CalleTro_Variant1_Red = 2132049944;
			
			// aapt resource value: 0x7F148019
			public static int TextAppearance_CalleTro_Variant2_Green = 2132049945;
			
			// aapt resource value: 0x7F14801A
			public static int TextAppearance_CalleTro_Variant2_Light = 2132049946;
			
			// aapt resource value: 0x7F14801B
			public static int TextAppearance_CalleTro_Variant3_Orange = 2132049947;
			
			// aapt resource value: 0x7F14801C
			public static int Text_OpenSans_Bold_White = 2132049948;
			
			// aapt resource value: 0x7F14801D
			public static int TransparentBottomSheetDialog = 2132049949;
			
			// aapt resource value: 0x7f14801fF14801E
			public static int styleBoldBlack14 = 2132049951;
			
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
			
			public static int[] EmptyStateView = new int[] {
					2131001345,
					2131001346,
					2131001347};
			
			// aapt resource value: 0
			public static int EmptyStateView_emptyStateDetails = 0;
			
			// aapt resource value: 1
			public static int EmptyStateView_emptyStateImageSrc = 1;
			
			// aapt resource value: 2
			public static int EmptyStateView_emptyStateTitle = 2;
			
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
			
			public static int[] GroupHeaderView = new int[] {
					2131001348};
			
			// aapt resource value: 0
			public static int GroupHeaderView_groupTitle = 0;
			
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
			
			public static int[] SecureToggleEditText = new int[] {
					2131001344,
					2131001349,
					2131001350,
					2131001351,
					2131001352};
			
			// aapt resource value: 0
			public static int SecureToggleEditText_editor_action = 0;
			
			// aapt resource value: 1
			public static int SecureToggleEditText_maxLength = 1;
			
			// aapt resource value: 2
			public static int SecureToggleEditText_next_focus_down_id = 2;
			
			// aapt resource value: 3
			public static int SecureToggleEditText_text_hint = 3;
			
			// aapt resource value: 4
			public static int SecureToggleEditText_text_input_type = 4;
			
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
