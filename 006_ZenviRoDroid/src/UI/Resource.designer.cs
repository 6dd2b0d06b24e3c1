namespace ZenviRo.Droid {
    
    
    public partial class Resource {
        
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
        }
    }
}
