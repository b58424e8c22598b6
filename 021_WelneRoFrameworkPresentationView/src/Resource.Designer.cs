#pragma warning disable 1591

namespace WelneRo.Framework.Presentation {
	
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "13.2.0.93")]
	public partial class Resource {
		
		public partial class Attribute {
			
			static Attribute() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Attribute() {
			}
			
			// aapt resource value: 0x7f041000
			public static int background = 2130972672;
			
			// aapt resource value: 0x7f041001
			public static int descriptionText = 2130972673;
			
			// aapt resource value: 0x7f041002
			public static int errorColor = 2130972674;
			
			// aapt resource value: 0x7f041003
			public static int leftIcon = 2130972675;
			
			// aapt resource value: 0x7f041004
			public static int leftIconPadding = 2130972676;
			
			// aapt resource value: 0x7f041005
			public static int leftIconSize = 2130972677;
			
			// aapt resource value: 0x7f041006
			public static int onBackgroundColor = 2130972678;
			
			// aapt resource value: 0x7f041007
			public static int onSurfaceVariant2Color = 2130972679;
			
			// aapt resource value: 0x7f041008
			public static int src = 2130972680;
			
			// aapt resource value: 0x7f041009
			public static int text = 2130972681;
			
			// aapt resource value: 0x7f04100a
			public static int textColor = 2130972682;
			
			// aapt resource value: 0x7f04100b
			public static int timeText = 2130972683;
			
		}
		
		public partial class Color {
			
			static Color() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Color() {
			}
			
			// aapt resource value: 0x7f061000
			public static int transparent = 2131103744;
			
		}
		
		public partial class Dimension {
			
			static Dimension() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Dimension() {
			}
			
			// aapt resource value: 0x7f071000
			public static int basket_product_cell_image_height = 2131169280;
			
			// aapt resource value: 0x7f071001
			public static int basket_product_cell_image_width = 2131169281;
			
			// aapt resource value: 0x7f071002
			public static int size13_5x = 2131169282;
			
			// aapt resource value: 0x7f071003
			public static int size20_5x = 2131169283;
			
			// aapt resource value: 0x7f071004
			public static int size5_5x = 2131169284;
			
			// aapt resource value: 0x7f071005
			public static int size8_5x = 2131169285;
			
		}
		
		public partial class Drawable {
			
			static Drawable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable() {
			}
			
			// aapt resource value: 0x7f081000
			public static int ic_alert_24 = 2131234816;
			
			// aapt resource value: 0x7f081001
			public static int ic_back_24 = 2131234817;
			
			// aapt resource value: 0x7f081002
			public static int ic_caution_24 = 2131234818;
			
			// aapt resource value: 0x7f081003
			public static int ic_disclosure_indicator_small_24 = 2131234819;
			
			// aapt resource value: 0x7f081004
			public static int ic_edit_24 = 2131234820;
			
			// aapt resource value: 0x7f081005
			public static int ic_favorite_empty_24 = 2131234821;
			
			// aapt resource value: 0x7f081006
			public static int ic_favorite_filled_24 = 2131234822;
			
			// aapt resource value: 0x7f081007
			public static int ic_password_eye_closed_24 = 2131234823;
			
			// aapt resource value: 0x7f081008
			public static int ic_password_eye_closed_error_24 = 2131234824;
			
			// aapt resource value: 0x7f081009
			public static int ic_password_eye_open_24 = 2131234825;
			
			// aapt resource value: 0x7f08100a
			public static int ic_password_eye_open_error_24 = 2131234826;
			
			// aapt resource value: 0x7f08100b
			public static int ic_remove_24 = 2131234827;
			
			// aapt resource value: 0x7f08100c
			public static int ic_remove_secondary_24 = 2131234828;
			
			// aapt resource value: 0x7f08100d
			public static int ic_save_24 = 2131234829;
			
			// aapt resource value: 0x7f08100e
			public static int ic_search_24 = 2131234830;
			
			// aapt resource value: 0x7f08100f
			public static int ic_selector_active_24 = 2131234831;
			
			// aapt resource value: 0x7f081010
			public static int ic_selector_default_24 = 2131234832;
			
			// aapt resource value: 0x7f081c02
			public static int img_credit_card_dark_36 = 2131237890;
			
			// aapt resource value: 0x7f081011
			public static int img_credit_card_light_36 = 2131234833;
			
			// aapt resource value: 0x7f081012
			public static int img_empty_state_dark_120 = 2131234834;
			
			// aapt resource value: 0x7f081013
			public static int img_empty_state_light_120 = 2131234835;
			
			// aapt resource value: 0x7f081014
			public static int img_gift_card_36 = 2131234836;
			
			// aapt resource value: 0x7f081c03
			public static int img_google_pay_icon = 2131237891;
			
			// aapt resource value: 0x7f081015
			public static int img_guest_empty_state_dark_120 = 2131234837;
			
			// aapt resource value: 0x7f081016
			public static int img_guest_empty_state_light_120 = 2131234838;
			
			// aapt resource value: 0x7f081017
			public static int img_order_type_delivery_120 = 2131234839;
			
			// aapt resource value: 0x7f081018
			public static int img_order_type_pickup_120 = 2131234840;
			
			// aapt resource value: 0x7f081019
			public static int img_order_type_table_side_120 = 2131234841;
			
			// aapt resource value: 0x7f08101a
			public static int img_pickup_curbside_120 = 2131234842;
			
			// aapt resource value: 0x7f08101b
			public static int img_pickup_station_120 = 2131234843;
			
			// aapt resource value: 0x7f08101c
			public static int img_pickup_window_120 = 2131234844;
			
			// aapt resource value: 0x7f08101d
			public static int img_pin_closed_48 = 2131234845;
			
			// aapt resource value: 0x7f081c01
			public static int img_pin_closed_online_48 = 2131237889;
			
			// aapt resource value: 0x7f08101e
			public static int img_pin_opened_48 = 2131234846;
			
			// aapt resource value: 0x7f081c00
			public static int img_pin_opened_online_48 = 2131237888;
			
			
			
			
		}
		
		public partial class Id {
			
			static Id() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
			
			// aapt resource value: 0x7f0b1000
			public static int BackToMapImageButton = 2131431424;
			
			// aapt resource value: 0x7f0b1001
			public static int ChangeMapModeImageButton = 2131431425;
			
			// aapt resource value: 0x7f0b1002
			public static int LoadingLayout = 2131431426;
			
			// aapt resource value: 0x7f0b1003
			public static int SearchBar = 2131431427;
			
			// aapt resource value: 0x7f0b1004
			public static int StoreDetailsNoDistanceView = 2131431428;
			
			// aapt resource value: 0x7f0b1005
			public static int StoreListRecyclerView = 2131431429;
			
			// aapt resource value: 0x7f0b1006
			public static int action_button = 2131431430;
			
			// aapt resource value: 0x7f0b1007
			public static int activity_indicator_view = 2131431431;
			
			// aapt resource value: 0x7f0b1008
			public static int activity_pickup_btn_continue = 2131431432;
			
			// aapt resource value: 0x7f0b1009
			public static int activity_pickup_info = 2131431433;
			
			// aapt resource value: 0x7f0b100a
			public static int activity_pickup_info_wrapper = 2131431434;
			
			// aapt resource value: 0x7f0b100b
			public static int activity_pickup_time_loading_view = 2131431435;
			
			// aapt resource value: 0x7f0b100c
			public static int activity_pickup_time_radio_group_mode = 2131431436;
			
			// aapt resource value: 0x7f0b100d
			public static int activity_pickup_time_selection_change_time = 2131431437;
			
			// aapt resource value: 0x7f0b100e
			public static int activity_pickup_time_selection_container = 2131431438;
			
			// aapt resource value: 0x7f0b100f
			public static int activity_pickup_time_selection_header = 2131431439;
			
			// aapt resource value: 0x7f0b1010
			public static int activity_pickup_time_selection_time = 2131431440;
			
			// aapt resource value: 0x7f0b1011
			public static int activity_pickup_time_title = 2131431441;
			
			// aapt resource value: 0x7f0b1012
			public static int activity_pickup_time_toolbar_main = 2131431442;
			
			// aapt resource value: 0x7f0b1013
			public static int add_credit_card_add_card_button = 2131431443;
			
			// aapt resource value: 0x7f0b1014
			public static int add_credit_card_card_number_text_input_layout = 2131431444;
			
			// aapt resource value: 0x7f0b1015
			public static int add_credit_card_expiration_date_text_input_layout = 2131431445;
			
			// aapt resource value: 0x7f0b1016
			public static int add_credit_card_full_name_text_input_layout = 2131431446;
			
			// aapt resource value: 0x7f0b1017
			public static int add_credit_card_save_card_checkbox = 2131431447;
			
			// aapt resource value: 0x7f0b1018
			public static int add_credit_card_save_card_group = 2131431448;
			
			// aapt resource value: 0x7f0b1019
			public static int add_credit_card_security_code_text_input_layout = 2131431449;
			
			// aapt resource value: 0x7f0b101a
			public static int add_credit_card_zip_code_text_input_layout = 2131431450;
			
			// aapt resource value: 0x7f0b1c23
			public static int add_gift_card_apply_button = 2131434531;
			
			// aapt resource value: 0x7f0b1c1e
			public static int add_gift_card_card_number_edit_text = 2131434526;
			
			// aapt resource value: 0x7f0b1c2f
			public static int add_gift_card_card_number_error_text_view = 2131434543;
			
			// aapt resource value: 0x7f0b1c20
			public static int add_gift_card_error_text_view = 2131434528;
			
			// aapt resource value: 0x7f0b1c1f
			public static int add_gift_card_pin_code_edit_text = 2131434527;
			
			// aapt resource value: 0x7f0b1c30
			public static int add_gift_card_pin_code_error_text_view = 2131434544;
			
			// aapt resource value: 0x7f0b1c22
			public static int add_gift_card_save_card_checkbox = 2131434530;
			
			// aapt resource value: 0x7f0b1c21
			public static int add_gift_card_save_card_group = 2131434529;
			
			// aapt resource value: 0x7f0b101b
			public static int alternative_screen_state_alternative_button = 2131431451;
			
			// aapt resource value: 0x7f0b101c
			public static int alternative_screen_state_alternative_description_text_view = 2131431452;
			
			// aapt resource value: 0x7f0b101d
			public static int alternative_screen_state_description_text_view = 2131431453;
			
			// aapt resource value: 0x7f0b101e
			public static int alternative_screen_state_image_image_view = 2131431454;
			
			// aapt resource value: 0x7f0b101f
			public static int alternative_screen_state_primary_button = 2131431455;
			
			// aapt resource value: 0x7f0b1020
			public static int alternative_screen_state_title_text_view = 2131431456;
			
			// aapt resource value: 0x7f0b1021
			public static int barcode_scan_close_imagebutton = 2131431457;
			
			// aapt resource value: 0x7f0b1c0d
			public static int basket_basket_button = 2131434509;
			
			// aapt resource value: 0x7f0b1022
			public static int basket_combo_bundle_footer_operations_view = 2131431458;
			
			// aapt resource value: 0x7f0b1023
			public static int basket_combo_bundle_header_favorite_button = 2131431459;
			
			// aapt resource value: 0x7f0b1024
			public static int basket_combo_bundle_header_name_text_view = 2131431460;
			
			// aapt resource value: 0x7f0b1025
			public static int basket_combo_bundle_header_price_text_view = 2131431461;
			
			// aapt resource value: 0x7f0b1026
			public static int basket_combo_bundle_product_custom_tag_view = 2131431462;
			
			// aapt resource value: 0x7f0b1027
			public static int basket_combo_bundle_product_customizations_text_view = 2131431463;
			
			// aapt resource value: 0x7f0b1028
			public static int basket_combo_bundle_product_favorite_state_view = 2131431464;
			
			// aapt resource value: 0x7f0b1029
			public static int basket_combo_bundle_product_image_view = 2131431465;
			
			// aapt resource value: 0x7f0b102a
			public static int basket_combo_bundle_product_size_text_view = 2131431466;
			
			// aapt resource value: 0x7f0b102b
			public static int basket_combo_bundle_product_title_text_view = 2131431467;
			
			// aapt resource value: 0x7f0b1c0e
			public static int basket_counter_text_view = 2131434510;
			
			// aapt resource value: 0x7f0b102c
			public static int cell_nutrition_information_calories_calories_value_textview = 2131431468;
			
			// aapt resource value: 0x7f0b102d
			public static int cell_nutrition_information_calories_serving_size_value_textview = 2131431469;
			
			// aapt resource value: 0x7f0b102e
			public static int cell_nutrition_information_header_name_textview = 2131431470;
			
			// aapt resource value: 0x7f0b102f
			public static int cell_nutrition_information_header_nutrition_name_textview = 2131431471;
			
			// aapt resource value: 0x7f0b1030
			public static int cell_nutrition_information_header_nutrition_percent_textview = 2131431472;
			
			// aapt resource value: 0x7f0b1031
			public static int cell_nutrition_information_header_nutrition_size_textview = 2131431473;
			
			// aapt resource value: 0x7f0b1032
			public static int cell_nutrition_information_nutrition_name_textview = 2131431474;
			
			// aapt resource value: 0x7f0b1033
			public static int cell_nutrition_information_nutrition_percent_textview = 2131431475;
			
			// aapt resource value: 0x7f0b1034
			public static int cell_nutrition_information_nutrition_size_textview = 2131431476;
			
			// aapt resource value: 0x7f0b1035
			public static int cell_nutrition_information_products_nutritions_recyclerview = 2131431477;
			
			// aapt resource value: 0x7f0b1036
			public static int cell_nutrition_information_subnutrition_name_textview = 2131431478;
			
			// aapt resource value: 0x7f0b1037
			public static int cell_nutrition_information_subnutrition_percent_textview = 2131431479;
			
			// aapt resource value: 0x7f0b1038
			public static int cell_nutrition_information_subnutrition_size_textview = 2131431480;
			
			// aapt resource value: 0x7f0b1039
			public static int cell_nutrition_information_subnutrition_stroke_view = 2131431481;
			
			// aapt resource value: 0x7f0b103a
			public static int cell_order_confirmation_summary_item = 2131431482;
			
			// aapt resource value: 0x7f0b103b
			public static int cell_order_confirmation_summary_product = 2131431483;
			
			// aapt resource value: 0x7f0b103c
			public static int cell_order_product_favorite_button = 2131431484;
			
			// aapt resource value: 0x7f0b103d
			public static int cell_order_product_operations_view = 2131431485;
			
			// aapt resource value: 0x7f0b103e
			public static int cell_order_product_price_textview = 2131431486;
			
			// aapt resource value: 0x7f0b103f
			public static int cell_payment_method_balance_textview = 2131431487;
			
			// aapt resource value: 0x7f0b1040
			public static int cell_payment_method_card_imageview = 2131431488;
			
			// aapt resource value: 0x7f0b1041
			public static int cell_payment_method_header_name_textview = 2131431489;
			
			// aapt resource value: 0x7f0b1042
			public static int cell_payment_method_number_textview = 2131431490;
			
			// aapt resource value: 0x7f0b1043
			public static int cell_payment_method_number_textview_legacy = 2131431491;
			
			// aapt resource value: 0x7f0b1044
			public static int cell_payment_method_replace_textview = 2131431492;
			
			// aapt resource value: 0x7f0b1045
			public static int cell_payment_method_replace_textview_legacy = 2131431493;
			
			// aapt resource value: 0x7f0b1046
			public static int cell_payment_method_right_space_view = 2131431494;
			
			// aapt resource value: 0x7f0b1047
			public static int cell_payment_method_state_imageview = 2131431495;
			
			// aapt resource value: 0x7f0b1048
			public static int cell_payment_method_state_imageview_legacy = 2131431496;
			
			// aapt resource value: 0x7f0b1049
			public static int cell_recent_order_date_textview = 2131431497;
			
			// aapt resource value: 0x7f0b104a
			public static int cell_recent_order_product_cost_textview = 2131431498;
			
			// aapt resource value: 0x7f0b104b
			public static int cell_recent_order_product_name_textview = 2131431499;
			
			// aapt resource value: 0x7f0b104c
			public static int cell_recent_order_product_options_textview = 2131431500;
			
			// aapt resource value: 0x7f0b104d
			public static int cell_recent_order_reorder_button = 2131431501;
			
			// aapt resource value: 0x7f0b104e
			public static int cell_recent_order_subtotal_cost_textview = 2131431502;
			
			// aapt resource value: 0x7f0b104f
			public static int cell_recents_favorites_indicator_view = 2131431503;
			
			// aapt resource value: 0x7f0b1050
			public static int cell_recents_favorites_name_textview = 2131431504;
			
			// aapt resource value: 0x7f0b1051
			public static int cell_rewards_history_date_textview = 2131431505;
			
			// aapt resource value: 0x7f0b1052
			public static int cell_rewards_history_description_textview = 2131431506;
			
			// aapt resource value: 0x7f0b1053
			public static int cell_rewards_history_event_type_textview = 2131431507;
			
			// aapt resource value: 0x7f0b1054
			public static int cell_submenu_category_name_text_view = 2131431508;
			
			// aapt resource value: 0x7f0b1055
			public static int cell_submenu_product_calories_textview = 2131431509;
			
			// aapt resource value: 0x7f0b1056
			public static int cell_submenu_product_cost_textview = 2131431510;
			
			// aapt resource value: 0x7f0b1057
			public static int cell_submenu_product_image_view = 2131431511;
			
			// aapt resource value: 0x7f0b1058
			public static int cell_submenu_product_name_text_view = 2131431512;
			
			// aapt resource value: 0x7f0b1059
			public static int cell_upsell_product_calories_textview = 2131431513;
			
			// aapt resource value: 0x7f0b105a
			public static int cell_upsell_product_cost_textview = 2131431514;
			
			// aapt resource value: 0x7f0b105b
			public static int cell_upsell_product_imageview = 2131431515;
			
			// aapt resource value: 0x7f0b105c
			public static int cell_upsell_product_name_textview = 2131431516;
			
			// aapt resource value: 0x7f0b105d
			public static int change_location_confirmation_button = 2131431517;
			
			// aapt resource value: 0x7f0b105e
			public static int change_location_confirmation_location_settings_view = 2131431518;
			
			// aapt resource value: 0x7f0b105f
			public static int change_payment_method_textview_legacy = 2131431519;
			
			// aapt resource value: 0x7f0b1060
			public static int checkout_payment_methods_credit_card_view = 2131431520;
			
			// aapt resource value: 0x7f0b1061
			public static int checkout_payment_methods_credit_card_view_legacy = 2131431521;
			
			// aapt resource value: 0x7f0b1c10
			public static int clearable_edit_text_image_button = 2131434512;
			
			// aapt resource value: 0x7f0b1c0f
			public static int clearable_edit_text_input_edit_text = 2131434511;
			
			// aapt resource value: 0x7f0b1062
			public static int contact_info_email_customtextinputlayout = 2131431522;
			
			// aapt resource value: 0x7f0b1063
			public static int contact_info_error_inlineMessageView = 2131431523;
			
			// aapt resource value: 0x7f0b1064
			public static int contact_info_first_name_customtextinputlayout = 2131431524;
			
			// aapt resource value: 0x7f0b1065
			public static int contact_info_last_name_customtextinputlayout = 2131431525;
			
			// aapt resource value: 0x7f0b1066
			public static int contact_info_navigationbutton = 2131431526;
			
			// aapt resource value: 0x7f0b1067
			public static int contact_info_phone_number_customtextinputlayout = 2131431527;
			
			// aapt resource value: 0x7f0b1068
			public static int contact_info_save_button = 2131431528;
			
			// aapt resource value: 0x7f0b1069
			public static int delivery_address_selection_activity_indicator_view = 2131431529;
			
			// aapt resource value: 0x7f0b106a
			public static int delivery_address_selection_address_description_text_view = 2131431530;
			
			// aapt resource value: 0x7f0b106b
			public static int delivery_address_selection_address_identifier_text_view = 2131431531;
			
			// aapt resource value: 0x7f0b106c
			public static int delivery_address_selection_addresses_recycler_view = 2131431532;
			
			// aapt resource value: 0x7f0b106d
			public static int delivery_address_selection_empty_state_item_empty_state_view = 2131431533;
			
			// aapt resource value: 0x7f0b106e
			public static int delivery_address_selection_name_text_view = 2131431534;
			
			// aapt resource value: 0x7f0b106f
			public static int delivery_address_selection_search_bar_view = 2131431535;
			
			// aapt resource value: 0x7f0b1070
			public static int delivery_address_selection_section_header_title_text_view = 2131431536;
			
			// aapt resource value: 0x7f0b1071
			public static int delivery_address_selection_title_textview = 2131431537;
			
			// aapt resource value: 0x7f0b1072
			public static int delivery_address_selection_toolbar = 2131431538;
			
			// aapt resource value: 0x7f0b1073
			public static int description_text_view = 2131431539;
			
			// aapt resource value: 0x7f0b1074
			public static int earn_points_activity_indicator_view = 2131431540;
			
			// aapt resource value: 0x7f0b1075
			public static int earn_points_place_in_store_container_view = 2131431541;
			
			// aapt resource value: 0x7f0b1076
			public static int earn_points_place_in_store_scan_barcode_button = 2131431542;
			
			// aapt resource value: 0x7f0b1077
			public static int earn_points_qr_code_view = 2131431543;
			
			// aapt resource value: 0x7f0b1078
			public static int earn_points_title_textview = 2131431544;
			
			// aapt resource value: 0x7f0b1079
			public static int earn_points_toolbar = 2131431545;
			
			// aapt resource value: 0x7f0b107a
			public static int emptyView = 2131431546;
			
			// aapt resource value: 0x7f0b107b
			public static int empty_scrollable_alternative_screen_state_component = 2131431547;
			
			// aapt resource value: 0x7f0b107c
			public static int empty_state_item_activity_indicator_view = 2131431548;
			
			// aapt resource value: 0x7f0b107d
			public static int empty_state_item_empty_state_view = 2131431549;
			
			// aapt resource value: 0x7f0b107e
			public static int favoriteProductAddToBasketLayout = 2131431550;
			
			// aapt resource value: 0x7f0b107f
			public static int favoriteProductButton = 2131431551;
			
			// aapt resource value: 0x7f0b1080
			public static int favoriteProductCustomizationTextView = 2131431552;
			
			// aapt resource value: 0x7f0b1081
			public static int favoriteProductDietaryRestrictionsLayout = 2131431553;
			
			// aapt resource value: 0x7f0b1082
			public static int favoriteProductDietaryRestrictionsTextView = 2131431554;
			
			// aapt resource value: 0x7f0b1083
			public static int favoriteProductImageView = 2131431555;
			
			// aapt resource value: 0x7f0b1084
			public static int favoriteProductNameTextView = 2131431556;
			
			// aapt resource value: 0x7f0b1085
			public static int favoriteProductSizeTextView = 2131431557;
			
			// aapt resource value: 0x7f0b1086
			public static int favorite_combo_bundle_action_button = 2131431558;
			
			// aapt resource value: 0x7f0b1087
			public static int favorite_combo_bundle_favorite_button = 2131431559;
			
			// aapt resource value: 0x7f0b1088
			public static int favorite_combo_bundle_name_text_view = 2131431560;
			
			// aapt resource value: 0x7f0b1089
			public static int favorite_combo_bundle_product_image_imageview = 2131431561;
			
			// aapt resource value: 0x7f0b108a
			public static int favorite_combo_bundle_product_name_textview = 2131431562;
			
			// aapt resource value: 0x7f0b108b
			public static int favorite_combo_bundle_product_options_textview = 2131431563;
			
			// aapt resource value: 0x7f0b108c
			public static int favorite_combo_bundle_product_size_textview = 2131431564;
			
			// aapt resource value: 0x7f0b108d
			public static int favorite_combo_bundle_products_recycler_view = 2131431565;
			
			// aapt resource value: 0x7f0b108e
			public static int favorite_location_confirmation_address_text_view = 2131431566;
			
			// aapt resource value: 0x7f0b108f
			public static int favorite_location_confirmation_cancel_button = 2131431567;
			
			// aapt resource value: 0x7f0b1090
			public static int favorite_location_confirmation_name_text_view = 2131431568;
			
			// aapt resource value: 0x7f0b1091
			public static int favorite_location_confirmation_set_as_favorite_button = 2131431569;
			
			// aapt resource value: 0x7f0b1092
			public static int favorite_location_remove_error_submit_button = 2131431570;
			
			// aapt resource value: 0x7f0b1093
			public static int favorite_product_action_button = 2131431571;
			
			// aapt resource value: 0x7f0b1094
			public static int favorite_product_header_textview = 2131431572;
			
			// aapt resource value: 0x7f0b1095
			public static int favorite_product_icon_imagebutton = 2131431573;
			
			// aapt resource value: 0x7f0b1096
			public static int favorite_product_image_imageview = 2131431574;
			
			// aapt resource value: 0x7f0b1097
			public static int favorite_product_name_textview = 2131431575;
			
			// aapt resource value: 0x7f0b1098
			public static int favorite_product_options_textview = 2131431576;
			
			// aapt resource value: 0x7f0b1099
			public static int favorite_product_size_textview = 2131431577;
			
			// aapt resource value: 0x7f0b109a
			public static int favorite_products_activity_indicator_view = 2131431578;
			
			// aapt resource value: 0x7f0b109b
			public static int favorite_products_empty_scrollable_alternative_screen_state_component = 2131431579;
			
			// aapt resource value: 0x7f0b109c
			public static int favorite_products_guest_scrollable_alternative_screen_state_component = 2131431580;
			
			// aapt resource value: 0x7f0b109d
			public static int favorite_products_recycler_view = 2131431581;
			
			// aapt resource value: 0x7f0b109e
			public static int flyout_activity_indicator_view = 2131431582;
			
			// aapt resource value: 0x7f0b109f
			public static int flyout_close_button = 2131431583;
			
			// aapt resource value: 0x7f0b10a0
			public static int flyout_close_button1 = 2131431584;
			
			// aapt resource value: 0x7f0b10a1
			public static int flyout_content_container = 2131431585;
			
			// aapt resource value: 0x7f0b10a2
			public static int flyout_content_container1 = 2131431586;
			
			// aapt resource value: 0x7f0b10a3
			public static int flyout_content_scrollview1 = 2131431587;
			
			// aapt resource value: 0x7f0b10a4
			public static int flyout_disabling_view = 2131431588;
			
			// aapt resource value: 0x7f0b10a5
			public static int gift_card_payment_methods_cards_recyclerView = 2131431589;
			
			// aapt resource value: 0x7f0b10a6
			public static int image_card_image_view = 2131431590;
			
			// aapt resource value: 0x7f0b10a7
			public static int indicator_progress_bar = 2131431591;
			
			// aapt resource value: 0x7f0b10a8
			public static int informationview_container_viewgroup = 2131431592;
			
			// aapt resource value: 0x7f0b10a9
			public static int informationview_description_textview = 2131431593;
			
			// aapt resource value: 0x7f0b10aa
			public static int informationview_icon_imageview = 2131431594;
			
			// aapt resource value: 0x7f0b10ab
			public static int inline_message_text = 2131431595;
			
			// aapt resource value: 0x7f0b10ac
			public static int layout_location_details_activity_indicator_view = 2131431596;
			
			// aapt resource value: 0x7f0b10ad
			public static int layout_location_details_map_fragment = 2131431597;
			
			// aapt resource value: 0x7f0b10ae
			public static int layout_location_details_select_button = 2131431598;
			
			// aapt resource value: 0x7f0b10af
			public static int layout_location_details_working_hours_recyclerview = 2131431599;
			
			// aapt resource value: 0x7f0b10b0
			public static int location_confirmation_action_button = 2131431600;
			
			// aapt resource value: 0x7f0b10b1
			public static int location_confirmation_change_button = 2131431601;
			
			// aapt resource value: 0x7f0b10b2
			public static int location_confirmation_confirm_button = 2131431602;
			
			// aapt resource value: 0x7f0b10b3
			public static int location_confirmation_delivery_from_description_text_view = 2131431603;
			
			// aapt resource value: 0x7f0b10b4
			public static int location_confirmation_delivery_from_status_text_view = 2131431604;
			
			// aapt resource value: 0x7f0b10b5
			public static int location_confirmation_delivery_from_time_text_view = 2131431605;
			
			// aapt resource value: 0x7f0b10b6
			public static int location_confirmation_delivery_from_title_text_view = 2131431606;
			
			// aapt resource value: 0x7f0b10b7
			public static int location_confirmation_delivery_from_view = 2131431607;
			
			// aapt resource value: 0x7f0b10b8
			public static int location_confirmation_delivery_to_description_text_view = 2131431608;
			
			// aapt resource value: 0x7f0b10b9
			public static int location_confirmation_delivery_to_title_text_view = 2131431609;
			
			// aapt resource value: 0x7f0b10ba
			public static int location_confirmation_delivery_to_view = 2131431610;
			
			// aapt resource value: 0x7f0b10bb
			public static int location_confirmation_location_settings_view = 2131431611;
			
			// aapt resource value: 0x7f0b10bc
			public static int location_confirmation_order_type_description_text_view = 2131431612;
			
			// aapt resource value: 0x7f0b10bd
			public static int location_confirmation_order_type_right_image_view = 2131431613;
			
			// aapt resource value: 0x7f0b10be
			public static int location_confirmation_order_type_title_text_view = 2131431614;
			
			// aapt resource value: 0x7f0b10bf
			public static int location_confirmation_order_type_view = 2131431615;
			
			// aapt resource value: 0x7f0b10c0
			public static int location_confirmation_subtitle_text_view = 2131431616;
			
			// aapt resource value: 0x7f0b10c1
			public static int location_confirmation_table_number_description_text_view = 2131431617;
			
			// aapt resource value: 0x7f0b10c2
			public static int location_confirmation_table_number_header_text_view = 2131431618;
			
			// aapt resource value: 0x7f0b10c3
			public static int location_confirmation_table_number_right_image_view = 2131431619;
			
			// aapt resource value: 0x7f0b10c4
			public static int location_confirmation_table_number_view = 2131431620;
			
			// aapt resource value: 0x7f0b10c5
			public static int location_confirmation_title_text_view = 2131431621;
			
			// aapt resource value: 0x7f0b10c6
			public static int location_details_actions_buttons = 2131431622;
			
			// aapt resource value: 0x7f0b10c7
			public static int location_details_call_button = 2131431623;
			
			// aapt resource value: 0x7f0b10c8
			public static int location_details_distance_textview = 2131431624;
			
			// aapt resource value: 0x7f0b10c9
			public static int location_details_location_info = 2131431625;
			
			// aapt resource value: 0x7f0b10ca
			public static int location_details_locationinfo_view = 2131431626;
			
			// aapt resource value: 0x7f0b10cb
			public static int location_details_map = 2131431627;
			
			// aapt resource value: 0x7f0b10cc
			public static int location_details_navigate_button = 2131431628;
			
			// aapt resource value: 0x7f0b10cd
			public static int location_details_title_textview = 2131431629;
			
			// aapt resource value: 0x7f0b10ce
			public static int location_details_toggle_favotite_imagebutton = 2131431630;
			
			// aapt resource value: 0x7f0b10cf
			public static int location_details_toolbar = 2131431631;
			
			// aapt resource value: 0x7f0b10d0
			public static int location_details_working_hours_list = 2131431632;
			
			// aapt resource value: 0x7f0b10d1
			public static int location_info_address_text_view = 2131431633;
			
			// aapt resource value: 0x7f0b10d2
			public static int location_info_name_text_view = 2131431634;
			
			// aapt resource value: 0x7f0b10d3
			public static int location_info_pickup_options_text_view = 2131431635;
			
			// aapt resource value: 0x7f0b10d4
			public static int location_info_state_text_view = 2131431636;
			
			// aapt resource value: 0x7f0b10d5
			public static int location_info_time_text_view = 2131431637;
			
			// aapt resource value: 0x7f0b10d6
			public static int location_info_warning_message_group = 2131431638;
			
			// aapt resource value: 0x7f0b10d7
			public static int location_info_warning_message_text_view = 2131431639;
			
			// aapt resource value: 0x7f0b10d8
			public static int location_list_activity_indicator_view = 2131431640;
			
			// aapt resource value: 0x7f0b1c11
			public static int location_list_empty_state_item_activity_indicator_view = 2131434513;
			
			// aapt resource value: 0x7f0b1c12
			public static int location_list_empty_state_item_empty_state_view = 2131434514;
			
			// aapt resource value: 0x7f0b10d9
			public static int location_list_item_details_image_button = 2131431641;
			
			// aapt resource value: 0x7f0b10da
			public static int location_list_item_distance_text_view = 2131431642;
			
			// aapt resource value: 0x7f0b10db
			public static int location_list_item_location_info_view = 2131431643;
			
			// aapt resource value: 0x7f0b10dc
			public static int location_list_locations_recycler_view = 2131431644;
			
			// aapt resource value: 0x7f0b10dd
			public static int location_list_recycler_view = 2131431645;
			
			// aapt resource value: 0x7f0b10de
			public static int location_list_search_bar_view = 2131431646;
			
			// aapt resource value: 0x7f0b1c14
			public static int location_list_section_header_image_view = 2131434516;
			
			// aapt resource value: 0x7f0b1c13
			public static int location_list_section_header_title_text_view = 2131434515;
			
			// aapt resource value: 0x7f0b10df
			public static int location_map_enable_location_image_button = 2131431647;
			
			// aapt resource value: 0x7f0b10e0
			public static int location_map_frame_layout = 2131431648;
			
			// aapt resource value: 0x7f0b10e1
			public static int location_map_loading_text_view = 2131431649;
			
			// aapt resource value: 0x7f0b10e2
			public static int location_map_location_info_container = 2131431650;
			
			// aapt resource value: 0x7f0b10e3
			public static int location_map_location_info_view = 2131431651;
			
			// aapt resource value: 0x7f0b10e4
			public static int location_map_search_in_area_button = 2131431652;
			
			// aapt resource value: 0x7f0b10e5
			public static int location_map_select_store_button = 2131431653;
			
			// aapt resource value: 0x7f0b10e6
			public static int location_map_zoom_in_image_button = 2131431654;
			
			// aapt resource value: 0x7f0b10e7
			public static int location_map_zoom_out_image_button = 2131431655;
			
			// aapt resource value: 0x7f0b1c1b
			public static int location_settings_info_image_button = 2131434523;
			
			// aapt resource value: 0x7f0b1c18
			public static int location_settings_location_description_text_view = 2131434520;
			
			// aapt resource value: 0x7f0b1c17
			public static int location_settings_order_type_description_text_view = 2131434519;
			
			// aapt resource value: 0x7f0b1c19
			public static int location_settings_status_text_view = 2131434521;
			
			// aapt resource value: 0x7f0b1c1a
			public static int location_settings_time_text_view = 2131434522;
			
			// aapt resource value: 0x7f0b10e8
			public static int locations_activity_indicator_view = 2131431656;
			
			// aapt resource value: 0x7f0b10e9
			public static int locations_app_bar_layout = 2131431657;
			
			// aapt resource value: 0x7f0b10ea
			public static int locations_list_content_frame_layout = 2131431658;
			
			// aapt resource value: 0x7f0b10eb
			public static int locations_list_menu_item = 2131431659;
			
			// aapt resource value: 0x7f0b10ec
			public static int locations_map_content_frame_layout = 2131431660;
			
			// aapt resource value: 0x7f0b10ed
			public static int locations_map_menu_item = 2131431661;
			
			// aapt resource value: 0x7f0b10ee
			public static int locations_title_textview = 2131431662;
			
			// aapt resource value: 0x7f0b10ef
			public static int locations_toolbar = 2131431663;
			
			// aapt resource value: 0x7f0b10f0
			public static int lost_product_error_submit_button = 2131431664;
			
			// aapt resource value: 0x7f0b10f1
			public static int lost_product_item = 2131431665;
			
			// aapt resource value: 0x7f0b10f2
			public static int lost_product_recycler_view = 2131431666;
			
			// aapt resource value: 0x7f0b10f3
			public static int manual_entering_reward_indicator_view = 2131431667;
			
			// aapt resource value: 0x7f0b10f4
			public static int manual_entering_reward_range_customtextinputlayout = 2131431668;
			
			// aapt resource value: 0x7f0b10f5
			public static int manual_entering_reward_range_text_view = 2131431669;
			
			// aapt resource value: 0x7f0b10f6
			public static int manual_entering_reward_redeem_button = 2131431670;
			
			// aapt resource value: 0x7f0b10f7
			public static int messagingPreferences_pLoadingContainer = 2131431671;
			
			// aapt resource value: 0x7f0b10f8
			public static int messagingPreferences_switchEmailNotifications = 2131431672;
			
			// aapt resource value: 0x7f0b10f9
			public static int messagingPreferences_tvSmsNotifications = 2131431673;
			
			// aapt resource value: 0x7f0b10fa
			public static int messaging_preferences_activity_indicator_view = 2131431674;
			
			// aapt resource value: 0x7f0b10fb
			public static int messaging_preferences_email = 2131431675;
			
			// aapt resource value: 0x7f0b10fc
			public static int messaging_preferences_item_description_textview = 2131431676;
			
			// aapt resource value: 0x7f0b10fd
			public static int messaging_preferences_item_switch = 2131431677;
			
			// aapt resource value: 0x7f0b10fe
			public static int messaging_preferences_item_title_textview = 2131431678;
			
			// aapt resource value: 0x7f0b10ff
			public static int messaging_preferences_sms = 2131431679;
			
			// aapt resource value: 0x7f0b1100
			public static int messaging_preferences_title_textview = 2131431680;
			
			// aapt resource value: 0x7f0b1101
			public static int messaging_preferences_toolbar = 2131431681;
			
			// aapt resource value: 0x7f0b1102
			public static int navigation_button_description_textview = 2131431682;
			
			// aapt resource value: 0x7f0b1103
			public static int navigation_button_right_custom_icon_imageview = 2131431683;
			
			// aapt resource value: 0x7f0b1104
			public static int navigation_button_subtitle_textview = 2131431684;
			
			// aapt resource value: 0x7f0b1105
			public static int navigation_button_title_button = 2131431685;
			
			// aapt resource value: 0x7f0b1106
			public static int none = 2131431686;
			
			// aapt resource value: 0x7f0b1107
			public static int nutrition_information_products_nutritions_recyclerview = 2131431687;
			
			// aapt resource value: 0x7f0b1108
			public static int order_bar_arrow_image_view = 2131431688;
			
			// aapt resource value: 0x7f0b1109
			public static int order_bar_basket = 2131431689;
			
			// aapt resource value: 0x7f0b110a
			public static int order_bar_location_action_text_view = 2131431690;
			
			// aapt resource value: 0x7f0b110b
			public static int order_bar_location_address_text_view = 2131431691;
			
			// aapt resource value: 0x7f0b1c2d
			public static int order_checkout_contact_info_view = 2131434541;
			
			// aapt resource value: 0x7f0b1c25
			public static int order_checkout_content_scrollview = 2131434533;
			
			// aapt resource value: 0x7f0b1c2e
			public static int order_checkout_details = 2131434542;
			
			// aapt resource value: 0x7f0b1c26
			public static int order_checkout_indicator_view = 2131434534;
			
			// aapt resource value: 0x7f0b1c27
			public static int order_checkout_payment_methods_view = 2131434535;
			
			// aapt resource value: 0x7f0b1c28
			public static int order_checkout_place_order_button = 2131434536;
			
			// aapt resource value: 0x7f0b110c
			public static int order_checkout_products_collapse_imagebutton = 2131431692;
			
			// aapt resource value: 0x7f0b110d
			public static int order_checkout_special_instructions_text_view = 2131431693;
			
			// aapt resource value: 0x7f0b110e
			public static int order_checkout_special_instructions_title_text_view = 2131431694;
			
			// aapt resource value: 0x7f0b110f
			public static int order_checkout_total_view = 2131431695;
			
			// aapt resource value: 0x7f0b1c29
			public static int order_checkout_summary_view = 2131434537;
			
			// aapt resource value: 0x7f0b1c2a
			public static int order_checkout_title_textview = 2131434538;
			
			// aapt resource value: 0x7f0b1c2b
			public static int order_checkout_toolbar = 2131434539;
			
			// aapt resource value: 0x7f0b1110
			public static int order_confirmation_close_button = 2131431696;
			
			// aapt resource value: 0x7f0b1111
			public static int order_confirmation_done_button = 2131431697;
			
			// aapt resource value: 0x7f0b1112
			public static int order_confirmation_info = 2131431698;
			
			// aapt resource value: 0x7f0b1113
			public static int order_confirmation_info_address_header_textview = 2131431699;
			
			// aapt resource value: 0x7f0b1114
			public static int order_confirmation_info_address_textview = 2131431700;
			
			// aapt resource value: 0x7f0b1115
			public static int order_confirmation_info_call_button = 2131431701;
			
			// aapt resource value: 0x7f0b1116
			public static int order_confirmation_info_navigate_button = 2131431702;
			
			// aapt resource value: 0x7f0b1117
			public static int order_confirmation_info_notify_store_button = 2131431703;
			
			// aapt resource value: 0x7f0b1118
			public static int order_confirmation_info_order_mode_description_textview = 2131431704;
			
			// aapt resource value: 0x7f0b1119
			public static int order_confirmation_info_order_mode_textview = 2131431705;
			
			// aapt resource value: 0x7f0b111a
			public static int order_confirmation_info_order_number_textview = 2131431706;
			
			// aapt resource value: 0x7f0b111b
			public static int order_confirmation_info_time_header_textview = 2131431707;
			
			// aapt resource value: 0x7f0b111c
			public static int order_confirmation_info_time_textview = 2131431708;
			
			// aapt resource value: 0x7f0b111d
			public static int order_confirmation_info_title_textview = 2131431709;
			
			// aapt resource value: 0x7f0b111e
			public static int order_confirmation_recent_orders_button = 2131431710;
			
			// aapt resource value: 0x7f0b111f
			public static int order_confirmation_rewards = 2131431711;
			
			// aapt resource value: 0x7f0b1120
			public static int order_confirmation_rewards_view_rewards_button = 2131431712;
			
			// aapt resource value: 0x7f0b1121
			public static int order_confirmation_scroll_view = 2131431713;
			
			// aapt resource value: 0x7f0b1122
			public static int order_confirmation_summary = 2131431714;
			
			// aapt resource value: 0x7f0b1123
			public static int order_confirmation_summary_combo_item_footer_textview = 2131431715;
			
			// aapt resource value: 0x7f0b1124
			public static int order_confirmation_summary_combo_item_name_textview = 2131431716;
			
			// aapt resource value: 0x7f0b1125
			public static int order_confirmation_summary_combo_item_price_textview = 2131431717;
			
			// aapt resource value: 0x7f0b1126
			public static int order_confirmation_summary_combo_item_products_recyclerview = 2131431718;
			
			// aapt resource value: 0x7f0b1127
			public static int order_confirmation_summary_item_delivery_fee_header_textview = 2131431719;
			
			// aapt resource value: 0x7f0b1128
			public static int order_confirmation_summary_item_delivery_fee_value_textview = 2131431720;
			
			// aapt resource value: 0x7f0b1129
			public static int order_confirmation_summary_item_discount_header_textview = 2131431721;
			
			// aapt resource value: 0x7f0b112a
			public static int order_confirmation_summary_item_discount_value_textview = 2131431722;
			
			// aapt resource value: 0x7f0b112b
			public static int order_confirmation_summary_item_gift_card_header_textview = 2131431723;
			
			// aapt resource value: 0x7f0b112c
			public static int order_confirmation_summary_item_gift_card_value_textview = 2131431724;
			
			// aapt resource value: 0x7f0b112d
			public static int order_confirmation_summary_item_subtotal_header_textview = 2131431725;
			
			// aapt resource value: 0x7f0b112e
			public static int order_confirmation_summary_item_subtotal_value_textview = 2131431726;
			
			// aapt resource value: 0x7f0b112f
			public static int order_confirmation_summary_item_tip_header_textview = 2131431727;
			
			// aapt resource value: 0x7f0b1130
			public static int order_confirmation_summary_item_tip_value_textview = 2131431728;
			
			// aapt resource value: 0x7f0b1131
			public static int order_confirmation_summary_item_total_header_textview = 2131431729;
			
			// aapt resource value: 0x7f0b1132
			public static int order_confirmation_summary_item_total_taxes_fees_header_textview = 2131431730;
			
			// aapt resource value: 0x7f0b1133
			public static int order_confirmation_summary_item_total_taxes_fees_value_textview = 2131431731;
			
			// aapt resource value: 0x7f0b1134
			public static int order_confirmation_summary_item_total_value_textview = 2131431732;
			
			// aapt resource value: 0x7f0b1135
			public static int order_confirmation_summary_product_description_textview = 2131431733;
			
			// aapt resource value: 0x7f0b1136
			public static int order_confirmation_summary_product_footer_textview = 2131431734;
			
			// aapt resource value: 0x7f0b1137
			public static int order_confirmation_summary_product_header_textview = 2131431735;
			
			// aapt resource value: 0x7f0b1138
			public static int order_confirmation_summary_product_name_textview = 2131431736;
			
			// aapt resource value: 0x7f0b1139
			public static int order_confirmation_summary_product_price_textview = 2131431737;
			
			// aapt resource value: 0x7f0b113a
			public static int order_confirmation_summary_recyclerview = 2131431738;
			
			// aapt resource value: 0x7f0b113b
			public static int order_confirmation_summary_title_textview = 2131431739;
			
			// aapt resource value: 0x7f0b113c
			public static int order_details_delivery_item = 2131431740;
			
			// aapt resource value: 0x7f0b113d
			public static int order_details_item_action_button = 2131431741;
			
			// aapt resource value: 0x7f0b113e
			public static int order_details_item_description_textview = 2131431742;
			
			// aapt resource value: 0x7f0b113f
			public static int order_details_item_error_inlinemessage = 2131431743;
			
			// aapt resource value: 0x7f0b1140
			public static int order_details_item_title_textview = 2131431744;
			
			// aapt resource value: 0x7f0b1141
			public static int order_details_item_validation_imageview = 2131431745;
			
			// aapt resource value: 0x7f0b1142
			public static int order_details_location_item = 2131431746;
			
			// aapt resource value: 0x7f0b1143
			public static int order_details_table_number_item = 2131431747;
			
			// aapt resource value: 0x7f0b1144
			public static int order_details_time_item = 2131431748;
			
			// aapt resource value: 0x7f0b1145
			public static int order_details_title = 2131431749;
			
			// aapt resource value: 0x7f0b1146
			public static int order_details_type_item = 2131431750;
			
			// aapt resource value: 0x7f0b1147
			public static int order_product_customization_description_custom_tag_textview = 2131431751;
			
			// aapt resource value: 0x7f0b1148
			public static int order_product_customization_description_customization_textview = 2131431752;
			
			// aapt resource value: 0x7f0b1c07
			public static int order_product_customization_description_product_imageview = 2131434503;
			
			// aapt resource value: 0x7f0b1149
			public static int order_product_customization_description_size_textview = 2131431753;
			
			// aapt resource value: 0x7f0b114a
			public static int order_product_customization_description_title_textview = 2131431754;
			
			// aapt resource value: 0x7f0b114b
			public static int order_product_operations_duplicate_button = 2131431755;
			
			// aapt resource value: 0x7f0b114c
			public static int order_product_operations_edit_button = 2131431756;
			
			// aapt resource value: 0x7f0b114d
			public static int order_product_operations_remove_button = 2131431757;
			
			// aapt resource value: 0x7f0b114e
			public static int order_review_add_coupon_promocodebutton = 2131431758;
			
			// aapt resource value: 0x7f0b114f
			public static int order_review_add_items_button = 2131431759;
			
			// aapt resource value: 0x7f0b1150
			public static int order_review_content_scrollview = 2131431760;
			
			// aapt resource value: 0x7f0b1151
			public static int order_review_details = 2131431761;
			
			// aapt resource value: 0x7f0b1152
			public static int order_review_products_indicator_view = 2131431762;
			
			// aapt resource value: 0x7f0b1153
			public static int order_review_products_recyclerView = 2131431763;
			
			// aapt resource value: 0x7f0b1154
			public static int order_review_rewards_container = 2131431764;
			
			// aapt resource value: 0x7f0b1155
			public static int order_review_special_instructions_navigationbutton = 2131431765;
			
			// aapt resource value: 0x7f0b1156
			public static int order_review_summary_container = 2131431766;
			
			// aapt resource value: 0x7f0b1157
			public static int order_review_title_textview = 2131431767;
			
			// aapt resource value: 0x7f0b1158
			public static int order_review_to_checkout_button = 2131431768;
			
			// aapt resource value: 0x7f0b1159
			public static int order_review_to_checkout_container = 2131431769;
			
			// aapt resource value: 0x7f0b115a
			public static int order_review_toolbar = 2131431770;
			
			// aapt resource value: 0x7f0b115b
			public static int order_review_total_container = 2131431771;
			
			// aapt resource value: 0x7f0b115c
			public static int order_review_total_view = 2131431772;
			
			// aapt resource value: 0x7f0b115d
			public static int order_review_validation_inline_message_view = 2131431773;
			
			// aapt resource value: 0x7f0b115e
			public static int order_tip_item_name_default_button = 2131431774;
			
			// aapt resource value: 0x7f0b115f
			public static int order_tip_item_name_selected_button = 2131431775;
			
			// aapt resource value: 0x7f0b1160
			public static int order_tips_recyclerView = 2131431776;
			
			// aapt resource value: 0x7f0b1161
			public static int order_total_receipt_delivery_fee_amount_textview = 2131431777;
			
			// aapt resource value: 0x7f0b1162
			public static int order_total_receipt_delivery_fee_textview = 2131431778;
			
			// aapt resource value: 0x7f0b1163
			public static int order_total_receipt_discount_amount_textview = 2131431779;
			
			// aapt resource value: 0x7f0b1164
			public static int order_total_receipt_discount_textview = 2131431780;
			
			// aapt resource value: 0x7f0b1165
			public static int order_total_receipt_gift_card_amount_textview = 2131431781;
			
			// aapt resource value: 0x7f0b1166
			public static int order_total_receipt_gift_card_textview = 2131431782;
			
			// aapt resource value: 0x7f0b1167
			public static int order_total_receipt_subtotal_amount_textview = 2131431783;
			
			// aapt resource value: 0x7f0b1168
			public static int order_total_receipt_subtotal_validation_image_view = 2131431784;
			
			// aapt resource value: 0x7f0b1169
			public static int order_total_receipt_taxes_fees_item_view = 2131431785;
			
			// aapt resource value: 0x7f0b116a
			public static int order_total_receipt_tip_amount_textview = 2131431786;
			
			// aapt resource value: 0x7f0b116b
			public static int order_total_receipt_tip_textview = 2131431787;
			
			// aapt resource value: 0x7f0b116c
			public static int order_total_receipt_tips_viewgroup = 2131431788;
			
			// aapt resource value: 0x7f0b116d
			public static int order_total_receipt_total_amount_textview = 2131431789;
			
			// aapt resource value: 0x7f0b116e
			public static int order_type_item_icon_image_view = 2131431790;
			
			// aapt resource value: 0x7f0b116f
			public static int order_type_item_title_text_view = 2131431791;
			
			// aapt resource value: 0x7f0b1170
			public static int order_type_recycler_view = 2131431792;
			
			// aapt resource value: 0x7f0b1171
			public static int order_type_title_textview = 2131431793;
			
			// aapt resource value: 0x7f0b1172
			public static int order_type_toolbar = 2131431794;
			
			// aapt resource value: 0x7f0b1173
			public static int payment_details_activity_indicator = 2131431795;
			
			// aapt resource value: 0x7f0b1174
			public static int payment_details_empty_state = 2131431796;
			
			// aapt resource value: 0x7f0b1175
			public static int payment_details_recycler_view = 2131431797;
			
			// aapt resource value: 0x7f0b1176
			public static int payment_details_title_textview = 2131431798;
			
			// aapt resource value: 0x7f0b1177
			public static int payment_details_toggle_mode_menu_item = 2131431799;
			
			// aapt resource value: 0x7f0b1178
			public static int payment_details_toolbar = 2131431800;
			
			// aapt resource value: 0x7f0b1179
			public static int payment_methods_action_googlepay_navigationbutton_legacy = 2131431801;
			
			// aapt resource value: 0x7f0b117a
			public static int payment_methods_action_new_card_navigation_button = 2131431802;
			
			// aapt resource value: 0x7f0b117b
			public static int payment_methods_action_new_card_navigationbutton_legacy = 2131431803;
			
			// aapt resource value: 0x7f0b117c
			public static int payment_methods_action_new_gift_card_navigation_button = 2131431804;
			
			// aapt resource value: 0x7f0b117d
			public static int payment_methods_activity_indicator_view = 2131431805;
			
			// aapt resource value: 0x7f0b117e
			public static int payment_methods_activity_indicator_view_legacy = 2131431806;
			
			// aapt resource value: 0x7f0b117f
			public static int payment_methods_cards_recyclerView = 2131431807;
			
			// aapt resource value: 0x7f0b1180
			public static int payment_methods_cards_recyclerView_legacy = 2131431808;
			
			// aapt resource value: 0x7f0b1181
			public static int payment_methods_error_inlineMessageView = 2131431809;
			
			// aapt resource value: 0x7f0b1182
			public static int payment_methods_error_inlineMessageView_legacy = 2131431810;
			
			// aapt resource value: 0x7f0b1183
			public static int payment_methods_gift_cards_view = 2131431811;
			
			// aapt resource value: 0x7f0b1184
			public static int pickup_options_description_item_text_view = 2131431812;
			
			// aapt resource value: 0x7f0b1185
			public static int pickup_options_item_icon_image_view = 2131431813;
			
			// aapt resource value: 0x7f0b1186
			public static int pickup_options_item_title_text_view = 2131431814;
			
			// aapt resource value: 0x7f0b1187
			public static int pickup_options_recycler_view = 2131431815;
			
			// aapt resource value: 0x7f0b1188
			public static int pickup_options_title_textview = 2131431816;
			
			// aapt resource value: 0x7f0b1189
			public static int pickup_options_toolbar = 2131431817;
			
			// aapt resource value: 0x7f0b118a
			public static int pickup_time_asap_error_informationview = 2131431818;
			
			// aapt resource value: 0x7f0b118b
			public static int pickup_time_asap_prepare_order_timeinformationview = 2131431819;
			
			// aapt resource value: 0x7f0b118c
			public static int pickup_time_information_description_textview = 2131431820;
			
			// aapt resource value: 0x7f0b118d
			public static int pickup_time_information_value_textview = 2131431821;
			
			// aapt resource value: 0x7f0b118e
			public static int pickup_time_later_edit_button = 2131431822;
			
			// aapt resource value: 0x7f0b1c03
			public static int pickuptime_asap_view = 2131434499;
			
			// aapt resource value: 0x7f0b1c01
			public static int pickuptime_close_imagebutton = 2131434497;
			
			// aapt resource value: 0x7f0b1c06
			public static int pickuptime_indicator_view = 2131434502;
			
			// aapt resource value: 0x7f0b1c04
			public static int pickuptime_later_view = 2131434500;
			
			// aapt resource value: 0x7f0b118f
			public static int pickuptime_pickup_asap_radio_button = 2131431823;
			
			// aapt resource value: 0x7f0b1190
			public static int pickuptime_pickup_later_radio_button = 2131431824;
			
			// aapt resource value: 0x7f0b1191
			public static int pickuptime_prepare_order_timeinformationview = 2131431825;
			
			// aapt resource value: 0x7f0b1c05
			public static int pickuptime_save_button = 2131434501;
			
			// aapt resource value: 0x7f0b1c02
			public static int pickuptime_timemode_radio_group = 2131434498;
			
			// aapt resource value: 0x7f0b1c00
			public static int pickuptime_title_text_view = 2131434496;
			
			// aapt resource value: 0x7f0b1192
			public static int plus_icon_image_view = 2131431826;
			
			// aapt resource value: 0x7f0b1193
			public static int profile_activity_indicator_view = 2131431827;
			
			// aapt resource value: 0x7f0b1194
			public static int profile_birthdate_customtextinputlayout = 2131431828;
			
			// aapt resource value: 0x7f0b1195
			public static int profile_cancel_button = 2131431829;
			
			// aapt resource value: 0x7f0b1196
			public static int profile_change_password_button = 2131431830;
			
			// aapt resource value: 0x7f0b1197
			public static int profile_content_scrollview = 2131431831;
			
			// aapt resource value: 0x7f0b1198
			public static int profile_copyright_textview = 2131431832;
			
			// aapt resource value: 0x7f0b1199
			public static int profile_delete_account_button = 2131431833;
			
			// aapt resource value: 0x7f0b119a
			public static int profile_edit_button = 2131431834;
			
			// aapt resource value: 0x7f0b119b
			public static int profile_email_customtextinputlayout = 2131431835;
			
			// aapt resource value: 0x7f0b119c
			public static int profile_empty_state_scroll_container = 2131431836;
			
			// aapt resource value: 0x7f0b119d
			public static int profile_first_name_customtextinputlayout = 2131431837;
			
			// aapt resource value: 0x7f0b119e
			public static int profile_guest_copyright_textview = 2131431838;
			
			// aapt resource value: 0x7f0b119f
			public static int profile_guest_version_textview = 2131431839;
			
			// aapt resource value: 0x7f0b11a0
			public static int profile_indicator_view = 2131431840;
			
			// aapt resource value: 0x7f0b11a1
			public static int profile_last_name_customtextinputlayout = 2131431841;
			
			// aapt resource value: 0x7f0b11a2
			public static int profile_messaging_preferences_navigationbutton = 2131431842;
			
			// aapt resource value: 0x7f0b11a3
			public static int profile_payment_details_navigationbutton = 2131431843;
			
			// aapt resource value: 0x7f0b11a4
			public static int profile_phone_number_customtextinputlayout = 2131431844;
			
			// aapt resource value: 0x7f0b11a5
			public static int profile_profile_info_container = 2131431845;
			
			// aapt resource value: 0x7f0b11a6
			public static int profile_profile_settings_navigation_container = 2131431846;
			
			// aapt resource value: 0x7f0b11a7
			public static int profile_save_button = 2131431847;
			
			// aapt resource value: 0x7f0b11a8
			public static int profile_sign_out_button = 2131431848;
			
			// aapt resource value: 0x7f0b11a9
			public static int profile_title_textview = 2131431849;
			
			// aapt resource value: 0x7f0b11aa
			public static int profile_toolbar = 2131431850;
			
			// aapt resource value: 0x7f0b11ab
			public static int profile_version_textview = 2131431851;
			
			// aapt resource value: 0x7f0b11ac
			public static int promo_code_button_add_promocode_title_button = 2131431852;
			
			// aapt resource value: 0x7f0b11ad
			public static int promo_code_button_applied_promocode_title_textview = 2131431853;
			
			// aapt resource value: 0x7f0b11ae
			public static int promo_code_button_promocode_description_textview = 2131431854;
			
			// aapt resource value: 0x7f0b11af
			public static int promo_code_button_right_icon_imageview = 2131431855;
			
			// aapt resource value: 0x7f0b11b0
			public static int prompt_confirm_button = 2131431856;
			
			// aapt resource value: 0x7f0b11b1
			public static int prompt_customtextinputlayout = 2131431857;
			
			// aapt resource value: 0x7f0b11b2
			public static int prompt_title_text_view = 2131431858;
			
			// aapt resource value: 0x7f0b11b3
			public static int recent_orders_activity_indicator_view = 2131431859;
			
			// aapt resource value: 0x7f0b11b4
			public static int recent_orders_empty_scrollable_alternative_screen_state_component = 2131431860;
			
			// aapt resource value: 0x7f0b11b5
			public static int recent_orders_guest_scrollable_alternative_screen_state_component = 2131431861;
			
			// aapt resource value: 0x7f0b11b6
			public static int recent_orders_recycler_view = 2131431862;
			
			// aapt resource value: 0x7f0b1c1c
			public static int recents_favorites_guest_scrollable_alternative_screen_state_component = 2131434524;
			
			// aapt resource value: 0x7f0b11b7
			public static int recents_favorites_location_bar = 2131431863;
			
			// aapt resource value: 0x7f0b11b8
			public static int recents_favorites_tabs_recycler_view = 2131431864;
			
			// aapt resource value: 0x7f0b11b9
			public static int recents_favorites_title_textview = 2131431865;
			
			// aapt resource value: 0x7f0b11ba
			public static int recents_favorites_toolbar = 2131431866;
			
			// aapt resource value: 0x7f0b11bb
			public static int recents_favorites_view_pager = 2131431867;
			
			// aapt resource value: 0x7f0b11bc
			public static int redeem_in_store_activity_indicator_view = 2131431868;
			
			// aapt resource value: 0x7f0b11bd
			public static int redeem_in_store_header_text_view = 2131431869;
			
			// aapt resource value: 0x7f0b11be
			public static int redeem_in_store_learn_more_button = 2131431870;
			
			// aapt resource value: 0x7f0b11bf
			public static int redeem_in_store_qr_code_view = 2131431871;
			
			// aapt resource value: 0x7f0b11c0
			public static int redeem_in_store_subheader_text_view = 2131431872;
			
			// aapt resource value: 0x7f0b11c1
			public static int redeem_in_store_time_remaining_text_view = 2131431873;
			
			// aapt resource value: 0x7f0b11c2
			public static int redeem_in_store_title_textview = 2131431874;
			
			// aapt resource value: 0x7f0b11c3
			public static int redeem_in_store_toolbar = 2131431875;
			
			// aapt resource value: 0x7f0b11c4
			public static int redeem_in_store_tracking_code_text_view = 2131431876;
			
			// aapt resource value: 0x7f0b11c5
			public static int redeem_reward_container = 2131431877;
			
			// aapt resource value: 0x7f0b11c6
			public static int redeem_reward_title_textview = 2131431878;
			
			// aapt resource value: 0x7f0b11c7
			public static int redeem_reward_toolbar = 2131431879;
			
			// aapt resource value: 0x7f0b11c8
			public static int refer_friend_activity_indicator_view = 2131431880;
			
			// aapt resource value: 0x7f0b11c9
			public static int refer_friend_referral_code_text_view = 2131431881;
			
			// aapt resource value: 0x7f0b11ca
			public static int refer_friend_share_referral_code_button = 2131431882;
			
			// aapt resource value: 0x7f0b11cb
			public static int refer_friend_title_textview = 2131431883;
			
			// aapt resource value: 0x7f0b11cc
			public static int refer_friend_toolbar = 2131431884;
			
			// aapt resource value: 0x7f0b11cd
			public static int reward_details_activity_indicator_view = 2131431885;
			
			// aapt resource value: 0x7f0b11ce
			public static int reward_details_cost_text_view = 2131431886;
			
			// aapt resource value: 0x7f0b11cf
			public static int reward_details_description_text_view = 2131431887;
			
			// aapt resource value: 0x7f0b11d0
			public static int reward_details_expires_on_text_view = 2131431888;
			
			// aapt resource value: 0x7f0b11d1
			public static int reward_details_name_text_view = 2131431889;
			
			// aapt resource value: 0x7f0b11d2
			public static int reward_details_redeem_in_app_button = 2131431890;
			
			// aapt resource value: 0x7f0b11d3
			public static int reward_details_redeem_in_store_button = 2131431891;
			
			// aapt resource value: 0x7f0b11d4
			public static int reward_details_reward_image_card_view = 2131431892;
			
			// aapt resource value: 0x7f0b11d5
			public static int reward_details_title_textview = 2131431893;
			
			// aapt resource value: 0x7f0b11d6
			public static int reward_details_toolbar = 2131431894;
			
			// aapt resource value: 0x7f0b11d7
			public static int reward_qr_code_header_text_view = 2131431895;
			
			// aapt resource value: 0x7f0b11d8
			public static int reward_qr_code_learn_more_button = 2131431896;
			
			// aapt resource value: 0x7f0b11d9
			public static int reward_qr_code_qr_code_view = 2131431897;
			
			// aapt resource value: 0x7f0b11da
			public static int reward_qr_code_time_remaining_text_view = 2131431898;
			
			// aapt resource value: 0x7f0b11db
			public static int reward_qr_code_tracking_code_text_view = 2131431899;
			
			// aapt resource value: 0x7f0b11dc
			public static int rewards_history_activity_indicator_view = 2131431900;
			
			// aapt resource value: 0x7f0b11dd
			public static int rewards_history_alternative_screen_state_component = 2131431901;
			
			// aapt resource value: 0x7f0b11de
			public static int rewards_history_events_recyclerview = 2131431902;
			
			// aapt resource value: 0x7f0b11df
			public static int rewards_history_title_textview = 2131431903;
			
			// aapt resource value: 0x7f0b11e0
			public static int rewards_history_toolbar = 2131431904;
			
			// aapt resource value: 0x7f0b11e1
			public static int scan_barcode_activity_indicator_view = 2131431905;
			
			// aapt resource value: 0x7f0b11e2
			public static int scan_barcode_barcode_text_input_layout = 2131431906;
			
			// aapt resource value: 0x7f0b11e3
			public static int scan_barcode_continue_button = 2131431907;
			
			// aapt resource value: 0x7f0b11e4
			public static int scan_barcode_title_textview = 2131431908;
			
			// aapt resource value: 0x7f0b11e5
			public static int scan_barcode_toolbar = 2131431909;
			
			// aapt resource value: 0x7f0b11e6
			public static int scrollable_alternative_screen_state_component_content_alternative_screen_state_component = 2131431910;
			
			// aapt resource value: 0x7f0b1c1d
			public static int search_bar_edit_text = 2131434525;
			
			// aapt resource value: 0x7f0b11e7
			public static int select_location_title_textview = 2131431911;
			
			// aapt resource value: 0x7f0b11e8
			public static int select_location_toolbar = 2131431912;
			
			// aapt resource value: 0x7f0b11e9
			public static int settingsnavigationbutton_title_textview = 2131431913;
			
			// aapt resource value: 0x7f0b1c16
			public static int short_location_info_distance_text_view = 2131434518;
			
			// aapt resource value: 0x7f0b1c15
			public static int short_location_info_location_info_view = 2131434517;
			
			// aapt resource value: 0x7f0b1c0a
			public static int special_offer_card_description_text_view = 2131434506;
			
			// aapt resource value: 0x7f0b1c08
			public static int special_offer_card_image_card_view = 2131434504;
			
			// aapt resource value: 0x7f0b1c09
			public static int special_offer_card_name_text_view = 2131434505;
			
			// aapt resource value: 0x7f0b1c0c
			public static int special_offer_card_redeem_in_app_button = 2131434508;
			
			// aapt resource value: 0x7f0b1c0b
			public static int special_offer_card_redeem_in_store_button = 2131434507;
			
			// aapt resource value: 0x7f0b11ea
			public static int submenu_activity_indicator_view = 2131431914;
			
			// aapt resource value: 0x7f0b11eb
			public static int submenu_location_bar = 2131431915;
			
			// aapt resource value: 0x7f0b11ec
			public static int submenu_recycler_view = 2131431916;
			
			// aapt resource value: 0x7f0b11ed
			public static int submenu_title_textview = 2131431917;
			
			// aapt resource value: 0x7f0b11ee
			public static int submenu_toolbar = 2131431918;
			
			// aapt resource value: 0x7f0b11ef
			public static int subtitle_text_view = 2131431919;
			
			// aapt resource value: 0x7f0b11f0
			public static int table_side_location_info_address_text_view = 2131431920;
			
			// aapt resource value: 0x7f0b11f1
			public static int table_side_location_info_status_text_view = 2131431921;
			
			// aapt resource value: 0x7f0b11f2
			public static int table_side_location_info_time_text_view = 2131431922;
			
			// aapt resource value: 0x7f0b11f3
			public static int table_side_location_info_title_text_view = 2131431923;
			
			// aapt resource value: 0x7f0b11f4
			public static int table_side_number_activity_indicator_view = 2131431924;
			
			// aapt resource value: 0x7f0b11f5
			public static int table_side_number_continue_button = 2131431925;
			
			// aapt resource value: 0x7f0b11f6
			public static int table_side_number_description_text_view = 2131431926;
			
			// aapt resource value: 0x7f0b11f7
			public static int table_side_number_header_text_view = 2131431927;
			
			// aapt resource value: 0x7f0b11f8
			public static int table_side_number_location_info_view = 2131431928;
			
			// aapt resource value: 0x7f0b11f9
			public static int table_side_number_text_input_layout = 2131431929;
			
			// aapt resource value: 0x7f0b11fa
			public static int table_side_number_title_textview = 2131431930;
			
			// aapt resource value: 0x7f0b11fb
			public static int table_side_number_toolbar = 2131431931;
			
			// aapt resource value: 0x7f0b1c2c
			public static int text_input_edit_text = 2131434540;
			
			// aapt resource value: 0x7f0b11fc
			public static int thumbnail_image_view = 2131431932;
			
			// aapt resource value: 0x7f0b11fd
			public static int title_text_view = 2131431933;
			
			// aapt resource value: 0x7f0b11fe
			public static int unauthorized_sign_in_button = 2131431934;
			
			// aapt resource value: 0x7f0b11ff
			public static int update_required_open_app_store_page_button = 2131431935;
			
			// aapt resource value: 0x7f0b1200
			public static int upsell_selection_cancel_button = 2131431936;
			
			// aapt resource value: 0x7f0b1201
			public static int upsell_selection_recyclerview = 2131431937;
			
			// aapt resource value: 0x7f0b1202
			public static int working_hours_days_text = 2131431938;
			
			// aapt resource value: 0x7f0b1203
			public static int working_hours_time_text = 2131431939;
			
			// aapt resource value: 0x7f0b1204
			public static int profile_alternative_screen_state_component = 2131431940;
			
			
			
			
			
			
			
			
			
			
			
			
			// aapt resource value: 0x7f0b1210
			public static int select_car_item_make_text_view = 2131431952;
			
			// aapt resource value: 0x7f0b1211
			public static int select_car_item_description_text_view = 2131431953;
			
			// aapt resource value: 0x7f0b1212
			public static int select_car_item_select_button = 2131431954;
			
			// aapt resource value: 0x7f0b1213
			public static int select_car_item_remove_button = 2131431955;
			
			// aapt resource value: 0x7f0b1214
			public static int container_card_content_top_border_image_view = 2131431956;
			
			// aapt resource value: 0x7f0b1215
			public static int container_card_content_layout = 2131431957;
			
			
			
			
			
			
			
			// aapt resource value: 0x7f0b121c
			public static int date_picker_close_button = 2131431964;
			
			// aapt resource value: 0x7f0b121d
			public static int date_picker_date_picker = 2131431965;
			
			// aapt resource value: 0x7f0b121e
			public static int date_picker_time_picker = 2131431966;
			
			// aapt resource value: 0x7f0b121f
			public static int date_picker_done_button = 2131431967;
			
			// aapt resource value: 0x7f0b1220
			public static int select_car_title_text_view = 2131431968;
			
			// aapt resource value: 0x7f0b1221
			public static int select_car_toolbar = 2131431969;
			
			// aapt resource value: 0x7f0b1222
			public static int select_car_edit_button = 2131431970;
			
			// aapt resource value: 0x7f0b1223
			public static int select_car_add_new_car_button = 2131431971;
			
			// aapt resource value: 0x7f0b1224
			public static int select_car_cars_recycler_view = 2131431972;
			
			// aapt resource value: 0x7f0b1225
			public static int select_car_empty_state_view = 2131431973;
			
			// aapt resource value: 0x7f0b1226
			public static int select_car_activity_indicator_view = 2131431974;
			
			// aapt resource value: 0x7f0b1227
			public static int add_new_car_title_text_view = 2131431975;
			
			// aapt resource value: 0x7f0b1228
			public static int add_new_car_make_text_input_layout = 2131431976;
			
			// aapt resource value: 0x7f0b1229
			public static int add_new_car_model_text_input_layout = 2131431977;
			
			// aapt resource value: 0x7f0b122a
			public static int add_new_car_color_text_input_layout = 2131431978;
			
			// aapt resource value: 0x7f0b122b
			public static int add_new_car_save_to_profile_check_box = 2131431979;
			
			// aapt resource value: 0x7f0b122c
			public static int add_new_car_add_button = 2131431980;
			
			// aapt resource value: 0x7f0b122d
			public static int delivery_details_toolbar = 2131431981;
			
			// aapt resource value: 0x7f0b122e
			public static int delivery_details_address_text_view = 2131431982;
			
			// aapt resource value: 0x7f0b122f
			public static int delivery_details_apartment_text_input_layout = 2131431983;
			
			// aapt resource value: 0x7f0b1230
			public static int delivery_details_floor_text_input_layout = 2131431984;
			
			// aapt resource value: 0x7f0b1231
			public static int delivery_details_building_name_text_input_layout = 2131431985;
			
			// aapt resource value: 0x7f0b1232
			public static int delivery_details_address_name_text_input_layout = 2131431986;
			
			// aapt resource value: 0x7f0b1233
			public static int delivery_details_save_address_check_box = 2131431987;
			
			// aapt resource value: 0x7f0b1234
			public static int delivery_details_continue_button = 2131431988;
			
			// aapt resource value: 0x7f0b1235
			public static int delivery_details_activity_indicator_view = 2131431989;
			
			// aapt resource value: 0x7f0b1c24
			public static int profile_edit_text = 2131434532;
			
			
			
			
			
			
		}
		
		public partial class Layout {
			
			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
			
			// aapt resource value: 0x7f0e1000
			public static int activity_delivery_from_location_selection = 2131628032;
			
			// aapt resource value: 0x7f0e1001
			public static int activity_locations = 2131628033;
			
			// aapt resource value: 0x7f0e1002
			public static int activity_messaging_preferences = 2131628034;
			
			// aapt resource value: 0x7f0e1c02
			public static int activity_order_checkout = 2131631106;
			
			// aapt resource value: 0x7f0e1003
			public static int activity_order_review = 2131628035;
			
			// aapt resource value: 0x7f0e1004
			public static int activity_pickup_time = 2131628036;
			
			// aapt resource value: 0x7f0e1005
			public static int activity_unauthorized = 2131628037;
			
			// aapt resource value: 0x7f0e1006
			public static int activity_update_required = 2131628038;
			
			// aapt resource value: 0x7f0e1007
			public static int cell_basket_combo_bundle_footer = 2131628039;
			
			// aapt resource value: 0x7f0e1008
			public static int cell_basket_combo_bundle_header = 2131628040;
			
			// aapt resource value: 0x7f0e1009
			public static int cell_basket_combo_bundle_product = 2131628041;
			
			// aapt resource value: 0x7f0e100a
			public static int cell_credit_card_payment_method = 2131628042;
			
			// aapt resource value: 0x7f0e100b
			public static int cell_favorite_combo_bundle_item = 2131628043;
			
			// aapt resource value: 0x7f0e100c
			public static int cell_favorite_combo_bundle_product_item = 2131628044;
			
			// aapt resource value: 0x7f0e100d
			public static int cell_favorite_product_header = 2131628045;
			
			// aapt resource value: 0x7f0e100e
			public static int cell_favorite_product_item = 2131628046;
			
			// aapt resource value: 0x7f0e100f
			public static int cell_gift_card_payment_method = 2131628047;
			
			// aapt resource value: 0x7f0e1010
			public static int cell_location_list_empty_state_item = 2131628048;
			
			// aapt resource value: 0x7f0e1011
			public static int cell_location_list_item = 2131628049;
			
			// aapt resource value: 0x7f0e1012
			public static int cell_location_list_section_header = 2131628050;
			
			// aapt resource value: 0x7f0e1013
			public static int cell_lost_product = 2131628051;
			
			// aapt resource value: 0x7f0e1014
			public static int cell_nutrition_information_calories_item = 2131628052;
			
			// aapt resource value: 0x7f0e1015
			public static int cell_nutrition_information_header_item = 2131628053;
			
			// aapt resource value: 0x7f0e1016
			public static int cell_nutrition_information_header_nutrition_item = 2131628054;
			
			// aapt resource value: 0x7f0e1017
			public static int cell_nutrition_information_nutrition_facts_item = 2131628055;
			
			// aapt resource value: 0x7f0e1018
			public static int cell_nutrition_information_nutrition_item = 2131628056;
			
			// aapt resource value: 0x7f0e1019
			public static int cell_nutrition_information_separator_item = 2131628057;
			
			// aapt resource value: 0x7f0e101a
			public static int cell_nutrition_information_subnutrition_item = 2131628058;
			
			// aapt resource value: 0x7f0e101b
			public static int cell_order_confirmation_summary_combo_item = 2131628059;
			
			// aapt resource value: 0x7f0e101c
			public static int cell_order_confirmation_summary_item = 2131628060;
			
			// aapt resource value: 0x7f0e101d
			public static int cell_order_confirmation_summary_product = 2131628061;
			
			// aapt resource value: 0x7f0e101e
			public static int cell_order_product = 2131628062;
			
			// aapt resource value: 0x7f0e101f
			public static int cell_payment_method = 2131628063;
			
			// aapt resource value: 0x7f0e1020
			public static int cell_payment_method_header = 2131628064;
			
			// aapt resource value: 0x7f0e1021
			public static int cell_recent_order_product_item = 2131628065;
			
			// aapt resource value: 0x7f0e1022
			public static int cell_recent_order_section_footer = 2131628066;
			
			// aapt resource value: 0x7f0e1023
			public static int cell_recent_order_section_header = 2131628067;
			
			// aapt resource value: 0x7f0e1024
			public static int cell_recents_favorites_tabs_item = 2131628068;
			
			// aapt resource value: 0x7f0e1025
			public static int cell_rewards_history_event_item = 2131628069;
			
			// aapt resource value: 0x7f0e1026
			public static int cell_submenu_category_item = 2131628070;
			
			// aapt resource value: 0x7f0e1027
			public static int cell_submenu_product_item = 2131628071;
			
			// aapt resource value: 0x7f0e1028
			public static int cell_upsell_product_item = 2131628072;
			
			// aapt resource value: 0x7f0e1029
			public static int cell_working_hours = 2131628073;
			
			// aapt resource value: 0x7f0e102a
			public static int delivery_address_selection = 2131628074;
			
			// aapt resource value: 0x7f0e102b
			public static int delivery_address_selection_address_item = 2131628075;
			
			// aapt resource value: 0x7f0e102c
			public static int delivery_address_selection_empty_state_item = 2131628076;
			
			// aapt resource value: 0x7f0e102d
			public static int delivery_address_selection_section_header_item = 2131628077;
			
			// aapt resource value: 0x7f0e102e
			public static int dialog_add_credit_card = 2131628078;
			
			// aapt resource value: 0x7f0e1c01
			public static int dialog_add_gift_card = 2131631105;
			
			// aapt resource value: 0x7f0e102f
			public static int dialog_basket_contact_info = 2131628079;
			
			// aapt resource value: 0x7f0e1030
			public static int dialog_change_location_confirmation = 2131628080;
			
			// aapt resource value: 0x7f0e1031
			public static int dialog_favorite_location_confirmation = 2131628081;
			
			// aapt resource value: 0x7f0e1032
			public static int dialog_favorite_location_remove_error = 2131628082;
			
			// aapt resource value: 0x7f0e1033
			public static int dialog_location_confirmation = 2131628083;
			
			// aapt resource value: 0x7f0e1034
			public static int dialog_location_settings_confirmation = 2131628084;
			
			// aapt resource value: 0x7f0e1035
			public static int dialog_lost_products = 2131628085;
			
			// aapt resource value: 0x7f0e1036
			public static int dialog_nutrition_information = 2131628086;
			
			// aapt resource value: 0x7f0e1037
			public static int dialog_upsell_selection = 2131628087;
			
			// aapt resource value: 0x7f0e1038
			public static int earn_points = 2131628088;
			
			// aapt resource value: 0x7f0e1039
			public static int empty_state_item = 2131628089;
			
			// aapt resource value: 0x7f0e103a
			public static int flyout2 = 2131628090;
			
			// aapt resource value: 0x7f0e103b
			public static int fragment_favorite_products = 2131628091;
			
			// aapt resource value: 0x7f0e103c
			public static int fragment_location_list = 2131628092;
			
			// aapt resource value: 0x7f0e103d
			public static int fragment_location_map = 2131628093;
			
			// aapt resource value: 0x7f0e103e
			public static int fragment_profile = 2131628094;
			
			// aapt resource value: 0x7f0e103f
			public static int fragment_recent_orders = 2131628095;
			
			// aapt resource value: 0x7f0e1040
			public static int fragment_recents_favorites = 2131628096;
			
			// aapt resource value: 0x7f0e1041
			public static int fragment_submenu = 2131628097;
			
			// aapt resource value: 0x7f0e1042
			public static int image_card = 2131628098;
			
			// aapt resource value: 0x7f0e1043
			public static int inline_message = 2131628099;
			
			// aapt resource value: 0x7f0e1044
			public static int layout_alternative_screen_state_component = 2131628100;
			
			// aapt resource value: 0x7f0e1045
			public static int layout_clearable_edit_text = 2131628101;
			
			// aapt resource value: 0x7f0e1046
			public static int layout_divider = 2131628102;
			
			// aapt resource value: 0x7f0e1047
			public static int layout_empty_state = 2131628103;
			
			// aapt resource value: 0x7f0e1048
			public static int layout_information_view = 2131628104;
			
			// aapt resource value: 0x7f0e1049
			public static int layout_location_details_map = 2131628105;
			
			// aapt resource value: 0x7f0e104a
			public static int layout_pickup_time_information = 2131628106;
			
			// aapt resource value: 0x7f0e104b
			public static int layout_scrollable_alternative_screen_state_component = 2131628107;
			
			// aapt resource value: 0x7f0e104c
			public static int layout_search_bar = 2131628108;
			
			// aapt resource value: 0x7f0e104d
			public static int layout_settings_navigation_button = 2131628109;
			
			// aapt resource value: 0x7f0e104e
			public static int location_details = 2131628110;
			
			// aapt resource value: 0x7f0e104f
			public static int manual_entering_reward = 2131628111;
			
			// aapt resource value: 0x7f0e1050
			public static int navigation_button = 2131628112;
			
			// aapt resource value: 0x7f0e1051
			public static int order_confirmation = 2131628113;
			
			// aapt resource value: 0x7f0e1052
			public static int order_confirmation_info = 2131628114;
			
			// aapt resource value: 0x7f0e1053
			public static int order_confirmation_rewards = 2131628115;
			
			// aapt resource value: 0x7f0e1054
			public static int order_confirmation_summary = 2131628116;
			
			// aapt resource value: 0x7f0e1055
			public static int order_confirmation_summary_item = 2131628117;
			
			// aapt resource value: 0x7f0e1056
			public static int order_confirmation_summary_product = 2131628118;
			
			// aapt resource value: 0x7f0e1057
			public static int order_promo_code = 2131628119;
			
			// aapt resource value: 0x7f0e1058
			public static int order_tip_item = 2131628120;
			
			// aapt resource value: 0x7f0e1059
			public static int order_type = 2131628121;
			
			// aapt resource value: 0x7f0e105a
			public static int order_type_item = 2131628122;
			
			// aapt resource value: 0x7f0e105b
			public static int payment_details = 2131628123;
			
			// aapt resource value: 0x7f0e105c
			public static int pickup_options = 2131628124;
			
			// aapt resource value: 0x7f0e105d
			public static int pickup_options_description_item = 2131628125;
			
			// aapt resource value: 0x7f0e105e
			public static int pickup_options_item = 2131628126;
			
			// aapt resource value: 0x7f0e105f
			public static int prompt = 2131628127;
			
			// aapt resource value: 0x7f0e1060
			public static int redeem_in_store = 2131628128;
			
			// aapt resource value: 0x7f0e1061
			public static int redeem_reward = 2131628129;
			
			// aapt resource value: 0x7f0e1062
			public static int refer_friend = 2131628130;
			
			// aapt resource value: 0x7f0e1063
			public static int reward_details = 2131628131;
			
			// aapt resource value: 0x7f0e1064
			public static int reward_qr_code = 2131628132;
			
			// aapt resource value: 0x7f0e1065
			public static int rewards_history = 2131628133;
			
			// aapt resource value: 0x7f0e1066
			public static int scan_barcode = 2131628134;
			
			// aapt resource value: 0x7f0e1067
			public static int scan_barcode_overlay = 2131628135;
			
			// aapt resource value: 0x7f0e1068
			public static int select_car_item = 2131628136;
			
			// aapt resource value: 0x7f0e1c00
			public static int special_offer_card = 2131631104;
			
			// aapt resource value: 0x7f0e1069
			public static int table_side_number = 2131628137;
			
			// aapt resource value: 0x7f0e106a
			public static int layout_container_card = 2131628138;
			
			// aapt resource value: 0x7f0e106b
			public static int dialog_date_picker = 2131628139;
			
			// aapt resource value: 0x7f0e106c
			public static int activity_select_car = 2131628140;
			
			// aapt resource value: 0x7f0e106d
			public static int dialog_add_new_car = 2131628141;
			
			// aapt resource value: 0x7f0e106e
			public static int activity_delivery_details = 2131628142;
			
			// aapt resource value: 0x7f0e106f
			public static int layout_special_offer_card = 2131628143;
			
			// aapt resource value: 0x7f0e1070
			public static int layout_location_info = 2131628144;
			
		}
		
		public partial class Menu {
			
			static Menu() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Menu() {
			}
			
			// aapt resource value: 0x7f0f1000
			public static int account_options = 2131693568;
			
			// aapt resource value: 0x7f0f1001
			public static int locations = 2131693569;
			
			// aapt resource value: 0x7f0f1002
			public static int payment_details_menu = 2131693570;
			
			// aapt resource value: 0x7f0f1003
			public static int recents_and_favorites_options = 2131693571;
			
			// aapt resource value: 0x7f0f1004
			public static int submenu_options = 2131693572;
			
		}
		
		public partial class String {
			
			static String() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String() {
			}
			
			// aapt resource value: 0x7f131c0b
			public static int add_credit_card_add_card = 2131958795;
			
			// aapt resource value: 0x7f131c40
			public static int add_new_car_save_car = 2131958848;
			
			// aapt resource value: 0x7f131d01
			public static int checkout_order_details_save = 2131959041;
			
			// aapt resource value: 0x7f131d00
			public static int checkout_order_details_title = 2131959040;
			
			// aapt resource value: 0x7f131c02
			public static int date_picker_done = 2131958786;
			
			// aapt resource value: 0x7f131c24
			public static int delivery_details_continue = 2131958820;
			
			// aapt resource value: 0x7f131c01
			public static int delivery_instructions_confirm = 2131958785;
			
			// aapt resource value: 0x7f131c00
			public static int delivery_instructions_title = 2131958784;
			
			// aapt resource value: 0x7f131c0c
			public static int earn_points_placed_in_store_scan_barcode = 2131958796;
			
			// aapt resource value: 0x7f131c06
			public static int favorite_location_confirmation_cancel = 2131958790;
			
			// aapt resource value: 0x7f131c05
			public static int favorite_location_confirmation_set_as_favorite = 2131958789;
			
			// aapt resource value: 0x7f131c1c
			public static int favorite_products_action_button = 2131958812;
			
			// aapt resource value: 0x7f131c0d
			public static int location_confirmation_action = 2131958797;
			
			// aapt resource value: 0x7f131c0e
			public static int location_details_call = 2131958798;
			
			// aapt resource value: 0x7f131c0f
			public static int location_details_navigate = 2131958799;
			
			// aapt resource value: 0x7f131c10
			public static int location_details_select = 2131958800;
			
			// aapt resource value: 0x7f131c21
			public static int location_map_search_in_area = 2131958817;
			
			// aapt resource value: 0x7f131c22
			public static int location_map_select_store = 2131958818;
			
			// aapt resource value: 0x7f131c2e
			public static int order_confirmation_delivery_fee = 2131958830;
			
			// aapt resource value: 0x7f131c2f
			public static int order_confirmation_discount = 2131958831;
			
			// aapt resource value: 0x7f131c11
			public static int order_confirmation_navigate = 2131958801;
			
			// aapt resource value: 0x7f131c30
			public static int order_confirmation_subtotal = 2131958832;
			
			// aapt resource value: 0x7f131c31
			public static int order_confirmation_tip = 2131958833;
			
			// aapt resource value: 0x7f131c32
			public static int order_confirmation_total = 2131958834;
			
			// aapt resource value: 0x7f131c12
			public static int order_confirmation_view_rewards = 2131958802;
			
			// aapt resource value: 0x7f131c1d
			public static int order_promocodebutton_add_title = 2131958813;
			
			// aapt resource value: 0x7f131c25
			public static int order_promocodebutton_added_title = 2131958821;
			
			// aapt resource value: 0x7f131c07
			public static int order_review_add_item = 2131958791;
			
			// aapt resource value: 0x7f131c2d
			public static int order_review_delivery_fee = 2131958829;
			
			// aapt resource value: 0x7f131c26
			public static int order_review_discount = 2131958822;
			
			// aapt resource value: 0x7f131c0a
			public static int order_review_duplicate = 2131958794;
			
			// aapt resource value: 0x7f131c09
			public static int order_review_edit = 2131958793;
			
			// aapt resource value: 0x7f131c27
			public static int order_review_tip = 2131958823;
			
			// aapt resource value: 0x7f131c08
			public static int order_review_to_checkout = 2131958792;
			
			// aapt resource value: 0x7f131c41
			public static int pickup_time_asap = 2131958849;
			
			// aapt resource value: 0x7f131c42
			public static int pickup_time_asap_time_description = 2131958850;
			
			// aapt resource value: 0x7f131c1e
			public static int pickup_time_edit = 2131958814;
			
			// aapt resource value: 0x7f131c43
			public static int pickup_time_later = 2131958851;
			
			// aapt resource value: 0x7f131c28
			public static int pickup_time_save = 2131958824;
			
			// aapt resource value: 0x7f131c13
			public static int profile_cancel_button_text = 2131958803;
			
			// aapt resource value: 0x7f131c14
			public static int profile_changepassword_link_button_text = 2131958804;
			
			// aapt resource value: 0x7f131c15
			public static int profile_deleteaccount_linkbutton_text = 2131958805;
			
			// aapt resource value: 0x7f131c16
			public static int profile_edit_button_text = 2131958806;
			
			// aapt resource value: 0x7f131c04
			public static int profile_messaging_preferences = 2131958788;
			
			// aapt resource value: 0x7f131c03
			public static int profile_payment_details = 2131958787;
			
			// aapt resource value: 0x7f131c17
			public static int profile_save_button_text = 2131958807;
			
			// aapt resource value: 0x7f131c18
			public static int profile_signout_button_text = 2131958808;
			
			// aapt resource value: 0x7f131000
			public static int promo_code_save = 2131955712;
			
			// aapt resource value: 0x7f131c1f
			public static int recent_orders_reorder = 2131958815;
			
			// aapt resource value: 0x7f131c20
			public static int redeem_in_store_learn_more = 2131958816;
			
			// aapt resource value: 0x7f131c23
			public static int redeem_reward_enter_amount_action = 2131958819;
			
			// aapt resource value: 0x7f131c2c
			public static int redeem_reward_qr_code_learn_more = 2131958828;
			
			// aapt resource value: 0x7f131c44
			public static int reward_details_redeem_in_app = 2131958852;
			
			// aapt resource value: 0x7f131c45
			public static int reward_details_redeem_in_store = 2131958853;
			
			// aapt resource value: 0x7f131c19
			public static int scan_barcode_continue = 2131958809;
			
			// aapt resource value: 0x7f131c1a
			public static int select_car_add_new_car = 2131958810;
			
			// aapt resource value: 0x7f131c29
			public static int select_car_select = 2131958825;
			
			// aapt resource value: 0x7f131001
			public static int special_instructions_confirm = 2131955713;
			
			// aapt resource value: 0x7f131002
			public static int special_instructions_title = 2131955714;
			
			// aapt resource value: 0x7f131c2a
			public static int special_offer_redeem_in_app = 2131958826;
			
			// aapt resource value: 0x7f131c2b
			public static int special_offer_redeem_in_store = 2131958827;
			
			// aapt resource value: 0x7f131003
			public static int tips_add_custom_save = 2131955715;
			
			// aapt resource value: 0x7f131004
			public static int tips_add_custom_title = 2131955716;
			
			// aapt resource value: 0x7f131c1b
			public static int update_required_open_app_store_page = 2131958811;
			
		}
		
		public partial class Style {
			
			static Style() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style() {
			}
			
			// aapt resource value: 0x7f141000
			public static int FrameworkFlyoutDialogTheme = 2132021248;
			
		}
		
		public partial class Styleable {
			
			public static int[] ClearableEditText = new int[] {
					16843088, 16843364, 16843296, 16842980};
			
			// aapt resource value: 0
			public static int ClearableEditText_android_hint = 0;
			
			// aapt resource value: 1
			public static int ClearableEditText_android_imeOptions = 1;
			
			// aapt resource value: 2
			public static int ClearableEditText_android_inputType = 2;
			
			// aapt resource value: 3
			public static int ClearableEditText_android_nextFocusDown = 3;
			
			public static int[] IconButton = new int[] {
					2130972675, 2130972676, 2130972677};
			
			public static int IconButton_leftIcon = 0;
			
			public static int IconButton_leftIconPadding = 1;
			
			public static int IconButton_leftIconSize = 2;
			
			public static int[] InformationView = new int[] {
					2130972672, 2130972680, 2130972681, 2130972682};
			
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
					2130972673, 2130972683};
			
			// aapt resource value: 0
			public static int TimeInformationView_descriptionText = 0;
			
			// aapt resource value: 1
			public static int TimeInformationView_timeText = 1;
			
			static Styleable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Styleable() {
			}
			
		}
		
	}
}
#pragma warning restore 1591
