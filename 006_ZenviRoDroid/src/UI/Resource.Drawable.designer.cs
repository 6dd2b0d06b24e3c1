#pragma warning disable 1591

namespace ZenviRo.Droid
{
	public partial class Resource
	{
		public partial class Drawable
		{
			public const int abc_ab_share_pack_mtrl_alpha = 2130837504;

			public const int abc_action_bar_item_background_material = 2130837505;

			public const int abc_btn_borderless_material = 2130837506;

			public const int abc_btn_check_material = 2130837507;

			public const int abc_btn_check_to_on_mtrl_000 = 2130837508;

			public const int abc_btn_check_to_on_mtrl_015 = 2130837509;

			public const int abc_btn_colored_material = 2130837510;

			public const int abc_btn_default_mtrl_shape = 2130837511;

			public const int abc_btn_radio_material = 2130837512;

			public const int abc_btn_radio_to_on_mtrl_000 = 2130837513;

			public const int abc_btn_radio_to_on_mtrl_015 = 2130837514;

			public const int abc_btn_switch_to_on_mtrl_00001 = 2130837515;

			public const int abc_btn_switch_to_on_mtrl_00012 = 2130837516;

			public const int abc_cab_background_internal_bg = 2130837517;

			public const int abc_cab_background_top_material = 2130837518;

			public const int abc_cab_background_top_mtrl_alpha = 2130837519;

			public const int abc_control_background_material = 2130837520;

			public const int abc_dialog_material_background = 2130837521;

			public const int abc_edit_text_material = 2130837522;

			public const int abc_ic_ab_back_material = 2130837523;

			public const int abc_ic_ab_back_mtrl_am_alpha = 2130837524;

			public const int abc_ic_arrow_drop_right_black_24dp = 2130837525;

			public const int abc_ic_clear_material = 2130837526;

			public const int abc_ic_commit_search_api_mtrl_alpha = 2130837527;

			public const int abc_ic_go_search_api_material = 2130837528;

			public const int abc_ic_menu_copy_mtrl_am_alpha = 2130837529;

			public const int abc_ic_menu_cut_mtrl_alpha = 2130837530;

			public const int abc_ic_menu_overflow_material = 2130837531;

			public const int abc_ic_menu_paste_mtrl_am_alpha = 2130837532;

			public const int abc_ic_menu_selectall_mtrl_alpha = 2130837533;

			public const int abc_ic_menu_share_mtrl_alpha = 2130837534;

			public const int abc_ic_search_api_material = 2130837535;

			public const int abc_ic_star_black_16dp = 2130837536;

			public const int abc_ic_star_black_36dp = 2130837537;

			public const int abc_ic_star_black_48dp = 2130837538;

			public const int abc_ic_star_half_black_16dp = 2130837539;

			public const int abc_ic_star_half_black_36dp = 2130837540;

			public const int abc_ic_star_half_black_48dp = 2130837541;

			public const int abc_ic_voice_search_api_material = 2130837542;

			public const int abc_item_background_holo_dark = 2130837543;

			public const int abc_item_background_holo_light = 2130837544;

			public const int abc_list_divider_mtrl_alpha = 2130837545;

			public const int abc_list_focused_holo = 2130837546;

			public const int abc_list_longpressed_holo = 2130837547;

			public const int abc_list_pressed_holo_dark = 2130837548;

			public const int abc_list_pressed_holo_light = 2130837549;

			public const int abc_list_selector_background_transition_holo_dark = 2130837550;

			public const int abc_list_selector_background_transition_holo_light = 2130837551;

			public const int abc_list_selector_disabled_holo_dark = 2130837552;

			public const int abc_list_selector_disabled_holo_light = 2130837553;

			public const int abc_list_selector_holo_dark = 2130837554;

			public const int abc_list_selector_holo_light = 2130837555;

			public const int abc_menu_hardkey_panel_mtrl_mult = 2130837556;

			public const int abc_popup_background_mtrl_mult = 2130837557;

			public const int abc_ratingbar_indicator_material = 2130837558;

			public const int abc_ratingbar_material = 2130837559;

			public const int abc_ratingbar_small_material = 2130837560;

			public const int abc_scrubber_control_off_mtrl_alpha = 2130837561;

			public const int abc_scrubber_control_to_pressed_mtrl_000 = 2130837562;

			public const int abc_scrubber_control_to_pressed_mtrl_005 = 2130837563;

			public const int abc_scrubber_primary_mtrl_alpha = 2130837564;

			public const int abc_scrubber_track_mtrl_alpha = 2130837565;

			public const int abc_seekbar_thumb_material = 2130837566;

			public const int abc_seekbar_tick_mark_material = 2130837567;

			public const int abc_seekbar_track_material = 2130837568;

			public const int abc_spinner_mtrl_am_alpha = 2130837569;

			public const int abc_spinner_textfield_background_material = 2130837570;

			public const int abc_switch_thumb_material = 2130837571;

			public const int abc_switch_track_mtrl_alpha = 2130837572;

			public const int abc_tab_indicator_material = 2130837573;

			public const int abc_tab_indicator_mtrl_alpha = 2130837574;

			public const int abc_text_cursor_material = 2130837575;

			public const int abc_text_select_handle_left_mtrl_dark = 2130837576;

			public const int abc_text_select_handle_left_mtrl_light = 2130837577;

			public const int abc_text_select_handle_middle_mtrl_dark = 2130837578;

			public const int abc_text_select_handle_middle_mtrl_light = 2130837579;

			public const int abc_text_select_handle_right_mtrl_dark = 2130837580;

			public const int abc_text_select_handle_right_mtrl_light = 2130837581;

			public const int abc_textfield_activated_mtrl_alpha = 2130837582;

			public const int abc_textfield_default_mtrl_alpha = 2130837583;

			public const int abc_textfield_search_activated_mtrl_alpha = 2130837584;

			public const int abc_textfield_search_default_mtrl_alpha = 2130837585;

			public const int abc_textfield_search_material = 2130837586;

			public const int abc_vector_test = 2130837587;

			public const int about_pelbetra_logo = 2130837588;

			public const int accounting_history_date_rounded_background_selector = 2130837589;

			public const int accounting_history_list_detail_header_blue_grey_rounded_background = 2130837590;

			public const int accounting_history_list_detail_header_grey_rounded_background = 2130837591;

			public const int accounting_history_list_header_blue_rounded_background = 2130837592;

			public const int accounting_history_list_header_dark_blue_rounded_background = 2130837593;

			public const int accounting_history_list_header_light_blue_rounded_background = 2130837594;

			public const int amu_bubble_mask = 2130837595;

			public const int amu_bubble_shadow = 2130837596;

			public const int avd_hide_password = 2130837597;

			public const int avd_hide_password_1 = 2130837880;

			public const int avd_hide_password_2 = 2130837881;

			public const int avd_hide_password_3 = 2130837882;

			public const int avd_show_password = 2130837598;

			public const int avd_show_password_1 = 2130837883;

			public const int avd_show_password_2 = 2130837884;

			public const int avd_show_password_3 = 2130837885;

			public const int backward_button = 2130837599;

			public const int badge_background = 2130837600;

			public const int badge_bg = 2130837601;

			public const int balloon_item_background = 2130837602;

			public const int barcode = 2130837603;

			public const int barcode_reader_camera_switch = 2130837604;

			public const int barcode_reader_flash_off = 2130837605;

			public const int barcode_reader_flash_on = 2130837606;

			public const int blue_button_background_selector = 2130837607;

			public const int blue_grey_500_rounded_background = 2130837608;

			public const int blue_grey_600_rounded_background = 2130837609;

			public const int blue_grey_bottom_rounded_background = 2130837610;

			public const int blue_grey_medium_bottom_rounded_background = 2130837611;

			public const int blue_grey_medium_rounded_background = 2130837612;

			public const int blue_grey_medium_top_rounded_background = 2130837613;

			public const int blue_grey_rounded_background = 2130837614;

			public const int blue_grey_top_rounded_background = 2130837615;

			public const int button_background_selector = 2130837616;

			public const int button_text_selector = 2130837617;

			public const int calendar_forward_icon = 2130837618;

			public const int calendar_icon = 2130837619;

			public const int camera_icon = 2130837620;

			public const int cell_phone_icon = 2130837621;

			public const int check_mark_icon = 2130837622;

			public const int checkbox_checked = 2130837623;

			public const int checkbox_checked_with_color = 2130837624;

			public const int checkbox_intermediate = 2130837625;

			public const int checkbox_intermediate_with_color = 2130837626;

			public const int checkbox_unchecked = 2130837627;

			public const int checkbox_unchecked_with_color = 2130837628;

			public const int circle_block_icon = 2130837629;

			public const int circle_button = 2130837630;

			public const int circle_button_in_progress_selector = 2130837631;

			public const int circle_button_selector = 2130837632;

			public const int common_full_open_on_phone = 2130837633;

			public const int common_google_signin_btn_icon_dark = 2130837634;

			public const int common_google_signin_btn_icon_dark_focused = 2130837635;

			public const int common_google_signin_btn_icon_dark_normal = 2130837636;

			public const int common_google_signin_btn_icon_dark_normal_background = 2130837637;

			public const int common_google_signin_btn_icon_disabled = 2130837638;

			public const int common_google_signin_btn_icon_light = 2130837639;

			public const int common_google_signin_btn_icon_light_focused = 2130837640;

			public const int common_google_signin_btn_icon_light_normal = 2130837641;

			public const int common_google_signin_btn_icon_light_normal_background = 2130837642;

			public const int common_google_signin_btn_text_dark = 2130837643;

			public const int common_google_signin_btn_text_dark_focused = 2130837644;

			public const int common_google_signin_btn_text_dark_normal = 2130837645;

			public const int common_google_signin_btn_text_dark_normal_background = 2130837646;

			public const int common_google_signin_btn_text_disabled = 2130837647;

			public const int common_google_signin_btn_text_light = 2130837648;

			public const int common_google_signin_btn_text_light_focused = 2130837649;

			public const int common_google_signin_btn_text_light_normal = 2130837650;

			public const int common_google_signin_btn_text_light_normal_background = 2130837651;

			public const int completed_survey_icon = 2130837652;

			public const int custom_calendar_activity_list_item_background = 2130837653;

			public const int custom_calendar_activity_list_item_date_background = 2130837654;

			public const int custom_calendar_day_item_background = 2130837655;

			public const int custom_calendar_day_item_background_selector = 2130837656;

			public const int custom_calendar_day_item_selected_background = 2130837657;

			public const int custom_calendar_day_item_today_background = 2130837658;

			public const int custom_calendar_day_item_today_background_selector = 2130837659;

			public const int custom_calendar_radiobutton_background = 2130837660;

			public const int custom_calendar_radiobutton_background_selector = 2130837661;

			public const int custom_calendar_radiogroup_background = 2130837662;

			public const int customer_business_card_default_image = 2130837663;

			public const int customer_contact_delete = 2130837664;

			public const int customer_contact_edit = 2130837665;

			public const int customer_list_default_image = 2130837666;

			public const int customer_list_filter = 2130837667;

			public const int customer_list_filter_three_dots = 2130837668;

			public const int customer_list_item_type = 2130837669;

			public const int dark_blue_grey_medium_rounded_background = 2130837670;

			public const int dark_light_blue_rounded_background = 2130837671;

			public const int dark_spinner_background = 2130837672;

			public const int dashboard_aep_equipment = 2130837673;

			public const int dashboard_aep_planogram = 2130837674;

			public const int dashboard_cash_collection = 2130837675;

			public const int dashboard_customer_info = 2130837676;

			public const int dashboard_customer_inventory = 2130837677;

			public const int dashboard_customer_update = 2130837678;

			public const int dashboard_feedback = 2130837679;

			public const int dashboard_info = 2130837680;

			public const int dashboard_mem_audit = 2130837681;

			public const int dashboard_mem_order = 2130837682;

			public const int dashboard_message = 2130837683;

			public const int dashboard_order = 2130837684;

			public const int dashboard_photo_activity = 2130837685;

			public const int dashboard_postponed_order = 2130837686;

			public const int dashboard_reports = 2130837687;

			public const int dashboard_survey = 2130837688;

			public const int dashboard_task = 2130837689;

			public const int dashboard_upgrade = 2130837690;

			public const int dashboard_vdoc = 2130837691;

			public const int dashboard_visit = 2130837692;

			public const int dashboard_visit_finalize = 2130837693;

			public const int debug = 2130837694;

			public const int debug_box = 2130837695;

			public const int delete_button_background_selector = 2130837696;

			public const int design_bottom_navigation_item_background = 2130837697;

			public const int design_fab_background = 2130837698;

			public const int design_ic_visibility = 2130837699;

			public const int design_ic_visibility_off = 2130837700;

			public const int design_password_eye = 2130837701;

			public const int design_snackbar_background = 2130837702;

			public const int dialog_close = 2130837703;

			public const int divider3 = 2130837704;

			public const int drawer_shadow = 2130837705;

			public const int edit_button = 2130837706;

			public const int edit_button_background_selector = 2130837707;

			public const int entrance_icon = 2130837708;

			public const int expand_arrow_100 = 2130837709;

			public const int favorite_sold = 2130837710;

			public const int favorite_unsold = 2130837711;

			public const int feedback_info = 2130837712;

			public const int forward_button = 2130837713;

			public const int googleg_disabled_color_18 = 2130837714;

			public const int googleg_standard_color_18 = 2130837715;

			public const int green_rounded_background = 2130837716;

			public const int green_rounded_background_selector = 2130837717;

			public const int green_star = 2130837718;

			public const int green_star_small = 2130837719;

			public const int green_stroked_background = 2130837720;

			public const int ic_menu = 2130837721;

			public const int icon = 2130837722;

			public const int incompleted_survey_icon = 2130837723;

			public const int left_exit = 2130837724;

			public const int left_sync = 2130837725;

			public const int left_user = 2130837726;

			public const int light_blue_rounded_background = 2130837727;

			public const int light_blue_rounded_background_selector = 2130837728;

			public const int list_icon = 2130837729;

			public const int list_item_complete = 2130837730;

			public const int list_item_incomplete = 2130837731;

			public const int login_bg = 2130837732;

			public const int login_password = 2130837733;

			public const int login_username = 2130837734;

			public const int logo_customer_update = 2130837735;

			public const int logo_feedback = 2130837736;

			public const int logo_globe = 2130837737;

			public const int logo_info = 2130837738;

			public const int logo_message = 2130837739;

			public const int logo_order = 2130837740;

			public const int logo_reports = 2130837741;

			public const int logo_return = 2130837742;

			public const int logo_sync = 2130837743;

			public const int logo_upgrade = 2130837744;

			public const int logo_vdoc = 2130837745;

			public const int logo_visit = 2130837746;

			public const int logo_visit_finalize = 2130837747;

			public const int map_marker = 2130837748;

			public const int map_marker_round = 2130837749;

			public const int maps_icon = 2130837750;

			public const int menu_item_bankcards_100 = 2130837751;

			public const int navigation_empty_icon = 2130837752;

			public const int next_icon = 2130837753;

			public const int no_information_logo = 2130837754;

			public const int no_photo = 2130837755;

			public const int notification_action_background = 2130837756;

			public const int notification_bg = 2130837757;

			public const int notification_bg_low = 2130837758;

			public const int notification_bg_low_normal = 2130837759;

			public const int notification_bg_low_pressed = 2130837760;

			public const int notification_bg_normal = 2130837761;

			public const int notification_bg_normal_pressed = 2130837762;

			public const int notification_icon_background = 2130837763;

			public const int notification_template_icon_bg = 2130837878;

			public const int notification_template_icon_low_bg = 2130837879;

			public const int notification_tile_bg = 2130837764;

			public const int notify_panel_notification_icon_bg = 2130837765;

			public const int ongoing_icon = 2130837766;

			public const int ongoing_survey_icon = 2130837767;

			public const int orange_rounded_background = 2130837768;

			public const int orange_rounded_medium_background = 2130837769;

			public const int order_activity_tab_color_selector = 2130837770;

			public const int order_basket_discount = 2130837771;

			public const int order_basket_free = 2130837772;

			public const int order_promo_lock = 2130837773;

			public const int order_tab_basket = 2130837774;

			public const int order_tab_info = 2130837775;

			public const int order_tab_layout_divider = 2130837776;

			public const int order_tab_product = 2130837777;

			public const int order_tab_promo = 2130837778;

			public const int oval_blue_background = 2130837779;

			public const int oval_orange_background = 2130837780;

			public const int oval_transparent_gray = 2130837781;

			public const int pelbetra_logo = 2130837782;

			public const int postponed_order_cancel = 2130837783;

			public const int postponed_order_edit = 2130837784;

			public const int postponed_order_save = 2130837785;

			public const int question_warning_icon = 2130837786;

			public const int radio_sync_get_data_selector = 2130837787;

			public const int radio_sync_send_data_selector = 2130837788;

			public const int radio_sync_send_get_text_selector = 2130837789;

			public const int red_background_selector = 2130837790;

			public const int red_backward_button = 2130837791;

			public const int red_flag = 2130837792;

			public const int red_flag_small = 2130837793;

			public const int red_forward_button = 2130837794;

			public const int red_rounded_background = 2130837795;

			public const int ripple_rounded_with_accent = 2130837796;

			public const int ripple_rounded_with_light_red = 2130837797;

			public const int ripple_with_accent = 2130837798;

			public const int ripple_with_blue_gray = 2130837799;

			public const int ripple_with_light_blue = 2130837800;

			public const int ripple_with_light_blue_gray = 2130837801;

			public const int ripple_with_light_gray = 2130837802;

			public const int ripple_with_light_green = 2130837803;

			public const int ripple_with_light_red = 2130837804;

			public const int rounded_button = 2130837805;

			public const int rounded_light_gray_background = 2130837806;

			public const int rounded_light_gray_stroke_background = 2130837807;

			public const int sales_history_dark_rounded_background = 2130837808;

			public const int sales_history_radio_button_background_selector = 2130837809;

			public const int sales_history_radiobutton_background = 2130837810;

			public const int selector_icon_button = 2130837811;

			public const int spinner_dropdown = 2130837812;

			public const int sunset_orange_rounded_background = 2130837813;

			public const int tab_dot_selector = 2130837814;

			public const int tab_text_selector = 2130837815;

			public const int task_tab_selector = 2130837816;

			public const int tasks_list_body_grey_rounded_background = 2130837817;

			public const int tasks_list_radio_group_background = 2130837818;

			public const int toolbar_add_icon = 2130837819;

			public const int toolbar_delete_icon = 2130837820;

			public const int toolbar_edit_icon = 2130837821;

			public const int toolbar_filter_icon = 2130837822;

			public const int toolbar_finish_day_icon = 2130837823;

			public const int toolbar_save_cloud_icon = 2130837824;

			public const int toolbar_save_icon = 2130837825;

			public const int toolbar_search_icon = 2130837826;

			public const int toolbar_share_icon = 2130837827;

			public const int toolbar_sort_icon = 2130837828;

			public const int toolbar_trash_icon = 2130837829;

			public const int trade_equipment = 2130837830;

			public const int trade_item_edit_text_rounded_background = 2130837831;

			public const int transfer_in_progress = 2130837832;

			public const int transfer_receive = 2130837833;

			public const int transfer_send = 2130837834;

			public const int triangle = 2130837835;

			public const int triangle_white = 2130837836;

			public const int triangle_white_rotated = 2130837837;

			public const int vertical_divider = 2130837838;

			public const int visit_start_approval_password = 2130837839;

			public const int visit_start_gps = 2130837840;

			public const int visits_blue_grey_medium_rounded_background = 2130837841;

			public const int visits_radio_button_background = 2130837842;

			public const int visits_radio_button_background_selector = 2130837843;

			public const int warning_icon = 2130837844;

			public const int web_service_change_url = 2130837845;

			public const int white_border = 2130837846;

			public const int ymk_balloon_black = 2130837847;

			public const int ymk_balloon_tail_black = 2130837848;

			public const int ymk_balloon_text_color = 2130837849;

			public const int ymk_empty_image = 2130837850;

			public const int ymk_find_me_drawable = 2130837851;

			public const int ymk_no_map_image = 2130837852;

			public const int ymk_scale = 2130837853;

			public const int ymk_sgrayvga = 2130837854;

			public const int ymk_sgreenvga = 2130837855;

			public const int ymk_sredvga = 2130837856;

			public const int ymk_stricolorvga = 2130837857;

			public const int ymk_syellowvga = 2130837858;

			public const int ymk_tlight_loading = 2130837859;

			public const int ymk_tlight_no_level_active = 2130837860;

			public const int ymk_tlight_no_level_active_pressed = 2130837861;

			public const int ymk_tlight_no_level_inactive = 2130837862;

			public const int ymk_tlight_no_level_inactive_pressed = 2130837863;

			public const int ymk_tlight_no_level_loading_1 = 2130837864;

			public const int ymk_tlight_no_level_loading_2 = 2130837865;

			public const int ymk_tlight_no_level_loading_3 = 2130837866;

			public const int ymk_user_location_gps = 2130837867;

			public const int ymk_user_location_lbs = 2130837868;

			public const int ymk_where_am_i = 2130837869;

			public const int ymk_where_am_i_pressed = 2130837870;

			public const int ymk_ya_logo = 2130837871;

			public const int ymk_zoom_minus = 2130837872;

			public const int ymk_zoom_minus_drawable = 2130837873;

			public const int ymk_zoom_minus_pressed = 2130837874;

			public const int ymk_zoom_plus = 2130837875;

			public const int ymk_zoom_plus_drawable = 2130837876;

			public const int ymk_zoom_plus_pressed = 2130837877;
			
			static Drawable()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			private Drawable()
			{
			}

			// aapt resource value: 0x7F02017E
			public const int logo = 2130837886;

			// aapt resource value: 0x7F02017F
			public const int micon_missing = 2130837887;

			// aapt resource value: 0x7F020180
			public const int micon_missing_list = 2130837888;

			// aapt resource value: 0x7F020181
			public const int AlmetoCoreLogo = 2130837889;

			// aapt resource value: 0x7F020182
			public const int Building_white = 2130837890;

			// aapt resource value: 0x7F020183
			public const int CameraIconRed = 2130837891;

			// aapt resource value: 0x7F020184
			public const int Custom_Toolbar_AppTheme = 2130837892;

			// aapt resource value: 0x7F020185
			public const int Error = 2130837893;

			// aapt resource value: 0x7F020186
			public const int GridBackGround = 2130837894;

			// aapt resource value: 0x7F020187
			public const int IcTsmToolbar = 2130837895;

			// aapt resource value: 0x7F020188
			public const int IconMenuBackWhite = 2130837896;

			// aapt resource value: 0x7F020189
			public const int Left_Arrow = 2130837897;

			// aapt resource value: 0x7F02018A
			public const int Logout = 2130837898;

			// aapt resource value: 0x7F02018B
			public const int MEM = 2130837899;

			// aapt resource value: 0x7F02018C
			public const int OrderDetailBarEmptyPack = 2130837900;

			// aapt resource value: 0x7F02018D
			public const int OrderDetailBarFreeProduct = 2130837901;

			// aapt resource value: 0x7F02018E
			public const int OrderDetailBarProduct = 2130837902;

			// aapt resource value: 0x7F02018F
			public const int OrderDetailBarProductDiscount = 2130837903;

			// aapt resource value: 0x7F020190
			public const int OrderDetailIconDiscount = 2130837904;

			// aapt resource value: 0x7F020191
			public const int OrderDetailIconFreeProduct = 2130837905;

			// aapt resource value: 0x7F020192
			public const int OrderDetailIconProduct = 2130837906;

			// aapt resource value: 0x7F020193
			public const int PhoneOutlineWhiteBackButton24dp = 2130837907;

			// aapt resource value: 0x7F020194
			public const int TaskToolbarIcon = 2130837908;

			// aapt resource value: 0x7F020195
			public const int ToolbarDeleteImageIconLayout = 2130837909;

			// aapt resource value: 0x7F020196
			public const int VectorShoppingCartSubtract = 2130837910;

			// aapt resource value: 0x7F020197
			public const int account_price = 2130837911;

			// aapt resource value: 0x7F020198
			public const int actionbar_icon_back_arrow = 2130837912;

			// aapt resource value: 0x7F020199
			public const int appbar_certification_white = 2130837913;

			// aapt resource value: 0x7F02019A
			public const int arrow_left = 2130837914;

			// aapt resource value: 0x7F02019B
			public const int assortment = 2130837915;

			// aapt resource value: 0x7F02019C
			public const int assortment_control = 2130837916;

			// aapt resource value: 0x7F02019D
			public const int ative_vela_flash = 2130837917;

			// aapt resource value: 0x7F02019E
			public const int back = 2130837918;

			// aapt resource value: 0x7F02019F
			public const int backBtn = 2130837919;

			// aapt resource value: 0x7F0201A0
			public const int back_arrow_image = 2130837920;

			// aapt resource value: 0x7F0201A1
			public const int back_buttom = 2130837921;

			// aapt resource value: 0x7F0201A2
			public const int back_image = 2130837922;

			// aapt resource value: 0x7F0201A3
			public const int background_menu_adapter = 2130837923;

			// aapt resource value: 0x7F0201A4
			public const int background_menu_adapter_gray = 2130837924;

			// aapt resource value: 0x7F0201A5
			public const int button_item_dashboard_active = 2130837925;

			// aapt resource value: 0x7F0201A6
			public const int button_item_dashboard_inactive = 2130837926;

			// aapt resource value: 0x7F0201A7
			public const int campaign = 2130837927;

			// aapt resource value: 0x7F0201A8
			public const int campaign_product_move = 2130837928;

			// aapt resource value: 0x7F0201A9
			public const int change_to_map = 2130837929;

			// aapt resource value: 0x7F0201AA
			public const int custom_underline_fail = 2130837930;

			// aapt resource value: 0x7F0201AB
			public const int custom_underline_important = 2130837931;

			// aapt resource value: 0x7F0201AC
			public const int custom_underline_ok = 2130837932;

			// aapt resource value: 0x7F0201AD
			public const int customer_client_photos = 2130837933;

			// aapt resource value: 0x7F0201AE
			public const int customer_order = 2130837934;

			// aapt resource value: 0x7F0201AF
			public const int customer_salepoint = 2130837935;

			// aapt resource value: 0x7F0201B0
			public const int customer_stock = 2130837936;

			// aapt resource value: 0x7F0201B1
			public const int favorite_alreadysold = 2130837937;

			// aapt resource value: 0x7F0201B2
			public const int favorite_must = 2130837938;

			// aapt resource value: 0x7F0201B3
			public const int files = 2130837939;

			// aapt resource value: 0x7F0201B4
			public const int finalize = 2130837940;

			// aapt resource value: 0x7F0201B5
			public const int gallery_white = 2130837941;

			// aapt resource value: 0x7F0201B6
			public const int get_photo_toolbar = 2130837942;

			// aapt resource value: 0x7F0201B7
			public const int ic_action_account_balance_50 = 2130837943;

			// aapt resource value: 0x7F0201B8
			public const int ic_action_comment_alert = 2130837944;

			// aapt resource value: 0x7F0201B9
			public const int ic_actionbar_cart = 2130837945;

			// aapt resource value: 0x7F0201BA
			public const int ic_arrow_back_black_24dp = 2130837946;

			// aapt resource value: 0x7F0201BB
			public const int ic_close_dark = 2130837947;

			// aapt resource value: 0x7F0201BC
			public const int ic_done_white_36dp = 2130837948;

			// aapt resource value: 0x7F0201BD
			public const int ic_entered_32 = 2130837949;

			// aapt resource value: 0x7F0201BE
			public const int ic_hamburger_menu = 2130837950;

			// aapt resource value: 0x7F0201BF
			public const int ic_like = 2130837951;

			// aapt resource value: 0x7F0201C0
			public const int ic_map_pin_2 = 2130837952;

			// aapt resource value: 0x7F0201C1
			public const int ic_menu_arrow_back_white_24dp = 2130837953;

			// aapt resource value: 0x7F0201C2
			public const int ic_navigation_cash_collection = 2130837954;

			// aapt resource value: 0x7F0201C3
			public const int ic_not_entered32 = 2130837955;

			// aapt resource value: 0x7F0201C4
			public const int ic_notification_error = 2130837956;

			// aapt resource value: 0x7F0201C5
			public const int ic_notification_successful = 2130837957;

			// aapt resource value: 0x7F0201C6
			public const int ic_shopping_cart_white_36dp = 2130837958;

			// aapt resource value: 0x7F0201C7
			public const int ic_success_32 = 2130837959;

			// aapt resource value: 0x7F0201C8
			public const int ic_toolbar_drawer = 2130837960;

			// aapt resource value: 0x7F0201C9
			public const int ic_toolbar_profile = 2130837961;

			// aapt resource value: 0x7F0201CA
			public const int ic_trade_equipment = 2130837962;

			// aapt resource value: 0x7F0201CB
			public const int ic_vdoc_attribute = 2130837963;

			// aapt resource value: 0x7F0201CC
			public const int ic_vdoc_basket = 2130837964;

			// aapt resource value: 0x7F0201CD
			public const int ic_vdoc_product = 2130837965;

			// aapt resource value: 0x7F0201CE
			public const int ico_back = 2130837966;

			// aapt resource value: 0x7F0201CF
			public const int ico_flash = 2130837967;

			// aapt resource value: 0x7F0201D0
			public const int icon_bottom_sale_val = 2130837968;

			// aapt resource value: 0x7F0201D1
			public const int icon_order = 2130837969;

			// aapt resource value: 0x7F0201D2
			public const int icon_order_basket = 2130837970;

			// aapt resource value: 0x7F0201D3
			public const int icon_order_info = 2130837971;

			// aapt resource value: 0x7F0201D4
			public const int icon_order_product_asm = 2130837972;

			// aapt resource value: 0x7F0201D5
			public const int icon_order_promo_asm = 2130837973;

			// aapt resource value: 0x7F0201D6
			public const int icon_top_list = 2130837974;

			// aapt resource value: 0x7F0201D7
			public const int icon_top_map = 2130837975;

			// aapt resource value: 0x7F0201D8
			public const int ihm_right_arrow = 2130837976;

			// aapt resource value: 0x7F0201D9
			public const int imageview_user_silhoutte_with_round_border = 2130837977;

			// aapt resource value: 0x7F0201DA
			public const int import_data = 2130837978;

			// aapt resource value: 0x7F0201DB
			public const int info = 2130837979;

			// aapt resource value: 0x7F0201DC
			public const int info_outline = 2130837980;

			// aapt resource value: 0x7F0201DD
			public const int left_drawer_log_out = 2130837981;

			// aapt resource value: 0x7F0201DE
			public const int left_drawer_my_operations = 2130837982;

			// aapt resource value: 0x7F0201DF
			public const int left_drawer_shadow = 2130837983;

			// aapt resource value: 0x7F0201E0
			public const int left_drawer_sync_data = 2130837984;

			// aapt resource value: 0x7F0201E1
			public const int list_item_bg_dark = 2130837985;

			// aapt resource value: 0x7F0201E2
			public const int list_item_bg_default = 2130837986;

			// aapt resource value: 0x7F0201E3
			public const int marker_cellphone = 2130837987;

			// aapt resource value: 0x7F0201E4
			public const int marker_default = 2130837988;

			// aapt resource value: 0x7F0201E5
			public const int marker_round = 2130837989;

			// aapt resource value: 0x7F0201E6
			public const int marker_triangle = 2130837990;

			// aapt resource value: 0x7F0201E7
			public const int marketing = 2130837991;

			// aapt resource value: 0x7F0201E8
			public const int marketing_product_move = 2130837992;

			// aapt resource value: 0x7F0201E9
			public const int massive_commit = 2130837993;

			// aapt resource value: 0x7F0201EA
			public const int menu_topwindow_intentional_lead_generation = 2130837994;

			// aapt resource value: 0x7F0201EB
			public const int notification_alert = 2130837995;

			// aapt resource value: 0x7F0201EC
			public const int ok = 2130837996;

			// aapt resource value: 0x7F0201ED
			public const int old_products = 2130837997;

			// aapt resource value: 0x7F0201EE
			public const int pencil = 2130837998;

			// aapt resource value: 0x7F0201EF
			public const int promoRewardApplied = 2130837999;

			// aapt resource value: 0x7F0201F0
			public const int promoRewardAppliedAutomatic = 2130838000;

			// aapt resource value: 0x7F0201F1
			public const int promoRewardExecuted = 2130838001;

			// aapt resource value: 0x7F0201F2
			public const int promoRewardInactive = 2130838002;

			// aapt resource value: 0x7F0201F3
			public const int question = 2130838003;

			// aapt resource value: 0x7F0201F4
			public const int questionnaire = 2130838004;

			// aapt resource value: 0x7F0201F5
			public const int rbg_white = 2130838005;

			// aapt resource value: 0x7F0201F6
			public const int rbg_white_squal = 2130838006;

			// aapt resource value: 0x7F0201F7
			public const int rectangle_for_item_promoaep_noborder = 2130838007;

			// aapt resource value: 0x7F0201F8
			public const int rectangle_for_item_promoaep_noborder_higlighted = 2130838008;

			// aapt resource value: 0x7F0201F9
			public const int rectangle_for_item_promoaep_noborder_top_bottom = 2130838009;

			// aapt resource value: 0x7F0201FA
			public const int rectangle_for_item_topaep = 2130838010;

			// aapt resource value: 0x7F0201FB
			public const int rectangle_for_item_topaep_list = 2130838011;

			// aapt resource value: 0x7F0201FC
			public const int rectangle_for_item_topaep_next = 2130838012;

			// aapt resource value: 0x7F0201FD
			public const int red_toolbar_backgorund = 2130838013;

			// aapt resource value: 0x7F0201FE
			public const int reports = 2130838014;

			// aapt resource value: 0x7F0201FF
			public const int request = 2130838015;

			// aapt resource value: 0x7F020200
			public const int settings = 2130838016;

			// aapt resource value: 0x7F020201
			public const int star = 2130838017;

			// aapt resource value: 0x7F020202
			public const int star_safe_onmark = 2130838018;

			// aapt resource value: 0x7F020203
			public const int star_safe_x = 2130838019;

			// aapt resource value: 0x7F020204
			public const int teb_prices = 2130838020;

			// aapt resource value: 0x7F020205
			public const int textview_background_green = 2130838021;

			// aapt resource value: 0x7F020206
			public const int textview_background_red = 2130838022;

			// aapt resource value: 0x7F020207
			public const int textview_background_white_stroke = 2130838023;

			// aapt resource value: 0x7F020208
			public const int textview_background_white_stroke_accent = 2130838024;

			// aapt resource value: 0x7F020209
			public const int textview_background_yellow = 2130838025;

			// aapt resource value: 0x7F02020A
			public const int tick = 2130838026;

			// aapt resource value: 0x7F02020B
			public const int toolbar_icon_customer = 2130838027;

			// aapt resource value: 0x7F02020C
			public const int toolbar_icon_me = 2130838028;

			// aapt resource value: 0x7F02020D
			public const int toolbar_icon_simple_feedback = 2130838029;

			// aapt resource value: 0x7F02020E
			public const int warning = 2130838030;

			// aapt resource value: 0x7F02020F
			public const int write_list = 2130838031;
		}
	}
}
#pragma warning restore 1591
