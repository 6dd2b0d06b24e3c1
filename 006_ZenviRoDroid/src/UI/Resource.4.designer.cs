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
		}
	}
}
#pragma warning restore 1591
