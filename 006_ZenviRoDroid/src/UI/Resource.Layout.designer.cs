#pragma warning disable 1591

namespace ZenviRo.Droid {
	
	
	/// <summary>
	///  Класс является автогенерируемым. Он содержит ссылки на все ресурсы проекта.
	///   This class was auto-generated .
	///</summary>
	public partial class Resource {
		
		public partial class Id {
			
			static Id() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			private Id() {
			}
		}
		
		public class Integer {
			
			// aapt resource value: 2131361793
			public const int abc_config_activityDefaultDur = 2131361793;
			
			// aapt resource value: 2131361794
			public const int abc_config_activityShortDur = 2131361794;
			
			// aapt resource value: 2131361798
			public const int app_bar_elevation_anim_duration = 2131361798;
			
			// aapt resource value: 2131361802
			public const int background_selector_fade_time = 2131361802;
			
			// aapt resource value: 2131361799
			public const int bottom_sheet_slide_duration = 2131361799;
			
			// aapt resource value: 2131361795
			public const int cancel_button_image_alpha = 2131361795;
			
			// aapt resource value: 2131361797
			public const int design_snackbar_text_max_lines = 2131361797;
			
			// aapt resource value: 2131361792
			public const int google_play_services_version = 2131361792;
			
			// aapt resource value: 2131361800
			public const int hide_password_duration = 2131361800;
			
			// aapt resource value: 2131361801
			public const int show_password_duration = 2131361801;
			
			// aapt resource value: 2131361796
			public const int status_bar_notification_info_maxnum = 2131361796;
			
			// aapt resource value: 2131361803
			public const int swipe_time = 2131361803;
			
			static Integer() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			private Integer() {
			}

			// aapt resource value: 0x7F0A000C
			public const int SwipeAnimationLength = 2131361804;
		}
		
		public class Layout {
			
			// aapt resource value: 2130903040
			public const int abc_action_bar_title_item = 2130903040;
			
			// aapt resource value: 2130903041
			public const int abc_action_bar_up_container = 2130903041;
			
			// aapt resource value: 2130903042
			public const int abc_action_bar_view_list_nav_layout = 2130903042;
			
			// aapt resource value: 2130903043
			public const int abc_action_menu_item_layout = 2130903043;
			
			// aapt resource value: 2130903044
			public const int abc_action_menu_layout = 2130903044;
			
			// aapt resource value: 2130903045
			public const int abc_action_mode_bar = 2130903045;
			
			// aapt resource value: 2130903046
			public const int abc_action_mode_close_item_material = 2130903046;
			
			// aapt resource value: 2130903047
			public const int abc_activity_chooser_view = 2130903047;
			
			// aapt resource value: 2130903048
			public const int abc_activity_chooser_view_list_item = 2130903048;
			
			// aapt resource value: 2130903049
			public const int abc_alert_dialog_button_bar_material = 2130903049;
			
			// aapt resource value: 2130903050
			public const int abc_alert_dialog_material = 2130903050;
			
			// aapt resource value: 2130903051
			public const int abc_alert_dialog_title_material = 2130903051;
			
			// aapt resource value: 2130903052
			public const int abc_dialog_title_material = 2130903052;
			
			// aapt resource value: 2130903053
			public const int abc_expanded_menu_layout = 2130903053;
			
			// aapt resource value: 2130903054
			public const int abc_list_menu_item_checkbox = 2130903054;
			
			// aapt resource value: 2130903055
			public const int abc_list_menu_item_icon = 2130903055;
			
			// aapt resource value: 2130903056
			public const int abc_list_menu_item_layout = 2130903056;
			
			// aapt resource value: 2130903057
			public const int abc_list_menu_item_radio = 2130903057;
			
			// aapt resource value: 2130903058
			public const int abc_popup_menu_header_item_layout = 2130903058;
			
			// aapt resource value: 2130903059
			public const int abc_popup_menu_item_layout = 2130903059;
			
			// aapt resource value: 2130903060
			public const int abc_screen_content_include = 2130903060;
			
			// aapt resource value: 2130903061
			public const int abc_screen_simple = 2130903061;
			
			// aapt resource value: 2130903062
			public const int abc_screen_simple_overlay_action_mode = 2130903062;
			
			// aapt resource value: 2130903063
			public const int abc_screen_toolbar = 2130903063;
			
			// aapt resource value: 2130903064
			public const int abc_search_dropdown_item_icons_2line = 2130903064;
			
			// aapt resource value: 2130903065
			public const int abc_search_view = 2130903065;
			
			// aapt resource value: 2130903066
			public const int abc_select_dialog_material = 2130903066;
			
			// aapt resource value: 2130903067
			public const int AboutActivity = 2130903067;
			
			// aapt resource value: 2130903068
			public const int AccountingHistoryActivity = 2130903068;
			
			// aapt resource value: 2130903069
			public const int AccountingHistoryListDetailHeaderLayout = 2130903069;
			
			// aapt resource value: 2130903070
			public const int AccountingHistoryListDetailItemLayout = 2130903070;
			
			// aapt resource value: 2130903071
			public const int AccountingHistoryListHeaderLayout = 2130903071;
			
			// aapt resource value: 2130903072
			public const int ActivitiyCommentDialogLayout = 2130903072;
			
			// aapt resource value: 2130903073
			public const int ActivityDetailsActivity = 2130903073;
			
			// aapt resource value: 2130903074
			public const int ActivityFinalizeActivity = 2130903074;
			
			// aapt resource value: 2130903075
			public const int ActivityFinalizeDetailActivity = 2130903075;
			
			// aapt resource value: 2130903076
			public const int ActivityListItemLayout = 2130903076;
			
			// aapt resource value: 2130903077
			public const int ActivityMemberItemLayout = 2130903077;
			
			// aapt resource value: 2130903078
			public const int ActivitySpinnerDropdownItemLayout = 2130903078;
			
			// aapt resource value: 2130903079
			public const int ActivitySpinnerItemLayout = 2130903079;
			
			// aapt resource value: 2130903080
			public const int AddNewActivity = 2130903080;
			
			// aapt resource value: 2130903081
			public const int AddNewTaskActivity = 2130903081;
			
			// aapt resource value: 2130903082
			public const int AddNewTaskPhotoDetailActivity = 2130903082;
			
			// aapt resource value: 2130903083
			public const int AddNewTaskPhotosListItemLayout = 2130903083;
			
			// aapt resource value: 2130903084
			public const int AddTask = 2130903084;
			
			// aapt resource value: 2130903085
			public const int AepDetailActivity = 2130903085;
			
			// aapt resource value: 2130903086
			public const int AepDetailEquipmentsFragment = 2130903086;
			
			// aapt resource value: 2130903087
			public const int AepDetailInfoFragment = 2130903087;
			
			// aapt resource value: 2130903088
			public const int AepDetailPlanogramFragment = 2130903088;
			
			// aapt resource value: 2130903089
			public const int AepDetailProductsFragment = 2130903089;
			
			// aapt resource value: 2130903090
			public const int AepEquipmentListItemLayout = 2130903090;
			
			// aapt resource value: 2130903091
			public const int AepListActivity = 2130903091;
			
			// aapt resource value: 2130903092
			public const int AepListHeaderItemLayout = 2130903092;
			
			// aapt resource value: 2130903093
			public const int AepListItemLayout = 2130903093;
			
			// aapt resource value: 2130903094
			public const int AepProductsActivity = 2130903094;
			
			// aapt resource value: 2130903095
			public const int AepProductsListItemLayout = 2130903095;
			
			// aapt resource value: 2130903096
			public const int AepSurveyActivity = 2130903096;
			
			// aapt resource value: 2130903097
			public const int AepTradeItemsListDetailItemLayout = 2130903097;
			
			// aapt resource value: 2130903098
			public const int AepTradeItemsListHeaderLayout = 2130903098;
			
			// aapt resource value: 2130903099
			public const int AepTradeItemsListItemLayout = 2130903099;
			
			// aapt resource value: 2130903100
			public const int amu_info_window = 2130903100;
			
			// aapt resource value: 2130903101
			public const int amu_text_bubble = 2130903101;
			
			// aapt resource value: 2130903102
			public const int amu_webview = 2130903102;
			
			// aapt resource value: 2130903103
			public const int AuditActivityManagerActivity = 2130903103;
			
			// aapt resource value: 2130903104
			public const int AuditCustomerFilterDialog = 2130903104;
			
			// aapt resource value: 2130903105
			public const int AuditCustomerListActivity = 2130903105;
			
			// aapt resource value: 2130903106
			public const int AuditCustomerListFragment = 2130903106;
			
			// aapt resource value: 2130903107
			public const int AuditCustomerListItemLayout = 2130903107;
			
			// aapt resource value: 2130903108
			public const int AuditedCustomersItemLayout = 2130903108;
			
			// aapt resource value: 2130903109
			public const int AuditManagerActivity = 2130903109;
			
			// aapt resource value: 2130903110
			public const int BalloonItemLayout = 2130903110;
			
			// aapt resource value: 2130903111
			public const int BarcodeScannerCustomOverlay = 2130903111;
			
			// aapt resource value: 2130903112
			public const int BaseActivity = 2130903112;
			
			// aapt resource value: 2130903113
			public const int CalendarActivity = 2130903113;
			
			// aapt resource value: 2130903114
			public const int CashCollectionActivity = 2130903114;
			
			// aapt resource value: 2130903115
			public const int CashCollectionActivityOpenItemItem = 2130903115;
			
			// aapt resource value: 2130903116
			public const int CashCollectionActivityOpenItemSection = 2130903116;
			
			// aapt resource value: 2130903117
			public const int CashCollectionCustomerListActivity = 2130903117;
			
			// aapt resource value: 2130903118
			public const int CashCollectionCustomerListItem = 2130903118;
			
			// aapt resource value: 2130903119
			public const int CashCollectionCustomerListSection = 2130903119;
			
			// aapt resource value: 2130903120
			public const int CashCollectionOpenItemDetailActivity = 2130903120;
			
			// aapt resource value: 2130903121
			public const int CashCollectionOpenItemDetailItem = 2130903121;
			
			// aapt resource value: 2130903122
			public const int CashCollectionSingleContractActivity = 2130903122;
			
			// aapt resource value: 2130903123
			public const int CashCollectionSingleContractItem = 2130903123;
			
			// aapt resource value: 2130903124
			public const int CashCollectionSingleContractSection = 2130903124;
			
			// aapt resource value: 2130903125
			public const int CertificationActivity = 2130903125;
			
			// aapt resource value: 2130903126
			public const int CertificationCustumerActivity = 2130903126;
			
			// aapt resource value: 2130903127
			public const int CertificationQuestionGroup = 2130903127;
			
			// aapt resource value: 2130903128
			public const int CertificationQuestionItem = 2130903128;
			
			// aapt resource value: 2130903129
			public const int CertificationResultActvity = 2130903129;
			
			// aapt resource value: 2130903130
			public const int CertificationResultQuestion = 2130903130;
			
			// aapt resource value: 2130903131
			public const int CertificationResultQuestionGroup = 2130903131;
			
			// aapt resource value: 2130903132
			public const int CopiedOrderItem = 2130903132;
			
			// aapt resource value: 2130903133
			public const int CustomCalendarLayout = 2130903133;
			
			// aapt resource value: 2130903134
			public const int CustomCalendarViewDayLayout = 2130903134;
			
			// aapt resource value: 2130903135
			public const int CustomerContactActivity = 2130903135;
			
			// aapt resource value: 2130903136
			public const int CustomerContactDialog = 2130903136;
			
			// aapt resource value: 2130903137
			public const int CustomerContactListItemLayout = 2130903137;
			
			// aapt resource value: 2130903138
			public const int CustomerInfoActivity = 2130903138;
			
			// aapt resource value: 2130903139
			public const int CustomerInfoFragment = 2130903139;
			
			// aapt resource value: 2130903140
			public const int CustomerInventory = 2130903140;
			
			// aapt resource value: 2130903141
			public const int CustomerListRecyclerItem = 2130903141;
			
			// aapt resource value: 2130903142
			public const int CustomerLocationActivity = 2130903142;
			
			// aapt resource value: 2130903143
			public const int CustomerNotesActivity = 2130903143;
			
			// aapt resource value: 2130903144
			public const int CustomerSelectDialog = 2130903144;
			
			// aapt resource value: 2130903145
			public const int CustomerUpdateRequestDetailActivity = 2130903145;
			
			// aapt resource value: 2130903146
			public const int CustomerUpdateRequestDetailListItem = 2130903146;
			
			// aapt resource value: 2130903147
			public const int CustomerUpdateRequestListActivity = 2130903147;
			
			// aapt resource value: 2130903148
			public const int CustomerUpdateRequestListItem = 2130903148;
			
			// aapt resource value: 2130903149
			public const int CustomerVisitListItemLayout = 2130903149;
			
			// aapt resource value: 2130903150
			public const int CustomerVisitsActivity = 2130903150;
			
			// aapt resource value: 2130903151
			public const int CustomerVisitsFragment = 2130903151;
			
			// aapt resource value: 2130903152
			public const int CustomerVisitStartWidget = 2130903152;
			
			// aapt resource value: 2130903153
			public const int CustomSimpleListItemMultipleChoiceLayout = 2130903153;
			
			// aapt resource value: 2130903154
			public const int CustomSimpleSpinnerDropDownItem = 2130903154;
			
			// aapt resource value: 2130903155
			public const int DatePickerDialogFragment = 2130903155;
			
			// aapt resource value: 2130903156
			public const int DateRangeViewLayout = 2130903156;
			
			// aapt resource value: 2130903157
			public const int DateTimePickerDialogFragment = 2130903157;
			
			// aapt resource value: 2130903158
			public const int design_bottom_navigation_item = 2130903158;
			
			// aapt resource value: 2130903159
			public const int design_bottom_sheet_dialog = 2130903159;
			
			// aapt resource value: 2130903160
			public const int design_layout_snackbar = 2130903160;
			
			// aapt resource value: 2130903161
			public const int design_layout_snackbar_include = 2130903161;
			
			// aapt resource value: 2130903162
			public const int design_layout_tab_icon = 2130903162;
			
			// aapt resource value: 2130903163
			public const int design_layout_tab_text = 2130903163;
			
			// aapt resource value: 2130903164
			public const int design_menu_item_action_area = 2130903164;
			
			// aapt resource value: 2130903165
			public const int design_navigation_item = 2130903165;
			
			// aapt resource value: 2130903166
			public const int design_navigation_item_header = 2130903166;
			
			// aapt resource value: 2130903167
			public const int design_navigation_item_separator = 2130903167;
			
			// aapt resource value: 2130903168
			public const int design_navigation_item_subheader = 2130903168;
			
			// aapt resource value: 2130903169
			public const int design_navigation_menu = 2130903169;
			
			// aapt resource value: 2130903170
			public const int design_navigation_menu_item = 2130903170;
			
			// aapt resource value: 2130903171
			public const int design_text_input_password_icon = 2130903171;
			
			// aapt resource value: 2130903172
			public const int DsrReportFilterLayout = 2130903172;
			
			// aapt resource value: 2130903173
			public const int EditCustomerInfoActivity = 2130903173;
			
			// aapt resource value: 2130903174
			public const int EquipmentActivity = 2130903174;
			
			// aapt resource value: 2130903175
			public const int EquipmentListHeaderLayout = 2130903175;
			
			// aapt resource value: 2130903176
			public const int EquipmentListItemLayout = 2130903176;
			
			// aapt resource value: 2130903177
			public const int FilterDialog = 2130903177;
			
			// aapt resource value: 2130903178
			public const int FilterListItem = 2130903178;
			
			// aapt resource value: 2130903179
			public const int FinalizeVisitActivity = 2130903179;
			
			// aapt resource value: 2130903180
			public const int GenericFilterDialog = 2130903180;
			
			// aapt resource value: 2130903181
			public const int GenericListDialogAdapterItem = 2130903181;
			
			// aapt resource value: 2130903182
			public const int GenericListDialogFragment = 2130903182;
			
			// aapt resource value: 2130903183
			public const int GoogleMapsFragment = 2130903183;
			
			// aapt resource value: 2130903184
			public const int IncorrectPasswordAccidentDialog = 2130903184;
			
			// aapt resource value: 2130903185
			public const int InputTextDialogFragment = 2130903185;
			
			// aapt resource value: 2130903186
			public const int LeftNavigationRecyclerItem = 2130903186;
			
			// aapt resource value: 2130903187
			public const int LoginActivity = 2130903187;
			
			// aapt resource value: 2130903188
			public const int LoginDialog = 2130903188;
			
			// aapt resource value: 2130903189
			public const int MainMenuFragment = 2130903189;
			
			// aapt resource value: 2130903190
			public const int MainMenuRecyclerItem = 2130903190;
			
			// aapt resource value: 2130903191
			public const int MemAudit = 2130903191;
			
			// aapt resource value: 2130903192
			public const int MemAuditDetail = 2130903192;
			
			// aapt resource value: 2130903193
			public const int MemAuditListItem = 2130903193;
			
			// aapt resource value: 2130903194
			public const int MemMovementDialogLayout = 2130903194;
			
			// aapt resource value: 2130903195
			public const int MemOrder = 2130903195;
			
			// aapt resource value: 2130903196
			public const int MemOrderListItem = 2130903196;
			
			// aapt resource value: 2130903197
			public const int MemRequestListActivity = 2130903197;
			
			// aapt resource value: 2130903198
			public const int MemRequestListDetailItemLayout = 2130903198;
			
			// aapt resource value: 2130903199
			public const int MemRequestListItemLayout = 2130903199;
			
			// aapt resource value: 2130903200
			public const int MessageActivity = 2130903200;
			
			// aapt resource value: 2130903201
			public const int MessageRecyclerItem = 2130903201;
			
			/// <summary>
			///  Активность сообщений 
			///</summary>
			// aapt resource value: 2130903202
			public const int MessagesActivity = 2130903202;
			
			/// <summary>
			///  Макет группы сообщений 
			///</summary>
			// aapt resource value: 2130903203
			public const int MessagesGroupHeaderLayout = 2130903203;
			
			/// <summary>
			///  Макет одного сообщения 
			///</summary>
			// aapt resource value: 2130903204
			public const int MessagesItemLayout = 2130903204;
			
			// aapt resource value: 2130903205
			public const int MessagesUnreadItemLayout = 2130903205;
			
			// aapt resource value: 2130903206
			public const int MorningPlanningActivity = 2130903206;
			
			// aapt resource value: 2130903207
			public const int NoDataLayout = 2130903207;
			
			// aapt resource value: 2130903208
			public const int notification_action = 2130903208;
			
			// aapt resource value: 2130903209
			public const int notification_action_tombstone = 2130903209;
			
			// aapt resource value: 2130903210
			public const int notification_media_action = 2130903210;
			
			// aapt resource value: 2130903211
			public const int notification_media_cancel_action = 2130903211;
			
			// aapt resource value: 2130903212
			public const int notification_template_big_media = 2130903212;
			
			// aapt resource value: 2130903213
			public const int notification_template_big_media_custom = 2130903213;
			
			// aapt resource value: 2130903214
			public const int notification_template_big_media_narrow = 2130903214;
			
			// aapt resource value: 2130903215
			public const int notification_template_big_media_narrow_custom = 2130903215;
			
			// aapt resource value: 2130903216
			public const int notification_template_custom_big = 2130903216;
			
			// aapt resource value: 2130903217
			public const int notification_template_icon_group = 2130903217;
			
			// aapt resource value: 2130903218
			public const int notification_template_lines_media = 2130903218;
			
			// aapt resource value: 2130903219
			public const int notification_template_media = 2130903219;
			
			// aapt resource value: 2130903220
			public const int notification_template_media_custom = 2130903220;
			
			// aapt resource value: 2130903221
			public const int notification_template_part_chronometer = 2130903221;
			
			// aapt resource value: 2130903222
			public const int notification_template_part_time = 2130903222;
			
			// aapt resource value: 2130903223
			public const int OrderActivity = 2130903223;
			
			// aapt resource value: 2130903224
			public const int OrderBasketFragment = 2130903224;
			
			// aapt resource value: 2130903225
			public const int OrderBasketListItem = 2130903225;
			
			// aapt resource value: 2130903226
			public const int OrderCommentTemplateDialog = 2130903226;
			
			// aapt resource value: 2130903227
			public const int OrderContractDialog = 2130903227;
			
			// aapt resource value: 2130903228
			public const int OrderContractItem = 2130903228;
			
			// aapt resource value: 2130903229
			public const int OrderCopyDialog = 2130903229;
			
			// aapt resource value: 2130903230
			public const int OrderInfoFragment = 2130903230;
			
			// aapt resource value: 2130903231
			public const int OrderProductEntryDialog = 2130903231;
			
			// aapt resource value: 2130903232
			public const int OrderProductFragment = 2130903232;
			
			// aapt resource value: 2130903233
			public const int OrderProductListItem = 2130903233;
			
			// aapt resource value: 2130903234
			public const int OrderProductListItemPreviousBox = 2130903234;
			
			// aapt resource value: 2130903235
			public const int OrderProductListItemStockBox = 2130903235;
			
			// aapt resource value: 2130903236
			public const int OrderPromotionDetailDialog = 2130903236;
			
			// aapt resource value: 2130903237
			public const int OrderPromotionFragment = 2130903237;
			
			// aapt resource value: 2130903238
			public const int OrderPromotionListItem = 2130903238;
			
			// aapt resource value: 2130903239
			public const int OrderPromotionRuleDetailItemLayout = 2130903239;
			
			// aapt resource value: 2130903240
			public const int OrderPromotionRuleItemLayout = 2130903240;
			
			// aapt resource value: 2130903241
			public const int OrderPromotionRuleRewardItemLayout = 2130903241;
			
			// aapt resource value: 2130903242
			public const int OrderTabButtonLayout = 2130903242;
			
			// aapt resource value: 2130903243
			public const int PasswordChangeDialog = 2130903243;
			
			// aapt resource value: 2130903244
			public const int PhotoActivity = 2130903244;
			
			// aapt resource value: 2130903245
			public const int PhotoAdapterAddLayout = 2130903245;
			
			// aapt resource value: 2130903246
			public const int PhotoDetailActivity = 2130903246;
			
			// aapt resource value: 2130903247
			public const int PhotoListItemLayout = 2130903247;
			
			// aapt resource value: 2130903248
			public const int PhotoReportingActivity = 2130903248;
			
			// aapt resource value: 2130903249
			public const int PhotoReportingCustomerListActivity = 2130903249;
			
			// aapt resource value: 2130903250
			public const int PhotoReportingPhotoDetailActivity = 2130903250;
			
			// aapt resource value: 2130903251
			public const int PhotoReportingVisitItemLayout = 2130903251;
			
			// aapt resource value: 2130903252
			public const int PhotoSliderAdapterPhotoItemLayout = 2130903252;
			
			// aapt resource value: 2130903253
			public const int PhotoSliderFragmentLayout = 2130903253;
			
			// aapt resource value: 2130903254
			public const int PhotoSliderLayout = 2130903254;
			
			// aapt resource value: 2130903255
			public const int PlanogramDetailActivity = 2130903255;
			
			// aapt resource value: 2130903256
			public const int PlanogramListActivity = 2130903256;
			
			// aapt resource value: 2130903257
			public const int PlanogramListHeaderLayout = 2130903257;
			
			// aapt resource value: 2130903258
			public const int PlanogramListItemLayout = 2130903258;
			
			// aapt resource value: 2130903259
			public const int PlansAndFactsListItemLayout = 2130903259;
			
			// aapt resource value: 2130903260
			public const int PostponedOrdersActivity = 2130903260;
			
			// aapt resource value: 2130903261
			public const int PostponedOrdersListItemLayout = 2130903261;
			
			// aapt resource value: 2130903262
			public const int ProductFilterViewLayout = 2130903262;
			
			// aapt resource value: 2130903263
			public const int ProductSearchActivity = 2130903263;
			
			// aapt resource value: 2130903264
			public const int ProductSearchListItemLayout = 2130903264;
			
			// aapt resource value: 2130903265
			public const int PromotionItemLayout = 2130903265;
			
			// aapt resource value: 2130903266
			public const int ReportActivity = 2130903266;
			
			// aapt resource value: 2130903267
			public const int ReportDataFragmentLayout = 2130903267;
			
			// aapt resource value: 2130903268
			public const int ReportFilterDialog = 2130903268;
			
			// aapt resource value: 2130903269
			public const int ReportFilterFragmentLayout = 2130903269;
			
			// aapt resource value: 2130903270
			public const int ReportInfoRecyclerItemLayout = 2130903270;
			
			// aapt resource value: 2130903271
			public const int ReportListActivity = 2130903271;
			
			// aapt resource value: 2130903272
			public const int ReportListRecyclerItem = 2130903272;
			
			// aapt resource value: 2130903273
			public const int ReportRecyclerItemLayout = 2130903273;
			
			// aapt resource value: 2130903274
			public const int RoutesActivity = 2130903274;
			
			// aapt resource value: 2130903275
			public const int RoutesListItemLayout = 2130903275;
			
			// aapt resource value: 2130903276
			public const int SalesHistoryActivity = 2130903276;
			
			// aapt resource value: 2130903277
			public const int SalesHistoryListFooterLayout = 2130903277;
			
			// aapt resource value: 2130903278
			public const int SalesHistoryListHeaderLayout = 2130903278;
			
			// aapt resource value: 2130903279
			public const int SalesHistoryListItemLayout = 2130903279;
			
			// aapt resource value: 2130903280
			public const int SalesHistoryReportFilterLayout = 2130903280;
			
			// aapt resource value: 2130903281
			public const int SampleFragment = 2130903281;
			
			// aapt resource value: 2130903282
			public const int ScalePhotoDetailActivity = 2130903282;
			
			// aapt resource value: 2130903283
			public const int select_dialog_item_material = 2130903283;
			
			// aapt resource value: 2130903284
			public const int select_dialog_multichoice_material = 2130903284;
			
			// aapt resource value: 2130903285
			public const int select_dialog_singlechoice_material = 2130903285;
			
			// aapt resource value: 2130903286
			public const int SimpleFeedbackActivity = 2130903286;
			
			// aapt resource value: 2130903287
			public const int SpinnerDialogFragment = 2130903287;
			
			// aapt resource value: 2130903288
			public const int SpinnerDropDownItemWithStock = 2130903288;
			
			// aapt resource value: 2130903289
			public const int support_simple_spinner_dropdown_item = 2130903289;
			
			// aapt resource value: 2130903290
			public const int SurveyActivity = 2130903290;
			
			// aapt resource value: 2130903291
			public const int SurveyAnswerAlphanumericItem = 2130903291;
			
			// aapt resource value: 2130903292
			public const int SurveyAnswerCheckBoxItem = 2130903292;
			
			// aapt resource value: 2130903293
			public const int SurveyAnswerDateItem = 2130903293;
			
			// aapt resource value: 2130903294
			public const int SurveyAnswerDropdownItem = 2130903294;
			
			// aapt resource value: 2130903295
			public const int SurveyAnswerHeaderItem = 2130903295;
			
			// aapt resource value: 2130903296
			public const int SurveyAnswerItemFooter = 2130903296;
			
			// aapt resource value: 2130903297
			public const int SurveyAnswerItemHeader = 2130903297;
			
			// aapt resource value: 2130903298
			public const int SurveyAnswerMultiSelectItem = 2130903298;
			
			// aapt resource value: 2130903299
			public const int SurveyAnswerNumericDecimalItem = 2130903299;
			
			// aapt resource value: 2130903300
			public const int SurveyAnswerNumericIntegerItem = 2130903300;
			
			// aapt resource value: 2130903301
			public const int SurveyAnswerPhotoItem = 2130903301;
			
			// aapt resource value: 2130903302
			public const int SurveyAnswerSingleSelectionItem = 2130903302;
			
			// aapt resource value: 2130903303
			public const int SurveyAnswerTextItem = 2130903303;
			
			// aapt resource value: 2130903304
			public const int SurveyListActivity = 2130903304;
			
			// aapt resource value: 2130903305
			public const int SurveyListDetailItem = 2130903305;
			
			// aapt resource value: 2130903306
			public const int SurveyListHeaderItem = 2130903306;
			
			// aapt resource value: 2130903307
			public const int SurveyQuestionGroupHeader = 2130903307;
			
			// aapt resource value: 2130903308
			public const int SyncActivity = 2130903308;
			
			// aapt resource value: 2130903309
			public const int SyncListHeaderItem = 2130903309;
			
			// aapt resource value: 2130903310
			public const int SyncListItem = 2130903310;
			
			// aapt resource value: 2130903311
			public const int SyncListSeparatorItem = 2130903311;
			
			// aapt resource value: 2130903312
			public const int SyncResultDialogFragment = 2130903312;
			
			// aapt resource value: 2130903313
			public const int SyncSendListHeaderItem = 2130903313;
			
			// aapt resource value: 2130903314
			public const int SyncSendListItem = 2130903314;
			
			// aapt resource value: 2130903315
			public const int TaskApproveActivity = 2130903315;
			
			// aapt resource value: 2130903316
			public const int TaskCustomerDetailFragment = 2130903316;
			
			// aapt resource value: 2130903317
			public const int TaskDetailActivity = 2130903317;
			
			// aapt resource value: 2130903318
			public const int TaskDetailFragment = 2130903318;
			
			// aapt resource value: 2130903319
			public const int TaskExecuteActivity = 2130903319;
			
			// aapt resource value: 2130903320
			public const int TaskList = 2130903320;
			
			// aapt resource value: 2130903321
			public const int TaskListActivity = 2130903321;
			
			// aapt resource value: 2130903322
			public const int TaskListItemLayout = 2130903322;
			
			// aapt resource value: 2130903323
			public const int TestReportCustomRowLayout = 2130903323;
			
			// aapt resource value: 2130903324
			public const int TestReportFilterLayout = 2130903324;
			
			// aapt resource value: 2130903325
			public const int Toolbar = 2130903325;
			
			// aapt resource value: 2130903326
			public const int TradeEquipmentBlueHeaderLayout = 2130903326;
			
			// aapt resource value: 2130903327
			public const int TradeEquipmentLightBlueHeaderLayout = 2130903327;
			
			// aapt resource value: 2130903328
			public const int TradeEquipmentListActivity = 2130903328;
			
			// aapt resource value: 2130903329
			public const int TradeEquipmentListGroupHeaderLayout = 2130903329;
			
			// aapt resource value: 2130903330
			public const int TradeEquipmentListHeaderLayout = 2130903330;
			
			// aapt resource value: 2130903331
			public const int TradeEquipmentListItemLayout = 2130903331;
			
			// aapt resource value: 2130903332
			public const int TradeEquipmentMoveDialog = 2130903332;
			
			// aapt resource value: 2130903333
			public const int TradeEquipmentOrderActivity = 2130903333;
			
			// aapt resource value: 2130903334
			public const int TradeEquipmentOrderListHeaderLayout = 2130903334;
			
			// aapt resource value: 2130903335
			public const int TradeEquipmentOrderListItemLayout = 2130903335;
			
			// aapt resource value: 2130903336
			public const int TradeEquipmentReturnDialog = 2130903336;
			
			// aapt resource value: 2130903337
			public const int TransactionHistoryActivity = 2130903337;
			
			// aapt resource value: 2130903338
			public const int TransactionHistoryListItemLayout = 2130903338;
			
			// aapt resource value: 2130903339
			public const int TriStateCheckBoxLayout = 2130903339;
			
			// aapt resource value: 2130903340
			public const int VdocActivity = 2130903340;
			
			// aapt resource value: 2130903341
			public const int VdocAttributeFragment = 2130903341;
			
			// aapt resource value: 2130903342
			public const int VdocBasketFragment = 2130903342;
			
			// aapt resource value: 2130903343
			public const int VdocReportFilterLayout = 2130903343;
			
			/// <summary>
			///  Макет активности обновления версии
			///</summary>
			// aapt resource value: 2130903344
			public const int VersionUpgradeActivity = 2130903344;
			
			// aapt resource value: 2130903345
			public const int VisitedCustomer = 2130903345;
			
			// aapt resource value: 2130903346
			public const int VisitTotalsListFooterLayout = 2130903346;
			
			// aapt resource value: 2130903347
			public const int VisitTotalsListItemLayout = 2130903347;
			
			// aapt resource value: 2130903348
			public const int WebServiceUrlChangeDialog = 2130903348;
			
			// aapt resource value: 2130903349
			public const int WeekDayItemLayout = 2130903349;
			
			// aapt resource value: 2130903350
			public const int WeekDaysItemsListItemLayout = 2130903350;
			
			// aapt resource value: 2130903351
			public const int WeekDaysItemsListLayout = 2130903351;
			
			// aapt resource value: 2130903352
			public const int WeekViewListLayout = 2130903352;
			
			// aapt resource value: 2130903353
			public const int WorkWithResultActivity = 2130903353;
			
			// aapt resource value: 2130903354
			public const int WorkWithResultDevelopmentItemLayout = 2130903354;
			
			// aapt resource value: 2130903355
			public const int WorkWithResultItemLayout = 2130903355;
			
			// aapt resource value: 2130903356
			public const int WorkWithResultKpiSellOutItemLayout = 2130903356;
			
			// aapt resource value: 2130903357
			public const int WorkWithResultQuestionItemLayout = 2130903357;
			
			// aapt resource value: 2130903358
			public const int WorkWithResultVisitItemAnswerLayout = 2130903358;
			
			// aapt resource value: 2130903359
			public const int WorkWithResultVisitItemGroupHeaderLayout = 2130903359;
			
			// aapt resource value: 2130903360
			public const int WorkWithResultVisitItemLayout = 2130903360;
			
			// aapt resource value: 2130903361
			public const int WorkWithSummaryActivity = 2130903361;
			
			// aapt resource value: 2130903362
			public const int WorkWithSummaryCustomerItemLayout = 2130903362;
			
			// aapt resource value: 2130903363
			public const int WorkWithSurveyActivity = 2130903363;
			
			// aapt resource value: 2130903364
			public const int YandexMapsFragment = 2130903364;
			
			// aapt resource value: 2130903365
			public const int ymk_balloon_default_layout = 2130903365;
			
			// aapt resource value: 2130903366
			public const int ymk_screen_buttons_layout = 2130903366;
			
			// aapt resource value: 2130903367
			public const int zxingscanneractivitylayout = 2130903367;
			
			// aapt resource value: 2130903368
			public const int zxingscannerfragmentlayout = 2130903368;
			
			static Layout() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			private Layout() {
			}

			// aapt resource value: 0x7F030149
			public const int dialog_pin_on_incorrect_password = 2130903369;

			// aapt resource value: 0x7F03014A
			public const int spinner_generic_item = 2130903370;

			// aapt resource value: 0x7F03014B
			public const int dialog_webserviceurl_change = 2130903371;

			// aapt resource value: 0x7F03014C
			public const int password_change_popup = 2130903372;

			// aapt resource value: 0x7F03014D
			public const int AccountingHistoryDetailItem = 2130903373;

			// aapt resource value: 0x7F03014E
			public const int AccountingHistoryHeaderItem = 2130903374;

			// aapt resource value: 0x7F03014F
			public const int AccountingHistoryItem = 2130903375;

			// aapt resource value: 0x7F030150
			public const int Activity_PhotoReportingPhotoDetail = 2130903376;

			// aapt resource value: 0x7F030151
			public const int Activity_UiReporting = 2130903377;

			// aapt resource value: 0x7F030152
			public const int AddButtonThumbnailItem = 2130903378;

			// aapt resource value: 0x7F030153
			public const int AepDetailEquipmentFragment = 2130903379;

			// aapt resource value: 0x7F030154
			public const int AuditDetailsSyncRowItem = 2130903380;

			// aapt resource value: 0x7F030155
			public const int AuditedCustomersListCell = 2130903381;

			// aapt resource value: 0x7F030156
			public const int BoxAuditListDetailCell = 2130903382;

			// aapt resource value: 0x7F030157
			public const int CalendarLayout = 2130903383;

			// aapt resource value: 0x7F030158
			public const int CashCollectionCustomerListLayout = 2130903384;

			// aapt resource value: 0x7F030159
			public const int CertificationCustomerActivity = 2130903385;

			// aapt resource value: 0x7F03015A
			public const int CertificationResultLayout = 2130903386;

			// aapt resource value: 0x7F03015B
			public const int CertificationResultQuestionGroupRow = 2130903387;

			// aapt resource value: 0x7F03015C
			public const int CertificationResultSurveyQuestionRow = 2130903388;

			// aapt resource value: 0x7F03015D
			public const int CustomerContactLayout = 2130903389;

			// aapt resource value: 0x7F03015E
			public const int CustomerContactsListItem = 2130903390;

			// aapt resource value: 0x7F03015F
			public const int CustomerInfoControl = 2130903391;

			// aapt resource value: 0x7F030160
			public const int CustomerInventoryActivity = 2130903392;

			// aapt resource value: 0x7F030161
			public const int CustomerListItem = 2130903393;

			// aapt resource value: 0x7F030162
			public const int CustomerUpdateRequestDetailActivityLayout = 2130903394;

			// aapt resource value: 0x7F030163
			public const int CustomerUpdateRequestListActivityLayout = 2130903395;

			// aapt resource value: 0x7F030164
			public const int DataSentElementItem = 2130903396;

			// aapt resource value: 0x7F030165
			public const int DateRangeView = 2130903397;

			// aapt resource value: 0x7F030166
			public const int DateTimePickerDialog = 2130903398;

			// aapt resource value: 0x7F030167
			public const int DetailItem = 2130903399;

			// aapt resource value: 0x7F030168
			public const int DialogActivityComment = 2130903400;

			// aapt resource value: 0x7F030169
			public const int DialogAuditCustomerFilter = 2130903401;

			// aapt resource value: 0x7F03016A
			public const int DialogSpinner = 2130903402;

			// aapt resource value: 0x7F03016B
			public const int Dialog_TEMove = 2130903403;

			// aapt resource value: 0x7F03016C
			public const int Dialog_TEReturn = 2130903404;

			// aapt resource value: 0x7F03016D
			public const int FragmentOrderPromotion = 2130903405;

			// aapt resource value: 0x7F03016E
			public const int HeaderItem = 2130903406;

			// aapt resource value: 0x7F03016F
			public const int LeftNavigationItem = 2130903407;

			// aapt resource value: 0x7F030170
			public const int ListItemOrderDetail = 2130903408;

			// aapt resource value: 0x7F030171
			public const int ListItemOrderDetailPromo = 2130903409;

			// aapt resource value: 0x7F030172
			public const int ListItemTwolabels = 2130903410;

			// aapt resource value: 0x7F030173
			public const int ListItem_CustomerVisitPlanAndList = 2130903411;

			// aapt resource value: 0x7F030174
			public const int ListItem_WeekDayListItem = 2130903412;

			// aapt resource value: 0x7F030175
			public const int MainActivity = 2130903413;

			// aapt resource value: 0x7F030176
			public const int MemAuditDetailActivity = 2130903414;

			// aapt resource value: 0x7F030177
			public const int MemMovementDialog = 2130903415;

			// aapt resource value: 0x7F030178
			public const int MemOrderActivity = 2130903416;

			// aapt resource value: 0x7F030179
			public const int MemRequestListActivityLayout = 2130903417;

			// aapt resource value: 0x7F03017A
			public const int MemberItem = 2130903418;

			// aapt resource value: 0x7F03017B
			public const int MessagesLayout = 2130903419;

			// aapt resource value: 0x7F03017C
			public const int MorningPlanningLayout = 2130903420;

			// aapt resource value: 0x7F03017D
			public const int OrderActivityTabHeaderLayout = 2130903421;

			// aapt resource value: 0x7F03017E
			public const int OrderProductsFragmentLayout = 2130903422;

			// aapt resource value: 0x7F03017F
			public const int Photo = 2130903423;

			// aapt resource value: 0x7F030180
			public const int PhotoListThumbnailItem = 2130903424;

			// aapt resource value: 0x7F030181
			public const int PhotoReportingCustomerListLayout = 2130903425;

			// aapt resource value: 0x7F030182
			public const int PhotoSliderActivity = 2130903426;

			// aapt resource value: 0x7F030183
			public const int ProductSearchItem = 2130903427;

			// aapt resource value: 0x7F030184
			public const int ReportBaseLayout = 2130903428;

			// aapt resource value: 0x7F030185
			public const int ReportDataLayout = 2130903429;

			// aapt resource value: 0x7F030186
			public const int ReportFilterLayout = 2130903430;

			// aapt resource value: 0x7F030187
			public const int ReportListLayout = 2130903431;

			// aapt resource value: 0x7F030188
			public const int ReportNameLook = 2130903432;

			// aapt resource value: 0x7F030189
			public const int ResultCrPerformance = 2130903433;

			// aapt resource value: 0x7F03018A
			public const int ResultCrPerformanceCellItem = 2130903434;

			// aapt resource value: 0x7F03018B
			public const int ResultCrPerformanceItemHeader = 2130903435;

			// aapt resource value: 0x7F03018C
			public const int ResultEmployerAssessment = 2130903436;

			// aapt resource value: 0x7F03018D
			public const int ResultHealthSecurity = 2130903437;

			// aapt resource value: 0x7F03018E
			public const int RowCashCollectionItem = 2130903438;

			// aapt resource value: 0x7F03018F
			public const int RowCashCollectionOpenItemDetail = 2130903439;

			// aapt resource value: 0x7F030190
			public const int RowCashCollectionSection = 2130903440;

			// aapt resource value: 0x7F030191
			public const int SeparatorItem = 2130903441;

			// aapt resource value: 0x7F030192
			public const int SurveyHeaderCategoryItem = 2130903442;

			// aapt resource value: 0x7F030193
			public const int SurveyItem = 2130903443;

			// aapt resource value: 0x7F030194
			public const int SyncDataSentItem = 2130903444;

			// aapt resource value: 0x7F030195
			public const int TaskApproveLayout = 2130903445;

			// aapt resource value: 0x7F030196
			public const int TaskExecuteLayout = 2130903446;

			// aapt resource value: 0x7F030197
			public const int TaskListRowItem = 2130903447;

			// aapt resource value: 0x7F030198
			public const int TradeEquipmentItemGroupHeader = 2130903448;

			// aapt resource value: 0x7F030199
			public const int TradeEquipmentOrder = 2130903449;

			// aapt resource value: 0x7F03019A
			public const int TradeEquipmentProductsListHeader = 2130903450;

			// aapt resource value: 0x7F03019B
			public const int TradeEquipmentProductsListItem = 2130903451;

			// aapt resource value: 0x7F03019C
			public const int TsmActivityCustomerList = 2130903452;

			// aapt resource value: 0x7F03019D
			public const int TsmActivityCustomerListCell = 2130903453;

			// aapt resource value: 0x7F03019E
			public const int TsmActivityCustomerListFragment = 2130903454;

			// aapt resource value: 0x7F03019F
			public const int VDOCAttributeGroup = 2130903455;

			// aapt resource value: 0x7F0301A0
			public const int VDOCAttributeItemDate = 2130903456;

			// aapt resource value: 0x7F0301A1
			public const int VDOCAttributeItemDropdown = 2130903457;

			// aapt resource value: 0x7F0301A2
			public const int VDOCAttributeItemEditDecimal = 2130903458;

			// aapt resource value: 0x7F0301A3
			public const int VDOCAttributeItemGeneric = 2130903459;

			// aapt resource value: 0x7F0301A4
			public const int VDOCAttributeItemGenericMultiline = 2130903460;

			// aapt resource value: 0x7F0301A5
			public const int VdocTabView = 2130903461;

			// aapt resource value: 0x7F0301A6
			public const int VersionUpgradeLayout = 2130903462;

			// aapt resource value: 0x7F0301A7
			public const int VisitTotalsFooterItem = 2130903463;

			// aapt resource value: 0x7F0301A8
			public const int VisitTotalsItem = 2130903464;

			// aapt resource value: 0x7F0301A9
			public const int VisitedCustomerListItem = 2130903465;

			// aapt resource value: 0x7F0301AA
			public const int WeekCalendarListLayout = 2130903466;

			// aapt resource value: 0x7F0301AB
			public const int WeekDaysItem = 2130903467;

			// aapt resource value: 0x7F0301AC
			public const int WorkWithResultStrongSkillItem = 2130903468;

			// aapt resource value: 0x7F0301AD
			public const int WorkWithResultWeakSkillDevelopmentItem = 2130903469;

			// aapt resource value: 0x7F0301AE
			public const int YandexMapsFragmentLayout = 2130903470;

			// aapt resource value: 0x7F0301AF
			public const int _OrderProductEntryLayout = 2130903471;

			// aapt resource value: 0x7F0301B0
			public const int about_activity = 2130903472;

			// aapt resource value: 0x7F0301B1
			public const int accountingHistoryLayout = 2130903473;

			// aapt resource value: 0x7F0301B2
			public const int act_planogram_detail = 2130903474;

			// aapt resource value: 0x7F0301B3
			public const int act_planogram_list = 2130903475;

			// aapt resource value: 0x7F0301B4
			public const int activity_cash_collection_open_item_detail = 2130903476;

			// aapt resource value: 0x7F0301B5
			public const int activity_finalize_detail = 2130903477;

			// aapt resource value: 0x7F0301B6
			public const int activity_postponed_order = 2130903478;

			// aapt resource value: 0x7F0301B7
			public const int activity_work_with_survey = 2130903479;

			// aapt resource value: 0x7F0301B8
			public const int activity_work_with_survey_item_question_group = 2130903480;

			// aapt resource value: 0x7F0301B9
			public const int activity_work_with_survey_item_question_multiple = 2130903481;

			// aapt resource value: 0x7F0301BA
			public const int activitylist_item = 2130903482;

			// aapt resource value: 0x7F0301BB
			public const int aep_equipment = 2130903483;

			// aapt resource value: 0x7F0301BC
			public const int aep_equipment_list_item = 2130903484;

			// aapt resource value: 0x7F0301BD
			public const int aep_list_header_item = 2130903485;

			// aapt resource value: 0x7F0301BE
			public const int aep_list_item = 2130903486;

			// aapt resource value: 0x7F0301BF
			public const int aep_products = 2130903487;

			// aapt resource value: 0x7F0301C0
			public const int aep_products_list_item = 2130903488;

			// aapt resource value: 0x7F0301C1
			public const int aep_survey_item_checkbox_row = 2130903489;

			// aapt resource value: 0x7F0301C2
			public const int aep_survey_item_date_select_row = 2130903490;

			// aapt resource value: 0x7F0301C3
			public const int aep_survey_item_header_row = 2130903491;

			// aapt resource value: 0x7F0301C4
			public const int aep_survey_item_money_row = 2130903492;

			// aapt resource value: 0x7F0301C5
			public const int aep_survey_item_multi_select_row = 2130903493;

			// aapt resource value: 0x7F0301C6
			public const int aep_survey_item_number_row = 2130903494;

			// aapt resource value: 0x7F0301C7
			public const int aep_survey_item_single_select_row = 2130903495;

			// aapt resource value: 0x7F0301C8
			public const int aep_survey_item_text_row = 2130903496;

			// aapt resource value: 0x7F0301C9
			public const int aeptradeitemslistitem = 2130903497;

			// aapt resource value: 0x7F0301CA
			public const int aeptradeitemslistitemdetail = 2130903498;

			// aapt resource value: 0x7F0301CB
			public const int aeptradeitemslistitemheader = 2130903499;

			// aapt resource value: 0x7F0301CC
			public const int app_reports_dsr_filter = 2130903500;

			// aapt resource value: 0x7F0301CD
			public const int barcode_scanner_custom_overlay = 2130903501;

			// aapt resource value: 0x7F0301CE
			public const int calendar_card = 2130903502;

			// aapt resource value: 0x7F0301CF
			public const int cell_header_QuestionGroup = 2130903503;

			// aapt resource value: 0x7F0301D0
			public const int cell_itm_SurveyItemCheckbox = 2130903504;

			// aapt resource value: 0x7F0301D1
			public const int cell_itm_SurveyItemDateSelect = 2130903505;

			// aapt resource value: 0x7F0301D2
			public const int cell_itm_SurveyItemFreeText = 2130903506;

			// aapt resource value: 0x7F0301D3
			public const int cell_itm_SurveyItemMultiSelect = 2130903507;

			// aapt resource value: 0x7F0301D4
			public const int cell_itm_SurveyItemNumber = 2130903508;

			// aapt resource value: 0x7F0301D5
			public const int cell_itm_SurveyItemPhoto = 2130903509;

			// aapt resource value: 0x7F0301D6
			public const int cell_itm_SurveyItemSelect = 2130903510;

			// aapt resource value: 0x7F0301D7
			public const int cell_itm_SurveyItemText = 2130903511;

			// aapt resource value: 0x7F0301D8
			public const int customer_info_activity = 2130903512;

			// aapt resource value: 0x7F0301D9
			public const int customer_notes = 2130903513;

			// aapt resource value: 0x7F0301DA
			public const int customer_section = 2130903514;

			// aapt resource value: 0x7F0301DB
			public const int customer_update_details_list_item = 2130903515;

			// aapt resource value: 0x7F0301DC
			public const int customer_update_request_list_item = 2130903516;

			// aapt resource value: 0x7F0301DD
			public const int customer_visits_fragment = 2130903517;

			// aapt resource value: 0x7F0301DE
			public const int dialog_customer_select = 2130903518;

			// aapt resource value: 0x7F0301DF
			public const int dialog_datepicker = 2130903519;

			// aapt resource value: 0x7F0301E0
			public const int dialog_filter_generic = 2130903520;

			// aapt resource value: 0x7F0301E1
			public const int dialog_input_text = 2130903521;

			// aapt resource value: 0x7F0301E2
			public const int dialog_order_appliedpromotion_detail = 2130903522;

			// aapt resource value: 0x7F0301E3
			public const int dialog_order_appliedpromotion_detail_rule = 2130903523;

			// aapt resource value: 0x7F0301E4
			public const int dialog_order_appliedpromotion_item_reward = 2130903524;

			// aapt resource value: 0x7F0301E5
			public const int dialog_order_appliedpromotion_item_rule_detail = 2130903525;

			// aapt resource value: 0x7F0301E6
			public const int dialog_order_contract = 2130903526;

			// aapt resource value: 0x7F0301E7
			public const int dialog_order_contract_item = 2130903527;

			// aapt resource value: 0x7F0301E8
			public const int dialog_sync_result = 2130903528;

			// aapt resource value: 0x7F0301E9
			public const int equipment_list_header_item = 2130903529;

			// aapt resource value: 0x7F0301EA
			public const int equipment_list_item = 2130903530;

			// aapt resource value: 0x7F0301EB
			public const int filter_list_item = 2130903531;

			// aapt resource value: 0x7F0301EC
			public const int fragment_dashboard = 2130903532;

			// aapt resource value: 0x7F0301ED
			public const int grid_item_main_menu = 2130903533;

			// aapt resource value: 0x7F0301EE
			public const int item_copied_order = 2130903534;

			// aapt resource value: 0x7F0301EF
			public const int item_order_product_list = 2130903535;

			// aapt resource value: 0x7F0301F0
			public const int item_planogram = 2130903536;

			// aapt resource value: 0x7F0301F1
			public const int item_planogram_header = 2130903537;

			// aapt resource value: 0x7F0301F2
			public const int item_routes = 2130903538;

			// aapt resource value: 0x7F0301F3
			public const int item_sales_history = 2130903539;

			// aapt resource value: 0x7F0301F4
			public const int item_sales_history_footer = 2130903540;

			// aapt resource value: 0x7F0301F5
			public const int item_sales_history_header = 2130903541;

			// aapt resource value: 0x7F0301F6
			public const int list_header = 2130903542;

			// aapt resource value: 0x7F0301F7
			public const int list_item_with_single_value = 2130903543;

			// aapt resource value: 0x7F0301F8
			public const int lista_mem = 2130903544;

			// aapt resource value: 0x7F0301F9
			public const int listitem_cash_collection = 2130903545;

			// aapt resource value: 0x7F0301FA
			public const int listitem_cash_collection_section = 2130903546;

			// aapt resource value: 0x7F0301FB
			public const int listview_item = 2130903547;

			// aapt resource value: 0x7F0301FC
			public const int listview_unread_item = 2130903548;

			// aapt resource value: 0x7F0301FD
			public const int mem_audit_activity = 2130903549;

			// aapt resource value: 0x7F0301FE
			public const int open_item_summary = 2130903550;

			// aapt resource value: 0x7F0301FF
			public const int order_basket_fragment = 2130903551;

			// aapt resource value: 0x7F030200
			public const int order_info_layout = 2130903552;

			// aapt resource value: 0x7F030201
			public const int order_product_fragment = 2130903553;

			// aapt resource value: 0x7F030202
			public const int phot_slider_item_fragment = 2130903554;

			// aapt resource value: 0x7F030203
			public const int photo_list_item = 2130903555;

			// aapt resource value: 0x7F030204
			public const int photo_slider_view = 2130903556;

			// aapt resource value: 0x7F030205
			public const int postponed_order_item = 2130903557;

			// aapt resource value: 0x7F030206
			public const int report_info_item = 2130903558;

			// aapt resource value: 0x7F030207
			public const int report_item_layout = 2130903559;

			// aapt resource value: 0x7F030208
			public const int requestlist_item = 2130903560;

			// aapt resource value: 0x7F030209
			public const int routes_activity = 2130903561;

			// aapt resource value: 0x7F03020A
			public const int row_add_new_task_images = 2130903562;

			// aapt resource value: 0x7F03020B
			public const int row_photo_report_itme = 2130903563;

			// aapt resource value: 0x7F03020C
			public const int sales_history_activity = 2130903564;

			// aapt resource value: 0x7F03020D
			public const int semanal_item = 2130903565;

			// aapt resource value: 0x7F03020E
			public const int survey_list_activity = 2130903566;

			// aapt resource value: 0x7F03020F
			public const int tListviewElementOrderPromotionList = 2130903567;

			// aapt resource value: 0x7F030210
			public const int task_customer_detail_fragment = 2130903568;

			// aapt resource value: 0x7F030211
			public const int task_detail_activity = 2130903569;

			// aapt resource value: 0x7F030212
			public const int task_detail_fragment = 2130903570;

			// aapt resource value: 0x7F030213
			public const int task_list_activity = 2130903571;

			// aapt resource value: 0x7F030214
			public const int tmp_activity_finalize_activity = 2130903572;

			// aapt resource value: 0x7F030215
			public const int trade_equipment_order_list_header = 2130903573;

			// aapt resource value: 0x7F030216
			public const int trade_equipment_order_list_item = 2130903574;

			// aapt resource value: 0x7F030217
			public const int transaction_history_list_item = 2130903575;

			// aapt resource value: 0x7F030218
			public const int view_check = 2130903576;

			// aapt resource value: 0x7F030219
			public const int view_date_select = 2130903577;

			// aapt resource value: 0x7F03021A
			public const int view_free_text = 2130903578;

			// aapt resource value: 0x7F03021B
			public const int view_header_audit_survey = 2130903579;

			// aapt resource value: 0x7F03021C
			public const int view_multi_select = 2130903580;

			// aapt resource value: 0x7F03021D
			public const int view_order_copy = 2130903581;

			// aapt resource value: 0x7F03021E
			public const int view_photo = 2130903582;

			// aapt resource value: 0x7F03021F
			public const int view_photo_count = 2130903583;

			// aapt resource value: 0x7F030220
			public const int view_pldate_report_row_item = 2130903584;

			// aapt resource value: 0x7F030221
			public const int view_product_filter = 2130903585;

			// aapt resource value: 0x7F030222
			public const int view_question_item = 2130903586;

			// aapt resource value: 0x7F030223
			public const int view_sales_history_report_filter = 2130903587;

			// aapt resource value: 0x7F030224
			public const int view_single_select = 2130903588;

			// aapt resource value: 0x7F030225
			public const int view_vdoc_report_filter = 2130903589;

			// aapt resource value: 0x7F030226
			public const int recycle_certification_question_group_item = 2130903590;

			// aapt resource value: 0x7F030227
			public const int recycle_certification_question_item = 2130903591;
		}
		
		public class Menu {
			
			// aapt resource value: 2131755008
			public const int AccountingHistoryMenu = 2131755008;
			
			// aapt resource value: 2131755009
			public const int AepProductsActivityMenu = 2131755009;
			
			// aapt resource value: 2131755010
			public const int AuditCustomerListMenu = 2131755010;
			
			// aapt resource value: 2131755011
			public const int CalendarMenu = 2131755011;
			
			// aapt resource value: 2131755012
			public const int CashCollectionCustomerListMenu = 2131755012;
			
			// aapt resource value: 2131755013
			public const int CertificationCustomerMenu = 2131755013;
			
			// aapt resource value: 2131755014
			public const int CertificationMenu = 2131755014;
			
			// aapt resource value: 2131755015
			public const int CustomerContactMenu = 2131755015;
			
			// aapt resource value: 2131755016
			public const int CustomerInfoMenu = 2131755016;
			
			// aapt resource value: 2131755017
			public const int CustomerInventoryMenu = 2131755017;
			
			// aapt resource value: 2131755018
			public const int CustomerListToolbarMenu = 2131755018;
			
			// aapt resource value: 2131755019
			public const int CustomerOperationBusinessCardWidgetMenu = 2131755019;
			
			// aapt resource value: 2131755020
			public const int CustomerUpdateRequestListMenu = 2131755020;
			
			// aapt resource value: 2131755021
			public const int EquipmentMenu = 2131755021;
			
			// aapt resource value: 2131755022
			public const int GenericListDialogToolbarMenu = 2131755022;
			
			// aapt resource value: 2131755023
			public const int LoginToolbarMenu = 2131755023;
			
			// aapt resource value: 2131755024
			public const int MemAuditMenu = 2131755024;
			
			// aapt resource value: 2131755025
			public const int MemRequestListActivityMenu = 2131755025;
			
			// aapt resource value: 2131755026
			public const int OrderBasketFragmentMenu = 2131755026;
			
			// aapt resource value: 2131755027
			public const int OrderInfoFragmentMenu = 2131755027;
			
			// aapt resource value: 2131755028
			public const int OrderProductFragmentMenu = 2131755028;
			
			// aapt resource value: 2131755029
			public const int PhotoActivityMenu = 2131755029;
			
			// aapt resource value: 2131755030
			public const int PhotoDetailMenu = 2131755030;
			
			// aapt resource value: 2131755031
			public const int PhotoReportingCustomerListToolbarMenu = 2131755031;
			
			// aapt resource value: 2131755032
			public const int PhotoReportingPhotoDetailActivityMenu = 2131755032;
			
			// aapt resource value: 2131755033
			public const int PostponedOrdersMenu = 2131755033;
			
			// aapt resource value: 2131755034
			public const int ReportActivityMenu = 2131755034;
			
			// aapt resource value: 2131755035
			public const int SurveyMenu = 2131755035;
			
			// aapt resource value: 2131755036
			public const int SyncToolbarMenu = 2131755036;
			
			// aapt resource value: 2131755037
			public const int TaskDetailMenu = 2131755037;
			
			// aapt resource value: 2131755038
			public const int TaskListMenu = 2131755038;
			
			// aapt resource value: 2131755039
			public const int TradeEquipmentListMenu = 2131755039;
			
			// aapt resource value: 2131755040
			public const int TradeEquipmentOrderMenu = 2131755040;
			
			// aapt resource value: 2131755041
			public const int TransactionProductFragmentMenu = 2131755041;
			
			// aapt resource value: 2131755042
			public const int WorkWithSurveyMenu = 2131755042;
			
			static Menu() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			private Menu() {
			}

			// aapt resource value: 0x7F100023
			public const int Activity_Right_Menu_Save = 2131755043;

			// aapt resource value: 0x7F100024
			public const int AddPhotoActivity = 2131755044;

			// aapt resource value: 0x7F100025
			public const int BaseStaticMenu = 2131755045;

			// aapt resource value: 0x7F100026
			public const int CashCollectionOpenItemListMenu = 2131755046;

			// aapt resource value: 0x7F100027
			public const int CertificationActivity = 2131755047;

			// aapt resource value: 0x7F100028
			public const int CustomerCommunicationMenu = 2131755048;

			// aapt resource value: 0x7F100029
			public const int CustomerInventoryActivityOptions = 2131755049;

			// aapt resource value: 0x7F10002A
			public const int CustomerRequestMenu = 2131755050;

			// aapt resource value: 0x7F10002B
			public const int CustomerVisitsActivity_Menu = 2131755051;

			// aapt resource value: 0x7F10002C
			public const int FreightItemMenu = 2131755052;

			// aapt resource value: 0x7F10002D
			public const int LoginMainMenu = 2131755053;

			// aapt resource value: 0x7F10002E
			public const int Menu_ProESales = 2131755054;

			// aapt resource value: 0x7F10002F
			public const int ProductMenu = 2131755055;

			// aapt resource value: 0x7F100030
			public const int ReportBaseOptionsMenu = 2131755056;

			// aapt resource value: 0x7F100031
			public const int SearchMenu = 2131755057;

			// aapt resource value: 0x7F100032
			public const int SurveyActivityOptions = 2131755058;

			// aapt resource value: 0x7F100033
			public const int SurveyCustomerActivity = 2131755059;

			// aapt resource value: 0x7F100034
			public const int SyncActivity = 2131755060;

			// aapt resource value: 0x7F100035
			public const int TsmActivityCustomerListMenu = 2131755061;

			// aapt resource value: 0x7F100036
			public const int aep_products_menu = 2131755062;

			// aapt resource value: 0x7F100037
			public const int common = 2131755063;

			// aapt resource value: 0x7F100038
			public const int filter_menu = 2131755064;

			// aapt resource value: 0x7F100039
			public const int generic_filtered_map_list_menu = 2131755065;

			// aapt resource value: 0x7F10003A
			public const int menu_base_with_add = 2131755066;

			// aapt resource value: 0x7F10003B
			public const int menu_bekleyen_siparisler = 2131755067;

			// aapt resource value: 0x7F10003C
			public const int menu_generic_filter = 2131755068;

			// aapt resource value: 0x7F10003D
			public const int menu_pantry = 2131755069;

			// aapt resource value: 0x7F10003E
			public const int menu_visit_photo_viewer = 2131755070;

			// aapt resource value: 0x7F10003F
			public const int order_editor_menu = 2131755071;

			// aapt resource value: 0x7F100040
			public const int order_info_menu = 2131755072;

			// aapt resource value: 0x7F100041
			public const int order_product_menu = 2131755073;

			// aapt resource value: 0x7F100042
			public const int task_detail_menu = 2131755074;

			// aapt resource value: 0x7F100043
			public const int task_list_menu = 2131755075;

			// aapt resource value: 0x7F100044
			public const int toolbar_default = 2131755076;
		}
		
		public class Raw {
			
			// aapt resource value: 2131165184
			public const int amu_ballon_gx_prefix = 2131165184;
			
			// aapt resource value: 2131165185
			public const int amu_basic_folder = 2131165185;
			
			// aapt resource value: 2131165186
			public const int amu_basic_placemark = 2131165186;
			
			// aapt resource value: 2131165187
			public const int amu_cdata = 2131165187;
			
			// aapt resource value: 2131165188
			public const int amu_default_balloon = 2131165188;
			
			// aapt resource value: 2131165189
			public const int amu_document_nest = 2131165189;
			
			// aapt resource value: 2131165190
			public const int amu_draw_order_ground_overlay = 2131165190;
			
			// aapt resource value: 2131165191
			public const int amu_extended_data = 2131165191;
			
			// aapt resource value: 2131165192
			public const int amu_ground_overlay = 2131165192;
			
			// aapt resource value: 2131165193
			public const int amu_ground_overlay_color = 2131165193;
			
			// aapt resource value: 2131165194
			public const int amu_inline_style = 2131165194;
			
			// aapt resource value: 2131165195
			public const int amu_multigeometry_placemarks = 2131165195;
			
			// aapt resource value: 2131165196
			public const int amu_multiple_placemarks = 2131165196;
			
			// aapt resource value: 2131165197
			public const int amu_nested_folders = 2131165197;
			
			// aapt resource value: 2131165198
			public const int amu_nested_multigeometry = 2131165198;
			
			// aapt resource value: 2131165199
			public const int amu_poly_style_boolean_alpha = 2131165199;
			
			// aapt resource value: 2131165200
			public const int amu_poly_style_boolean_numeric = 2131165200;
			
			// aapt resource value: 2131165201
			public const int amu_unknwown_folder = 2131165201;
			
			// aapt resource value: 2131165202
			public const int amu_unsupported = 2131165202;
			
			// aapt resource value: 2131165203
			public const int amu_visibility_ground_overlay = 2131165203;
			
			static Raw() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			private Raw() {
			}

			// aapt resource value: 0x7F070014
			public const int cartoon047 = 2131165204;
		}
	}
}
#pragma warning restore 1591
