#pragma warning disable 1591

namespace WelneRo.Framework {
	
	
	public partial class Resource {
		
		public partial class Attribute {
			
			static Attribute() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Attribute() {
			}
			
			// aapt resource value: 0x7f042000
			public static int buttonDrawable = 2130976768;
			
			// aapt resource value: 0x7f042001
			public static int buttonVisibility = 2130976769;
			
			// aapt resource value: 0x7f042002
			public static int counterMaxLength = 2130976770;
			
			// aapt resource value: 0x7f042003
			public static int dropShadow = 2130976771;
			
			// aapt resource value: 0x7f042004
			public static int errorStateColor = 2130976772;
			
			// aapt resource value: 0x7f042005
			public static int hint = 2130976773;
			
			// aapt resource value: 0x7f042006
			public static int normalStateColor = 2130976774;
			
			public static int @readonly = 2130976775;
			
			// aapt resource value: 0x7f042008
			public static int required = 2130976776;
			
		}
		
		public partial class Dimension {
			
			static Dimension() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Dimension() {
			}
			
			// aapt resource value: 0x7f072000
			public static int inset1x = 2131173376;
			
			// aapt resource value: 0x7f072001
			public static int inset2x = 2131173377;
			
		}
		
		public partial class Drawable {
			
			static Drawable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable() {
			}
			
			// aapt resource value: 0x7f082000
			public static int top_bar_shadow_pattern = 2131238912;
			
		}
		
		public partial class Id {
			
			static Id() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
			
			// aapt resource value: 0x7f0b2000
			public static int activity_indicator_progress_bar = 2131435520;
			
			// aapt resource value: 0x7f0b2001
			public static int alert_flyout_accept_button = 2131435521;
			
			// aapt resource value: 0x7f0b2002
			public static int alert_flyout_description_text_view = 2131435522;
			
			// aapt resource value: 0x7f0b2003
			public static int alert_flyout_title_text_view = 2131435523;
			
			// aapt resource value: 0x7f0b2004
			public static int button_stack_primary_button = 2131435524;
			
			// aapt resource value: 0x7f0b2005
			public static int button_stack_secondary_button = 2131435525;
			
			// aapt resource value: 0x7f0b2006
			public static int close_button = 2131435526;
			
			// aapt resource value: 0x7f0b2007
			public static int confirmation_flyout_cancel_button = 2131435527;
			
			// aapt resource value: 0x7f0b2008
			public static int confirmation_flyout_continue_button = 2131435528;
			
			// aapt resource value: 0x7f0b2009
			public static int confirmation_flyout_description_text_view = 2131435529;
			
			// aapt resource value: 0x7f0b200a
			public static int confirmation_flyout_title_text_view = 2131435530;
			
			// aapt resource value: 0x7f0b200b
			public static int confirmation_flyout_warning_image_view = 2131435531;
			
			// aapt resource value: 0x7f0b200c
			public static int confirmation_flyout_warning_text_view = 2131435532;
			
			// aapt resource value: 0x7f0b200d
			public static int empty_state_action_button = 2131435533;
			
			// aapt resource value: 0x7f0b200e
			public static int empty_state_description_text_view = 2131435534;
			
			// aapt resource value: 0x7f0b200f
			public static int empty_state_item_activity_indicator_view = 2131435535;
			
			// aapt resource value: 0x7f0b2010
			public static int empty_state_item_empty_state_view = 2131435536;
			
			// aapt resource value: 0x7f0b2011
			public static int empty_state_thumbnail_image_view = 2131435537;
			
			// aapt resource value: 0x7f0b2012
			public static int empty_state_title_text_view = 2131435538;
			
			// aapt resource value: 0x7f0b2013
			public static int fee_details_button_stack_view = 2131435539;
			
			// aapt resource value: 0x7f0b2014
			public static int fee_details_description_text_view = 2131435540;
			
			// aapt resource value: 0x7f0b2015
			public static int fee_details_item_amount_text_view = 2131435541;
			
			// aapt resource value: 0x7f0b2016
			public static int fee_details_item_description_text_view = 2131435542;
			
			// aapt resource value: 0x7f0b2017
			public static int fee_details_item_name_text_view = 2131435543;
			
			// aapt resource value: 0x7f0b2018
			public static int fee_details_items_recycler_view = 2131435544;
			
			// aapt resource value: 0x7f0b2019
			public static int fee_details_title_text_view = 2131435545;
			
			// aapt resource value: 0x7f0b201a
			public static int flyout_activity_indicator_view = 2131435546;
			
			// aapt resource value: 0x7f0b201b
			public static int flyout_close_button = 2131435547;
			
			// aapt resource value: 0x7f0b201c
			public static int flyout_close_button1 = 2131435548;
			
			// aapt resource value: 0x7f0b201d
			public static int flyout_content_container = 2131435549;
			
			// aapt resource value: 0x7f0b201e
			public static int flyout_content_container1 = 2131435550;
			
			// aapt resource value: 0x7f0b201f
			public static int flyout_content_scrollview1 = 2131435551;
			
			// aapt resource value: 0x7f0b2020
			public static int flyout_disabling_view = 2131435552;
			
			// aapt resource value: 0x7f0b2021
			public static int in_app_error_notification_close_button = 2131435553;
			
			// aapt resource value: 0x7f0b2022
			public static int in_app_error_notification_message_text_view = 2131435554;
			
			// aapt resource value: 0x7f0b2023
			public static int in_app_message_notification_close_button = 2131435555;
			
			// aapt resource value: 0x7f0b2024
			public static int in_app_message_notification_message_text_view = 2131435556;
			
			// aapt resource value: 0x7f0b2025
			public static int maintenance_activity_indicator_view = 2131435557;
			
			// aapt resource value: 0x7f0b2026
			public static int maintenance_scrollable_empty_state_view = 2131435558;
			
			// aapt resource value: 0x7f0b2027
			public static int order_total_item_amount_text_view = 2131435559;
			
			// aapt resource value: 0x7f0b2028
			public static int order_total_item_info_button = 2131435560;
			
			// aapt resource value: 0x7f0b2029
			public static int order_total_item_name_text_view = 2131435561;
			
			// aapt resource value: 0x7f0b202a
			public static int scrollable_empty_state_empty_state_view = 2131435562;
			
			// aapt resource value: 0x7f0b202b
			public static int text_input_layout_button = 2131435563;
			
			// aapt resource value: 0x7f0b202c
			public static int text_input_layout_counter_text_view = 2131435564;
			
			// aapt resource value: 0x7f0b202d
			public static int text_input_layout_edit_text_container_layout = 2131435565;
			
			// aapt resource value: 0x7f0b202e
			public static int text_input_layout_error_image_view = 2131435566;
			
			// aapt resource value: 0x7f0b202f
			public static int text_input_layout_error_message_text_view = 2131435567;
			
			// aapt resource value: 0x7f0b2030
			public static int text_input_layout_helper_text_text_view = 2131435568;
			
			// aapt resource value: 0x7f0b2031
			public static int text_input_layout_title_text_view = 2131435569;
			
			// aapt resource value: 0x7f0b2032
			public static int text_input_layout_underline_view = 2131435570;
			
			// aapt resource value: 0x7f0b2033
			public static int two_options_flyout_message_text_view = 2131435571;
			
			// aapt resource value: 0x7f0b2034
			public static int two_options_flyout_option1_button = 2131435572;
			
			// aapt resource value: 0x7f0b2035
			public static int two_options_flyout_option2_button = 2131435573;
			
			// aapt resource value: 0x7f0b2036
			public static int two_options_flyout_title_text_view = 2131435574;
			
			// aapt resource value: 0x7f0b2037
			public static int two_options_flyout_warning_image_view = 2131435575;
			
			// aapt resource value: 0x7f0b2038
			public static int two_options_flyout_warning_text_view = 2131435576;
			
			// aapt resource value: 0x7f0b2039
			public static int upsell_picker_button_stack_view = 2131435577;
			
			// aapt resource value: 0x7f0b203a
			public static int upsell_picker_cancel_button = 2131435578;
			
			// aapt resource value: 0x7f0b203b
			public static int upsell_picker_continue_button = 2131435579;
			
			// aapt resource value: 0x7f0b203c
			public static int upsell_picker_cost_and_calories_text_view = 2131435580;
			
			// aapt resource value: 0x7f0b203d
			public static int upsell_picker_image_view = 2131435581;
			
			// aapt resource value: 0x7f0b203e
			public static int upsell_picker_items_recycler_view = 2131435582;
			
			// aapt resource value: 0x7f0b203f
			public static int upsell_picker_name_text_view = 2131435583;
			
			// aapt resource value: 0x7f0b2040
			public static int upsell_picker_selection_icon_image_view = 2131435584;
			
			// aapt resource value: 0x7f0b2041
			public static int upsell_picker_title_text_view = 2131435585;
			
			// aapt resource value: 0x7f0b2042
			public static int web_view = 2131435586;
			
			// aapt resource value: 0x7f0b2043
			public static int date_time_picker_date_picker = 2131435587;
			
			// aapt resource value: 0x7f0b2044
			public static int date_time_picker_time_picker = 2131435588;
			
			// aapt resource value: 0x7f0b2045
			public static int date_time_picker_done_button = 2131435589;
			
		}
		
		public partial class Layout {
			
			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
			
			// aapt resource value: 0x7f0e2000
			public static int activity_indicator = 2131632128;
			
			// aapt resource value: 0x7f0e2001
			public static int alert_flyout = 2131632129;
			
			// aapt resource value: 0x7f0e2002
			public static int button_stack_horizontal_end = 2131632130;
			
			// aapt resource value: 0x7f0e2003
			public static int button_stack_vertical_fill = 2131632131;
			
			// aapt resource value: 0x7f0e2004
			public static int confirmation_flyout = 2131632132;
			
			// aapt resource value: 0x7f0e2005
			public static int customer_satisfaction_survey = 2131632133;
			
			// aapt resource value: 0x7f0e2006
			public static int empty_state = 2131632134;
			
			// aapt resource value: 0x7f0e2007
			public static int fee_details = 2131632135;
			
			// aapt resource value: 0x7f0e2008
			public static int fee_details_item = 2131632136;
			
			// aapt resource value: 0x7f0e2009
			public static int flyout = 2131632137;
			
			// aapt resource value: 0x7f0e200a
			public static int flyout1 = 2131632138;
			
			// aapt resource value: 0x7f0e200b
			public static int in_app_error_notification = 2131632139;
			
			// aapt resource value: 0x7f0e200c
			public static int in_app_message_notification = 2131632140;
			
			// aapt resource value: 0x7f0e200d
			public static int maintenance = 2131632141;
			
			// aapt resource value: 0x7f0e200e
			public static int order_total_item = 2131632142;
			
			// aapt resource value: 0x7f0e200f
			public static int scrollable_empty_state = 2131632143;
			
			// aapt resource value: 0x7f0e2010
			public static int text_input_layout = 2131632144;
			
			// aapt resource value: 0x7f0e2011
			public static int two_options_flyout = 2131632145;
			
			// aapt resource value: 0x7f0e2012
			public static int upsell_picker = 2131632146;
			
			// aapt resource value: 0x7f0e2013
			public static int upsell_picker_item = 2131632147;
			
			// aapt resource value: 0x7f0e2014
			public static int date_time_picker = 2131632148;
			
		}
		
		public partial class String {
			
			static String() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String() {
			}
			
			// aapt resource value: 0x7f132000
			public static int upsell_picker_cancel = 2131959808;
			
			// aapt resource value: 0x7f132001
			public static int upsell_picker_continue = 2131959809;
			
		}
		
		public partial class Style {
			
			static Style() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style() {
			}
			
			// aapt resource value: 0x7f142000
			public static int FrameworkFlyoutDialogTheme = 2132025344;
			
		}
		
		public partial class Styleable {
			
			public static int[] FrameworkAppBarLayout = new int[] {
					2130976771};
			
			// aapt resource value: 0
			public static int FrameworkAppBarLayout_dropShadow = 0;
			
			public static int[] FrameworkButton = new int[] {
					2130976771};
			
			// aapt resource value: 0
			public static int FrameworkButton_dropShadow = 0;
			
			public static int[] FrameworkTextInputLayout = new int[] {
					2130976768, 2130976769, 2130976770, 2130976772, 2130976773, 2130976774, 2130976775, 2130976776};
			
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
			
		}
		
	}
}
#pragma warning restore 1591
