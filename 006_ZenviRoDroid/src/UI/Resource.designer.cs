namespace ZenviRo.Droid {
    
    
    public partial class Resource {

		public partial class Mipmap {

			// aapt resource value: 0x7F0D0000
			public const int certified = 2131558400;

			// aapt resource value: 0x7F0D0001
			public const int ic_launcher = 2131558401;

			// aapt resource value: 0x7F0D0002
			public const int ic_list_toolbar = 2131558402;

			// aapt resource value: 0x7F0D0003
			public const int ic_visit = 2131558403;

			// aapt resource value: 0x7F0D0004
			public const int icon = 2131558404;

			// aapt resource value: 0x7F0D0005
			public const int iconwarning = 2131558405;

			// aapt resource value: 0x7F0D0006
			public const int toolbar_sms_icon = 2131558406;
		}

		public partial class Array {

			// aapt resource value: 0x7F0F0000
			public const int CustomerVisitsActivity_DaysInWeekList = 2131689472;

			// aapt resource value: 0x7F0F0001
			public const int Days = 2131689473;

			// aapt resource value: 0x7F0F0002
			public const int TaskCustomerStatusColors = 2131689474;

			// aapt resource value: 0x7F0F0003
			public const int task_execution_status_colors = 2131689475;

			// aapt resource value: 0x7F0F0004
			public const int task_status_colors = 2131689476;
		}

		public partial class Animation {

			// aapt resource value: 0x7F040000
			public const int btnBackAnimation = 2130968576;

			// aapt resource value: 0x7F040001
			public const int pull_left_from_right = 2130968577;

			// aapt resource value: 0x7F040002
			public const int push_left_from_right = 2130968578;

			// aapt resource value: 0x7F040003
			public const int slide_down_in = 2130968579;

			// aapt resource value: 0x7F040004
			public const int slide_down_out = 2130968580;

			// aapt resource value: 0x7F040005
			public const int slide_up_in = 2130968581;

			// aapt resource value: 0x7F040006
			public const int slide_up_out = 2130968582;
		}
        
        public class Dimension {
            
            public const int item_touch_helper_max_drag_scroll_per_frame = 2131427328;
            
            public const int item_touch_helper_swipe_escape_max_velocity = 2131427329;
            
            public const int item_touch_helper_swipe_escape_velocity = 2131427330;
            
            public const int abc_alert_dialog_button_bar_height = 2131427331;
            
            public const int abc_action_bar_default_height_material = 2131427332;
            
            public const int abc_action_bar_progress_bar_size = 2131427333;
            
            public const int abc_text_size_subtitle_material_toolbar = 2131427334;
            
            public const int abc_text_size_title_material_toolbar = 2131427335;
            
            public const int abc_config_prefDialogWidth = 2131427336;
            
            public const int abc_dialog_fixed_height_major = 2131427337;
            
            public const int abc_dialog_fixed_height_minor = 2131427338;
            
            public const int abc_dialog_fixed_width_major = 2131427339;
            
            public const int abc_dialog_fixed_width_minor = 2131427340;
            
            public const int abc_dialog_min_width_major = 2131427341;
            
            public const int abc_dialog_min_width_minor = 2131427342;
            
            public const int abc_action_bar_content_inset_material = 2131427343;
            
            public const int abc_action_bar_content_inset_with_nav = 2131427344;
            
            public const int abc_action_bar_default_padding_end_material = 2131427345;
            
            public const int abc_action_bar_default_padding_start_material = 2131427346;
            
            public const int notification_right_side_padding_top = 2131427347;
            
            public const int abc_switch_padding = 2131427348;
            
            public const int notification_content_margin_start = 2131427349;
            
            public const int notification_main_column_padding_top = 2131427350;
            
            public const int notification_media_narrow_margin = 2131427351;
            
            public const int abc_action_bar_elevation_material = 2131427352;
            
            public const int abc_action_bar_icon_vertical_padding_material = 2131427353;
            
            public const int abc_action_bar_overflow_padding_end_material = 2131427354;
            
            public const int abc_action_bar_overflow_padding_start_material = 2131427355;
            
            public const int abc_action_bar_stacked_max_height = 2131427356;
            
            public const int abc_action_bar_stacked_tab_max_width = 2131427357;
            
            public const int abc_action_bar_subtitle_bottom_margin_material = 2131427358;
            
            public const int abc_action_bar_subtitle_top_margin_material = 2131427359;
            
            public const int abc_action_button_min_height_material = 2131427360;
            
            public const int abc_action_button_min_width_material = 2131427361;
            
            public const int abc_action_button_min_width_overflow_material = 2131427362;
            
            public const int abc_button_inset_horizontal_material = 2131427363;
            
            public const int abc_button_inset_vertical_material = 2131427364;
            
            public const int abc_button_padding_horizontal_material = 2131427365;
            
            public const int abc_button_padding_vertical_material = 2131427366;
            
            public const int abc_cascading_menus_min_smallest_width = 2131427367;
            
            public const int abc_control_corner_material = 2131427368;
            
            public const int abc_control_inset_material = 2131427369;
            
            public const int abc_control_padding_material = 2131427370;
            
            public const int abc_dialog_list_padding_bottom_no_buttons = 2131427371;
            
            public const int abc_dialog_list_padding_top_no_title = 2131427372;
            
            public const int abc_dialog_padding_material = 2131427373;
            
            public const int abc_dialog_padding_top_material = 2131427374;
            
            public const int abc_dialog_title_divider_material = 2131427375;
            
            public const int abc_disabled_alpha_material_dark = 2131427376;
            
            public const int abc_disabled_alpha_material_light = 2131427377;
            
            public const int abc_dropdownitem_icon_width = 2131427378;
            
            public const int abc_dropdownitem_text_padding_left = 2131427379;
            
            public const int abc_dropdownitem_text_padding_right = 2131427380;
            
            public const int abc_edit_text_inset_bottom_material = 2131427381;
            
            public const int abc_edit_text_inset_horizontal_material = 2131427382;
            
            public const int abc_edit_text_inset_top_material = 2131427383;
            
            public const int abc_floating_window_z = 2131427384;
            
            public const int abc_list_item_padding_horizontal_material = 2131427385;
            
            public const int abc_panel_menu_list_width = 2131427386;
            
            public const int abc_progress_bar_height_material = 2131427387;
            
            public const int abc_search_view_preferred_height = 2131427388;
            
            public const int abc_search_view_preferred_width = 2131427389;
            
            public const int abc_seekbar_track_background_height_material = 2131427390;
            
            public const int abc_seekbar_track_progress_height_material = 2131427391;
            
            public const int abc_select_dialog_padding_start_material = 2131427392;
            
            public const int abc_text_size_body_1_material = 2131427393;
            
            public const int abc_text_size_body_2_material = 2131427394;
            
            public const int abc_text_size_button_material = 2131427395;
            
            public const int abc_text_size_caption_material = 2131427396;
            
            public const int abc_text_size_display_1_material = 2131427397;
            
            public const int abc_text_size_display_2_material = 2131427398;
            
            public const int abc_text_size_display_3_material = 2131427399;
            
            public const int abc_text_size_display_4_material = 2131427400;
            
            public const int abc_text_size_headline_material = 2131427401;
            
            public const int abc_text_size_large_material = 2131427402;
            
            public const int abc_text_size_medium_material = 2131427403;
            
            public const int abc_text_size_menu_header_material = 2131427404;
            
            public const int abc_text_size_menu_material = 2131427405;
            
            public const int abc_text_size_small_material = 2131427406;
            
            public const int abc_text_size_subhead_material = 2131427407;
            
            public const int abc_text_size_title_material = 2131427408;
            
            public const int disabled_alpha_material_dark = 2131427409;
            
            public const int disabled_alpha_material_light = 2131427410;
            
            public const int highlight_alpha_material_colored = 2131427411;
            
            public const int highlight_alpha_material_dark = 2131427412;
            
            public const int highlight_alpha_material_light = 2131427413;
            
            public const int hint_alpha_material_dark = 2131427414;
            
            public const int hint_alpha_material_light = 2131427415;
            
            public const int hint_pressed_alpha_material_dark = 2131427416;
            
            public const int hint_pressed_alpha_material_light = 2131427417;
            
            public const int notification_action_icon_size = 2131427418;
            
            public const int notification_action_text_size = 2131427419;
            
            public const int notification_big_circle_margin = 2131427420;
            
            public const int notification_large_icon_height = 2131427421;
            
            public const int notification_large_icon_width = 2131427422;
            
            public const int notification_right_icon_size = 2131427423;
            
            public const int notification_small_icon_background_padding = 2131427424;
            
            public const int notification_small_icon_size_as_large = 2131427425;
            
            public const int notification_subtext_size = 2131427426;
            
            public const int notification_top_pad = 2131427427;
            
            public const int notification_top_pad_large_text = 2131427428;
            
            public const int design_appbar_elevation = 2131427437;
            
            public const int design_bottom_navigation_active_item_max_width = 2131427438;
            
            public const int design_bottom_navigation_active_text_size = 2131427439;
            
            public const int design_bottom_navigation_elevation = 2131427440;
            
            public const int design_bottom_navigation_height = 2131427441;
            
            public const int design_bottom_navigation_item_max_width = 2131427442;
            
            public const int design_bottom_navigation_item_min_width = 2131427443;
            
            public const int design_bottom_navigation_margin = 2131427444;
            
            public const int design_bottom_navigation_shadow_height = 2131427445;
            
            public const int design_bottom_navigation_text_size = 2131427446;
            
            public const int design_bottom_sheet_modal_elevation = 2131427447;
            
            public const int design_bottom_sheet_peek_height_min = 2131427448;
            
            public const int design_fab_border_width = 2131427449;
            
            public const int design_fab_elevation = 2131427450;
            
            public const int design_fab_image_size = 2131427451;
            
            public const int design_fab_size_mini = 2131427452;
            
            public const int design_fab_size_normal = 2131427453;
            
            public const int design_fab_translation_z_pressed = 2131427454;
            
            public const int design_navigation_elevation = 2131427455;
            
            public const int design_navigation_icon_padding = 2131427456;
            
            public const int design_navigation_icon_size = 2131427457;
            
            public const int design_navigation_max_width = 2131427429;
            
            public const int design_navigation_padding_bottom = 2131427458;
            
            public const int design_navigation_separator_vertical_padding = 2131427459;
            
            public const int design_snackbar_action_inline_max_width = 2131427430;
            
            public const int design_snackbar_background_corner_radius = 2131427431;
            
            public const int design_snackbar_elevation = 2131427460;
            
            public const int design_snackbar_extra_spacing_horizontal = 2131427432;
            
            public const int design_snackbar_max_width = 2131427433;
            
            public const int design_snackbar_min_width = 2131427434;
            
            public const int design_snackbar_padding_horizontal = 2131427461;
            
            public const int design_snackbar_padding_vertical = 2131427462;
            
            public const int design_snackbar_padding_vertical_2lines = 2131427435;
            
            public const int design_snackbar_text_size = 2131427463;
            
            public const int design_tab_max_width = 2131427464;
            
            public const int design_tab_scrollable_min_width = 2131427436;
            
            public const int design_tab_text_size = 2131427465;
            
            public const int design_tab_text_size_2line = 2131427466;
            
            public const int default_map_marker_size = 2131427467;
            
            public const int default_map_marker_text_size = 2131427468;
            
            public const int left_navigation_menu_width = 2131427469;
            
            public const int recyclerview_item_spacing_05_dp = 2131427470;
            
            public const int recyclerview_item_spacing_1_dp = 2131427471;
            
            public const int recyclerview_item_spacing_2_dp = 2131427472;
            
            public const int recyclerview_item_spacing_3_dp = 2131427473;
            
            public const int recyclerview_item_spacing_4_dp = 2131427474;
            
            public const int recyclerview_item_spacing_5_dp = 2131427475;
            
            public const int recyclerview_item_spacing_10_dp = 2131427476;
            
            public const int widget_height_collapsed = 2131427477;
            
            public const int task_recyclerview_header_item_height = 2131427478;
            
            public const int default_spinner_height = 2131427479;
            
            public const int calendar_day_name_font_size = 2131427480;
            
            public const int calendar_day_item_background_radius = 2131427481;
            
            public const int calendar_day_item_stroke_width = 2131427482;
            
            public const int calendar_activity_list_item_background_radius = 2131427483;
            
            public const int background_radius = 2131427484;
            
            public const int customer_contact_buttons_width = 2131427485;
            
            public const int postponed_orders_buttons_width = 2131427486;
            
            public const int visit_list_item_margin_left = 2131427487;
            
            public const int accounting_history_item_background_radius = 2131427488;
            
            static Dimension() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Dimension() {
            }

            // aapt resource value: 0x7F0B00A1
            public const int ItemContainerSpace = 2131427489;

            // aapt resource value: 0x7F0B00A2
            public const int RecyclerView_ItemDecorationSpace_LargeItem = 2131427490;

            // aapt resource value: 0x7F0B00A3
            public const int ctvCustomerActivityBottomIcon_diameter = 2131427491;

            // aapt resource value: 0x7F0B00A4
            public const int ctvCustomerActivityBottomIcon_textSize = 2131427492;

            // aapt resource value: 0x7F0B00A5
            public const int dashboard_spacing = 2131427493;

            // aapt resource value: 0x7F0B00A6
            public const int default_status_bar_height = 2131427494;

            // aapt resource value: 0x7F0B00A7
            public const int global_padding_medium = 2131427495;

            // aapt resource value: 0x7F0B00A8
            public const int main_item_size_room = 2131427496;

            // aapt resource value: 0x7F0B00A9
            public const int margin_value_small = 2131427497;

            // aapt resource value: 0x7F0B00AA
            public const int postponed_order_buttons_width = 2131427498;

            // aapt resource value: 0x7F0B00AB
            public const int task_detail_execution_status_drawable_radius = 2131427499;
        }
        
        public class Color {
            
            public const int AccountingHistoryBarDateLightGrey = 2131230902;
            
            public const int AccountingHistoryBarGrey = 2131230901;
            
            public const int AccountingHistoryListHeaderBlue = 2131230896;
            
            public const int AccountingHistoryListHeaderBlueGrey = 2131230899;
            
            public const int AccountingHistoryListHeaderDarkBlue = 2131230895;
            
            public const int AccountingHistoryListHeaderGrey = 2131230900;
            
            public const int AccountingHistoryListHeaderLightBlue = 2131230898;
            
            public const int AccountingHistoryListHeaderSemiLightBlue = 2131230897;
            
            public const int ActionColorRipple = 2131230835;
            
            public const int AgentOperationRouteSummaryWidgetBgColor = 2131230873;
            
            public const int AlternativeItemBackground = 2131230842;
            
            public const int CalendarAuditColor = 2131230885;
            
            public const int CalendarBackground = 2131230877;
            
            public const int CalendarDarkBlue = 2131230878;
            
            public const int CalendarDarkGrey = 2131230876;
            
            public const int CalendarHeaderBackground = 2131230880;
            
            public const int CalendarLightBlue = 2131230879;
            
            public const int CalendarLightGray = 2131230882;
            
            public const int CalendarRed = 2131230881;
            
            public const int CalendarToolbarBackground = 2131230883;
            
            public const int CalendarWorkWithColor = 2131230884;
            
            public const int CertificationColor = 2131230886;
            
            public const int ColorAccent = 2131230802;
            
            public const int ColorAccentDark = 2131230807;
            
            public const int ColorControlNormal = 2131230806;
            
            public const int ColorDayOffs = 2131230889;
            
            public const int ColorHoliday = 2131230891;
            
            public const int ColorOneOnOne = 2131230893;
            
            public const int ColorPrimary = 2131230798;
            
            public const int ColorPrimaryDark = 2131230801;
            
            public const int ColorSickList = 2131230888;
            
            public const int ColorTeamMeeting = 2131230887;
            
            public const int ColorTraining = 2131230890;
            
            public const int ColorVacation = 2131230892;
            
            public const int CustomerBusinessCardWidgetBgColor = 2131230874;
            
            public const int CustomerInfoTitleColor = 2131230894;
            
            public const int CustomerVisitStartWidgetBgColor = 2131230875;
            
            public const int DarkBackgroundColor = 2131230836;
            
            public const int DashboardItemAbout = 2131230861;
            
            public const int DashboardItemAep = 2131230868;
            
            public const int DashboardItemAepEquipment = 2131230869;
            
            public const int DashboardItemAepPlanogram = 2131230870;
            
            public const int DashboardItemCashCollection = 2131230854;
            
            public const int DashboardItemCustomerInfo = 2131230872;
            
            public const int DashboardItemCustomerInventory = 2131230862;
            
            public const int DashboardItemCustomerUpdateRequest = 2131230855;
            
            public const int DashboardItemFeedback = 2131230860;
            
            public const int DashboardItemMemAudit = 2131230866;
            
            public const int DashboardItemMemOrder = 2131230865;
            
            public const int DashboardItemMessages = 2131230858;
            
            public const int DashboardItemOrder = 2131230863;
            
            public const int DashboardItemPhotoActivity = 2131230871;
            
            public const int DashboardItemPostponedOrder = 2131230856;
            
            public const int DashboardItemReports = 2131230857;
            
            public const int DashboardItemSurvey = 2131230864;
            
            public const int DashboardItemTask = 2131230853;
            
            public const int DashboardItemUpdate = 2131230859;
            
            public const int DashboardItemVdoTransaction = 2131230867;
            
            public const int DashboardItemVisit = 2131230851;
            
            public const int DashboardItemVisitFinalize = 2131230852;
            
            public const int DefaultBackgroundColor = 2131230841;
            
            public const int DefaultWindowBackground = 2131230808;
            
            public const int FeedbackActivityBackground = 2131230850;
            
            public const int FeedbackActivityTextColor = 2131230849;
            
            public const int ItemBackground = 2131230843;
            
            public const int MenuItemBackgroundColor = 2131230837;
            
            public const int MenuItemPassiveBackgroundColor = 2131230838;
            
            public const int MenuItemPassiveForegroundColor = 2131230839;
            
            public const int OrderActivityTabColor = 2131230912;
            
            public const int OrderActivityTabColorSelected = 2131230913;
            
            public const int OrderBasketItemDiscountHeaderColor = 2131230915;
            
            public const int OrderBasketItemFreeHeaderColor = 2131230916;
            
            public const int OrderBasketItemNormalHeaderColor = 2131230914;
            
            public const int OrderBasketItemOtherHeaderColor = 2131230917;
            
            public const int SyncBackgroundColor = 2131230844;
            
            public const int SyncSendItemBackground = 2131230845;
            
            public const int SyncSendItemHeaderBackground = 2131230846;
            
            public const int SyncSendItemHeaderLightBackground = 2131230847;
            
            public const int TasksListApprovedColor = 2131230908;
            
            public const int TasksListBodyGrey = 2131230903;
            
            public const int TasksListCompletedColor = 2131230904;
            
            public const int TasksListNewColor = 2131230906;
            
            public const int TasksListRejectedColor = 2131230907;
            
            public const int TasksListUnableToCompleteColor = 2131230905;
            
            public const int TextColor = 2131230803;
            
            public const int TextColorPrimary = 2131230804;
            
            public const int TextColorSecondary = 2131230805;
            
            public const int ToolbarBackgroundAlphaColor = 2131230840;
            
            public const int WidgetBackgroundColor = 2131230848;
            
            public const int abc_background_cache_hint_selector_material_dark = 2131230918;
            
            public const int abc_background_cache_hint_selector_material_light = 2131230919;
            
            public const int abc_btn_colored_borderless_text_material = 2131230920;
            
            public const int abc_btn_colored_text_material = 2131230921;
            
            public const int abc_color_highlight_material = 2131230922;
            
            public const int abc_hint_foreground_material_dark = 2131230923;
            
            public const int abc_hint_foreground_material_light = 2131230924;
            
            public const int abc_input_method_navigation_guard = 2131230729;
            
            public const int abc_primary_text_disable_only_material_dark = 2131230925;
            
            public const int abc_primary_text_disable_only_material_light = 2131230926;
            
            public const int abc_primary_text_material_dark = 2131230927;
            
            public const int abc_primary_text_material_light = 2131230928;
            
            public const int abc_search_url_text = 2131230929;
            
            public const int abc_search_url_text_normal = 2131230730;
            
            public const int abc_search_url_text_pressed = 2131230731;
            
            public const int abc_search_url_text_selected = 2131230732;
            
            public const int abc_secondary_text_material_dark = 2131230930;
            
            public const int abc_secondary_text_material_light = 2131230931;
            
            public const int abc_tint_btn_checkable = 2131230932;
            
            public const int abc_tint_default = 2131230933;
            
            public const int abc_tint_edittext = 2131230934;
            
            public const int abc_tint_seek_thumb = 2131230935;
            
            public const int abc_tint_spinner = 2131230936;
            
            public const int abc_tint_switch_thumb = 2131230937;
            
            public const int abc_tint_switch_track = 2131230938;
            
            public const int accent_material_dark = 2131230733;
            
            public const int accent_material_light = 2131230734;
            
            public const int background_floating_material_dark = 2131230735;
            
            public const int background_floating_material_light = 2131230736;
            
            public const int background_material_dark = 2131230737;
            
            public const int background_material_light = 2131230738;
            
            public const int black = 2131230811;
            
            public const int blue_grey = 2131230818;
            
            public const int blue_grey_500 = 2131230832;
            
            public const int blue_grey_600 = 2131230831;
            
            public const int blue_grey_80_alpha = 2131230825;
            
            public const int blue_grey_medium = 2131230819;
            
            public const int bright_foreground_disabled_material_dark = 2131230739;
            
            public const int bright_foreground_disabled_material_light = 2131230740;
            
            public const int bright_foreground_inverse_material_dark = 2131230741;
            
            public const int bright_foreground_inverse_material_light = 2131230742;
            
            public const int bright_foreground_material_dark = 2131230743;
            
            public const int bright_foreground_material_light = 2131230744;
            
            public const int button_material_dark = 2131230745;
            
            public const int button_material_light = 2131230746;
            
            public const int common_google_signin_btn_text_dark = 2131230939;
            
            public const int common_google_signin_btn_text_dark_default = 2131230720;
            
            public const int common_google_signin_btn_text_dark_disabled = 2131230721;
            
            public const int common_google_signin_btn_text_dark_focused = 2131230722;
            
            public const int common_google_signin_btn_text_dark_pressed = 2131230723;
            
            public const int common_google_signin_btn_text_light = 2131230940;
            
            public const int common_google_signin_btn_text_light_default = 2131230724;
            
            public const int common_google_signin_btn_text_light_disabled = 2131230725;
            
            public const int common_google_signin_btn_text_light_focused = 2131230726;
            
            public const int common_google_signin_btn_text_light_pressed = 2131230727;
            
            public const int common_google_signin_btn_tint = 2131230941;
            
            public const int dark_background = 2131230829;
            
            public const int dark_blue_grey = 2131230822;
            
            public const int dark_blue_grey_medium = 2131230821;
            
            public const int dark_light_blue = 2131230824;
            
            public const int dark_orange = 2131230816;
            
            public const int design_bottom_navigation_shadow_color = 2131230787;
            
            public const int design_error = 2131230942;
            
            public const int design_fab_shadow_end_color = 2131230788;
            
            public const int design_fab_shadow_mid_color = 2131230789;
            
            public const int design_fab_shadow_start_color = 2131230790;
            
            public const int design_fab_stroke_end_inner_color = 2131230791;
            
            public const int design_fab_stroke_end_outer_color = 2131230792;
            
            public const int design_fab_stroke_top_inner_color = 2131230793;
            
            public const int design_fab_stroke_top_outer_color = 2131230794;
            
            public const int design_snackbar_background_color = 2131230795;
            
            public const int design_textinput_error_color_dark = 2131230796;
            
            public const int design_textinput_error_color_light = 2131230797;
            
            public const int design_tint_password_toggle = 2131230943;
            
            public const int dim_foreground_disabled_material_dark = 2131230747;
            
            public const int dim_foreground_disabled_material_light = 2131230748;
            
            public const int dim_foreground_material_dark = 2131230749;
            
            public const int dim_foreground_material_light = 2131230750;
            
            public const int foreground_material_dark = 2131230751;
            
            public const int foreground_material_light = 2131230752;
            
            public const int green = 2131230828;
            
            public const int highlighted_text_material_dark = 2131230753;
            
            public const int highlighted_text_material_light = 2131230754;
            
            public const int light_background = 2131230830;
            
            public const int light_blue = 2131230800;
            
            public const int light_blue_grey = 2131230817;
            
            public const int light_blue_grey_medium = 2131230820;
            
            public const int light_gray = 2131230814;
            
            public const int light_green = 2131230813;
            
            public const int light_red = 2131230827;
            
            public const int material_blue_grey_800 = 2131230755;
            
            public const int material_blue_grey_900 = 2131230756;
            
            public const int material_blue_grey_950 = 2131230757;
            
            public const int material_deep_teal_200 = 2131230758;
            
            public const int material_deep_teal_500 = 2131230759;
            
            public const int material_grey_100 = 2131230760;
            
            public const int material_grey_300 = 2131230761;
            
            public const int material_grey_50 = 2131230762;
            
            public const int material_grey_600 = 2131230763;
            
            public const int material_grey_800 = 2131230764;
            
            public const int material_grey_850 = 2131230765;
            
            public const int material_grey_900 = 2131230766;
            
            public const int notification_action_color_filter = 2131230728;
            
            public const int notification_icon_bg_color = 2131230767;
            
            public const int notification_material_background_media_default_color = 2131230768;
            
            public const int orange = 2131230815;
            
            public const int pale_grey = 2131230823;
            
            public const int photo_count_green = 2131230909;
            
            public const int photo_count_red = 2131230910;
            
            public const int photo_count_yellow = 2131230911;
            
            public const int primary_dark_material_dark = 2131230769;
            
            public const int primary_dark_material_light = 2131230770;
            
            public const int primary_material_dark = 2131230771;
            
            public const int primary_material_light = 2131230772;
            
            public const int primary_text_default_material_dark = 2131230773;
            
            public const int primary_text_default_material_light = 2131230774;
            
            public const int primary_text_disabled_material_dark = 2131230775;
            
            public const int primary_text_disabled_material_light = 2131230776;
            
            public const int purple = 2131230833;
            
            public const int recycler_item_dark_blue_text = 2131230810;
            
            public const int recycler_item_transparent_column = 2131230809;
            
            public const int red = 2131230826;
            
            public const int ripple_material_dark = 2131230777;
            
            public const int ripple_material_light = 2131230778;
            
            public const int secondary_text_default_material_dark = 2131230779;
            
            public const int secondary_text_default_material_light = 2131230780;
            
            public const int secondary_text_disabled_material_dark = 2131230781;
            
            public const int secondary_text_disabled_material_light = 2131230782;
            
            public const int sunset_orange = 2131230834;
            
            public const int switch_thumb_disabled_material_dark = 2131230783;
            
            public const int switch_thumb_disabled_material_light = 2131230784;
            
            public const int switch_thumb_material_dark = 2131230944;
            
            public const int switch_thumb_material_light = 2131230945;
            
            public const int switch_thumb_normal_material_dark = 2131230785;
            
            public const int switch_thumb_normal_material_light = 2131230786;
            
            public const int transparent = 2131230812;
            
            public const int white = 2131230799;
            
            static Color() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Color() {
            }

            // aapt resource value: 0x7F0800E2
            public const int ActivityBackground = 2131230946;

            // aapt resource value: 0x7F0800E3
            public const int Brand_AepColor = 2131230947;

            // aapt resource value: 0x7F0800E4
            public const int ColorPrimaryRed = 2131230948;

            // aapt resource value: 0x7F0800E5
            public const int DarkBlue = 2131230949;

            // aapt resource value: 0x7F0800E6
            public const int DarkGrid = 2131230950;

            // aapt resource value: 0x7F0800E7
            public const int DelayRedColor = 2131230951;

            // aapt resource value: 0x7F0800E8
            public const int GreenToolbar = 2131230952;

            // aapt resource value: 0x7F0800E9
            public const int LightGrid = 2131230953;

            // aapt resource value: 0x7F0800EA
            public const int Maroon = 2131230954;

            // aapt resource value: 0x7F0800EB
            public const int Orange = 2131230955;

            // aapt resource value: 0x7F0800EC
            public const int PhotoreportingToolbar = 2131230956;

            // aapt resource value: 0x7F0800ED
            public const int RadioButton = 2131230957;

            // aapt resource value: 0x7F0800EE
            public const int Teal500 = 2131230958;

            // aapt resource value: 0x7F0800EF
            public const int ToolbarBackgroundRed = 2131230959;

            // aapt resource value: 0x7F0800F0
            public const int ToolbarWhiteColor = 2131230960;

            // aapt resource value: 0x7F0800F1
            public const int TradeEquipmentToolbarBackground = 2131230961;

            // aapt resource value: 0x7F0800F2
            public const int Yellow = 2131230962;

            // aapt resource value: 0x7F0800F3
            public const int acc_main = 2131230963;

            // aapt resource value: 0x7F0800F4
            public const int actionSheet_buttonTextColor = 2131230964;

            // aapt resource value: 0x7F0800F5
            public const int activity_title_background = 2131230965;

            // aapt resource value: 0x7F0800F6
            public const int amber = 2131230966;

            // aapt resource value: 0x7F0800F7
            public const int appWhiteColor = 2131230967;

            // aapt resource value: 0x7F0800F8
            public const int audit = 2131230968;

            // aapt resource value: 0x7F0800F9
            public const int background_did_tsm_activity = 2131230969;

            // aapt resource value: 0x7F0800FA
            public const int background_scheduled = 2131230970;

            // aapt resource value: 0x7F0800FB
            public const int blue = 2131230971;

            // aapt resource value: 0x7F0800FC
            public const int blue_light = 2131230972;

            // aapt resource value: 0x7F0800FD
            public const int brown = 2131230973;

            // aapt resource value: 0x7F0800FE
            public const int c602 = 2131230974;

            // aapt resource value: 0x7F0800FF
            public const int colorAccentDark = 2131230975;

            // aapt resource value: 0x7F080100
            public const int colorAccentGreen = 2131230976;

            // aapt resource value: 0x7F080101
            public const int colorAccentRed = 2131230977;

            // aapt resource value: 0x7F080102
            public const int colorAppToolbar = 2131230978;

            // aapt resource value: 0x7F080103
            public const int colorBlueDark = 2131230979;

            // aapt resource value: 0x7F080104
            public const int colorCyrivexMovmentVisitTitle = 2131230980;

            // aapt resource value: 0x7F080105
            public const int colorDarkPrimary = 2131230981;

            // aapt resource value: 0x7F080106
            public const int colorPrimary = 2131230982;

            // aapt resource value: 0x7F080107
            public const int colorPrimaryDark = 2131230983;

            // aapt resource value: 0x7F080108
            public const int colorPrimaryHalfTransparent = 2131230984;

            // aapt resource value: 0x7F080109
            public const int color_back_confirm = 2131230985;

            // aapt resource value: 0x7F08010A
            public const int color_visit = 2131230986;

            // aapt resource value: 0x7F08010B
            public const int custom_action_bar_color_white = 2131230987;

            // aapt resource value: 0x7F08010C
            public const int custom_red = 2131230988;

            // aapt resource value: 0x7F08010D
            public const int cyan = 2131230989;

            // aapt resource value: 0x7F08010E
            public const int dark_yellow = 2131230990;

            // aapt resource value: 0x7F08010F
            public const int darkgray = 2131230991;

            // aapt resource value: 0x7F080110
            public const int darkgreen = 2131230992;

            // aapt resource value: 0x7F080111
            public const int dataaccess_rule_delegated = 2131230993;

            // aapt resource value: 0x7F080112
            public const int dataaccess_rule_mine = 2131230994;

            // aapt resource value: 0x7F080113
            public const int date_dark = 2131230995;

            // aapt resource value: 0x7F080114
            public const int date_light = 2131230996;

            // aapt resource value: 0x7F080115
            public const int deep_purple = 2131230997;

            // aapt resource value: 0x7F080116
            public const int defaultColor = 2131230998;

            // aapt resource value: 0x7F080117
            public const int ghostwhite = 2131230999;

            // aapt resource value: 0x7F080118
            public const int gold = 2131231000;

            // aapt resource value: 0x7F080119
            public const int gradient_gray = 2131231001;

            // aapt resource value: 0x7F08011A
            public const int gradient_white = 2131231002;

            // aapt resource value: 0x7F08011B
            public const int gray = 2131231003;

            // aapt resource value: 0x7F08011C
            public const int green_dark = 2131231004;

            // aapt resource value: 0x7F08011D
            public const int green_light = 2131231005;

            // aapt resource value: 0x7F08011E
            public const int grey_750 = 2131231006;

            // aapt resource value: 0x7F08011F
            public const int indigo = 2131231007;

            // aapt resource value: 0x7F080120
            public const int item_text = 2131231008;

            // aapt resource value: 0x7F080121
            public const int lightgreen = 2131231009;

            // aapt resource value: 0x7F080122
            public const int lime = 2131231010;

            // aapt resource value: 0x7F080123
            public const int markerVisited = 2131231011;

            // aapt resource value: 0x7F080124
            public const int markerVisitedNoOrder = 2131231012;

            // aapt resource value: 0x7F080125
            public const int marker_default_2 = 2131231013;

            // aapt resource value: 0x7F080126
            public const int marker_default_3 = 2131231014;

            // aapt resource value: 0x7F080127
            public const int marker_default_4 = 2131231015;

            // aapt resource value: 0x7F080128
            public const int primary = 2131231016;

            // aapt resource value: 0x7F080129
            public const int primaryColor1 = 2131231017;

            // aapt resource value: 0x7F08012A
            public const int primary_color_layer = 2131231018;

            // aapt resource value: 0x7F08012B
            public const int rFioBlue = 2131231019;

            // aapt resource value: 0x7F08012C
            public const int redBackground = 2131231020;

            // aapt resource value: 0x7F08012D
            public const int report_header = 2131231021;

            // aapt resource value: 0x7F08012E
            public const int report_header_lighter = 2131231022;

            // aapt resource value: 0x7F08012F
            public const int report_item_darker = 2131231023;

            // aapt resource value: 0x7F080130
            public const int report_item_lighter = 2131231024;

            // aapt resource value: 0x7F080131
            public const int style_gray = 2131231025;

            // aapt resource value: 0x7F080132
            public const int taskToolbarColor = 2131231026;

            // aapt resource value: 0x7F080133
            public const int teal = 2131231027;

            // aapt resource value: 0x7F080134
            public const int teal500 = 2131231028;

            // aapt resource value: 0x7F080135
            public const int telrevioPrimary = 2131231029;

            // aapt resource value: 0x7F080136
            public const int textColorDark = 2131231030;

            // aapt resource value: 0x7F080137
            public const int textColorLight = 2131231031;

            // aapt resource value: 0x7F080138
            public const int theme_generic_notification_warning_color = 2131231032;

            // aapt resource value: 0x7F080139
            public const int theme_mem_ui_color = 2131231033;

            // aapt resource value: 0x7F08013A
            public const int toolbar_TradeActivity = 2131231034;

            // aapt resource value: 0x7F08013B
            public const int toolbar_primary_color = 2131231035;

            // aapt resource value: 0x7F08013C
            public const int toolbar_survey_question_background_color = 2131231036;

            // aapt resource value: 0x7F08013D
            public const int topLayout_bg_color = 2131231037;

            // aapt resource value: 0x7F08013E
            public const int yellow = 2131231038;
        }
    }
}
