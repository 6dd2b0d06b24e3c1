#pragma warning disable 1591

namespace ZenviRo.Droid
{
	public partial class Resource
	{
		public partial class Id
		{
			// aapt resource value: 0x7f0c0148
			public const int DrawerLayoutMain = 2131493192;
			
			// aapt resource value: 0x7f0c0266
			public const int MainTabHost = 2131493478;
			
			// aapt resource value: 0x7f0c0083
			public const int MainToolbar = 2131492995;
			
			// aapt resource value: 0x7f0c0230
			public const int Text1 = 2131493424;
			
			// aapt resource value: 0x7f0c004c
			public const int ThreeState = 2131492940;
			
			// aapt resource value: 0x7f0c004d
			public const int TwoState = 2131492941;
			
			// aapt resource value: 0x7f0c02f4
			public const int action0 = 2131493620;
			
			// aapt resource value: 0x7f0c04b3
			public const int action_add_certification = 2131494067;
			
			// aapt resource value: 0x7f0c04d5
			public const int action_add_trade_equipment = 2131494101;
			
			// aapt resource value: 0x7f0c04a9
			public const int action_aep_product_save = 2131494057;
			
			// aapt resource value: 0x7f0c0074
			public const int action_bar = 2131492980;
			
			// aapt resource value: 0x7f0c0001
			public const int action_bar_activity_content = 2131492865;
			
			// aapt resource value: 0x7f0c0073
			public const int action_bar_container = 2131492979;
			
			// aapt resource value: 0x7f0c006f
			public const int action_bar_root = 2131492975;
			
			// aapt resource value: 0x7f0c0002
			public const int action_bar_spinner = 2131492866;
			
			// aapt resource value: 0x7f0c0052
			public const int action_bar_subtitle = 2131492946;
			
			// aapt resource value: 0x7f0c0051
			public const int action_bar_title = 2131492945;
			
			// aapt resource value: 0x7f0c04ae
			public const int action_calendar = 2131494062;
			
			// aapt resource value: 0x7f0c04c0
			public const int action_change_web_service_url = 2131494080;
			
			// aapt resource value: 0x7f0c04bf
			public const int action_clear_user_info = 2131494079;
			
			// aapt resource value: 0x7f0c02f1
			public const int action_container = 2131493617;
			
			// aapt resource value: 0x7f0c0075
			public const int action_context_bar = 2131492981;
			
			// aapt resource value: 0x7f0c04b4
			public const int action_customer_contact = 2131494068;
			
			// aapt resource value: 0x7f0c02f8
			public const int action_divider = 2131493624;
			
			// aapt resource value: 0x7f0c04cd
			public const int action_download = 2131494093;
			
			// aapt resource value: 0x7f0c04b5
			public const int action_edit_customer = 2131494069;
			
			// aapt resource value: 0x7f0c04c2
			public const int action_equipment_add = 2131494082;
			
			// aapt resource value: 0x7f0c04bd
			public const int action_equipment_filter = 2131494077;
			
			// aapt resource value: 0x7f0c04d1
			public const int action_feedback = 2131494097;
			
			// aapt resource value: 0x7f0c04cc
			public const int action_filter = 2131494092;
			
			// aapt resource value: 0x7f0c04b7
			public const int action_finish_day = 2131494071;
			
			// aapt resource value: 0x7f0c04be
			public const int action_generic_search = 2131494078;
			
			// aapt resource value: 0x7f0c02f2
			public const int action_image = 2131493618;
			
			// aapt resource value: 0x7f0c0003
			public const int action_menu_divider = 2131492867;
			
			// aapt resource value: 0x7f0c0004
			public const int action_menu_presenter = 2131492868;
			
			// aapt resource value: 0x7f0c0071
			public const int action_mode_bar = 2131492977;
			
			// aapt resource value: 0x7f0c0070
			public const int action_mode_bar_stub = 2131492976;
			
			// aapt resource value: 0x7f0c0053
			public const int action_mode_close_button = 2131492947;
			
			// aapt resource value: 0x7f0c04ca
			public const int action_photo_delete = 2131494090;
			
			// aapt resource value: 0x7f0c04c9
			public const int action_photo_save = 2131494089;
			
			// aapt resource value: 0x7f0c04cf
			public const int action_postponed_orders_cancel_all = 2131494095;
			
			// aapt resource value: 0x7f0c04aa
			public const int action_search = 2131494058;
			
			// aapt resource value: 0x7f0c04ce
			public const int action_share = 2131494094;
			
			// aapt resource value: 0x7f0c04c3
			public const int action_show_filter = 2131494083;
			
			// aapt resource value: 0x7f0c04cb
			public const int action_show_map = 2131494091;
			
			// aapt resource value: 0x7f0c04d4
			public const int action_task_add = 2131494100;
			
			// aapt resource value: 0x7f0c04d2
			public const int action_task_delete = 2131494098;
			
			// aapt resource value: 0x7f0c04d3
			public const int action_task_filter = 2131494099;
			
			// aapt resource value: 0x7f0c02f3
			public const int action_text = 2131493619;
			
			// aapt resource value: 0x7f0c04d6
			public const int action_trade_equipment_order_save = 2131494102;
			
			// aapt resource value: 0x7f0c04c1
			public const int action_upgrade_application_version = 2131494081;
			
			// aapt resource value: 0x7f0c0301
			public const int actions = 2131493633;
			
			// aapt resource value: 0x7f0c0054
			public const int activity_chooser_view_content = 2131492948;
			
			// aapt resource value: 0x7f0c002a
			public const int add = 2131492906;
			
			// aapt resource value: 0x7f0c04b2
			public const int add_task = 2131494066;
			
			// aapt resource value: 0x7f0c0015
			public const int adjust_height = 2131492885;
			
			// aapt resource value: 0x7f0c0016
			public const int adjust_width = 2131492886;
			
			// aapt resource value: 0x7f0c0068
			public const int alertTitle = 2131492968;
			
			// aapt resource value: 0x7f0c0048
			public const int all = 2131492936;
			
			// aapt resource value: 0x7f0c002f
			public const int always = 2131492911;
			
			// aapt resource value: 0x7f0c000f
			public const int amu_text = 2131492879;
			
			// aapt resource value: 0x7f0c0309
			public const int appbar = 2131493641;
			
			// aapt resource value: 0x7f0c001a
			public const int auto = 2131492890;
			
			// aapt resource value: 0x7f0c002c
			public const int beginning = 2131492908;
			
			// aapt resource value: 0x7f0c0034
			public const int bottom = 2131492916;
			
			// aapt resource value: 0x7f0c0355
			public const int box1 = 2131493717;
			
			// aapt resource value: 0x7f0c0356
			public const int box2 = 2131493718;
			
			// aapt resource value: 0x7f0c0357
			public const int box3 = 2131493719;
			
			// aapt resource value: 0x7f0c0358
			public const int box4 = 2131493720;
			
			// aapt resource value: 0x7f0c0359
			public const int box5 = 2131493721;
			
			// aapt resource value: 0x7f0c00b3
			public const int btnActivityDetailDelete = 2131493043;
			
			// aapt resource value: 0x7f0c00b2
			public const int btnActivityDetailEdit = 2131493042;
			
			// aapt resource value: 0x7f0c02ae
			public const int btnAddEquipment = 2131493550;
			
			// aapt resource value: 0x7f0c02c4
			public const int btnAddNew = 2131493572;
			
			// aapt resource value: 0x7f0c0320
			public const int btnAddToComment = 2131493664;
			
			// aapt resource value: 0x7f0c037e
			public const int btnAfter = 2131493758;
			
			// aapt resource value: 0x7f0c00a6
			public const int btnApplyFilter = 2131493030;
			
			// aapt resource value: 0x7f0c026c
			public const int btnApplyFilterAndSort = 2131493484;
			
			// aapt resource value: 0x7f0c020d
			public const int btnApprove = 2131493389;
			
			// aapt resource value: 0x7f0c0411
			public const int btnApproveTask = 2131493905;
			
			// aapt resource value: 0x7f0c029f
			public const int btnBarcode = 2131493535;
			
			// aapt resource value: 0x7f0c037d
			public const int btnBefore = 2131493757;
			
			// aapt resource value: 0x7f0c02a3
			public const int btnCancel = 2131493539;
			
			// aapt resource value: 0x7f0c03ae
			public const int btnCancelOrder = 2131493806;
			
			// aapt resource value: 0x7f0c045b
			public const int btnCancelTransaction = 2131493979;
			
			// aapt resource value: 0x7f0c0176
			public const int btnCashOrderDocument = 2131493238;
			
			// aapt resource value: 0x7f0c0375
			public const int btnChangePassword = 2131493749;
			
			// aapt resource value: 0x7f0c02a0
			public const int btnCheck = 2131493536;
			
			// aapt resource value: 0x7f0c046c
			public const int btnCheckWebServiceUrl = 2131493996;
			
			// aapt resource value: 0x7f0c0232
			public const int btnClear = 2131493426;
			
			// aapt resource value: 0x7f0c00a5
			public const int btnClearFilter = 2131493029;
			
			// aapt resource value: 0x7f0c00a3
			public const int btnClose = 2131493027;
			
			// aapt resource value: 0x7f0c027f
			public const int btnCloseDialog = 2131493503;
			
			// aapt resource value: 0x7f0c032f
			public const int btnCommentTemplate = 2131493679;
			
			// aapt resource value: 0x7f0c00b4
			public const int btnCompleteActivity = 2131493044;
			
			// aapt resource value: 0x7f0c0487
			public const int btnConfirm = 2131494023;
			
			// aapt resource value: 0x7f0c00dd
			public const int btnCreateNewActivity = 2131493085;
			
			// aapt resource value: 0x7f0c00eb
			public const int btnCreateNewTask = 2131493099;
			
			// aapt resource value: 0x7f0c01ba
			public const int btnCustomCalendarNext = 2131493306;
			
			// aapt resource value: 0x7f0c01b8
			public const int btnCustomCalendarPrev = 2131493304;
			
			// aapt resource value: 0x7f0c0206
			public const int btnCustomerNotesSave = 2131493382;
			
			// aapt resource value: 0x7f0c0353
			public const int btnDel = 2131493715;
			
			// aapt resource value: 0x7f0c01c5
			public const int btnDeleteContact = 2131493317;
			
			// aapt resource value: 0x7f0c0352
			public const int btnDot = 2131493714;
			
			// aapt resource value: 0x7f0c020b
			public const int btnEdit = 2131493387;
			
			// aapt resource value: 0x7f0c01c4
			public const int btnEditContact = 2131493316;
			
			// aapt resource value: 0x7f0c03af
			public const int btnEditOrder = 2131493807;
			
			// aapt resource value: 0x7f0c0419
			public const int btnEditTask = 2131493913;
			
			// aapt resource value: 0x7f0c034f
			public const int btnEight = 2131493711;
			
			// aapt resource value: 0x7f0c0287
			public const int btnEnterPin = 2131493511;
			
			// aapt resource value: 0x7f0c025e
			public const int btnEquipmentPostpone = 2131493470;
			
			// aapt resource value: 0x7f0c025f
			public const int btnEquipmentSave = 2131493471;
			
			// aapt resource value: 0x7f0c041a
			public const int btnExecuteTask = 2131493914;
			
			// aapt resource value: 0x7f0c027d
			public const int btnFinalizeVisit = 2131493501;
			
			// aapt resource value: 0x7f0c0331
			public const int btnFinancialCommentTemplate = 2131493681;
			
			// aapt resource value: 0x7f0c0182
			public const int btnFinish = 2131493250;
			
			// aapt resource value: 0x7f0c00b8
			public const int btnFinishAuditActivity = 2131493048;
			
			// aapt resource value: 0x7f0c0424
			public const int btnFinishTask = 2131493924;
			
			// aapt resource value: 0x7f0c034c
			public const int btnFive = 2131493708;
			
			// aapt resource value: 0x7f0c034b
			public const int btnFour = 2131493707;
			
			// aapt resource value: 0x7f0c0292
			public const int btnLogin = 2131493522;
			
			// aapt resource value: 0x7f0c0440
			public const int btnMove = 2131493952;
			
			// aapt resource value: 0x7f0c0350
			public const int btnNine = 2131493712;
			
			// aapt resource value: 0x7f0c0233
			public const int btnOk = 2131493427;
			
			// aapt resource value: 0x7f0c0348
			public const int btnOne = 2131493704;
			
			// aapt resource value: 0x7f0c03e1
			public const int btnPhotoReport = 2131493857;
			
			// aapt resource value: 0x7f0c03a5
			public const int btnPlanogramDetailPostpone = 2131493797;
			
			// aapt resource value: 0x7f0c03a6
			public const int btnPlanogramDetailSave = 2131493798;
			
			// aapt resource value: 0x7f0c03e3
			public const int btnPostpone = 2131493859;
			
			// aapt resource value: 0x7f0c0314
			public const int btnPostponeOrder = 2131493652;
			
			// aapt resource value: 0x7f0c027e
			public const int btnPostponeVisit = 2131493502;
			
			// aapt resource value: 0x7f0c020e
			public const int btnReject = 2131493390;
			
			// aapt resource value: 0x7f0c0412
			public const int btnRejectTask = 2131493906;
			
			// aapt resource value: 0x7f0c0208
			public const int btnResetFilter = 2131493384;
			
			// aapt resource value: 0x7f0c026b
			public const int btnResetFilterAndSort = 2131493483;
			
			// aapt resource value: 0x7f0c0448
			public const int btnReturn = 2131493960;
			
			// aapt resource value: 0x7f0c0117
			public const int btnSave = 2131493143;
			
			// aapt resource value: 0x7f0c025c
			public const int btnSaveInfo = 2131493468;
			
			// aapt resource value: 0x7f0c0313
			public const int btnSaveOrder = 2131493651;
			
			// aapt resource value: 0x7f0c045a
			public const int btnSaveTransaction = 2131493978;
			
			// aapt resource value: 0x7f0c046d
			public const int btnSaveWebServiceUrl = 2131493997;
			
			// aapt resource value: 0x7f0c03de
			public const int btnSendDataFile = 2131493854;
			
			// aapt resource value: 0x7f0c034e
			public const int btnSeven = 2131493710;
			
			// aapt resource value: 0x7f0c03bd
			public const int btnShowReport = 2131493821;
			
			// aapt resource value: 0x7f0c034d
			public const int btnSix = 2131493709;
			
			// aapt resource value: 0x7f0c012b
			public const int btnStart = 2131493163;
			
			// aapt resource value: 0x7f0c01f2
			public const int btnStartVisit = 2131493362;
			
			// aapt resource value: 0x7f0c0144
			public const int btnSwitchCamera = 2131493188;
			
			// aapt resource value: 0x7f0c0143
			public const int btnSwitchFlash = 2131493187;
			
			// aapt resource value: 0x7f0c0402
			public const int btnSync = 2131493890;
			
			// aapt resource value: 0x7f0c01f3
			public const int btnTakeOrderWithoutVisit = 2131493363;
			
			// aapt resource value: 0x7f0c034a
			public const int btnThree = 2131493706;
			
			// aapt resource value: 0x7f0c0349
			public const int btnTwo = 2131493705;
			
			// aapt resource value: 0x7f0c045d
			public const int btnUpdate = 2131493981;
			
			// aapt resource value: 0x7f0c0351
			public const int btnZero = 2131493713;
			
			// aapt resource value: 0x7f0c005b
			public const int buttonPanel = 2131492955;
			
			// aapt resource value: 0x7f0c02f5
			public const int cancel_action = 2131493621;
			
			// aapt resource value: 0x7f0c0086
			public const int cbAccountingHistoryOnlyDelayed = 2131492998;
			
			// aapt resource value: 0x7f0c0110
			public const int cbAllQuantity = 2131493136;
			
			// aapt resource value: 0x7f0c0135
			public const int cbCompletedAudits = 2131493173;
			
			// aapt resource value: 0x7f0c0134
			public const int cbCompletedTasks = 2131493172;
			
			// aapt resource value: 0x7f0c010e
			public const int cbFocus = 2131493134;
			
			// aapt resource value: 0x7f0c0112
			public const int cbOoc = 2131493138;
			
			// aapt resource value: 0x7f0c011b
			public const int cbOutOfCommunication = 2131493147;
			
			// aapt resource value: 0x7f0c00e5
			public const int cbPhotoMandatory = 2131493093;
			
			// aapt resource value: 0x7f0c0111
			public const int cbPromo = 2131493137;
			
			// aapt resource value: 0x7f0c010f
			public const int cbPromoPrice = 2131493135;
			
			// aapt resource value: 0x7f0c03ef
			public const int cbQuestion = 2131493871;
			
			// aapt resource value: 0x7f0c018c
			public const int cbState = 2131493260;
			
			// aapt resource value: 0x7f0c0442
			public const int cbWithZeroStock = 2131493954;
			
			// aapt resource value: 0x7f0c014d
			public const int ccvActivityCalendar = 2131493197;
			
			// aapt resource value: 0x7f0c003b
			public const int center = 2131492923;
			
			// aapt resource value: 0x7f0c003c
			public const int center_horizontal = 2131492924;
			
			// aapt resource value: 0x7f0c003d
			public const int center_vertical = 2131492925;
			
			// aapt resource value: 0x7f0c006b
			public const int checkbox = 2131492971;
			
			// aapt resource value: 0x7f0c0247
			public const int chkIncludeTax = 2131493447;
			
			// aapt resource value: 0x7f0c03b4
			public const int chkOnlyExisting = 2131493812;
			
			// aapt resource value: 0x7f0c02ab
			public const int chkRoundoutRequired = 2131493547;
			
			// aapt resource value: 0x7f0c016c
			public const int chkSelectItem = 2131493228;
			
			// aapt resource value: 0x7f0c02fd
			public const int chronometer = 2131493629;
			
			// aapt resource value: 0x7f0c0044
			public const int clip_horizontal = 2131492932;
			
			// aapt resource value: 0x7f0c0045
			public const int clip_vertical = 2131492933;
			
			// aapt resource value: 0x7f0c0030
			public const int collapseActionView = 2131492912;
			
			// aapt resource value: 0x7f0c0239
			public const int container = 2131493433;
			
			// aapt resource value: 0x7f0c04a2
			public const int contentFrame = 2131494050;
			
			// aapt resource value: 0x7f0c005e
			public const int contentPanel = 2131492958;
			
			// aapt resource value: 0x7f0c014a
			public const int content_frame = 2131493194;
			
			// aapt resource value: 0x7f0c023a
			public const int coordinator = 2131493434;
			
			// aapt resource value: 0x7f0c0065
			public const int custom = 2131492965;
			
			// aapt resource value: 0x7f0c0064
			public const int customPanel = 2131492964;
			
			// aapt resource value: 0x7f0c004e
			public const int daily = 2131492942;
			
			// aapt resource value: 0x7f0c001b
			public const int dark = 2131492891;
			
			// aapt resource value: 0x7f0c0072
			public const int decor_content_parent = 2131492978;
			
			// aapt resource value: 0x7f0c0057
			public const int default_activity_button = 2131492951;
			
			// aapt resource value: 0x7f0c023c
			public const int design_bottom_sheet = 2131493436;
			
			// aapt resource value: 0x7f0c0243
			public const int design_menu_item_action_area = 2131493443;
			
			// aapt resource value: 0x7f0c0242
			public const int design_menu_item_action_area_stub = 2131493442;
			
			// aapt resource value: 0x7f0c0241
			public const int design_menu_item_text = 2131493441;
			
			// aapt resource value: 0x7f0c0240
			public const int design_navigation_view = 2131493440;
			
			// aapt resource value: 0x7f0c001f
			public const int disableHome = 2131492895;
			
			// aapt resource value: 0x7f0c0231
			public const int dpResult = 2131493425;
			
			// aapt resource value: 0x7f0c03d6
			public const int drvDelivery = 2131493846;
			
			// aapt resource value: 0x7f0c045c
			public const int drvDocument = 2131493980;
			
			// aapt resource value: 0x7f0c03d7
			public const int drvInvoice = 2131493847;
			
			// aapt resource value: 0x7f0c03d5
			public const int drvOrder = 2131493845;
			
			// aapt resource value: 0x7f0c0374
			public const int editTxtConfirmPassword = 2131493748;
			
			// aapt resource value: 0x7f0c0373
			public const int editTxtNewPassword = 2131493747;
			
			// aapt resource value: 0x7f0c0372
			public const int editTxtOldPassword = 2131493746;
			
			// aapt resource value: 0x7f0c0286
			public const int editTxtPinCode = 2131493510;
			
			// aapt resource value: 0x7f0c0076
			public const int edit_query = 2131492982;
			
			// aapt resource value: 0x7f0c00d4
			public const int edtActivityDescription = 2131493076;
			
			// aapt resource value: 0x7f0c00db
			public const int edtActivityEndDate = 2131493083;
			
			// aapt resource value: 0x7f0c00da
			public const int edtActivityStartDate = 2131493082;
			
			// aapt resource value: 0x7f0c0152
			public const int edtAmountReceived = 2131493202;
			
			// aapt resource value: 0x7f0c03f3
			public const int edtAnswer = 2131493875;
			
			// aapt resource value: 0x7f0c01c2
			public const int edtComment = 2131493314;
			
			// aapt resource value: 0x7f0c0249
			public const int edtCustomerAddress = 2131493449;
			
			// aapt resource value: 0x7f0c024a
			public const int edtCustomerAddressNote = 2131493450;
			
			// aapt resource value: 0x7f0c0204
			public const int edtCustomerNote = 2131493380;
			
			// aapt resource value: 0x7f0c0248
			public const int edtCustomerTitle = 2131493448;
			
			// aapt resource value: 0x7f0c0151
			public const int edtDebt = 2131493201;
			
			// aapt resource value: 0x7f0c0423
			public const int edtDescription = 2131493923;
			
			// aapt resource value: 0x7f0c02c0
			public const int edtNote = 2131493568;
			
			// aapt resource value: 0x7f0c043f
			public const int edtNumber = 2131493951;
			
			// aapt resource value: 0x7f0c0447
			public const int edtOrder = 2131493959;
			
			// aapt resource value: 0x7f0c0340
			public const int edtOrderQuantity = 2131493696;
			
			// aapt resource value: 0x7f0c0297
			public const int edtPassword = 2131493527;
			
			// aapt resource value: 0x7f0c01c1
			public const int edtPhone = 2131493313;
			
			// aapt resource value: 0x7f0c0482
			public const int edtRecommendationAndComment = 2131494018;
			
			// aapt resource value: 0x7f0c0346
			public const int edtStockQuantity = 2131493702;
			
			// aapt resource value: 0x7f0c00e0
			public const int edtTaskDescription = 2131493088;
			
			// aapt resource value: 0x7f0c00df
			public const int edtTaskName = 2131493087;
			
			// aapt resource value: 0x7f0c0123
			public const int edtTradeItemQuantity = 2131493155;
			
			// aapt resource value: 0x7f0c0296
			public const int edtUsername = 2131493526;
			
			// aapt resource value: 0x7f0c002d
			public const int end = 2131492909;
			
			// aapt resource value: 0x7f0c0307
			public const int end_padder = 2131493639;
			
			// aapt resource value: 0x7f0c0036
			public const int enterAlways = 2131492918;
			
			// aapt resource value: 0x7f0c0037
			public const int enterAlwaysCollapsed = 2131492919;
			
			// aapt resource value: 0x7f0c027c
			public const int etCommentTemplate = 2131493500;
			
			// aapt resource value: 0x7f0c0332
			public const int etFinancialCommentTemplate = 2131493682;
			
			// aapt resource value: 0x7f0c0038
			public const int exitUntilCollapsed = 2131492920;
			
			// aapt resource value: 0x7f0c0055
			public const int expand_activities_button = 2131492949;
			
			// aapt resource value: 0x7f0c006a
			public const int expanded_menu = 2131492970;
			
			// aapt resource value: 0x7f0c0046
			public const int fill = 2131492934;
			
			// aapt resource value: 0x7f0c0047
			public const int fill_horizontal = 2131492935;
			
			// aapt resource value: 0x7f0c003e
			public const int fill_vertical = 2131492926;
			
			// aapt resource value: 0x7f0c004a
			public const int @fixed = 2131492938;
			
			// aapt resource value: 0x7f0c0136
			public const int flCustomers = 2131493174;
			
			// aapt resource value: 0x7f0c03c1
			public const int flListContainer = 2131493825;
			
			// aapt resource value: 0x7f0c0298
			public const int flMain = 2131493528;
			
			// aapt resource value: 0x7f0c0389
			public const int flMainFrame = 2131493769;
			
			// aapt resource value: 0x7f0c0203
			public const int flMaps = 2131493379;
			
			// aapt resource value: 0x7f0c0410
			public const int flTaskDetail = 2131493904;
			
			// aapt resource value: 0x7f0c021f
			public const int flVisits = 2131493407;
			
			// aapt resource value: 0x7f0c03b9
			public const int frlContainer = 2131493817;
			
			// aapt resource value: 0x7f0c029b
			public const int frlItem = 2131493531;
			
			// aapt resource value: 0x7f0c01fd
			public const int frlMain = 2131493373;
			
			// aapt resource value: 0x7f0c0149
			public const int frlRoot = 2131493193;
			
			// aapt resource value: 0x7f0c0401
			public const int frlSyncButton = 2131493889;
			
			// aapt resource value: 0x7f0c03fd
			public const int frlSyncControls = 2131493885;
			
			// aapt resource value: 0x7f0c0005
			public const int home = 2131492869;
			
			// aapt resource value: 0x7f0c0020
			public const int homeAsUp = 2131492896;
			
			// aapt resource value: 0x7f0c0010
			public const int hybrid = 2131492880;
			
			// aapt resource value: 0x7f0c0422
			public const int ibAddTaskCustomerPhoto = 2131493922;
			
			// aapt resource value: 0x7f0c00ea
			public const int ibAddTaskPhoto = 2131493098;
			
			// aapt resource value: 0x7f0c03f6
			public const int ibAnswerPhoto = 2131493878;
			
			// aapt resource value: 0x7f0c039e
			public const int ibPhotoNext = 2131493790;
			
			// aapt resource value: 0x7f0c039d
			public const int ibPhotoPrevious = 2131493789;
			
			// aapt resource value: 0x7f0c0229
			public const int ibSwitchMap = 2131493417;
			
			// aapt resource value: 0x7f0c0059
			public const int icon = 2131492953;
			
			// aapt resource value: 0x7f0c0302
			public const int icon_group = 2131493634;
			
			// aapt resource value: 0x7f0c0017
			public const int icon_only = 2131492887;
			
			// aapt resource value: 0x7f0c0031
			public const int ifRoom = 2131492913;
			
			// aapt resource value: 0x7f0c0056
			public const int image = 2131492950;
			
			// aapt resource value: 0x7f0c037b
			public const int imgAfterTakePhoto = 2131493755;
			
			// aapt resource value: 0x7f0c0379
			public const int imgBeforeTakePhoto = 2131493753;
			
			// aapt resource value: 0x7f0c0404
			public const int imgSyncLogo = 2131493892;
			
			// aapt resource value: 0x7f0c02fe
			public const int info = 2131493630;
			
			// aapt resource value: 0x7f0c0456
			public const int isCheckBox = 2131493974;
			
			// aapt resource value: 0x7f0c0000
			public const int item_touch_helper_previous_elevation = 2131492864;
			
			// aapt resource value: 0x7f0c00bf
			public const int ivActivityDetailMember = 2131493055;
			
			// aapt resource value: 0x7f0c037f
			public const int ivAdd = 2131493759;
			
			// aapt resource value: 0x7f0c03a9
			public const int ivAepPlanogramSurveyIcon = 2131493801;
			
			// aapt resource value: 0x7f0c00fb
			public const int ivAepTradeItemIdDropdown = 2131493115;
			
			// aapt resource value: 0x7f0c00fd
			public const int ivAepTradeItemNameDropdown = 2131493117;
			
			// aapt resource value: 0x7f0c0172
			public const int ivAllowCorrection = 2131493234;
			
			// aapt resource value: 0x7f0c048a
			public const int ivAnswer = 2131494026;
			
			// aapt resource value: 0x7f0c03e7
			public const int ivAnswerNecessary = 2131493863;
			
			// aapt resource value: 0x7f0c01fe
			public const int ivAvatar = 2131493374;
			
			// aapt resource value: 0x7f0c01f4
			public const int ivBackground = 2131493364;
			
			// aapt resource value: 0x7f0c01d0
			public const int ivClassificationDropdown = 2131493328;
			
			// aapt resource value: 0x7f0c01ce
			public const int ivCustomerAddress = 2131493326;
			
			// aapt resource value: 0x7f0c026e
			public const int ivDetail = 2131493486;
			
			// aapt resource value: 0x7f0c0490
			public const int ivEmployerAssesmentQuestionaire = 2131494032;
			
			// aapt resource value: 0x7f0c0354
			public const int ivFavoriteIcon = 2131493716;
			
			// aapt resource value: 0x7f0c0497
			public const int ivHealthSecurityQuestionaire = 2131494039;
			
			// aapt resource value: 0x7f0c028e
			public const int ivIcon = 2131493518;
			
			// aapt resource value: 0x7f0c0202
			public const int ivItemType = 2131493378;
			
			// aapt resource value: 0x7f0c044b
			public const int ivLastPaymentsDropdown = 2131493963;
			
			// aapt resource value: 0x7f0c028b
			public const int ivLogo = 2131493515;
			
			// aapt resource value: 0x7f0c00ed
			public const int ivNewTaskPhoto = 2131493101;
			
			// aapt resource value: 0x7f0c013c
			public const int ivNumber = 2131493180;
			
			// aapt resource value: 0x7f0c0318
			public const int ivOrderDetailIcon = 2131493656;
			
			// aapt resource value: 0x7f0c01dd
			public const int ivOtherAttributesDropdown = 2131493341;
			
			// aapt resource value: 0x7f0c01c7
			public const int ivPhone = 2131493319;
			
			// aapt resource value: 0x7f0c0381
			public const int ivPhoto = 2131493761;
			
			// aapt resource value: 0x7f0c02af
			public const int ivPhotoIcon = 2131493551;
			
			// aapt resource value: 0x7f0c0367
			public const int ivPromotionIcon = 2131493735;
			
			// aapt resource value: 0x7f0c0188
			public const int ivQuestionGroupNumber = 2131493256;
			
			// aapt resource value: 0x7f0c03f1
			public const int ivQuestionWarningIcon = 2131493873;
			
			// aapt resource value: 0x7f0c0398
			public const int ivSlidePhoto = 2131493784;
			
			// aapt resource value: 0x7f0c0493
			public const int ivStartCustomerVisit = 2131494035;
			
			// aapt resource value: 0x7f0c03f8
			public const int ivSurveyIcon = 2131493880;
			
			// aapt resource value: 0x7f0c03fa
			public const int ivSurveyWarningIcon = 2131493882;
			
			// aapt resource value: 0x7f0c036f
			public const int ivTabItem = 2131493743;
			
			// aapt resource value: 0x7f0c01f5
			public const int ivThumbnail = 2131493365;
			
			// aapt resource value: 0x7f0c0121
			public const int ivTradeItemFocus = 2131493153;
			
			// aapt resource value: 0x7f0c0122
			public const int ivTradeItemPromo = 2131493154;
			
			// aapt resource value: 0x7f0c044f
			public const int ivUnclosedInvoicesDropdown = 2131493967;
			
			// aapt resource value: 0x7f0c013f
			public const int ivwComment = 2131493183;
			
			// aapt resource value: 0x7f0c02d2
			public const int ivwEdit = 2131493586;
			
			// aapt resource value: 0x7f0c0238
			public const int largeLabel = 2131493432;
			
			// aapt resource value: 0x7f0c043a
			public const int layoutInstalled = 2131493946;
			
			// aapt resource value: 0x7f0c0439
			public const int layoutName = 2131493945;
			
			// aapt resource value: 0x7f0c0445
			public const int layoutOrder = 2131493957;
			
			// aapt resource value: 0x7f0c0444
			public const int layoutStock = 2131493956;
			
			// aapt resource value: 0x7f0c0200
			public const int lblAddress = 2131493376;
			
			// aapt resource value: 0x7f0c0201
			public const int lblChannel = 2131493377;
			
			// aapt resource value: 0x7f0c03c3
			public const int lblDescription = 2131493827;
			
			// aapt resource value: 0x7f0c026f
			public const int lblDetail = 2131493487;
			
			// aapt resource value: 0x7f0c0405
			public const int lblInfo = 2131493893;
			
			// aapt resource value: 0x7f0c03e5
			public const int lblQuestionNumber = 2131493861;
			
			// aapt resource value: 0x7f0c03e6
			public const int lblQuestionText = 2131493862;
			
			// aapt resource value: 0x7f0c01ff
			public const int lblTitle = 2131493375;
			
			// aapt resource value: 0x7f0c003f
			public const int left = 2131492927;
			
			// aapt resource value: 0x7f0c001c
			public const int light = 2131492892;
			
			// aapt resource value: 0x7f0c03be
			public const int linLayRoot = 2131493822;
			
			// aapt resource value: 0x7f0c0303
			public const int line1 = 2131493635;
			
			// aapt resource value: 0x7f0c0305
			public const int line3 = 2131493637;
			
			// aapt resource value: 0x7f0c00ba
			public const int linearLayoutActivityListDate = 2131493050;
			
			// aapt resource value: 0x7f0c046f
			public const int linearLayoutWeekDayListItem = 2131493999;
			
			// aapt resource value: 0x7f0c001d
			public const int listMode = 2131492893;
			
			// aapt resource value: 0x7f0c0058
			public const int list_item = 2131492952;
			
			// aapt resource value: 0x7f0c00d9
			public const int llActivityDate = 2131493081;
			
			// aapt resource value: 0x7f0c00a7
			public const int llActivityDetailDate = 2131493031;
			
			// aapt resource value: 0x7f0c00ac
			public const int llActivityDetailDescription = 2131493036;
			
			// aapt resource value: 0x7f0c00b0
			public const int llActivityDetailMember = 2131493040;
			
			// aapt resource value: 0x7f0c00ae
			public const int llActivityDetailSubject = 2131493038;
			
			// aapt resource value: 0x7f0c00d2
			public const int llActivitySubject = 2131493074;
			
			// aapt resource value: 0x7f0c00c2
			public const int llActivityType = 2131493058;
			
			// aapt resource value: 0x7f0c00c1
			public const int llAddNewActivity = 2131493057;
			
			// aapt resource value: 0x7f0c0420
			public const int llAddNewPhoto = 2131493920;
			
			// aapt resource value: 0x7f0c00e7
			public const int llAddTaskPhoto = 2131493095;
			
			// aapt resource value: 0x7f0c00fa
			public const int llAepTradeItemId = 2131493114;
			
			// aapt resource value: 0x7f0c00fc
			public const int llAepTradeItemName = 2131493116;
			
			// aapt resource value: 0x7f0c0215
			public const int llAgentRoute = 2131493397;
			
			// aapt resource value: 0x7f0c03f2
			public const int llAnswers = 2131493874;
			
			// aapt resource value: 0x7f0c020c
			public const int llApproval = 2131493388;
			
			// aapt resource value: 0x7f0c0334
			public const int llAttribute1 = 2131493684;
			
			// aapt resource value: 0x7f0c0336
			public const int llAttribute2 = 2131493686;
			
			// aapt resource value: 0x7f0c0338
			public const int llAttribute3 = 2131493688;
			
			// aapt resource value: 0x7f0c033a
			public const int llAttribute4 = 2131493690;
			
			// aapt resource value: 0x7f0c033c
			public const int llAttribute5 = 2131493692;
			
			// aapt resource value: 0x7f0c029d
			public const int llBarcode = 2131493533;
			
			// aapt resource value: 0x7f0c01f1
			public const int llButtonControls = 2131493361;
			
			// aapt resource value: 0x7f0c01c3
			public const int llButtons = 2131493315;
			
			// aapt resource value: 0x7f0c015f
			public const int llCashCollectionFilterOptions = 2131493215;
			
			// aapt resource value: 0x7f0c017e
			public const int llCertificationActivityCountOfCustomerTitle = 2131493246;
			
			// aapt resource value: 0x7f0c017a
			public const int llCertificationActivityCustomerVisitsTitle = 2131493242;
			
			// aapt resource value: 0x7f0c0177
			public const int llCertificationActivityGeneralRequirementsTitle = 2131493239;
			
			// aapt resource value: 0x7f0c017c
			public const int llCertificationActivityTotalTitle = 2131493244;
			
			// aapt resource value: 0x7f0c0185
			public const int llCertificationCustomerActivityCurrentVisitScoreTitle = 2131493253;
			
			// aapt resource value: 0x7f0c0183
			public const int llCertificationCustomerActivityTitle = 2131493251;
			
			// aapt resource value: 0x7f0c01a3
			public const int llCertificationGeneralRequirementsHeader = 2131493283;
			
			// aapt resource value: 0x7f0c018f
			public const int llCertificationResultActivityCertifiedTeamMemberTitle = 2131493263;
			
			// aapt resource value: 0x7f0c0193
			public const int llCertificationResultActivityStatusTitle = 2131493267;
			
			// aapt resource value: 0x7f0c018d
			public const int llCertificationResultActivityTitle = 2131493261;
			
			// aapt resource value: 0x7f0c0191
			public const int llCertificationResultActivityVisitedCustomersTitle = 2131493265;
			
			// aapt resource value: 0x7f0c00c4
			public const int llCertificationType = 2131493060;
			
			// aapt resource value: 0x7f0c01cf
			public const int llClassification = 2131493327;
			
			// aapt resource value: 0x7f0c01d1
			public const int llClassificationChild = 2131493329;
			
			// aapt resource value: 0x7f0c027b
			public const int llComment = 2131493499;
			
			// aapt resource value: 0x7f0c042f
			public const int llCompletedBy = 2131493935;
			
			// aapt resource value: 0x7f0c02ca
			public const int llCompletionDate = 2131493578;
			
			// aapt resource value: 0x7f0c0430
			public const int llConfirmBy = 2131493936;
			
			// aapt resource value: 0x7f0c0432
			public const int llConfirmationDate = 2131493938;
			
			// aapt resource value: 0x7f0c013d
			public const int llContainer = 2131493181;
			
			// aapt resource value: 0x7f0c03e4
			public const int llContainer1 = 2131493860;
			
			// aapt resource value: 0x7f0c01c6
			public const int llContent = 2131493318;
			
			// aapt resource value: 0x7f0c032a
			public const int llContract = 2131493674;
			
			// aapt resource value: 0x7f0c00b7
			public const int llControls = 2131493047;
			
			// aapt resource value: 0x7f0c00ca
			public const int llCrPerformance = 2131493066;
			
			// aapt resource value: 0x7f0c02cd
			public const int llCreatedBy = 2131493581;
			
			// aapt resource value: 0x7f0c042d
			public const int llCreationDate = 2131493933;
			
			// aapt resource value: 0x7f0c01bb
			public const int llCustomCalendarDaysHeader = 2131493307;
			
			// aapt resource value: 0x7f0c01d7
			public const int llCustomerAEPs = 2131493335;
			
			// aapt resource value: 0x7f0c01ea
			public const int llCustomerAccountingHistoryGrey = 2131493354;
			
			// aapt resource value: 0x7f0c01e9
			public const int llCustomerAccountingHistoryOrange = 2131493353;
			
			// aapt resource value: 0x7f0c01ac
			public const int llCustomerActivityQuestions = 2131493292;
			
			// aapt resource value: 0x7f0c00d0
			public const int llCustomerActivitySurvey = 2131493072;
			
			// aapt resource value: 0x7f0c01cd
			public const int llCustomerAddress = 2131493325;
			
			// aapt resource value: 0x7f0c024b
			public const int llCustomerChannel = 2131493451;
			
			// aapt resource value: 0x7f0c01ee
			public const int llCustomerContacts = 2131493358;
			
			// aapt resource value: 0x7f0c01ca
			public const int llCustomerId = 2131493322;
			
			// aapt resource value: 0x7f0c01d8
			public const int llCustomerIseScore = 2131493336;
			
			// aapt resource value: 0x7f0c025a
			public const int llCustomerLocation = 2131493466;
			
			// aapt resource value: 0x7f0c01ec
			public const int llCustomerMessages = 2131493356;
			
			// aapt resource value: 0x7f0c01e8
			public const int llCustomerMorningPlanning = 2131493352;
			
			// aapt resource value: 0x7f0c01ef
			public const int llCustomerNotes = 2131493359;
			
			// aapt resource value: 0x7f0c01d6
			public const int llCustomerRoutes = 2131493334;
			
			// aapt resource value: 0x7f0c01eb
			public const int llCustomerSalesHistory = 2131493355;
			
			// aapt resource value: 0x7f0c02d7
			public const int llCustomerTarget = 2131493591;
			
			// aapt resource value: 0x7f0c02d9
			public const int llCustomerTargetAddress = 2131493593;
			
			// aapt resource value: 0x7f0c01da
			public const int llCustomerTask = 2131493338;
			
			// aapt resource value: 0x7f0c01cc
			public const int llCustomerTitle = 2131493324;
			
			// aapt resource value: 0x7f0c02b7
			public const int llCustomerTo = 2131493559;
			
			// aapt resource value: 0x7f0c012e
			public const int llCustomerYHierarchy = 2131493166;
			
			// aapt resource value: 0x7f0c0129
			public const int llDate = 2131493161;
			
			// aapt resource value: 0x7f0c00d5
			public const int llDateMode = 2131493077;
			
			// aapt resource value: 0x7f0c0153
			public const int llDeadline = 2131493203;
			
			// aapt resource value: 0x7f0c022d
			public const int llDebugBox = 2131493421;
			
			// aapt resource value: 0x7f0c0256
			public const int llDeliveryFrom = 2131493462;
			
			// aapt resource value: 0x7f0c0258
			public const int llDeliveryTo = 2131493464;
			
			// aapt resource value: 0x7f0c0480
			public const int llDevelopmentContainer = 2131494016;
			
			// aapt resource value: 0x7f0c0481
			public const int llDevelopmentInnerContainer = 2131494017;
			
			// aapt resource value: 0x7f0c020a
			public const int llEdit = 2131493386;
			
			// aapt resource value: 0x7f0c048f
			public const int llEmployerAssesmentQuestionaire = 2131494031;
			
			// aapt resource value: 0x7f0c00c8
			public const int llEmployerAssessment = 2131493064;
			
			// aapt resource value: 0x7f0c0477
			public const int llEmployerAssessmentQuestionaireContainer = 2131494007;
			
			// aapt resource value: 0x7f0c0269
			public const int llFilter = 2131493481;
			
			// aapt resource value: 0x7f0c0330
			public const int llFinancialComment = 2131493680;
			
			// aapt resource value: 0x7f0c00ce
			public const int llGeneralReqSurvey = 2131493070;
			
			// aapt resource value: 0x7f0c01a4
			public const int llGeneralRequirementQuestions = 2131493284;
			
			// aapt resource value: 0x7f0c019f
			public const int llGeneralRequirementsAdvancedQuestions = 2131493279;
			
			// aapt resource value: 0x7f0c019b
			public const int llGeneralRequirementsAllQuestions = 2131493275;
			
			// aapt resource value: 0x7f0c00cc
			public const int llHealthAndSecurity = 2131493068;
			
			// aapt resource value: 0x7f0c0496
			public const int llHealthSecurityQuestionaire = 2131494038;
			
			// aapt resource value: 0x7f0c047d
			public const int llHealthSecurityQuestionaireContainer = 2131494013;
			
			// aapt resource value: 0x7f0c0164
			public const int llItem = 2131493220;
			
			// aapt resource value: 0x7f0c0347
			public const int llKeyboard = 2131493703;
			
			// aapt resource value: 0x7f0c0478
			public const int llKpiContainer = 2131494008;
			
			// aapt resource value: 0x7f0c044a
			public const int llLastPayments = 2131493962;
			
			// aapt resource value: 0x7f0c044c
			public const int llLastPaymentsChild = 2131493964;
			
			// aapt resource value: 0x7f0c02a1
			public const int llList = 2131493537;
			
			// aapt resource value: 0x7f0c022b
			public const int llMain = 2131493419;
			
			// aapt resource value: 0x7f0c02bc
			public const int llMainCustomer = 2131493564;
			
			// aapt resource value: 0x7f0c02bb
			public const int llMovementDate = 2131493563;
			
			// aapt resource value: 0x7f0c0483
			public const int llNextActivityContainer = 2131494019;
			
			// aapt resource value: 0x7f0c0485
			public const int llNextActivityDate = 2131494021;
			
			// aapt resource value: 0x7f0c02ef
			public const int llNoData = 2131493615;
			
			// aapt resource value: 0x7f0c02de
			public const int llNoInformation = 2131493598;
			
			// aapt resource value: 0x7f0c0279
			public const int llNoSalesReason = 2131493497;
			
			// aapt resource value: 0x7f0c0315
			public const int llOrderDetailBar = 2131493653;
			
			// aapt resource value: 0x7f0c033e
			public const int llOrderTaking = 2131493694;
			
			// aapt resource value: 0x7f0c01dc
			public const int llOtherAttributes = 2131493340;
			
			// aapt resource value: 0x7f0c01de
			public const int llOtherAttributesChild = 2131493342;
			
			// aapt resource value: 0x7f0c02b9
			public const int llPayerTo = 2131493561;
			
			// aapt resource value: 0x7f0c048e
			public const int llPreviousWorkWithResult = 2131494030;
			
			// aapt resource value: 0x7f0c0245
			public const int llProblem = 2131493445;
			
			// aapt resource value: 0x7f0c00f9
			public const int llProducts = 2131493113;
			
			// aapt resource value: 0x7f0c036d
			public const int llPromotionRewards = 2131493741;
			
			// aapt resource value: 0x7f0c036b
			public const int llPromotionRuleDetails = 2131493739;
			
			// aapt resource value: 0x7f0c0361
			public const int llPromotionRules = 2131493729;
			
			// aapt resource value: 0x7f0c031d
			public const int llPromotions = 2131493661;
			
			// aapt resource value: 0x7f0c048d
			public const int llQuestionVisitContainer = 2131494029;
			
			// aapt resource value: 0x7f0c047b
			public const int llResultVisitsContainer = 2131494011;
			
			// aapt resource value: 0x7f0c047c
			public const int llResultVisitsInnerContainer = 2131494012;
			
			// aapt resource value: 0x7f0c00ee
			public const int llRoot = 2131493102;
			
			// aapt resource value: 0x7f0c0479
			public const int llSellInContainer = 2131494009;
			
			// aapt resource value: 0x7f0c047a
			public const int llSellOutContainer = 2131494010;
			
			// aapt resource value: 0x7f0c0491
			public const int llSellOutInnerContainer = 2131494033;
			
			// aapt resource value: 0x7f0c02a6
			public const int llSerial = 2131493542;
			
			// aapt resource value: 0x7f0c02be
			public const int llShipment = 2131493566;
			
			// aapt resource value: 0x7f0c032d
			public const int llShipmentDate = 2131493677;
			
			// aapt resource value: 0x7f0c0267
			public const int llSort = 2131493479;
			
			// aapt resource value: 0x7f0c0492
			public const int llStartCustomerVisit = 2131494034;
			
			// aapt resource value: 0x7f0c0387
			public const int llStatusArea = 2131493767;
			
			// aapt resource value: 0x7f0c0462
			public const int llStatusBar = 2131493986;
			
			// aapt resource value: 0x7f0c0344
			public const int llStockCounting = 2131493700;
			
			// aapt resource value: 0x7f0c047e
			public const int llStrongSkillContainer = 2131494014;
			
			// aapt resource value: 0x7f0c047f
			public const int llStrongSkillInnerContainer = 2131494015;
			
			// aapt resource value: 0x7f0c0277
			public const int llSummaryAndReason = 2131493495;
			
			// aapt resource value: 0x7f0c00e3
			public const int llTaskCustomer = 2131493091;
			
			// aapt resource value: 0x7f0c00e1
			public const int llTaskDeadline = 2131493089;
			
			// aapt resource value: 0x7f0c00c6
			public const int llTeamMember = 2131493062;
			
			// aapt resource value: 0x7f0c011f
			public const int llTradeItem = 2131493151;
			
			// aapt resource value: 0x7f0c0119
			public const int llTradeItemAepContainer = 2131493145;
			
			// aapt resource value: 0x7f0c0118
			public const int llTradeItemAepListContainer = 2131493144;
			
			// aapt resource value: 0x7f0c0218
			public const int llTsmConfirmationStatus = 2131493400;
			
			// aapt resource value: 0x7f0c0272
			public const int llTypeOfTheVisit = 2131493490;
			
			// aapt resource value: 0x7f0c044e
			public const int llUnclosedInvoices = 2131493966;
			
			// aapt resource value: 0x7f0c0450
			public const int llUnclosedInvoicesChild = 2131493968;
			
			// aapt resource value: 0x7f0c039a
			public const int llViewPager = 2131493786;
			
			// aapt resource value: 0x7f0c0225
			public const int llVisitDate = 2131493413;
			
			// aapt resource value: 0x7f0c0227
			public const int llVisitDays = 2131493415;
			
			// aapt resource value: 0x7f0c0131
			public const int llVisitListDate = 2131493169;
			
			// aapt resource value: 0x7f0c029a
			public const int llVisitedCustomer = 2131493530;
			
			// aapt resource value: 0x7f0c0494
			public const int llVisitedCustomerContainer = 2131494036;
			
			// aapt resource value: 0x7f0c0495
			public const int llVisitedCustomerInnerContainer = 2131494037;
			
			// aapt resource value: 0x7f0c0220
			public const int llVisitsBar = 2131493408;
			
			// aapt resource value: 0x7f0c0252
			public const int llWorkFrom = 2131493458;
			
			// aapt resource value: 0x7f0c0254
			public const int llWorkTo = 2131493460;
			
			// aapt resource value: 0x7f0c026a
			public const int lvwFilters = 2131493482;
			
			// aapt resource value: 0x7f0c0268
			public const int lvwSorts = 2131493480;
			
			// aapt resource value: 0x7f0c0308
			public const int main_content = 2131493640;
			
			// aapt resource value: 0x7f0c0283
			public const int map_root = 2131493507;
			
			// aapt resource value: 0x7f0c04a5
			public const int markerBottomLayer = 2131494053;
			
			// aapt resource value: 0x7f0c04a7
			public const int markerTextLayer = 2131494055;
			
			// aapt resource value: 0x7f0c04a6
			public const int markerTopLayer = 2131494054;
			
			// aapt resource value: 0x7f0c04a4
			public const int masked = 2131494052;
			
			// aapt resource value: 0x7f0c02f7
			public const int media_actions = 2131493623;
			
			// aapt resource value: 0x7f0c04ba
			public const int menuItemClearPhoto = 2131494074;
			
			// aapt resource value: 0x7f0c04b9
			public const int menuItemSelectPhoto = 2131494073;
			
			// aapt resource value: 0x7f0c04b8
			public const int menuItemTakePhoto = 2131494072;
			
			// aapt resource value: 0x7f0c002e
			public const int middle = 2131492910;
			
			// aapt resource value: 0x7f0c0049
			public const int mini = 2131492937;
			
			// aapt resource value: 0x7f0c04c4
			public const int mnuCancelOrder = 2131494084;
			
			// aapt resource value: 0x7f0c04c5
			public const int mnuCopyOrder = 2131494085;
			
			// aapt resource value: 0x7f0c04bc
			public const int mnuFilter = 2131494076;
			
			// aapt resource value: 0x7f0c04ad
			public const int mnuFilterOpenItems = 2131494061;
			
			// aapt resource value: 0x7f0c04b1
			public const int mnuOpenItemReport = 2131494065;
			
			// aapt resource value: 0x7f0c04c7
			public const int mnuRecommendedOrder = 2131494087;
			
			// aapt resource value: 0x7f0c04ac
			public const int mnuShowList = 2131494060;
			
			// aapt resource value: 0x7f0c04ab
			public const int mnuShowMap = 2131494059;
			
			// aapt resource value: 0x7f0c04b0
			public const int mnuSortOpenItems = 2131494064;
			
			// aapt resource value: 0x7f0c04c6
			public const int mnuSortProducts = 2131494086;
			
			// aapt resource value: 0x7f0c04bb
			public const int mnuSvCustomerUpdateRequest = 2131494075;
			
			// aapt resource value: 0x7f0c04a8
			public const int mnuSvHistorySearch = 2131494056;
			
			// aapt resource value: 0x7f0c04af
			public const int mnuSvOpenItemSearch = 2131494063;
			
			// aapt resource value: 0x7f0c04b6
			public const int mnuSvProductSearch = 2131494070;
			
			// aapt resource value: 0x7f0c04c8
			public const int mnuUpdateStock = 2131494088;
			
			// aapt resource value: 0x7f0c004f
			public const int monthly = 2131492943;
			
			// aapt resource value: 0x7f0c0025
			public const int multiply = 2131492901;
			
			// aapt resource value: 0x7f0c014b
			public const int nav_view = 2131493195;
			
			// aapt resource value: 0x7f0c023f
			public const int navigation_header_container = 2131493439;
			
			// aapt resource value: 0x7f0c0032
			public const int never = 2131492914;
			
			// aapt resource value: 0x7f0c0011
			public const int none = 2131492881;
			
			// aapt resource value: 0x7f0c0012
			public const int normal = 2131492882;
			
			// aapt resource value: 0x7f0c0300
			public const int notification_background = 2131493632;
			
			// aapt resource value: 0x7f0c02fa
			public const int notification_main_column = 2131493626;
			
			// aapt resource value: 0x7f0c02f9
			public const int notification_main_column_container = 2131493625;
			
			// aapt resource value: 0x7f0c0042
			public const int parallax = 2131492930;
			
			// aapt resource value: 0x7f0c005d
			public const int parentPanel = 2131492957;
			
			// aapt resource value: 0x7f0c0397
			public const int pbPhoto = 2131493783;
			
			// aapt resource value: 0x7f0c01fb
			public const int pfvCategories = 2131493371;
			
			// aapt resource value: 0x7f0c0043
			public const int pin = 2131492931;
			
			// aapt resource value: 0x7f0c00b5
			public const int prgCompleteActivity = 2131493045;
			
			// aapt resource value: 0x7f0c00de
			public const int prgCreateNewActivity = 2131493086;
			
			// aapt resource value: 0x7f0c0293
			public const int prgLoadingBar = 2131493523;
			
			// aapt resource value: 0x7f0c0463
			public const int prgProgress = 2131493987;
			
			// aapt resource value: 0x7f0c0006
			public const int progress_circular = 2131492870;
			
			// aapt resource value: 0x7f0c0007
			public const int progress_horizontal = 2131492871;
			
			// aapt resource value: 0x7f0c00f8
			public const int psvAepPlanogramPhotos = 2131493112;
			
			// aapt resource value: 0x7f0c038a
			public const int psvPhotos = 2131493770;
			
			// aapt resource value: 0x7f0c03a3
			public const int psvPlanogramPhotos = 2131493795;
			
			// aapt resource value: 0x7f0c0413
			public const int psvTaskCustomerPhotos = 2131493907;
			
			// aapt resource value: 0x7f0c00ec
			public const int psvTaskPhotos = 2131493100;
			
			// aapt resource value: 0x7f0c006d
			public const int radio = 2131492973;
			
			// aapt resource value: 0x7f0c0156
			public const int rbAgent = 2131493206;
			
			// aapt resource value: 0x7f0c01b5
			public const int rbDaily = 2131493301;
			
			// aapt resource value: 0x7f0c0157
			public const int rbDeliveryman = 2131493207;
			
			// aapt resource value: 0x7f0c00f3
			public const int rbEquipment = 2131493107;
			
			// aapt resource value: 0x7f0c03c9
			public const int rbGroupByCategory = 2131493833;
			
			// aapt resource value: 0x7f0c0427
			public const int rbGroupByCompleted = 2131493927;
			
			// aapt resource value: 0x7f0c0428
			public const int rbGroupByConfirmed = 2131493928;
			
			// aapt resource value: 0x7f0c03ca
			public const int rbGroupByDate = 2131493834;
			
			// aapt resource value: 0x7f0c0426
			public const int rbGroupByNew = 2131493926;
			
			// aapt resource value: 0x7f0c00f1
			public const int rbInfo = 2131493105;
			
			// aapt resource value: 0x7f0c0383
			public const int rbIntervalLastVisit = 2131493763;
			
			// aapt resource value: 0x7f0c0385
			public const int rbIntervalMonth = 2131493765;
			
			// aapt resource value: 0x7f0c0384
			public const int rbIntervalWeek = 2131493764;
			
			// aapt resource value: 0x7f0c03ce
			public const int rbKG = 2131493838;
			
			// aapt resource value: 0x7f0c0222
			public const int rbManager = 2131493410;
			
			// aapt resource value: 0x7f0c01b7
			public const int rbMonthly = 2131493303;
			
			// aapt resource value: 0x7f0c024e
			public const int rbNotSeasonal = 2131493454;
			
			// aapt resource value: 0x7f0c0251
			public const int rbNotVirtual = 2131493457;
			
			// aapt resource value: 0x7f0c00f4
			public const int rbPlanogram = 2131493108;
			
			// aapt resource value: 0x7f0c00f2
			public const int rbProducts = 2131493106;
			
			// aapt resource value: 0x7f0c03cd
			public const int rbRC = 2131493837;
			
			// aapt resource value: 0x7f0c03cf
			public const int rbRUB = 2131493839;
			
			// aapt resource value: 0x7f0c00d8
			public const int rbRecurrent = 2131493080;
			
			// aapt resource value: 0x7f0c024d
			public const int rbSeasonal = 2131493453;
			
			// aapt resource value: 0x7f0c00d7
			public const int rbStandart = 2131493079;
			
			// aapt resource value: 0x7f0c03cc
			public const int rbUN = 2131493836;
			
			// aapt resource value: 0x7f0c0224
			public const int rbVL = 2131493412;
			
			// aapt resource value: 0x7f0c0223
			public const int rbVP = 2131493411;
			
			// aapt resource value: 0x7f0c0250
			public const int rbVirtual = 2131493456;
			
			// aapt resource value: 0x7f0c01b6
			public const int rbWeekly = 2131493302;
			
			// aapt resource value: 0x7f0c008b
			public const int rcvAccountingHistory = 2131493003;
			
			// aapt resource value: 0x7f0c014f
			public const int rcvActivities = 2131493199;
			
			// aapt resource value: 0x7f0c00f6
			public const int rcvAepEquipments = 2131493110;
			
			// aapt resource value: 0x7f0c0105
			public const int rcvAepList = 2131493125;
			
			// aapt resource value: 0x7f0c00fe
			public const int rcvAepProductsList = 2131493118;
			
			// aapt resource value: 0x7f0c0113
			public const int rcvAepTradeItems = 2131493139;
			
			// aapt resource value: 0x7f0c03f5
			public const int rcvAnswerPhotos = 2131493877;
			
			// aapt resource value: 0x7f0c0459
			public const int rcvAttribute = 2131493977;
			
			// aapt resource value: 0x7f0c0137
			public const int rcvAuditCustomerList = 2131493175;
			
			// aapt resource value: 0x7f0c00b6
			public const int rcvAuditedCustomers = 2131493046;
			
			// aapt resource value: 0x7f0c0181
			public const int rcvCertification = 2131493249;
			
			// aapt resource value: 0x7f0c0187
			public const int rcvCertificationCustomer = 2131493255;
			
			// aapt resource value: 0x7f0c0322
			public const int rcvContract = 2131493666;
			
			// aapt resource value: 0x7f0c0328
			public const int rcvCopiedOrder = 2131493672;
			
			// aapt resource value: 0x7f0c01bc
			public const int rcvCustomCalendarDays = 2131493308;
			
			// aapt resource value: 0x7f0c0163
			public const int rcvCustomer = 2131493219;
			
			// aapt resource value: 0x7f0c01bf
			public const int rcvCustomerContacts = 2131493311;
			
			// aapt resource value: 0x7f0c0212
			public const int rcvCustomerUpdateRequest = 2131493394;
			
			// aapt resource value: 0x7f0c0209
			public const int rcvCustomerUpdateRequestDetail = 2131493385;
			
			// aapt resource value: 0x7f0c022a
			public const int rcvCustomerVisitsList = 2131493418;
			
			// aapt resource value: 0x7f0c0207
			public const int rcvCustomers = 2131493383;
			
			// aapt resource value: 0x7f0c0299
			public const int rcvDashboard = 2131493529;
			
			// aapt resource value: 0x7f0c02c5
			public const int rcvDetails = 2131493573;
			
			// aapt resource value: 0x7f0c025d
			public const int rcvEquipments = 2131493469;
			
			// aapt resource value: 0x7f0c03ba
			public const int rcvInfo = 2131493818;
			
			// aapt resource value: 0x7f0c044d
			public const int rcvLastPayments = 2131493965;
			
			// aapt resource value: 0x7f0c014c
			public const int rcvLeftDrawer = 2131493196;
			
			// aapt resource value: 0x7f0c0282
			public const int rcvList = 2131493506;
			
			// aapt resource value: 0x7f0c02a2
			public const int rcvMemList = 2131493538;
			
			// aapt resource value: 0x7f0c02dd
			public const int rcvMessages = 2131493597;
			
			// aapt resource value: 0x7f0c0158
			public const int rcvOpenItem = 2131493208;
			
			// aapt resource value: 0x7f0c0168
			public const int rcvOpenItemDetail = 2131493224;
			
			// aapt resource value: 0x7f0c0395
			public const int rcvPhoto = 2131493781;
			
			// aapt resource value: 0x7f0c03a4
			public const int rcvPlanogramPhotos = 2131493796;
			
			// aapt resource value: 0x7f0c03a7
			public const int rcvPlanograms = 2131493799;
			
			// aapt resource value: 0x7f0c0140
			public const int rcvPlansAndFacts = 2131493184;
			
			// aapt resource value: 0x7f0c03ad
			public const int rcvPostponedOrders = 2131493805;
			
			// aapt resource value: 0x7f0c01fc
			public const int rcvProduct = 2131493372;
			
			// aapt resource value: 0x7f0c0406
			public const int rcvProgress = 2131493894;
			
			// aapt resource value: 0x7f0c0362
			public const int rcvPromotion = 2131493730;
			
			// aapt resource value: 0x7f0c03bb
			public const int rcvReport = 2131493819;
			
			// aapt resource value: 0x7f0c03c2
			public const int rcvReports = 2131493826;
			
			// aapt resource value: 0x7f0c02c9
			public const int rcvRequest = 2131493577;
			
			// aapt resource value: 0x7f0c02dc
			public const int rcvRequestDetail = 2131493596;
			
			// aapt resource value: 0x7f0c03c4
			public const int rcvRoutes = 2131493828;
			
			// aapt resource value: 0x7f0c03d0
			public const int rcvSalesHistoryItems = 2131493840;
			
			// aapt resource value: 0x7f0c0409
			public const int rcvSendStatus = 2131493897;
			
			// aapt resource value: 0x7f0c0116
			public const int rcvSurvey = 2131493142;
			
			// aapt resource value: 0x7f0c00b9
			public const int rcvSurveyAnswers = 2131493049;
			
			// aapt resource value: 0x7f0c00ef
			public const int rcvSurveyList = 2131493103;
			
			// aapt resource value: 0x7f0c0421
			public const int rcvTaskCustomerPhotos = 2131493921;
			
			// aapt resource value: 0x7f0c0429
			public const int rcvTaskList = 2131493929;
			
			// aapt resource value: 0x7f0c00e9
			public const int rcvTaskPhotos = 2131493097;
			
			// aapt resource value: 0x7f0c00b1
			public const int rcvTeamMembers = 2131493041;
			
			// aapt resource value: 0x7f0c0437
			public const int rcvTradeEquipmentList = 2131493943;
			
			// aapt resource value: 0x7f0c0443
			public const int rcvTradeEquipments = 2131493955;
			
			// aapt resource value: 0x7f0c0451
			public const int rcvUnclosedInvoices = 2131493969;
			
			// aapt resource value: 0x7f0c0386
			public const int rcvVisitSurvey = 2131493766;
			
			// aapt resource value: 0x7f0c0278
			public const int rcvVisitTotals = 2131493496;
			
			// aapt resource value: 0x7f0c00dc
			public const int rcvWeekDays = 2131493084;
			
			// aapt resource value: 0x7f0c0473
			public const int rcvWeekItemsList = 2131494003;
			
			// aapt resource value: 0x7f0c0498
			public const int rcvWorkWithSurvey = 2131494040;
			
			// aapt resource value: 0x7f0c0400
			public const int rdbGetData = 2131493888;
			
			// aapt resource value: 0x7f0c03ff
			public const int rdbSendData = 2131493887;
			
			// aapt resource value: 0x7f0c037c
			public const int recyclerViewAfterPhotos = 2131493756;
			
			// aapt resource value: 0x7f0c037a
			public const int recyclerViewBeforePhotos = 2131493754;
			
			// aapt resource value: 0x7f0c0472
			public const int recyclerViewWeekDayItemsList = 2131494002;
			
			// aapt resource value: 0x7f0c00f0
			public const int rgAepDetail = 2131493104;
			
			// aapt resource value: 0x7f0c03f7
			public const int rgAnswers = 2131493879;
			
			// aapt resource value: 0x7f0c01b4
			public const int rgCalendarMode = 2131493300;
			
			// aapt resource value: 0x7f0c0155
			public const int rgCashCollectionOwner = 2131493205;
			
			// aapt resource value: 0x7f0c00d6
			public const int rgDateMode = 2131493078;
			
			// aapt resource value: 0x7f0c0425
			public const int rgGroupTaskType = 2131493925;
			
			// aapt resource value: 0x7f0c03c8
			public const int rgGroupType = 2131493832;
			
			// aapt resource value: 0x7f0c0382
			public const int rgInterval = 2131493762;
			
			// aapt resource value: 0x7f0c033f
			public const int rgOrder = 2131493695;
			
			// aapt resource value: 0x7f0c024c
			public const int rgSeasonality = 2131493452;
			
			// aapt resource value: 0x7f0c0345
			public const int rgStock = 2131493701;
			
			// aapt resource value: 0x7f0c03fe
			public const int rgSyncType = 2131493886;
			
			// aapt resource value: 0x7f0c03cb
			public const int rgUnitTypes = 2131493835;
			
			// aapt resource value: 0x7f0c024f
			public const int rgVirtuality = 2131493455;
			
			// aapt resource value: 0x7f0c0221
			public const int rgVisitType = 2131493409;
			
			// aapt resource value: 0x7f0c0040
			public const int right = 2131492928;
			
			// aapt resource value: 0x7f0c02ff
			public const int right_icon = 2131493631;
			
			// aapt resource value: 0x7f0c02fb
			public const int right_side = 2131493627;
			
			// aapt resource value: 0x7f0c0124
			public const int rlTradeItemDistributed = 2131493156;
			
			// aapt resource value: 0x7f0c0013
			public const int satellite = 2131492883;
			
			// aapt resource value: 0x7f0c0026
			public const int screen = 2131492902;
			
			// aapt resource value: 0x7f0c0039
			public const int scroll = 2131492921;
			
			// aapt resource value: 0x7f0c0063
			public const int scrollIndicatorDown = 2131492963;
			
			// aapt resource value: 0x7f0c005f
			public const int scrollIndicatorUp = 2131492959;
			
			// aapt resource value: 0x7f0c0060
			public const int scrollView = 2131492960;
			
			// aapt resource value: 0x7f0c004b
			public const int scrollable = 2131492939;
			
			// aapt resource value: 0x7f0c0078
			public const int search_badge = 2131492984;
			
			// aapt resource value: 0x7f0c0077
			public const int search_bar = 2131492983;
			
			// aapt resource value: 0x7f0c0079
			public const int search_button = 2131492985;
			
			// aapt resource value: 0x7f0c007e
			public const int search_close_btn = 2131492990;
			
			// aapt resource value: 0x7f0c007a
			public const int search_edit_frame = 2131492986;
			
			// aapt resource value: 0x7f0c0080
			public const int search_go_btn = 2131492992;
			
			// aapt resource value: 0x7f0c007b
			public const int search_mag_icon = 2131492987;
			
			// aapt resource value: 0x7f0c007c
			public const int search_plate = 2131492988;
			
			// aapt resource value: 0x7f0c007d
			public const int search_src_text = 2131492989;
			
			// aapt resource value: 0x7f0c0081
			public const int search_voice_btn = 2131492993;
			
			// aapt resource value: 0x7f0c03dc
			public const int section_label = 2131493852;
			
			// aapt resource value: 0x7f0c0082
			public const int select_dialog_listview = 2131492994;
			
			// aapt resource value: 0x7f0c028a
			public const int sflItem = 2131493514;
			
			// aapt resource value: 0x7f0c006c
			public const int shortcut = 2131492972;
			
			// aapt resource value: 0x7f0c0021
			public const int showCustom = 2131492897;
			
			// aapt resource value: 0x7f0c0022
			public const int showHome = 2131492898;
			
			// aapt resource value: 0x7f0c0023
			public const int showTitle = 2131492899;
			
			// aapt resource value: 0x7f0c03dd
			public const int sivPhoto = 2131493853;
			
			// aapt resource value: 0x7f0c0237
			public const int smallLabel = 2131493431;
			
			// aapt resource value: 0x7f0c023e
			public const int snackbar_action = 2131493438;
			
			// aapt resource value: 0x7f0c023d
			public const int snackbar_text = 2131493437;
			
			// aapt resource value: 0x7f0c003a
			public const int snap = 2131492922;
			
			// aapt resource value: 0x7f0c0160
			public const int spCashCollectionFilterOptions = 2131493216;
			
			// aapt resource value: 0x7f0c0161
			public const int spCashCollectionVisitDay = 2131493217;
			
			// aapt resource value: 0x7f0c0228
			public const int spCustomerVisitDay = 2131493416;
			
			// aapt resource value: 0x7f0c005c
			public const int spacer = 2131492956;
			
			// aapt resource value: 0x7f0c0008
			public const int split_action_bar = 2131492872;
			
			// aapt resource value: 0x7f0c0376
			public const int spnActivityPhotoType = 2131493750;
			
			// aapt resource value: 0x7f0c00d3
			public const int spnActivitySubject = 2131493075;
			
			// aapt resource value: 0x7f0c00c3
			public const int spnActivityType = 2131493059;
			
			// aapt resource value: 0x7f0c010d
			public const int spnAepDistributionType = 2131493133;
			
			// aapt resource value: 0x7f0c0130
			public const int spnAgent = 2131493168;
			
			// aapt resource value: 0x7f0c03ea
			public const int spnAnswer = 2131493866;
			
			// aapt resource value: 0x7f0c0335
			public const int spnAttribute1 = 2131493685;
			
			// aapt resource value: 0x7f0c0337
			public const int spnAttribute2 = 2131493687;
			
			// aapt resource value: 0x7f0c0339
			public const int spnAttribute3 = 2131493689;
			
			// aapt resource value: 0x7f0c033b
			public const int spnAttribute4 = 2131493691;
			
			// aapt resource value: 0x7f0c033d
			public const int spnAttribute5 = 2131493693;
			
			// aapt resource value: 0x7f0c010b
			public const int spnBrand = 2131493131;
			
			// aapt resource value: 0x7f0c02c1
			public const int spnBusinessCategory = 2131493569;
			
			// aapt resource value: 0x7f0c0109
			public const int spnCategory = 2131493129;
			
			// aapt resource value: 0x7f0c00c5
			public const int spnCertificationType = 2131493061;
			
			// aapt resource value: 0x7f0c031f
			public const int spnComment = 2131493663;
			
			// aapt resource value: 0x7f0c00cb
			public const int spnCrPerformance = 2131493067;
			
			// aapt resource value: 0x7f0c00d1
			public const int spnCustomerActivitySurvey = 2131493073;
			
			// aapt resource value: 0x7f0c0458
			public const int spnDocumentType = 2131493976;
			
			// aapt resource value: 0x7f0c00c9
			public const int spnEmployerAssessment = 2131493065;
			
			// aapt resource value: 0x7f0c0265
			public const int spnEquipmentAnswer = 2131493477;
			
			// aapt resource value: 0x7f0c00cf
			public const int spnGeneralReqSurvey = 2131493071;
			
			// aapt resource value: 0x7f0c00cd
			public const int spnHealthAndSecurity = 2131493069;
			
			// aapt resource value: 0x7f0c012c
			public const int spnListForAudit = 2131493164;
			
			// aapt resource value: 0x7f0c02a9
			public const int spnLogo = 2131493545;
			
			// aapt resource value: 0x7f0c02bd
			public const int spnMainCustomer = 2131493565;
			
			// aapt resource value: 0x7f0c02a8
			public const int spnModel = 2131493544;
			
			// aapt resource value: 0x7f0c0484
			public const int spnNextActivitySubject = 2131494020;
			
			// aapt resource value: 0x7f0c027a
			public const int spnNoSalesReason = 2131493498;
			
			// aapt resource value: 0x7f0c0329
			public const int spnOrder = 2131493673;
			
			// aapt resource value: 0x7f0c0441
			public const int spnPayer = 2131493953;
			
			// aapt resource value: 0x7f0c032c
			public const int spnPaymentType = 2131493676;
			
			// aapt resource value: 0x7f0c02a4
			public const int spnProblem = 2131493540;
			
			// aapt resource value: 0x7f0c03d9
			public const int spnPromotion = 2131493849;
			
			// aapt resource value: 0x7f0c02aa
			public const int spnRepairReason = 2131493546;
			
			// aapt resource value: 0x7f0c012d
			public const int spnSHierarchy = 2131493165;
			
			// aapt resource value: 0x7f0c02a7
			public const int spnSerial = 2131493543;
			
			// aapt resource value: 0x7f0c010c
			public const int spnSize = 2131493132;
			
			// aapt resource value: 0x7f0c03da
			public const int spnStatus = 2131493850;
			
			// aapt resource value: 0x7f0c010a
			public const int spnSubGroup = 2131493130;
			
			// aapt resource value: 0x7f0c041f
			public const int spnTaskStatus = 2131493919;
			
			// aapt resource value: 0x7f0c00e6
			public const int spnTaskType = 2131493094;
			
			// aapt resource value: 0x7f0c0125
			public const int spnTradeItemDistributed = 2131493157;
			
			// aapt resource value: 0x7f0c0457
			public const int spnTransaction = 2131493975;
			
			// aapt resource value: 0x7f0c02c2
			public const int spnType = 2131493570;
			
			// aapt resource value: 0x7f0c03db
			public const int spnUnit = 2131493851;
			
			// aapt resource value: 0x7f0c0246
			public const int spnUnits = 2131493446;
			
			// aapt resource value: 0x7f0c046a
			public const int spnWebServiceUrl = 2131493994;
			
			// aapt resource value: 0x7f0c0027
			public const int src_atop = 2131492903;
			
			// aapt resource value: 0x7f0c0028
			public const int src_in = 2131492904;
			
			// aapt resource value: 0x7f0c0029
			public const int src_over = 2131492905;
			
			// aapt resource value: 0x7f0c0018
			public const int standard = 2131492888;
			
			// aapt resource value: 0x7f0c0041
			public const int start = 2131492929;
			
			// aapt resource value: 0x7f0c02f6
			public const int status_bar_latest_event_content = 2131493622;
			
			// aapt resource value: 0x7f0c006e
			public const int submenuarrow = 2131492974;
			
			// aapt resource value: 0x7f0c007f
			public const int submit_area = 2131492991;
			
			// aapt resource value: 0x7f0c028d
			public const int svMain = 2131493517;
			
			// aapt resource value: 0x7f0c0449
			public const int svRoot = 2131493961;
			
			// aapt resource value: 0x7f0c03bc
			public const int swMain = 2131493820;
			
			// aapt resource value: 0x7f0c001e
			public const int tabMode = 2131492894;
			
			// aapt resource value: 0x7f0c030a
			public const int tabs = 2131493642;
			
			// aapt resource value: 0x7f0c0281
			public const int tbDialog = 2131493505;
			
			// aapt resource value: 0x7f0c0014
			public const int terrain = 2131492884;
			
			// aapt resource value: 0x7f0c0306
			public const int text = 2131493638;
			
			// aapt resource value: 0x7f0c0304
			public const int text2 = 2131493636;
			
			// aapt resource value: 0x7f0c0062
			public const int textSpacerNoButtons = 2131492962;
			
			// aapt resource value: 0x7f0c0061
			public const int textSpacerNoTitle = 2131492961;
			
			// aapt resource value: 0x7f0c008d
			public const int textView = 2131493005;
			
			// aapt resource value: 0x7f0c00bb
			public const int textViewActivityListDateDay = 2131493051;
			
			// aapt resource value: 0x7f0c00bc
			public const int textViewActivityListDateMonth = 2131493052;
			
			// aapt resource value: 0x7f0c00be
			public const int textViewActivityListDescription = 2131493054;
			
			// aapt resource value: 0x7f0c00bd
			public const int textViewActivityListTitle = 2131493053;
			
			// aapt resource value: 0x7f0c0471
			public const int textViewWeekDayItemDescription = 2131494001;
			
			// aapt resource value: 0x7f0c0470
			public const int textViewWeekDayItemTitle = 2131494000;
			
			// aapt resource value: 0x7f0c0244
			public const int text_input_password_toggle = 2131493444;
			
			// aapt resource value: 0x7f0c000c
			public const int textinput_counter = 2131492876;
			
			// aapt resource value: 0x7f0c000d
			public const int textinput_error = 2131492877;
			
			// aapt resource value: 0x7f0c0288
			public const int tilNote = 2131493512;
			
			// aapt resource value: 0x7f0c02fc
			public const int time = 2131493628;
			
			// aapt resource value: 0x7f0c005a
			public const int title = 2131492954;
			
			// aapt resource value: 0x7f0c0069
			public const int titleDividerNoCustom = 2131492969;
			
			// aapt resource value: 0x7f0c0067
			public const int title_template = 2131492967;
			
			// aapt resource value: 0x7f0c039c
			public const int tlDots = 2131493788;
			
			// aapt resource value: 0x7f0c040f
			public const int tlTask = 2131493903;
			
			// aapt resource value: 0x7f0c0434
			public const int toolbar = 2131493940;
			
			// aapt resource value: 0x7f0c0035
			public const int top = 2131492917;
			
			// aapt resource value: 0x7f0c0066
			public const int topPanel = 2131492966;
			
			// aapt resource value: 0x7f0c023b
			public const int touch_outside = 2131493435;
			
			// aapt resource value: 0x7f0c0236
			public const int tpResult = 2131493430;
			
			// aapt resource value: 0x7f0c000a
			public const int transition_current_scene = 2131492874;
			
			// aapt resource value: 0x7f0c000b
			public const int transition_scene_layoutid_cache = 2131492875;
			
			// aapt resource value: 0x7f0c0087
			public const int tvAccountingHistoryDateFilter = 2131492999;
			
			// aapt resource value: 0x7f0c008e
			public const int tvAccountingHistoryDetailCustomerAddress = 2131493006;
			
			// aapt resource value: 0x7f0c008c
			public const int tvAccountingHistoryDetailCustomerIdName = 2131493004;
			
			// aapt resource value: 0x7f0c008f
			public const int tvAccountingHistoryDetailDebt = 2131493007;
			
			// aapt resource value: 0x7f0c0090
			public const int tvAccountingHistoryDetailOverdue = 2131493008;
			
			// aapt resource value: 0x7f0c009f
			public const int tvAccountingHistoryHeaderBlocked = 2131493023;
			
			// aapt resource value: 0x7f0c0099
			public const int tvAccountingHistoryHeaderCategory = 2131493017;
			
			// aapt resource value: 0x7f0c00a0
			public const int tvAccountingHistoryHeaderContractDebt = 2131493024;
			
			// aapt resource value: 0x7f0c009b
			public const int tvAccountingHistoryHeaderCredit = 2131493019;
			
			// aapt resource value: 0x7f0c009d
			public const int tvAccountingHistoryHeaderDebt = 2131493021;
			
			// aapt resource value: 0x7f0c009c
			public const int tvAccountingHistoryHeaderDelay = 2131493020;
			
			// aapt resource value: 0x7f0c009e
			public const int tvAccountingHistoryHeaderDepleted = 2131493022;
			
			// aapt resource value: 0x7f0c0097
			public const int tvAccountingHistoryHeaderNo = 2131493015;
			
			// aapt resource value: 0x7f0c00a1
			public const int tvAccountingHistoryHeaderOverdue = 2131493025;
			
			// aapt resource value: 0x7f0c0098
			public const int tvAccountingHistoryHeaderPeriod = 2131493016;
			
			// aapt resource value: 0x7f0c009a
			public const int tvAccountingHistoryHeaderPriceType = 2131493018;
			
			// aapt resource value: 0x7f0c0093
			public const int tvAccountingHistoryItemAmount = 2131493011;
			
			// aapt resource value: 0x7f0c0092
			public const int tvAccountingHistoryItemDate = 2131493010;
			
			// aapt resource value: 0x7f0c0094
			public const int tvAccountingHistoryItemDebt = 2131493012;
			
			// aapt resource value: 0x7f0c0095
			public const int tvAccountingHistoryItemDelay = 2131493013;
			
			// aapt resource value: 0x7f0c0091
			public const int tvAccountingHistoryItemDocNo = 2131493009;
			
			// aapt resource value: 0x7f0c0096
			public const int tvAccountingHistoryItemDriverName = 2131493014;
			
			// aapt resource value: 0x7f0c0088
			public const int tvAccountingHistoryPayerErpCode = 2131493000;
			
			// aapt resource value: 0x7f0c0089
			public const int tvAccountingHistoryTotalDebt = 2131493001;
			
			// aapt resource value: 0x7f0c008a
			public const int tvAccountingHistoryTotalOverdue = 2131493002;
			
			// aapt resource value: 0x7f0c0474
			public const int tvActivityDate = 2131494004;
			
			// aapt resource value: 0x7f0c00a8
			public const int tvActivityDetailDay = 2131493032;
			
			// aapt resource value: 0x7f0c00ad
			public const int tvActivityDetailDescription = 2131493037;
			
			// aapt resource value: 0x7f0c00c0
			public const int tvActivityDetailMemberName = 2131493056;
			
			// aapt resource value: 0x7f0c00a9
			public const int tvActivityDetailMonth = 2131493033;
			
			// aapt resource value: 0x7f0c00ab
			public const int tvActivityDetailStatus = 2131493035;
			
			// aapt resource value: 0x7f0c00af
			public const int tvActivityDetailSubject = 2131493039;
			
			// aapt resource value: 0x7f0c00aa
			public const int tvActivityDetailTitle = 2131493034;
			
			// aapt resource value: 0x7f0c0476
			public const int tvActivitySubject = 2131494006;
			
			// aapt resource value: 0x7f0c03f4
			public const int tvAddNewPhoto = 2131493876;
			
			// aapt resource value: 0x7f0c00e8
			public const int tvAddTaskPhoto = 2131493096;
			
			// aapt resource value: 0x7f0c042c
			public const int tvAddress = 2131493932;
			
			// aapt resource value: 0x7f0c0106
			public const int tvAepCategory = 2131493126;
			
			// aapt resource value: 0x7f0c0104
			public const int tvAepEquipmentCategory = 2131493124;
			
			// aapt resource value: 0x7f0c0100
			public const int tvAepEquipmentName = 2131493120;
			
			// aapt resource value: 0x7f0c0103
			public const int tvAepEquipmentPosition = 2131493123;
			
			// aapt resource value: 0x7f0c0101
			public const int tvAepEquipmentSize = 2131493121;
			
			// aapt resource value: 0x7f0c0102
			public const int tvAepEquipmentStartEndDate = 2131493122;
			
			// aapt resource value: 0x7f0c0107
			public const int tvAepName = 2131493127;
			
			// aapt resource value: 0x7f0c0114
			public const int tvAepProductId = 2131493140;
			
			// aapt resource value: 0x7f0c0115
			public const int tvAepProductName = 2131493141;
			
			// aapt resource value: 0x7f0c00ff
			public const int tvAepSapEquipmentId = 2131493119;
			
			// aapt resource value: 0x7f0c0108
			public const int tvAepStartEndDate = 2131493128;
			
			// aapt resource value: 0x7f0c0378
			public const int tvAfterNumberOfPhotos = 2131493752;
			
			// aapt resource value: 0x7f0c0216
			public const int tvAgentInfo = 2131493398;
			
			// aapt resource value: 0x7f0c019a
			public const int tvAllAdvancedQuestionsSkillAssessment = 2131493274;
			
			// aapt resource value: 0x7f0c0199
			public const int tvAllAdvancedQuestionsTotalFactPoints = 2131493273;
			
			// aapt resource value: 0x7f0c0198
			public const int tvAllAdvancedQuestionsTotalMaxPoints = 2131493272;
			
			// aapt resource value: 0x7f0c0197
			public const int tvAllQuestionsSkillAssessment = 2131493271;
			
			// aapt resource value: 0x7f0c0196
			public const int tvAllQuestionsTotalFactPoints = 2131493270;
			
			// aapt resource value: 0x7f0c0195
			public const int tvAllQuestionsTotalMaxPoints = 2131493269;
			
			// aapt resource value: 0x7f0c03e9
			public const int tvAnswer = 2131493865;
			
			// aapt resource value: 0x7f0c03aa
			public const int tvAudit = 2131493802;
			
			// aapt resource value: 0x7f0c0291
			public const int tvBackDriverMode = 2131493521;
			
			// aapt resource value: 0x7f0c0370
			public const int tvBadge = 2131493744;
			
			// aapt resource value: 0x7f0c02cb
			public const int tvBarcode = 2131493579;
			
			// aapt resource value: 0x7f0c0377
			public const int tvBeforeNumberOfPhotos = 2131493751;
			
			// aapt resource value: 0x7f0c01ab
			public const int tvCaAdvancedQuestionsSkillAssessment = 2131493291;
			
			// aapt resource value: 0x7f0c01aa
			public const int tvCaAdvancedQuestionsTotalFactPoints = 2131493290;
			
			// aapt resource value: 0x7f0c01a9
			public const int tvCaAdvancedQuestionsTotalMaxPoints = 2131493289;
			
			// aapt resource value: 0x7f0c01a8
			public const int tvCaAllQuestionsSkillAssessment = 2131493288;
			
			// aapt resource value: 0x7f0c01a7
			public const int tvCaAllQuestionsTotalFactPoints = 2131493287;
			
			// aapt resource value: 0x7f0c01a6
			public const int tvCaAllQuestionsTotalMaxPoints = 2131493286;
			
			// aapt resource value: 0x7f0c02d0
			public const int tvCategory = 2131493584;
			
			// aapt resource value: 0x7f0c0468
			public const int tvCategoryName = 2131493992;
			
			// aapt resource value: 0x7f0c0469
			public const int tvCategoryValue = 2131493993;
			
			// aapt resource value: 0x7f0c017f
			public const int tvCertificationCountOfCustomer = 2131493247;
			
			// aapt resource value: 0x7f0c01a5
			public const int tvCertificationCustomerActivityTitle = 2131493285;
			
			// aapt resource value: 0x7f0c0184
			public const int tvCertificationCustomerName = 2131493252;
			
			// aapt resource value: 0x7f0c0186
			public const int tvCertificationCustomerScore = 2131493254;
			
			// aapt resource value: 0x7f0c017b
			public const int tvCertificationCustomerVisitsPoint = 2131493243;
			
			// aapt resource value: 0x7f0c018e
			public const int tvCertificationDate = 2131493262;
			
			// aapt resource value: 0x7f0c0179
			public const int tvCertificationGeneralRequirementsPoint = 2131493241;
			
			// aapt resource value: 0x7f0c0180
			public const int tvCertificationGeneralRequirementsTitle = 2131493248;
			
			// aapt resource value: 0x7f0c0194
			public const int tvCertificationStatus = 2131493268;
			
			// aapt resource value: 0x7f0c017d
			public const int tvCertificationTotalPoint = 2131493245;
			
			// aapt resource value: 0x7f0c0190
			public const int tvCertifiedTeamMember = 2131493264;
			
			// aapt resource value: 0x7f0c02cf
			public const int tvClass = 2131493583;
			
			// aapt resource value: 0x7f0c01c9
			public const int tvComment = 2131493321;
			
			// aapt resource value: 0x7f0c0417
			public const int tvCompletedBy = 2131493911;
			
			// aapt resource value: 0x7f0c0418
			public const int tvCompletionDate = 2131493912;
			
			// aapt resource value: 0x7f0c0431
			public const int tvConfirmBy = 2131493937;
			
			// aapt resource value: 0x7f0c0433
			public const int tvConfirmationDate = 2131493939;
			
			// aapt resource value: 0x7f0c0214
			public const int tvConfirmationStatus = 2131493396;
			
			// aapt resource value: 0x7f0c03c0
			public const int tvContent = 2131493824;
			
			// aapt resource value: 0x7f0c032b
			public const int tvContract = 2131493675;
			
			// aapt resource value: 0x7f0c0325
			public const int tvContractCategory = 2131493669;
			
			// aapt resource value: 0x7f0c0327
			public const int tvContractCreditExposureDueDays = 2131493671;
			
			// aapt resource value: 0x7f0c0324
			public const int tvContractDescription = 2131493668;
			
			// aapt resource value: 0x7f0c0323
			public const int tvContractNo = 2131493667;
			
			// aapt resource value: 0x7f0c0326
			public const int tvContractPriceListTypeCreditLimit = 2131493670;
			
			// aapt resource value: 0x7f0c041d
			public const int tvCreatedBy = 2131493917;
			
			// aapt resource value: 0x7f0c041e
			public const int tvCreatetionDate = 2131493918;
			
			// aapt resource value: 0x7f0c042e
			public const int tvCreationDate = 2131493934;
			
			// aapt resource value: 0x7f0c01be
			public const int tvCustomCalendarBadge = 2131493310;
			
			// aapt resource value: 0x7f0c01b9
			public const int tvCustomCalendarDate = 2131493305;
			
			// aapt resource value: 0x7f0c01bd
			public const int tvCustomCalendarDay = 2131493309;
			
			// aapt resource value: 0x7f0c0415
			public const int tvCustomer = 2131493909;
			
			// aapt resource value: 0x7f0c01d2
			public const int tvCustomerAbc = 2131493330;
			
			// aapt resource value: 0x7f0c013a
			public const int tvCustomerAddress = 2131493178;
			
			// aapt resource value: 0x7f0c0333
			public const int tvCustomerAttributeTitle = 2131493683;
			
			// aapt resource value: 0x7f0c01d4
			public const int tvCustomerBusinessInitiative = 2131493332;
			
			// aapt resource value: 0x7f0c021c
			public const int tvCustomerChain = 2131493404;
			
			// aapt resource value: 0x7f0c013b
			public const int tvCustomerChannel = 2131493179;
			
			// aapt resource value: 0x7f0c01d5
			public const int tvCustomerCustomerSegments = 2131493333;
			
			// aapt resource value: 0x7f0c01e2
			public const int tvCustomerDeliveryTime = 2131493346;
			
			// aapt resource value: 0x7f0c01e0
			public const int tvCustomerExternalCustomerCode = 2131493344;
			
			// aapt resource value: 0x7f0c021d
			public const int tvCustomerFormat = 2131493405;
			
			// aapt resource value: 0x7f0c01cb
			public const int tvCustomerId = 2131493323;
			
			// aapt resource value: 0x7f0c01d9
			public const int tvCustomerIseScore = 2131493337;
			
			// aapt resource value: 0x7f0c021b
			public const int tvCustomerLegalName = 2131493403;
			
			// aapt resource value: 0x7f0c025b
			public const int tvCustomerLocation = 2131493467;
			
			// aapt resource value: 0x7f0c01ed
			public const int tvCustomerMessages = 2131493357;
			
			// aapt resource value: 0x7f0c0141
			public const int tvCustomerName = 2131493185;
			
			// aapt resource value: 0x7f0c01f0
			public const int tvCustomerNote = 2131493360;
			
			// aapt resource value: 0x7f0c0205
			public const int tvCustomerNoteStatus = 2131493381;
			
			// aapt resource value: 0x7f0c01df
			public const int tvCustomerPayerErpCode = 2131493343;
			
			// aapt resource value: 0x7f0c0270
			public const int tvCustomerPhone = 2131493488;
			
			// aapt resource value: 0x7f0c01e1
			public const int tvCustomerSeasonality = 2131493345;
			
			// aapt resource value: 0x7f0c01d3
			public const int tvCustomerSegments = 2131493331;
			
			// aapt resource value: 0x7f0c0142
			public const int tvCustomerSignBoard = 2131493186;
			
			// aapt resource value: 0x7f0c02d5
			public const int tvCustomerSource = 2131493589;
			
			// aapt resource value: 0x7f0c02d6
			public const int tvCustomerSourceAddress = 2131493590;
			
			// aapt resource value: 0x7f0c01e6
			public const int tvCustomerTSRCallRecurrence = 2131493350;
			
			// aapt resource value: 0x7f0c01e5
			public const int tvCustomerTSRCallWeekday = 2131493349;
			
			// aapt resource value: 0x7f0c01e4
			public const int tvCustomerTSRServiceMode = 2131493348;
			
			// aapt resource value: 0x7f0c02d8
			public const int tvCustomerTarget = 2131493592;
			
			// aapt resource value: 0x7f0c02da
			public const int tvCustomerTargetAddress = 2131493594;
			
			// aapt resource value: 0x7f0c01db
			public const int tvCustomerTask = 2131493339;
			
			// aapt resource value: 0x7f0c0139
			public const int tvCustomerTitle = 2131493177;
			
			// aapt resource value: 0x7f0c043d
			public const int tvCustomerTo = 2131493949;
			
			// aapt resource value: 0x7f0c01e7
			public const int tvCustomerVirtuality = 2131493351;
			
			// aapt resource value: 0x7f0c01e3
			public const int tvCustomerWorkingHours = 2131493347;
			
			// aapt resource value: 0x7f0c012f
			public const int tvCustomerYHierarchy = 2131493167;
			
			// aapt resource value: 0x7f0c0435
			public const int tvDarkBlueText = 2131493941;
			
			// aapt resource value: 0x7f0c012a
			public const int tvDate = 2131493162;
			
			// aapt resource value: 0x7f0c0234
			public const int tvDateFrom = 2131493428;
			
			// aapt resource value: 0x7f0c0132
			public const int tvDateLabel = 2131493170;
			
			// aapt resource value: 0x7f0c0235
			public const int tvDateto = 2131493429;
			
			// aapt resource value: 0x7f0c0455
			public const int tvDebit = 2131493973;
			
			// aapt resource value: 0x7f0c0257
			public const int tvDeliveryFrom = 2131493463;
			
			// aapt resource value: 0x7f0c0259
			public const int tvDeliveryTo = 2131493465;
			
			// aapt resource value: 0x7f0c0321
			public const int tvDialogTitle = 2131493665;
			
			// aapt resource value: 0x7f0c0453
			public const int tvDocNumber = 2131493971;
			
			// aapt resource value: 0x7f0c038e
			public const int tvDriver = 2131493774;
			
			// aapt resource value: 0x7f0c013e
			public const int tvDsDescription = 2131493182;
			
			// aapt resource value: 0x7f0c0261
			public const int tvEquipmentCategory = 2131493473;
			
			// aapt resource value: 0x7f0c0264
			public const int tvEquipmentDateFromTo = 2131493476;
			
			// aapt resource value: 0x7f0c0260
			public const int tvEquipmentListHeader = 2131493472;
			
			// aapt resource value: 0x7f0c0262
			public const int tvEquipmentName = 2131493474;
			
			// aapt resource value: 0x7f0c0263
			public const int tvEquipmentPosition = 2131493475;
			
			// aapt resource value: 0x7f0c02db
			public const int tvErpStatus = 2131493595;
			
			// aapt resource value: 0x7f0c03ac
			public const int tvFactCount = 2131493804;
			
			// aapt resource value: 0x7f0c01ae
			public const int tvFactPoints = 2131493294;
			
			// aapt resource value: 0x7f0c03b0
			public const int tvFirstRow = 2131493808;
			
			// aapt resource value: 0x7f0c03b3
			public const int tvFourthRow = 2131493811;
			
			// aapt resource value: 0x7f0c0178
			public const int tvGeneralRequirementsTitle = 2131493240;
			
			// aapt resource value: 0x7f0c01a2
			public const int tvGrAdvancedQuestionsSkillAssessment = 2131493282;
			
			// aapt resource value: 0x7f0c01a1
			public const int tvGrAdvancedQuestionsTotalFactPoints = 2131493281;
			
			// aapt resource value: 0x7f0c01a0
			public const int tvGrAdvancedQuestionsTotalMaxPoints = 2131493280;
			
			// aapt resource value: 0x7f0c019e
			public const int tvGrAllQuestionsSkillAssessment = 2131493278;
			
			// aapt resource value: 0x7f0c019d
			public const int tvGrAllQuestionsTotalFactPoints = 2131493277;
			
			// aapt resource value: 0x7f0c019c
			public const int tvGrAllQuestionsTotalMaxPoints = 2131493276;
			
			// aapt resource value: 0x7f0c0342
			public const int tvGrossPrice = 2131493698;
			
			// aapt resource value: 0x7f0c048b
			public const int tvGroupHeader = 2131494027;
			
			// aapt resource value: 0x7f0c0394
			public const int tvInStoreTime = 2131493780;
			
			// aapt resource value: 0x7f0c043c
			public const int tvInstalled = 2131493948;
			
			// aapt resource value: 0x7f0c02c3
			public const int tvInventory = 2131493571;
			
			// aapt resource value: 0x7f0c0280
			public const int tvItemValue = 2131493504;
			
			// aapt resource value: 0x7f0c03bf
			public const int tvLabel = 2131493823;
			
			// aapt resource value: 0x7f0c0488
			public const int tvLeftValue = 2131494024;
			
			// aapt resource value: 0x7f0c0436
			public const int tvLightBlueText = 2131493942;
			
			// aapt resource value: 0x7f0c02ce
			public const int tvLogoType = 2131493582;
			
			// aapt resource value: 0x7f0c02e2
			public const int tvMessageHeader = 2131493602;
			
			// aapt resource value: 0x7f0c02e3
			public const int tvMessageItem = 2131493603;
			
			// aapt resource value: 0x7f0c02d1
			public const int tvModel = 2131493585;
			
			// aapt resource value: 0x7f0c02eb
			public const int tvMorningPlanningCustomersTask = 2131493611;
			
			// aapt resource value: 0x7f0c02e9
			public const int tvMorningPlanningIncentive = 2131493609;
			
			// aapt resource value: 0x7f0c02ea
			public const int tvMorningPlanningManagerObj = 2131493610;
			
			// aapt resource value: 0x7f0c02e5
			public const int tvMorningPlanningNR = 2131493605;
			
			// aapt resource value: 0x7f0c02ec
			public const int tvMorningPlanningRefCounts = 2131493612;
			
			// aapt resource value: 0x7f0c02ee
			public const int tvMorningPlanningRefSalesActValue = 2131493614;
			
			// aapt resource value: 0x7f0c02ed
			public const int tvMorningPlanningRefSalesPlanValue = 2131493613;
			
			// aapt resource value: 0x7f0c02e6
			public const int tvMorningPlanningT01 = 2131493606;
			
			// aapt resource value: 0x7f0c02e7
			public const int tvMorningPlanningT02 = 2131493607;
			
			// aapt resource value: 0x7f0c02e8
			public const int tvMorningPlanningT03 = 2131493608;
			
			// aapt resource value: 0x7f0c043b
			public const int tvName = 2131493947;
			
			// aapt resource value: 0x7f0c0211
			public const int tvNewValue = 2131493393;
			
			// aapt resource value: 0x7f0c0486
			public const int tvNextActivityDate = 2131494022;
			
			// aapt resource value: 0x7f0c03c7
			public const int tvNextPlannedVisit = 2131493831;
			
			// aapt resource value: 0x7f0c02f0
			public const int tvNoData = 2131493616;
			
			// aapt resource value: 0x7f0c0275
			public const int tvNumberOfFilledInSurvey = 2131493493;
			
			// aapt resource value: 0x7f0c0274
			public const int tvNumberOfPhotos = 2131493492;
			
			// aapt resource value: 0x7f0c0210
			public const int tvOldValue = 2131493392;
			
			// aapt resource value: 0x7f0c01b3
			public const int tvOrderAmount = 2131493299;
			
			// aapt resource value: 0x7f0c01b2
			public const int tvOrderDate = 2131493298;
			
			// aapt resource value: 0x7f0c01b1
			public const int tvOrderNo = 2131493297;
			
			// aapt resource value: 0x7f0c0438
			public const int tvPayer = 2131493944;
			
			// aapt resource value: 0x7f0c043e
			public const int tvPayerTo = 2131493950;
			
			// aapt resource value: 0x7f0c048c
			public const int tvPercentAmount = 2131494028;
			
			// aapt resource value: 0x7f0c01c8
			public const int tvPhoneNumber = 2131493320;
			
			// aapt resource value: 0x7f0c0399
			public const int tvPhotoFileName = 2131493785;
			
			// aapt resource value: 0x7f0c0380
			public const int tvPhotoTime = 2131493760;
			
			// aapt resource value: 0x7f0c03ab
			public const int tvPlanCount = 2131493803;
			
			// aapt resource value: 0x7f0c03a2
			public const int tvPlanogramFileName = 2131493794;
			
			// aapt resource value: 0x7f0c03a8
			public const int tvPlanogramListHeader = 2131493800;
			
			// aapt resource value: 0x7f0c03a0
			public const int tvPlanogramName = 2131493792;
			
			// aapt resource value: 0x7f0c039f
			public const int tvPlanogramNameTitle = 2131493791;
			
			// aapt resource value: 0x7f0c03a1
			public const int tvPlanogramStartEndDate = 2131493793;
			
			// aapt resource value: 0x7f0c03b6
			public const int tvProductName = 2131493814;
			
			// aapt resource value: 0x7f0c03b5
			public const int tvProductNo = 2131493813;
			
			// aapt resource value: 0x7f0c011a
			public const int tvPromoAepName = 2131493146;
			
			// aapt resource value: 0x7f0c03b7
			public const int tvPromotionAmount = 2131493815;
			
			// aapt resource value: 0x7f0c0360
			public const int tvPromotionDescription = 2131493728;
			
			// aapt resource value: 0x7f0c035e
			public const int tvPromotionId = 2131493726;
			
			// aapt resource value: 0x7f0c035d
			public const int tvPromotionName = 2131493725;
			
			// aapt resource value: 0x7f0c03b8
			public const int tvPromotionPercent = 2131493816;
			
			// aapt resource value: 0x7f0c0369
			public const int tvPromotionRule = 2131493737;
			
			// aapt resource value: 0x7f0c0368
			public const int tvPromotionRuleDetail = 2131493736;
			
			// aapt resource value: 0x7f0c036a
			public const int tvPromotionRuleDetailTitle = 2131493738;
			
			// aapt resource value: 0x7f0c036e
			public const int tvPromotionRuleReward = 2131493742;
			
			// aapt resource value: 0x7f0c036c
			public const int tvPromotionRuleRewardsTitle = 2131493740;
			
			// aapt resource value: 0x7f0c035f
			public const int tvPromotionStartEndDate = 2131493727;
			
			// aapt resource value: 0x7f0c01ad
			public const int tvQuestion = 2131493293;
			
			// aapt resource value: 0x7f0c03ec
			public const int tvQuestionCRAnswer = 2131493868;
			
			// aapt resource value: 0x7f0c0189
			public const int tvQuestionGroup = 2131493257;
			
			// aapt resource value: 0x7f0c018a
			public const int tvQuestionGroupPoints = 2131493258;
			
			// aapt resource value: 0x7f0c018b
			public const int tvQuestionItem = 2131493259;
			
			// aapt resource value: 0x7f0c03ee
			public const int tvQuestionOrder = 2131493870;
			
			// aapt resource value: 0x7f0c03f0
			public const int tvQuestionProduct = 2131493872;
			
			// aapt resource value: 0x7f0c03ed
			public const int tvQuestionTarget = 2131493869;
			
			// aapt resource value: 0x7f0c020f
			public const int tvRequestAttribute = 2131493391;
			
			// aapt resource value: 0x7f0c0213
			public const int tvRequestDate = 2131493395;
			
			// aapt resource value: 0x7f0c02d4
			public const int tvRequestStatus = 2131493588;
			
			// aapt resource value: 0x7f0c0390
			public const int tvReserved = 2131493776;
			
			// aapt resource value: 0x7f0c0489
			public const int tvRightValue = 2131494025;
			
			// aapt resource value: 0x7f0c038f
			public const int tvRole = 2131493775;
			
			// aapt resource value: 0x7f0c03c5
			public const int tvRoute = 2131493829;
			
			// aapt resource value: 0x7f0c0217
			public const int tvRouteInfo = 2131493399;
			
			// aapt resource value: 0x7f0c03d1
			public const int tvSalesHistoryFooterTotal = 2131493841;
			
			// aapt resource value: 0x7f0c03d2
			public const int tvSalesHistoryHeaderTitle = 2131493842;
			
			// aapt resource value: 0x7f0c03d3
			public const int tvSalesHistoryItemTitle = 2131493843;
			
			// aapt resource value: 0x7f0c03d4
			public const int tvSalesHistoryItemValue = 2131493844;
			
			// aapt resource value: 0x7f0c0452
			public const int tvSalesOrg = 2131493970;
			
			// aapt resource value: 0x7f0c03c6
			public const int tvSchedule1 = 2131493830;
			
			// aapt resource value: 0x7f0c03b1
			public const int tvSecondRow = 2131493809;
			
			// aapt resource value: 0x7f0c02cc
			public const int tvSerial = 2131493580;
			
			// aapt resource value: 0x7f0c02bf
			public const int tvShipment = 2131493567;
			
			// aapt resource value: 0x7f0c032e
			public const int tvShipmentDate = 2131493678;
			
			// aapt resource value: 0x7f0c01af
			public const int tvSkillAssessment = 2131493295;
			
			// aapt resource value: 0x7f0c0446
			public const int tvStock = 2131493958;
			
			// aapt resource value: 0x7f0c0343
			public const int tvStockAmount = 2131493699;
			
			// aapt resource value: 0x7f0c0396
			public const int tvSurvey = 2131493782;
			
			// aapt resource value: 0x7f0c03eb
			public const int tvSurveyAnswerHeader = 2131493867;
			
			// aapt resource value: 0x7f0c03fc
			public const int tvSurveyCategory = 2131493884;
			
			// aapt resource value: 0x7f0c03e2
			public const int tvSurveyDescription = 2131493858;
			
			// aapt resource value: 0x7f0c03f9
			public const int tvSurveyHeader = 2131493881;
			
			// aapt resource value: 0x7f0c03fb
			public const int tvSurveyQuestionCount = 2131493883;
			
			// aapt resource value: 0x7f0c00e4
			public const int tvTaskCustomer = 2131493092;
			
			// aapt resource value: 0x7f0c0414
			public const int tvTaskCustomerDescription = 2131493908;
			
			// aapt resource value: 0x7f0c040d
			public const int tvTaskDate = 2131493901;
			
			// aapt resource value: 0x7f0c042a
			public const int tvTaskDateDay = 2131493930;
			
			// aapt resource value: 0x7f0c042b
			public const int tvTaskDateMonth = 2131493931;
			
			// aapt resource value: 0x7f0c00e2
			public const int tvTaskDeadline = 2131493090;
			
			// aapt resource value: 0x7f0c041c
			public const int tvTaskDescription = 2131493916;
			
			// aapt resource value: 0x7f0c040e
			public const int tvTaskExecutionStatus = 2131493902;
			
			// aapt resource value: 0x7f0c041b
			public const int tvTaskTitle = 2131493915;
			
			// aapt resource value: 0x7f0c02d3
			public const int tvTaskType = 2131493587;
			
			// aapt resource value: 0x7f0c0276
			public const int tvTasksExecutedTotal = 2131493494;
			
			// aapt resource value: 0x7f0c0475
			public const int tvTeamMember = 2131494005;
			
			// aapt resource value: 0x7f0c03b2
			public const int tvThirdRow = 2131493810;
			
			// aapt resource value: 0x7f0c01c0
			public const int tvTitle = 2131493312;
			
			// aapt resource value: 0x7f0c0467
			public const int tvTotalValue = 2131493991;
			
			// aapt resource value: 0x7f0c011e
			public const int tvTradeItemDistributedHeader = 2131493150;
			
			// aapt resource value: 0x7f0c011c
			public const int tvTradeItemListHeader = 2131493148;
			
			// aapt resource value: 0x7f0c0120
			public const int tvTradeItemName = 2131493152;
			
			// aapt resource value: 0x7f0c011d
			public const int tvTradeItemQuantityHeader = 2131493149;
			
			// aapt resource value: 0x7f0c0126
			public const int tvTradeItemQuestion = 2131493158;
			
			// aapt resource value: 0x7f0c0219
			public const int tvTsmApproveDate = 2131493401;
			
			// aapt resource value: 0x7f0c021a
			public const int tvTsmConfirmationStatus = 2131493402;
			
			// aapt resource value: 0x7f0c0416
			public const int tvType = 2131493910;
			
			// aapt resource value: 0x7f0c0273
			public const int tvTypeOfTheVisit = 2131493491;
			
			// aapt resource value: 0x7f0c0454
			public const int tvUnclosed = 2131493972;
			
			// aapt resource value: 0x7f0c0341
			public const int tvUnitPrice = 2131493697;
			
			// aapt resource value: 0x7f0c02e4
			public const int tvUnreadMessageItem = 2131493604;
			
			// aapt resource value: 0x7f0c0226
			public const int tvVisitDate = 2131493414;
			
			// aapt resource value: 0x7f0c038b
			public const int tvVisitDateDay = 2131493771;
			
			// aapt resource value: 0x7f0c038c
			public const int tvVisitDateMonth = 2131493772;
			
			// aapt resource value: 0x7f0c038d
			public const int tvVisitDateName = 2131493773;
			
			// aapt resource value: 0x7f0c0271
			public const int tvVisitDuration = 2131493489;
			
			// aapt resource value: 0x7f0c0393
			public const int tvVisitEnd = 2131493779;
			
			// aapt resource value: 0x7f0c0133
			public const int tvVisitListDate = 2131493171;
			
			// aapt resource value: 0x7f0c0392
			public const int tvVisitStart = 2131493778;
			
			// aapt resource value: 0x7f0c0391
			public const int tvVisitStatusAndType = 2131493777;
			
			// aapt resource value: 0x7f0c021e
			public const int tvVisitType = 2131493406;
			
			// aapt resource value: 0x7f0c0192
			public const int tvVisitedCustomers = 2131493266;
			
			// aapt resource value: 0x7f0c046e
			public const int tvWeekDay = 2131493998;
			
			// aapt resource value: 0x7f0c0253
			public const int tvWorkFrom = 2131493459;
			
			// aapt resource value: 0x7f0c0255
			public const int tvWorkTo = 2131493461;
			
			// aapt resource value: 0x7f0c02b8
			public const int tvwCustomer = 2131493560;
			
			// aapt resource value: 0x7f0c02ba
			public const int tvwMainCustomer = 2131493562;
			
			// aapt resource value: 0x7f0c00c7
			public const int tvwTeamMembers = 2131493063;
			
			// aapt resource value: 0x7f0c03e8
			public const int txtAnswer = 2131493864;
			
			// aapt resource value: 0x7f0c029e
			public const int txtBarcode = 2131493534;
			
			// aapt resource value: 0x7f0c02b1
			public const int txtBarcodeRead = 2131493553;
			
			// aapt resource value: 0x7f0c0147
			public const int txtBottomText = 2131493191;
			
			// aapt resource value: 0x7f0c02c6
			public const int txtBusiness = 2131493574;
			
			// aapt resource value: 0x7f0c0294
			public const int txtCacheInfo = 2131493524;
			
			// aapt resource value: 0x7f0c02c7
			public const int txtCategory = 2131493575;
			
			// aapt resource value: 0x7f0c00a4
			public const int txtComment = 2131493028;
			
			// aapt resource value: 0x7f0c02ac
			public const int txtContactName = 2131493548;
			
			// aapt resource value: 0x7f0c02ad
			public const int txtContactPhone = 2131493549;
			
			// aapt resource value: 0x7f0c03df
			public const int txtContent = 2131493855;
			
			// aapt resource value: 0x7f0c0085
			public const int txtDescription = 2131492997;
			
			// aapt resource value: 0x7f0c0408
			public const int txtDetail = 2131493896;
			
			// aapt resource value: 0x7f0c022c
			public const int txtDistanceToCustomer = 2131493420;
			
			// aapt resource value: 0x7f0c040c
			public const int txtFail = 2131493900;
			
			// aapt resource value: 0x7f0c0284
			public const int txtIncorrectPinInfo = 2131493508;
			
			// aapt resource value: 0x7f0c02b4
			public const int txtLogo = 2131493556;
			
			// aapt resource value: 0x7f0c02b2
			public const int txtModel = 2131493554;
			
			// aapt resource value: 0x7f0c040a
			public const int txtName = 2131493898;
			
			// aapt resource value: 0x7f0c0289
			public const int txtNote = 2131493513;
			
			// aapt resource value: 0x7f0c03d8
			public const int txtOrderNo = 2131493848;
			
			// aapt resource value: 0x7f0c0290
			public const int txtPassword = 2131493520;
			
			// aapt resource value: 0x7f0c0285
			public const int txtPinCode = 2131493509;
			
			// aapt resource value: 0x7f0c02b5
			public const int txtRecordedLogo = 2131493557;
			
			// aapt resource value: 0x7f0c02b3
			public const int txtRecordedModel = 2131493555;
			
			// aapt resource value: 0x7f0c02b6
			public const int txtRecordedSerial = 2131493558;
			
			// aapt resource value: 0x7f0c02a5
			public const int txtSerial = 2131493541;
			
			// aapt resource value: 0x7f0c02b0
			public const int txtStatus = 2131493552;
			
			// aapt resource value: 0x7f0c03e0
			public const int txtStock = 2131493856;
			
			// aapt resource value: 0x7f0c040b
			public const int txtSuccess = 2131493899;
			
			// aapt resource value: 0x7f0c0403
			public const int txtSyncLabel = 2131493891;
			
			// aapt resource value: 0x7f0c0407
			public const int txtTime = 2131493895;
			
			// aapt resource value: 0x7f0c0145
			public const int txtTopText = 2131493189;
			
			// aapt resource value: 0x7f0c02c8
			public const int txtType = 2131493576;
			
			// aapt resource value: 0x7f0c028f
			public const int txtUsername = 2131493519;
			
			// aapt resource value: 0x7f0c046b
			public const int txtWebServiceUrl = 2131493995;
			
			// aapt resource value: 0x7f0c01f8
			public const int txvAddress = 2131493368;
			
			// aapt resource value: 0x7f0c0173
			public const int txvAddressAndAgentName = 2131493235;
			
			// aapt resource value: 0x7f0c0295
			public const int txvAppVersion = 2131493525;
			
			// aapt resource value: 0x7f0c029c
			public const int txvBadgeCount = 2131493532;
			
			// aapt resource value: 0x7f0c01fa
			public const int txvBalance = 2131493370;
			
			// aapt resource value: 0x7f0c0311
			public const int txvCasesInOrder = 2131493649;
			
			// aapt resource value: 0x7f0c0461
			public const int txvChangeLog = 2131493985;
			
			// aapt resource value: 0x7f0c01f9
			public const int txvChannel = 2131493369;
			
			// aapt resource value: 0x7f0c0150
			public const int txvContract = 2131493200;
			
			// aapt resource value: 0x7f0c0165
			public const int txvContractInfo = 2131493221;
			
			// aapt resource value: 0x7f0c045e
			public const int txvCurrentVersion = 2131493982;
			
			// aapt resource value: 0x7f0c0465
			public const int txvCustomerChannel = 2131493989;
			
			// aapt resource value: 0x7f0c0167
			public const int txvCustomerTitle = 2131493223;
			
			// aapt resource value: 0x7f0c02e1
			public const int txvDate = 2131493601;
			
			// aapt resource value: 0x7f0c0171
			public const int txvDaysDelay = 2131493233;
			
			// aapt resource value: 0x7f0c0154
			public const int txvDeadline = 2131493204;
			
			// aapt resource value: 0x7f0c0162
			public const int txvDebit = 2131493218;
			
			// aapt resource value: 0x7f0c0166
			public const int txvDelay = 2131493222;
			
			// aapt resource value: 0x7f0c0169
			public const int txvDescription = 2131493225;
			
			// aapt resource value: 0x7f0c031e
			public const int txvDialogTitle = 2131493662;
			
			// aapt resource value: 0x7f0c031b
			public const int txvDiscount = 2131493659;
			
			// aapt resource value: 0x7f0c030c
			public const int txvDiscountAmountWithVat = 2131493644;
			
			// aapt resource value: 0x7f0c030f
			public const int txvDiscountAmountWithoutVat = 2131493647;
			
			// aapt resource value: 0x7f0c016d
			public const int txvDocumentNumber = 2131493229;
			
			// aapt resource value: 0x7f0c031a
			public const int txvGrossAmount = 2131493658;
			
			// aapt resource value: 0x7f0c030b
			public const int txvGrossAmountWithVat = 2131493643;
			
			// aapt resource value: 0x7f0c030e
			public const int txvGrossAmountWithoutVat = 2131493646;
			
			// aapt resource value: 0x7f0c01f6
			public const int txvIdCustomer = 2131493366;
			
			// aapt resource value: 0x7f0c0170
			public const int txvInvoiceAmount = 2131493232;
			
			// aapt resource value: 0x7f0c016f
			public const int txvInvoiceDebt = 2131493231;
			
			// aapt resource value: 0x7f0c028c
			public const int txvItem = 2131493516;
			
			// aapt resource value: 0x7f0c022e
			public const int txvLastReceivedGpsReason = 2131493422;
			
			// aapt resource value: 0x7f0c02e0
			public const int txvMessage = 2131493600;
			
			// aapt resource value: 0x7f0c030d
			public const int txvNetAmountWithVat = 2131493645;
			
			// aapt resource value: 0x7f0c0310
			public const int txvNetAmountWithoutVat = 2131493648;
			
			// aapt resource value: 0x7f0c045f
			public const int txvNewVersion = 2131493983;
			
			// aapt resource value: 0x7f0c02df
			public const int txvNoInformation = 2131493599;
			
			// aapt resource value: 0x7f0c015d
			public const int txvOpenItemAddress = 2131493213;
			
			// aapt resource value: 0x7f0c015a
			public const int txvOpenItemDate = 2131493210;
			
			// aapt resource value: 0x7f0c015c
			public const int txvOpenItemDaysDelay = 2131493212;
			
			// aapt resource value: 0x7f0c015b
			public const int txvOpenItemDebtSum = 2131493211;
			
			// aapt resource value: 0x7f0c0159
			public const int txvOpenItemNo = 2131493209;
			
			// aapt resource value: 0x7f0c035b
			public const int txvOrder = 2131493723;
			
			// aapt resource value: 0x7f0c0175
			public const int txvPayableAmountForContract = 2131493237;
			
			// aapt resource value: 0x7f0c0174
			public const int txvPayableAmountForCustomer = 2131493236;
			
			// aapt resource value: 0x7f0c0317
			public const int txvProductName = 2131493655;
			
			// aapt resource value: 0x7f0c0316
			public const int txvProductNo = 2131493654;
			
			// aapt resource value: 0x7f0c0364
			public const int txvPromotionDate = 2131493732;
			
			// aapt resource value: 0x7f0c0366
			public const int txvPromotionDescription = 2131493734;
			
			// aapt resource value: 0x7f0c0363
			public const int txvPromotionName = 2131493731;
			
			// aapt resource value: 0x7f0c0365
			public const int txvPromotionType = 2131493733;
			
			// aapt resource value: 0x7f0c031c
			public const int txvQuantity = 2131493660;
			
			// aapt resource value: 0x7f0c022f
			public const int txvReceivedCoordinates = 2131493423;
			
			// aapt resource value: 0x7f0c016e
			public const int txvShipmentDate = 2131493230;
			
			// aapt resource value: 0x7f0c01f7
			public const int txvSignboard = 2131493367;
			
			// aapt resource value: 0x7f0c0312
			public const int txvSkuInOrder = 2131493650;
			
			// aapt resource value: 0x7f0c0388
			public const int txvStatus = 2131493768;
			
			// aapt resource value: 0x7f0c035a
			public const int txvStock = 2131493722;
			
			// aapt resource value: 0x7f0c0371
			public const int txvTabItem = 2131493745;
			
			// aapt resource value: 0x7f0c00a2
			public const int txvTitle = 2131493026;
			
			// aapt resource value: 0x7f0c016b
			public const int txvTotalDebit = 2131493227;
			
			// aapt resource value: 0x7f0c035c
			public const int txvUnit = 2131493724;
			
			// aapt resource value: 0x7f0c0319
			public const int txvUnitPrice = 2131493657;
			
			// aapt resource value: 0x7f0c016a
			public const int txvValue = 2131493226;
			
			// aapt resource value: 0x7f0c0460
			public const int txvVersionNumber = 2131493984;
			
			// aapt resource value: 0x7f0c0464
			public const int txvVisitTimer = 2131493988;
			
			// aapt resource value: 0x7f0c0009
			public const int up = 2131492873;
			
			// aapt resource value: 0x7f0c0024
			public const int useLogo = 2131492900;
			
			// aapt resource value: 0x7f0c0138
			public const int vWHeaderLine = 2131493176;
			
			// aapt resource value: 0x7f0c000e
			public const int view_offset_helper = 2131492878;
			
			// aapt resource value: 0x7f0c04a3
			public const int visible = 2131494051;
			
			// aapt resource value: 0x7f0c00f5
			public const int vpAepDetail = 2131493109;
			
			// aapt resource value: 0x7f0c039b
			public const int vpPhotos = 2131493787;
			
			// aapt resource value: 0x7f0c01b0
			public const int vwBlueBar = 2131493296;
			
			// aapt resource value: 0x7f0c0466
			public const int vwNextIcon = 2131493990;
			
			// aapt resource value: 0x7f0c015e
			public const int vwOpenItemSeparator = 2131493214;
			
			// aapt resource value: 0x7f0c0146
			public const int vwRedLine = 2131493190;
			
			// aapt resource value: 0x7f0c026d
			public const int vwSeperator = 2131493485;
			
			// aapt resource value: 0x7f0c04d0
			public const int warning_icon = 2131494096;
			
			// aapt resource value: 0x7f0c0128
			public const int webview = 2131493160;
			
			// aapt resource value: 0x7f0c0050
			public const int weekly = 2131492944;
			
			// aapt resource value: 0x7f0c0019
			public const int wide = 2131492889;
			
			// aapt resource value: 0x7f0c0127
			public const int window = 2131493159;
			
			// aapt resource value: 0x7f0c0033
			public const int withText = 2131492915;
			
			// aapt resource value: 0x7f0c014e
			public const int wlvActivityCalendar = 2131493198;
			
			// aapt resource value: 0x7f0c002b
			public const int wrap_content = 2131492907;
			
			// aapt resource value: 0x7f0c00f7
			public const int wvAepDetailInfo = 2131493111;
			
			// aapt resource value: 0x7f0c0499
			public const int yandexMapView = 2131494041;
			
			// aapt resource value: 0x7f0c049a
			public const int ymk_balloon_text_view = 2131494042;
			
			// aapt resource value: 0x7f0c04a1
			public const int ymk_find_me = 2131494049;
			
			// aapt resource value: 0x7f0c049d
			public const int ymk_scale = 2131494045;
			
			// aapt resource value: 0x7f0c049c
			public const int ymk_screen_buttons_bottom = 2131494044;
			
			// aapt resource value: 0x7f0c049b
			public const int ymk_screen_buttons_top = 2131494043;
			
			// aapt resource value: 0x7f0c049e
			public const int ymk_semaphore = 2131494046;
			
			// aapt resource value: 0x7f0c049f
			public const int ymk_zoom_in = 2131494047;
			
			// aapt resource value: 0x7f0c04a0
			public const int ymk_zoom_out = 2131494048;
			
			// aapt resource value: 0x7f0c0084
			public const int ımageView1 = 2131492996;

			// aapt resource value: 0x7F0C04D7
			public const int edittext_pin = 2131494103;

			// aapt resource value: 0x7F0C04D8
			public const int button_enter_pin = 2131494104;

			// aapt resource value: 0x7F0C04D9
			public const int txt_pin_number = 2131494105;

			// aapt resource value: 0x7F0C04DA
			public const int spinner_generic_text = 2131494106;

			// aapt resource value: 0x7F0C04DB
			public const int oldPasswordEditText = 2131494107;

			// aapt resource value: 0x7F0C04DC
			public const int newPasswordEditText = 2131494108;

			// aapt resource value: 0x7F0C04DD
			public const int confirmPasswordEditText = 2131494109;

			// aapt resource value: 0x7F0C04DE
			public const int changePasswordButton = 2131494110;

			// aapt resource value: 0x7F0C04DF
			public const int CI_Mn_EditCustomerInfo = 2131494111;

			// aapt resource value: 0x7F0C04E0
			public const int CheckBoxOutOfCommunication = 2131494112;

			// aapt resource value: 0x7F0C04E1
			public const int CheckBoxPromoPrice = 2131494113;

			// aapt resource value: 0x7F0C04E2
			public const int CheckBoxQuestion = 2131494114;

			// aapt resource value: 0x7F0C04E3
			public const int ClearDatabaseMenu = 2131494115;

			// aapt resource value: 0x7F0C04E4
			public const int EditTextAnswer = 2131494116;

			// aapt resource value: 0x7F0C04E5
			public const int EditTextTradeItemQuantity = 2131494117;

			// aapt resource value: 0x7F0C04E6
			public const int FinalizeVisitActivity_btnFinalizeVisit = 2131494118;

			// aapt resource value: 0x7F0C04E7
			public const int FinalizeVisitActivity_btnPostponeVisit = 2131494119;

			// aapt resource value: 0x7F0C04E8
			public const int FinalizeVisitActivity_etCommentTemplate = 2131494120;

			// aapt resource value: 0x7F0C04E9
			public const int FinalizeVisitActivity_ivCustomerAddress = 2131494121;

			// aapt resource value: 0x7F0C04EA
			public const int FinalizeVisitActivity_llComment = 2131494122;

			// aapt resource value: 0x7F0C04EB
			public const int FinalizeVisitActivity_llCustomerAddress = 2131494123;

			// aapt resource value: 0x7F0C04EC
			public const int FinalizeVisitActivity_llNoSalesReason = 2131494124;

			// aapt resource value: 0x7F0C04ED
			public const int FinalizeVisitActivity_llSummaryAndReason = 2131494125;

			// aapt resource value: 0x7F0C04EE
			public const int FinalizeVisitActivity_llTypeOfTheVisit = 2131494126;

			// aapt resource value: 0x7F0C04EF
			public const int FinalizeVisitActivity_rcvVisitTotals = 2131494127;

			// aapt resource value: 0x7F0C04F0
			public const int FinalizeVisitActivity_spnNoSalesReason = 2131494128;

			// aapt resource value: 0x7F0C04F1
			public const int FinalizeVisitActivity_tvCustomerAddress = 2131494129;

			// aapt resource value: 0x7F0C04F2
			public const int FinalizeVisitActivity_tvCustomerChannel = 2131494130;

			// aapt resource value: 0x7F0C04F3
			public const int FinalizeVisitActivity_tvCustomerId = 2131494131;

			// aapt resource value: 0x7F0C04F4
			public const int FinalizeVisitActivity_tvCustomerPhone = 2131494132;

			// aapt resource value: 0x7F0C04F5
			public const int FinalizeVisitActivity_tvCustomerTitle = 2131494133;

			// aapt resource value: 0x7F0C04F6
			public const int FinalizeVisitActivity_tvNumberOfFilledInSurvey = 2131494134;

			// aapt resource value: 0x7F0C04F7
			public const int FinalizeVisitActivity_tvNumberOfPhotos = 2131494135;

			// aapt resource value: 0x7F0C04F8
			public const int FinalizeVisitActivity_tvTasksExecutedTotal = 2131494136;

			// aapt resource value: 0x7F0C04F9
			public const int FinalizeVisitActivity_tvTypeOfTheVisit = 2131494137;

			// aapt resource value: 0x7F0C04FA
			public const int FinalizeVisitActivity_tvVisitDuration = 2131494138;

			// aapt resource value: 0x7F0C04FB
			public const int Home = 2131494139;

			// aapt resource value: 0x7F0C04FC
			public const int ImageViewAdd = 2131494140;

			// aapt resource value: 0x7F0C04FD
			public const int ImageViewPhoto = 2131494141;

			// aapt resource value: 0x7F0C04FE
			public const int ImageViewQuestionWarningIcon = 2131494142;

			// aapt resource value: 0x7F0C04FF
			public const int ImageViewSurveyIcon = 2131494143;

			// aapt resource value: 0x7F0C0500
			public const int ImageViewSurveyWarningIcon = 2131494144;

			// aapt resource value: 0x7F0C0501
			public const int ImageViewTradeItemFocus = 2131494145;

			// aapt resource value: 0x7F0C0502
			public const int ImageViewTradeItemPromo = 2131494146;

			// aapt resource value: 0x7F0C0503
			public const int ImageViewWarningIcon = 2131494147;

			// aapt resource value: 0x7F0C0504
			public const int LEFT_SWIPE_LAYOUT = 2131494148;

			// aapt resource value: 0x7F0C0505
			public const int LinearLayoutActivityListDate = 2131494149;

			// aapt resource value: 0x7F0C0506
			public const int LinearLayoutAnswers = 2131494150;

			// aapt resource value: 0x7F0C0507
			public const int LinearLayoutTradeItem = 2131494151;

			// aapt resource value: 0x7F0C0508
			public const int LinearLayoutTradeItemAepContainer = 2131494152;

			// aapt resource value: 0x7F0C0509
			public const int LinearLayoutTradeItemAepListContainer = 2131494153;

			// aapt resource value: 0x7F0C050A
			public const int MAIN_TASK_LAYOUT = 2131494154;

			// aapt resource value: 0x7F0C050B
			public const int MemOrderActivity_MainCustomerLayout = 2131494155;

			// aapt resource value: 0x7F0C050C
			public const int MenuItem_Remove = 2131494156;

			// aapt resource value: 0x7F0C050D
			public const int NavigationView = 2131494157;

			// aapt resource value: 0x7F0C050E
			public const int OrderTabLayout = 2131494158;

			// aapt resource value: 0x7F0C050F
			public const int OrderTabViewPager = 2131494159;

			// aapt resource value: 0x7F0C0510
			public const int PhotoReportingPhotoDetailActivity_PhotoSliderView = 2131494160;

			// aapt resource value: 0x7F0C0511
			public const int PostponedOrderButtonsLayout = 2131494161;

			// aapt resource value: 0x7F0C0512
			public const int PostponedOrderCancelOrderButton = 2131494162;

			// aapt resource value: 0x7F0C0513
			public const int PostponedOrderEditOrderButton = 2131494163;

			// aapt resource value: 0x7F0C0514
			public const int PostponedOrderSaveOrderButton = 2131494164;

			// aapt resource value: 0x7F0C0515
			public const int RadioGroupAnswers = 2131494165;

			// aapt resource value: 0x7F0C0516
			public const int RelativeLayoutTradeItemDistributed = 2131494166;

			// aapt resource value: 0x7F0C0517
			public const int Search = 2131494167;

			// aapt resource value: 0x7F0C0518
			public const int SpinnerAnswer = 2131494168;

			// aapt resource value: 0x7F0C0519
			public const int TELREVIOSpinnerTradeItemDistributed = 2131494169;

			// aapt resource value: 0x7F0C051A
			public const int TextViewActivityDay = 2131494170;

			// aapt resource value: 0x7F0C051B
			public const int TextViewActivityDescription = 2131494171;

			// aapt resource value: 0x7F0C051C
			public const int TextViewActivityMonth = 2131494172;

			// aapt resource value: 0x7F0C051D
			public const int TextViewActivityTitle = 2131494173;

			// aapt resource value: 0x7F0C051E
			public const int TextViewAepTradeItemPromoName = 2131494174;

			// aapt resource value: 0x7F0C051F
			public const int TextViewAmount = 2131494175;

			// aapt resource value: 0x7F0C0520
			public const int TextViewAnswer = 2131494176;

			// aapt resource value: 0x7F0C0521
			public const int TextViewAttribute = 2131494177;

			// aapt resource value: 0x7F0C0522
			public const int TextViewBlocked = 2131494178;

			// aapt resource value: 0x7F0C0523
			public const int TextViewCRAnswer = 2131494179;

			// aapt resource value: 0x7F0C0524
			public const int TextViewCategory = 2131494180;

			// aapt resource value: 0x7F0C0525
			public const int TextViewContractDebt = 2131494181;

			// aapt resource value: 0x7F0C0526
			public const int TextViewContractOverdue = 2131494182;

			// aapt resource value: 0x7F0C0527
			public const int TextViewCredit = 2131494183;

			// aapt resource value: 0x7F0C0528
			public const int TextViewCustomerAddress = 2131494184;

			// aapt resource value: 0x7F0C0529
			public const int TextViewCustomerIdName = 2131494185;

			// aapt resource value: 0x7F0C052A
			public const int TextViewDate = 2131494186;

			// aapt resource value: 0x7F0C052B
			public const int TextViewDebt = 2131494187;

			// aapt resource value: 0x7F0C052C
			public const int TextViewDelay = 2131494188;

			// aapt resource value: 0x7F0C052D
			public const int TextViewDepleted = 2131494189;

			// aapt resource value: 0x7F0C052E
			public const int TextViewDocNo = 2131494190;

			// aapt resource value: 0x7F0C052F
			public const int TextViewDriverName = 2131494191;

			// aapt resource value: 0x7F0C0530
			public const int TextViewNo = 2131494192;

			// aapt resource value: 0x7F0C0531
			public const int TextViewOrder = 2131494193;

			// aapt resource value: 0x7F0C0532
			public const int TextViewOverdue = 2131494194;

			// aapt resource value: 0x7F0C0533
			public const int TextViewPeriod = 2131494195;

			// aapt resource value: 0x7F0C0534
			public const int TextViewPriceType = 2131494196;

			// aapt resource value: 0x7F0C0535
			public const int TextViewProduct = 2131494197;

			// aapt resource value: 0x7F0C0536
			public const int TextViewQuestion = 2131494198;

			// aapt resource value: 0x7F0C0537
			public const int TextViewQuestionGroup = 2131494199;

			// aapt resource value: 0x7F0C0538
			public const int TextViewQuestionOrder = 2131494200;

			// aapt resource value: 0x7F0C0539
			public const int TextViewSurveyAnswerHeader = 2131494201;

			// aapt resource value: 0x7F0C053A
			public const int TextViewSurveyCategory = 2131494202;

			// aapt resource value: 0x7F0C053B
			public const int TextViewSurveyDescription = 2131494203;

			// aapt resource value: 0x7F0C053C
			public const int TextViewSurveyHeader = 2131494204;

			// aapt resource value: 0x7F0C053D
			public const int TextViewSurveyQuestionCount = 2131494205;

			// aapt resource value: 0x7F0C053E
			public const int TextViewTarget = 2131494206;

			// aapt resource value: 0x7F0C053F
			public const int TextViewTradeItemListHeader = 2131494207;

			// aapt resource value: 0x7F0C0540
			public const int TextViewTradeItemName = 2131494208;

			// aapt resource value: 0x7F0C0541
			public const int TextViewTradeItemQuestion = 2131494209;

			// aapt resource value: 0x7F0C0542
			public const int Toolbar = 2131494210;

			// aapt resource value: 0x7F0C0543
			public const int TxtFail = 2131494211;

			// aapt resource value: 0x7F0C0544
			public const int TxtName = 2131494212;

			// aapt resource value: 0x7F0C0545
			public const int TxtSuccess = 2131494213;

			// aapt resource value: 0x7F0C0546
			public const int UICustomerTaskIntervalReportActivity_Interval_LastVisit_RadioButton = 2131494214;

			// aapt resource value: 0x7F0C0547
			public const int UICustomerTaskIntervalReportActivity_Interval_Month_RadioButton = 2131494215;

			// aapt resource value: 0x7F0C0548
			public const int UICustomerTaskIntervalReportActivity_Interval_RadioGroup = 2131494216;

			// aapt resource value: 0x7F0C0549
			public const int UICustomerTaskIntervalReportActivity_Interval_RecyclerView = 2131494217;

			// aapt resource value: 0x7F0C054A
			public const int UICustomerTaskIntervalReportActivity_Interval_Week_RadioButton = 2131494218;

			// aapt resource value: 0x7F0C054B
			public const int UICustomerTaskIntervalReportActivity_LoadingArea_LinearLayout = 2131494219;

			// aapt resource value: 0x7F0C054C
			public const int UICustomerTaskIntervalReportActivity_LoadingArea_TextView = 2131494220;

			// aapt resource value: 0x7F0C054D
			public const int VdocTabLayout = 2131494221;

			// aapt resource value: 0x7F0C054E
			public const int VdocTabViewBadge = 2131494222;

			// aapt resource value: 0x7F0C054F
			public const int VdocTabViewIcon = 2131494223;

			// aapt resource value: 0x7F0C0550
			public const int VdocTabViewPager = 2131494224;

			// aapt resource value: 0x7F0C0551
			public const int VdocTabViewTitle = 2131494225;

			// aapt resource value: 0x7F0C0552
			public const int VersionUpgradeMenu = 2131494226;

			// aapt resource value: 0x7F0C0553
			public const int WebServiceUrlMenu = 2131494227;

			// aapt resource value: 0x7F0C0554
			public const int _ivActivityDetailMember = 2131494228;

			// aapt resource value: 0x7F0C0555
			public const int _tvActivityDetailMemberName = 2131494229;

			// aapt resource value: 0x7F0C0556
			public const int acceptButton = 2131494230;

			// aapt resource value: 0x7F0C0557
			public const int act_planogramdetail_btn_postpone = 2131494231;

			// aapt resource value: 0x7F0C0558
			public const int act_planogramdetail_btn_save = 2131494232;

			// aapt resource value: 0x7F0C0559
			public const int act_planogramdetail_cb_state = 2131494233;

			// aapt resource value: 0x7F0C055A
			public const int act_planogramdetail_psv_photos = 2131494234;

			// aapt resource value: 0x7F0C055B
			public const int act_planogramdetail_rcv_results = 2131494235;

			// aapt resource value: 0x7F0C055C
			public const int act_planogramdetail_tv_planogramfilename = 2131494236;

			// aapt resource value: 0x7F0C055D
			public const int act_planogramdetail_tv_planogramname = 2131494237;

			// aapt resource value: 0x7F0C055E
			public const int act_planogramdetail_tv_planogramnametitle = 2131494238;

			// aapt resource value: 0x7F0C055F
			public const int act_planogramdetail_tv_startenddate = 2131494239;

			// aapt resource value: 0x7F0C0560
			public const int act_planogramlist_rcv_items = 2131494240;

			// aapt resource value: 0x7F0C0561
			public const int actionAddCustomerActivity = 2131494241;

			// aapt resource value: 0x7F0C0562
			public const int actionAddNewTask = 2131494242;

			// aapt resource value: 0x7F0C0563
			public const int action_add = 2131494243;

			// aapt resource value: 0x7F0C0564
			public const int action_cash_order_report = 2131494244;

			// aapt resource value: 0x7F0C0565
			public const int action_invoice_report = 2131494245;

			// aapt resource value: 0x7F0C0566
			public const int action_menu_main_add = 2131494246;

			// aapt resource value: 0x7F0C0567
			public const int action_open_item_filtering = 2131494247;

			// aapt resource value: 0x7F0C0568
			public const int action_order_options = 2131494248;

			// aapt resource value: 0x7F0C0569
			public const int action_search_open_item = 2131494249;

			// aapt resource value: 0x7F0C056A
			public const int activity_cash_collection_document_edtAmountReceived = 2131494250;

			// aapt resource value: 0x7F0C056B
			public const int activity_cash_collection_document_edtDebt = 2131494251;

			// aapt resource value: 0x7F0C056C
			public const int activity_cash_collection_document_llDeadline = 2131494252;

			// aapt resource value: 0x7F0C056D
			public const int activity_cash_collection_document_rbAgent = 2131494253;

			// aapt resource value: 0x7F0C056E
			public const int activity_cash_collection_document_rbDeliveryman = 2131494254;

			// aapt resource value: 0x7F0C056F
			public const int activity_cash_collection_document_rcvInvoice = 2131494255;

			// aapt resource value: 0x7F0C0570
			public const int activity_cash_collection_document_rg_deliveryman = 2131494256;

			// aapt resource value: 0x7F0C0571
			public const int activity_cash_collection_document_txvContract = 2131494257;

			// aapt resource value: 0x7F0C0572
			public const int activity_cash_collection_document_txvDeadline = 2131494258;

			// aapt resource value: 0x7F0C0573
			public const int activity_cash_collection_open_item_detail_rcvOpenItemDetail = 2131494259;

			// aapt resource value: 0x7F0C0574
			public const int activity_cash_collection_open_item_detail_txvDebit = 2131494260;

			// aapt resource value: 0x7F0C0575
			public const int activity_generic_btnSave = 2131494261;

			// aapt resource value: 0x7F0C0576
			public const int aep_products_checkbox_all_qtd = 2131494262;

			// aapt resource value: 0x7F0C0577
			public const int aep_products_checkbox_focus = 2131494263;

			// aapt resource value: 0x7F0C0578
			public const int aep_products_checkbox_ooc = 2131494264;

			// aapt resource value: 0x7F0C0579
			public const int aep_products_checkbox_promo = 2131494265;

			// aapt resource value: 0x7F0C057A
			public const int aep_products_checkbox_promo_price = 2131494266;

			// aapt resource value: 0x7F0C057B
			public const int aep_products_menu_save = 2131494267;

			// aapt resource value: 0x7F0C057C
			public const int aep_products_recyclerview = 2131494268;

			// aapt resource value: 0x7F0C057D
			public const int aep_products_spinner_aep_distribution_type = 2131494269;

			// aapt resource value: 0x7F0C057E
			public const int aep_products_spinner_brand = 2131494270;

			// aapt resource value: 0x7F0C057F
			public const int aep_products_spinner_category = 2131494271;

			// aapt resource value: 0x7F0C0580
			public const int aep_products_spinner_size = 2131494272;

			// aapt resource value: 0x7F0C0581
			public const int aep_products_spinner_sub_group = 2131494273;

			// aapt resource value: 0x7F0C0582
			public const int app_reports_dsr_filter_incl_fiscal = 2131494274;

			// aapt resource value: 0x7F0C0583
			public const int app_reports_dsr_filter_unit_spinner = 2131494275;

			// aapt resource value: 0x7F0C0584
			public const int base_list_header_ll_no_data = 2131494276;

			// aapt resource value: 0x7F0C0585
			public const int box_Order_OneOrder_Counted = 2131494277;

			// aapt resource value: 0x7F0C0586
			public const int box_Order_OneOrder_LastSold = 2131494278;

			// aapt resource value: 0x7F0C0587
			public const int box_Order_OneOrder_Proposed = 2131494279;

			// aapt resource value: 0x7F0C0588
			public const int box_Order_OneOrder_Quantity = 2131494280;

			// aapt resource value: 0x7F0C0589
			public const int box_Order_OneOrder_Stock = 2131494281;

			// aapt resource value: 0x7F0C058A
			public const int btnCertificationFinish = 2131494282;

			// aapt resource value: 0x7F0C058B
			public const int btnNext = 2131494283;

			// aapt resource value: 0x7F0C058C
			public const int btnOK = 2131494284;

			// aapt resource value: 0x7F0C058D
			public const int btnPhotoNext = 2131494285;

			// aapt resource value: 0x7F0C058E
			public const int btnPhotoPrevious = 2131494286;

			// aapt resource value: 0x7F0C058F
			public const int btnPostPone = 2131494287;

			// aapt resource value: 0x7F0C0590
			public const int btnPrev = 2131494288;

			// aapt resource value: 0x7F0C0591
			public const int btnVisitListDate = 2131494289;

			// aapt resource value: 0x7F0C0592
			public const int btn_ReportFilter_ShowReport = 2131494290;

			// aapt resource value: 0x7F0C0593
			public const int btn_activity_detail_complete = 2131494291;

			// aapt resource value: 0x7F0C0594
			public const int btn_activity_detail_delete = 2131494292;

			// aapt resource value: 0x7F0C0595
			public const int btn_activity_detail_edit = 2131494293;

			// aapt resource value: 0x7F0C0596
			public const int btn_save = 2131494294;

			// aapt resource value: 0x7F0C0597
			public const int cbTaskPhotoMandatory = 2131494295;

			// aapt resource value: 0x7F0C0598
			public const int checkbox_include_tax = 2131494296;

			// aapt resource value: 0x7F0C0599
			public const int chkAnswer = 2131494297;

			// aapt resource value: 0x7F0C059A
			public const int delete_task_detail_menu_item = 2131494298;

			// aapt resource value: 0x7F0C059B
			public const int dialog_action_btn_cancel = 2131494299;

			// aapt resource value: 0x7F0C059C
			public const int dialog_te_move_btn_move = 2131494300;

			// aapt resource value: 0x7F0C059D
			public const int dialog_te_move_edt_number = 2131494301;

			// aapt resource value: 0x7F0C059E
			public const int dialog_te_move_ll_customer_to = 2131494302;

			// aapt resource value: 0x7F0C059F
			public const int dialog_te_move_ll_payer_to = 2131494303;

			// aapt resource value: 0x7F0C05A0
			public const int dialog_te_move_tv_customer_to = 2131494304;

			// aapt resource value: 0x7F0C05A1
			public const int dialog_te_move_tv_payer_to = 2131494305;

			// aapt resource value: 0x7F0C05A2
			public const int dialog_te_return_btn_return = 2131494306;

			// aapt resource value: 0x7F0C05A3
			public const int dialog_title_delivery_ll_date = 2131494307;

			// aapt resource value: 0x7F0C05A4
			public const int dialog_title_delivery_tv_date = 2131494308;

			// aapt resource value: 0x7F0C05A5
			public const int dlMain = 2131494309;

			// aapt resource value: 0x7F0C05A6
			public const int dtPicker = 2131494310;

			// aapt resource value: 0x7F0C05A7
			public const int dvDlvDate = 2131494311;

			// aapt resource value: 0x7F0C05A8
			public const int dvDocDate = 2131494312;

			// aapt resource value: 0x7F0C05A9
			public const int dvInvoiceDate = 2131494313;

			// aapt resource value: 0x7F0C05AA
			public const int dvOrderDate = 2131494314;

			// aapt resource value: 0x7F0C05AB
			public const int edt_Comment = 2131494315;

			// aapt resource value: 0x7F0C05AC
			public const int edt_Phone = 2131494316;

			// aapt resource value: 0x7F0C05AD
			public const int etAnswer = 2131494317;

			// aapt resource value: 0x7F0C05AE
			public const int etComment = 2131494318;

			// aapt resource value: 0x7F0C05AF
			public const int etOrderNo = 2131494319;

			// aapt resource value: 0x7F0C05B0
			public const int flCustomerListContainer = 2131494320;

			// aapt resource value: 0x7F0C05B1
			public const int fragment_customer_edt_comment = 2131494321;

			// aapt resource value: 0x7F0C05B2
			public const int frl_ReportName_Main = 2131494322;

			// aapt resource value: 0x7F0C05B3
			public const int imageViewPhoto = 2131494323;

			// aapt resource value: 0x7F0C05B4
			public const int image_view_planogram_item_status = 2131494324;

			// aapt resource value: 0x7F0C05B5
			public const int imbClose = 2131494325;

			// aapt resource value: 0x7F0C05B6
			public const int imgWarning = 2131494326;

			// aapt resource value: 0x7F0C05B7
			public const int imgbAddNewPhoto = 2131494327;

			// aapt resource value: 0x7F0C05B8
			public const int includeNoData = 2131494328;

			// aapt resource value: 0x7F0C05B9
			public const int item_circle_color = 2131494329;

			// aapt resource value: 0x7F0C05BA
			public const int item_triangle_color = 2131494330;

			// aapt resource value: 0x7F0C05BB
			public const int ivCustomerInfoBackground = 2131494331;

			// aapt resource value: 0x7F0C05BC
			public const int ivCustomerInfoImage = 2131494332;

			// aapt resource value: 0x7F0C05BD
			public const int ivValue = 2131494333;

			// aapt resource value: 0x7F0C05BE
			public const int iv_Product_FavoriteIcon = 2131494334;

			// aapt resource value: 0x7F0C05BF
			public const int iv_ReportName_Icon = 2131494335;

			// aapt resource value: 0x7F0C05C0
			public const int iv_photo = 2131494336;

			// aapt resource value: 0x7F0C05C1
			public const int ivtfiTextViewTotals = 2131494337;

			// aapt resource value: 0x7F0C05C2
			public const int ivtiTextViewCategoryName = 2131494338;

			// aapt resource value: 0x7F0C05C3
			public const int ivtiTextViewTotals = 2131494339;

			// aapt resource value: 0x7F0C05C4
			public const int lay_Answers = 2131494340;

			// aapt resource value: 0x7F0C05C5
			public const int lbl_ReportName_Description = 2131494341;

			// aapt resource value: 0x7F0C05C6
			public const int lbl_ReportName_Title = 2131494342;

			// aapt resource value: 0x7F0C05C7
			public const int listitem_cash_collection_section_txvOpenItemAddress = 2131494343;

			// aapt resource value: 0x7F0C05C8
			public const int listitem_cash_collection_section_txvOpenItemDate = 2131494344;

			// aapt resource value: 0x7F0C05C9
			public const int listitem_cash_collection_section_txvOpenItemDaysDelay = 2131494345;

			// aapt resource value: 0x7F0C05CA
			public const int listitem_cash_collection_section_txvOpenItemDebtSum = 2131494346;

			// aapt resource value: 0x7F0C05CB
			public const int listitem_cash_collection_section_txvOpenItemNo = 2131494347;

			// aapt resource value: 0x7F0C05CC
			public const int listitem_cash_collection_section_vwOpenItemSeparator = 2131494348;

			// aapt resource value: 0x7F0C05CD
			public const int listitem_weekdaylistitem_llcontainer = 2131494349;

			// aapt resource value: 0x7F0C05CE
			public const int listitem_weekdaylistitem_text = 2131494350;

			// aapt resource value: 0x7F0C05CF
			public const int listitem_weekdaylistitem_title = 2131494351;

			// aapt resource value: 0x7F0C05D0
			public const int llCertificationGeneralRequirementsTitle = 2131494352;

			// aapt resource value: 0x7F0C05D1
			public const int llCustomer = 2131494353;

			// aapt resource value: 0x7F0C05D2
			public const int llCustomerActivitySurveyQuestions = 2131494354;

			// aapt resource value: 0x7F0C05D3
			public const int llCustomerTargetAddressParent = 2131494355;

			// aapt resource value: 0x7F0C05D4
			public const int llCustomerTargetParent = 2131494356;

			// aapt resource value: 0x7F0C05D5
			public const int llDataCarregamento = 2131494357;

			// aapt resource value: 0x7F0C05D6
			public const int llDateHeaders = 2131494358;

			// aapt resource value: 0x7F0C05D7
			public const int llFinalizeTsmActivity = 2131494359;

			// aapt resource value: 0x7F0C05D8
			public const int llGeneralRequirementSurveyQuestions = 2131494360;

			// aapt resource value: 0x7F0C05D9
			public const int llInfoContainer = 2131494361;

			// aapt resource value: 0x7F0C05DA
			public const int llInfoContainerChild = 2131494362;

			// aapt resource value: 0x7F0C05DB
			public const int llMessagesActivityNoData = 2131494363;

			// aapt resource value: 0x7F0C05DC
			public const int llRewards = 2131494364;

			// aapt resource value: 0x7F0C05DD
			public const int llRuleDetails = 2131494365;

			// aapt resource value: 0x7F0C05DE
			public const int llSwipeable = 2131494366;

			// aapt resource value: 0x7F0C05DF
			public const int llTaskApproveFragment = 2131494367;

			// aapt resource value: 0x7F0C05E0
			public const int llValues = 2131494368;

			// aapt resource value: 0x7F0C05E1
			public const int ll_activity_detail_member = 2131494369;

			// aapt resource value: 0x7F0C05E2
			public const int ll_activity_detail_subject = 2131494370;

			// aapt resource value: 0x7F0C05E3
			public const int lvwDetails = 2131494371;

			// aapt resource value: 0x7F0C05E4
			public const int menuBaseDelete = 2131494372;

			// aapt resource value: 0x7F0C05E5
			public const int menu_Report_Filter = 2131494373;

			// aapt resource value: 0x7F0C05E6
			public const int menu_item_add = 2131494374;

			// aapt resource value: 0x7F0C05E7
			public const int menu_item_filter = 2131494375;

			// aapt resource value: 0x7F0C05E8
			public const int menu_sv_search = 2131494376;

			// aapt resource value: 0x7F0C05E9
			public const int menu_topwindow_right_visit = 2131494377;

			// aapt resource value: 0x7F0C05EA
			public const int miDone = 2131494378;

			// aapt resource value: 0x7F0C05EB
			public const int miSave = 2131494379;

			// aapt resource value: 0x7F0C05EC
			public const int miSyncLog = 2131494380;

			// aapt resource value: 0x7F0C05ED
			public const int mniAdd = 2131494381;

			// aapt resource value: 0x7F0C05EE
			public const int mnuFilters = 2131494382;

			// aapt resource value: 0x7F0C05EF
			public const int mnuFinishDay = 2131494383;

			// aapt resource value: 0x7F0C05F0
			public const int mnuGetRecommendation = 2131494384;

			// aapt resource value: 0x7F0C05F1
			public const int mnuItmProductSearch = 2131494385;

			// aapt resource value: 0x7F0C05F2
			public const int mnuItmProductSortBy = 2131494386;

			// aapt resource value: 0x7F0C05F3
			public const int mnuPantrySearch = 2131494387;

			// aapt resource value: 0x7F0C05F4
			public const int mnuProductSearch = 2131494388;

			// aapt resource value: 0x7F0C05F5
			public const int mnuSearchCustomer = 2131494389;

			// aapt resource value: 0x7F0C05F6
			public const int mnuShChangeCustomerScreenToList = 2131494390;

			// aapt resource value: 0x7F0C05F7
			public const int mnuShChangeCustomerScreenToMap = 2131494391;

			// aapt resource value: 0x7F0C05F8
			public const int mnuSortResults = 2131494392;

			// aapt resource value: 0x7F0C05F9
			public const int mnuSvCustomerSearch = 2131494393;

			// aapt resource value: 0x7F0C05FA
			public const int mnuSvFilterData = 2131494394;

			// aapt resource value: 0x7F0C05FB
			public const int mnuUpdateCustomerStock = 2131494395;

			// aapt resource value: 0x7F0C05FC
			public const int optionsMenuAddNewTask = 2131494396;

			// aapt resource value: 0x7F0C05FD
			public const int pb_photo = 2131494397;

			// aapt resource value: 0x7F0C05FE
			public const int pfvOrderProductFilter = 2131494398;

			// aapt resource value: 0x7F0C05FF
			public const int plcFragmentContainer = 2131494399;

			// aapt resource value: 0x7F0C0600
			public const int prg_activty_detail_complete = 2131494400;

			// aapt resource value: 0x7F0C0601
			public const int rbSpecificDaysOfWeek = 2131494401;

			// aapt resource value: 0x7F0C0602
			public const int rcvAepSurvey = 2131494402;

			// aapt resource value: 0x7F0C0603
			public const int rcvAfterPhotos = 2131494403;

			// aapt resource value: 0x7F0C0604
			public const int rcvAuditDetailList = 2131494404;

			// aapt resource value: 0x7F0C0605
			public const int rcvBeforePhotos = 2131494405;

			// aapt resource value: 0x7F0C0606
			public const int rcvCashCollectionCustomer = 2131494406;

			// aapt resource value: 0x7F0C0607
			public const int rcvDashboardItem = 2131494407;

			// aapt resource value: 0x7F0C0608
			public const int rcvDates = 2131494408;

			// aapt resource value: 0x7F0C0609
			public const int rcvDialogOrderContract = 2131494409;

			// aapt resource value: 0x7F0C060A
			public const int rcvEquipmentList = 2131494410;

			// aapt resource value: 0x7F0C060B
			public const int rcvMessagesActivityMessages = 2131494411;

			// aapt resource value: 0x7F0C060C
			public const int rcvOrderCustomerBalanceProduct = 2131494412;

			// aapt resource value: 0x7F0C060D
			public const int rcvRequests = 2131494413;

			// aapt resource value: 0x7F0C060E
			public const int rcvSendResult = 2131494414;

			// aapt resource value: 0x7F0C060F
			public const int rcvTsmActivityCustomerList = 2131494415;

			// aapt resource value: 0x7F0C0610
			public const int rcv_Report = 2131494416;

			// aapt resource value: 0x7F0C0611
			public const int rcv_ReportInfo = 2131494417;

			// aapt resource value: 0x7F0C0612
			public const int rcv_ReportList = 2131494418;

			// aapt resource value: 0x7F0C0613
			public const int rcv_activity_detail_team_members = 2131494419;

			// aapt resource value: 0x7F0C0614
			public const int rcv_report_item_photos = 2131494420;

			// aapt resource value: 0x7F0C0615
			public const int rcv_surveyanswers = 2131494421;

			// aapt resource value: 0x7F0C0616
			public const int recyclerViewLeft = 2131494422;

			// aapt resource value: 0x7F0C0617
			public const int recyclerViewList = 2131494423;

			// aapt resource value: 0x7F0C0618
			public const int regular_dialog_tv_title = 2131494424;

			// aapt resource value: 0x7F0C0619
			public const int report_info_item_content = 2131494425;

			// aapt resource value: 0x7F0C061A
			public const int report_info_item_label = 2131494426;

			// aapt resource value: 0x7F0C061B
			public const int report_item_root = 2131494427;

			// aapt resource value: 0x7F0C061C
			public const int rgMode = 2131494428;

			// aapt resource value: 0x7F0C061D
			public const int rg_Answers = 2131494429;

			// aapt resource value: 0x7F0C061E
			public const int routes_activity_location_rcv_locations = 2131494430;

			// aapt resource value: 0x7F0C061F
			public const int rvAnswerPhotos = 2131494431;

			// aapt resource value: 0x7F0C0620
			public const int sales_history_activity_rb_group_date = 2131494432;

			// aapt resource value: 0x7F0C0621
			public const int sales_history_activity_rb_unit_kg = 2131494433;

			// aapt resource value: 0x7F0C0622
			public const int sales_history_activity_rb_unit_rc = 2131494434;

			// aapt resource value: 0x7F0C0623
			public const int sales_history_activity_rb_unit_rub = 2131494435;

			// aapt resource value: 0x7F0C0624
			public const int sales_history_activity_rb_unit_un = 2131494436;

			// aapt resource value: 0x7F0C0625
			public const int sales_history_activity_rcv_sales_history_items = 2131494437;

			// aapt resource value: 0x7F0C0626
			public const int sales_history_activity_rg_group_types = 2131494438;

			// aapt resource value: 0x7F0C0627
			public const int sales_history_activity_rg_unit_types = 2131494439;

			// aapt resource value: 0x7F0C0628
			public const int save_picture = 2131494440;

			// aapt resource value: 0x7F0C0629
			public const int share_picture = 2131494441;

			// aapt resource value: 0x7F0C062A
			public const int spTaskType = 2131494442;

			// aapt resource value: 0x7F0C062B
			public const int spinner = 2131494443;

			// aapt resource value: 0x7F0C062C
			public const int spinnerEquipmentAnswer = 2131494444;

			// aapt resource value: 0x7F0C062D
			public const int spnBusiness = 2131494445;

			// aapt resource value: 0x7F0C062E
			public const int spnCustomerList = 2131494446;

			// aapt resource value: 0x7F0C062F
			public const int spnPhotoType = 2131494447;

			// aapt resource value: 0x7F0C0630
			public const int svw_Main = 2131494448;

			// aapt resource value: 0x7F0C0631
			public const int task_detail_acitivty_btn_edit_task = 2131494449;

			// aapt resource value: 0x7F0C0632
			public const int task_detail_acitivty_btn_execute_task = 2131494450;

			// aapt resource value: 0x7F0C0633
			public const int task_detail_activity_fl_holder = 2131494451;

			// aapt resource value: 0x7F0C0634
			public const int task_detail_activity_tv_date = 2131494452;

			// aapt resource value: 0x7F0C0635
			public const int task_detail_activity_tv_execution_status = 2131494453;

			// aapt resource value: 0x7F0C0636
			public const int task_list_activity_rb_group_completed = 2131494454;

			// aapt resource value: 0x7F0C0637
			public const int task_list_activity_rb_group_confirmed = 2131494455;

			// aapt resource value: 0x7F0C0638
			public const int task_list_activity_rb_group_new = 2131494456;

			// aapt resource value: 0x7F0C0639
			public const int task_list_activity_rcv_tasks = 2131494457;

			// aapt resource value: 0x7F0C063A
			public const int task_list_activity_rg_group_task_type = 2131494458;

			// aapt resource value: 0x7F0C063B
			public const int taskitemTextViewCompletedBy = 2131494459;

			// aapt resource value: 0x7F0C063C
			public const int taskitemTextViewCompletionDate = 2131494460;

			// aapt resource value: 0x7F0C063D
			public const int taskitemTextViewConfirmBy = 2131494461;

			// aapt resource value: 0x7F0C063E
			public const int taskitemTextViewConfirmationDate = 2131494462;

			// aapt resource value: 0x7F0C063F
			public const int taskitemTextViewCreatedBy = 2131494463;

			// aapt resource value: 0x7F0C0640
			public const int taskitemTextViewCreationDate = 2131494464;

			// aapt resource value: 0x7F0C0641
			public const int taskitemTextViewCustomer = 2131494465;

			// aapt resource value: 0x7F0C0642
			public const int taskitemTextViewTaskAddress = 2131494466;

			// aapt resource value: 0x7F0C0643
			public const int taskitemTextViewTaskDateDay = 2131494467;

			// aapt resource value: 0x7F0C0644
			public const int taskitemTextViewTaskDateMonth = 2131494468;

			// aapt resource value: 0x7F0C0645
			public const int taskitemTextViewTaskDescription = 2131494469;

			// aapt resource value: 0x7F0C0646
			public const int taskitemTextViewTaskTitle = 2131494470;

			// aapt resource value: 0x7F0C0647
			public const int taskitemTextViewTaskType = 2131494471;

			// aapt resource value: 0x7F0C0648
			public const int taskitemTextViewType = 2131494472;

			// aapt resource value: 0x7F0C0649
			public const int taskitemlinearLayoutCompletedBy = 2131494473;

			// aapt resource value: 0x7F0C064A
			public const int taskitemlinearLayoutCompletionDate = 2131494474;

			// aapt resource value: 0x7F0C064B
			public const int taskitemlinearLayoutConfirmBy = 2131494475;

			// aapt resource value: 0x7F0C064C
			public const int taskitemlinearLayoutConfirmationDate = 2131494476;

			// aapt resource value: 0x7F0C064D
			public const int taskitemlinearLayoutCreatedBy = 2131494477;

			// aapt resource value: 0x7F0C064E
			public const int taskitemlinearLayoutCreationDate = 2131494478;

			// aapt resource value: 0x7F0C064F
			public const int textViewAepCategory = 2131494479;

			// aapt resource value: 0x7F0C0650
			public const int textViewAepEquipmentCategory = 2131494480;

			// aapt resource value: 0x7F0C0651
			public const int textViewAepEquipmentName = 2131494481;

			// aapt resource value: 0x7F0C0652
			public const int textViewAepEquipmentPosition = 2131494482;

			// aapt resource value: 0x7F0C0653
			public const int textViewAepEquipmentSize = 2131494483;

			// aapt resource value: 0x7F0C0654
			public const int textViewAepEquipmentStartEndDate = 2131494484;

			// aapt resource value: 0x7F0C0655
			public const int textViewAepName = 2131494485;

			// aapt resource value: 0x7F0C0656
			public const int textViewAepProductId = 2131494486;

			// aapt resource value: 0x7F0C0657
			public const int textViewAepProductName = 2131494487;

			// aapt resource value: 0x7F0C0658
			public const int textViewAepSapEquipmentId = 2131494488;

			// aapt resource value: 0x7F0C0659
			public const int textViewAepStartEndDate = 2131494489;

			// aapt resource value: 0x7F0C065A
			public const int textViewBadge = 2131494490;

			// aapt resource value: 0x7F0C065B
			public const int textViewDay = 2131494491;

			// aapt resource value: 0x7F0C065C
			public const int textViewEquipmentCategory = 2131494492;

			// aapt resource value: 0x7F0C065D
			public const int textViewEquipmentDateFromTo = 2131494493;

			// aapt resource value: 0x7F0C065E
			public const int textViewEquipmentListHeader = 2131494494;

			// aapt resource value: 0x7F0C065F
			public const int textViewEquipmentName = 2131494495;

			// aapt resource value: 0x7F0C0660
			public const int textViewEquipmentPosition = 2131494496;

			// aapt resource value: 0x7F0C0661
			public const int textViewHeader = 2131494497;

			// aapt resource value: 0x7F0C0662
			public const int textViewMessage = 2131494498;

			// aapt resource value: 0x7F0C0663
			public const int textViewUnreadMessage = 2131494499;

			// aapt resource value: 0x7F0C0664
			public const int text_view_driver = 2131494500;

			// aapt resource value: 0x7F0C0665
			public const int text_view_next_planned_visit = 2131494501;

			// aapt resource value: 0x7F0C0666
			public const int text_view_planogram_list_header = 2131494502;

			// aapt resource value: 0x7F0C0667
			public const int text_view_planogram_name = 2131494503;

			// aapt resource value: 0x7F0C0668
			public const int text_view_planogram_name_date = 2131494504;

			// aapt resource value: 0x7F0C0669
			public const int text_view_planogram_name_title = 2131494505;

			// aapt resource value: 0x7F0C066A
			public const int text_view_route = 2131494506;

			// aapt resource value: 0x7F0C066B
			public const int text_view_sales_history_footer_total = 2131494507;

			// aapt resource value: 0x7F0C066C
			public const int text_view_sales_history_header_title = 2131494508;

			// aapt resource value: 0x7F0C066D
			public const int text_view_sales_history_title = 2131494509;

			// aapt resource value: 0x7F0C066E
			public const int text_view_sales_history_value = 2131494510;

			// aapt resource value: 0x7F0C066F
			public const int text_view_schedule = 2131494511;

			// aapt resource value: 0x7F0C0670
			public const int tpPicker = 2131494512;

			// aapt resource value: 0x7F0C0671
			public const int tvAddTaskPhotoPhoto = 2131494513;

			// aapt resource value: 0x7F0C0672
			public const int tvCaption = 2131494514;

			// aapt resource value: 0x7F0C0673
			public const int tvCode = 2131494515;

			// aapt resource value: 0x7F0C0674
			public const int tvCreditExposureDueDays = 2131494516;

			// aapt resource value: 0x7F0C0675
			public const int tvDescription = 2131494517;

			// aapt resource value: 0x7F0C0676
			public const int tvDueDateText = 2131494518;

			// aapt resource value: 0x7F0C0677
			public const int tvHeader = 2131494519;

			// aapt resource value: 0x7F0C0678
			public const int tvInstalledHeader = 2131494520;

			// aapt resource value: 0x7F0C0679
			public const int tvNameHeader = 2131494521;

			// aapt resource value: 0x7F0C067A
			public const int tvPercentNum = 2131494522;

			// aapt resource value: 0x7F0C067B
			public const int tvPointsNum = 2131494523;

			// aapt resource value: 0x7F0C067C
			public const int tvPriceListTypeCreditLimit = 2131494524;

			// aapt resource value: 0x7F0C067D
			public const int tvQestionCRAnswer = 2131494525;

			// aapt resource value: 0x7F0C067E
			public const int tvQuestionGroupName = 2131494526;

			// aapt resource value: 0x7F0C067F
			public const int tvRequestStus = 2131494527;

			// aapt resource value: 0x7F0C0680
			public const int tvRewardDetail = 2131494528;

			// aapt resource value: 0x7F0C0681
			public const int tvRuleDetail = 2131494529;

			// aapt resource value: 0x7F0C0682
			public const int tvRuleName = 2131494530;

			// aapt resource value: 0x7F0C0683
			public const int tvStrongSkillDeadline = 2131494531;

			// aapt resource value: 0x7F0C0684
			public const int tvStrongSkillValue = 2131494532;

			// aapt resource value: 0x7F0C0685
			public const int tvSurveyQuestion = 2131494533;

			// aapt resource value: 0x7F0C0686
			public const int tvSurveyTitle = 2131494534;

			// aapt resource value: 0x7F0C0687
			public const int tvTitleReward = 2131494535;

			// aapt resource value: 0x7F0C0688
			public const int tvTitleRuleDetail = 2131494536;

			// aapt resource value: 0x7F0C0689
			public const int tvValue = 2131494537;

			// aapt resource value: 0x7F0C068A
			public const int tvVisitCount = 2131494538;

			// aapt resource value: 0x7F0C068B
			public const int tv_activity_detail_day = 2131494539;

			// aapt resource value: 0x7F0C068C
			public const int tv_activity_detail_description = 2131494540;

			// aapt resource value: 0x7F0C068D
			public const int tv_activity_detail_month = 2131494541;

			// aapt resource value: 0x7F0C068E
			public const int tv_activity_detail_status = 2131494542;

			// aapt resource value: 0x7F0C068F
			public const int tv_activity_detail_subject = 2131494543;

			// aapt resource value: 0x7F0C0690
			public const int tv_activity_detail_title = 2131494544;

			// aapt resource value: 0x7F0C0691
			public const int tv_report_item_date_day = 2131494545;

			// aapt resource value: 0x7F0C0692
			public const int tv_report_item_date_month = 2131494546;

			// aapt resource value: 0x7F0C0693
			public const int tv_report_item_date_name = 2131494547;

			// aapt resource value: 0x7F0C0694
			public const int tv_report_item_driver_name = 2131494548;

			// aapt resource value: 0x7F0C0695
			public const int tv_report_item_driver_reserved = 2131494549;

			// aapt resource value: 0x7F0C0696
			public const int tv_report_item_driver_role = 2131494550;

			// aapt resource value: 0x7F0C0697
			public const int tv_report_item_in_store_time = 2131494551;

			// aapt resource value: 0x7F0C0698
			public const int tv_report_item_question = 2131494552;

			// aapt resource value: 0x7F0C0699
			public const int tv_report_item_survey = 2131494553;

			// aapt resource value: 0x7F0C069A
			public const int tv_report_item_visit_end = 2131494554;

			// aapt resource value: 0x7F0C069B
			public const int tv_report_item_visit_start = 2131494555;

			// aapt resource value: 0x7F0C069C
			public const int tv_report_item_visit_status_type = 2131494556;

			// aapt resource value: 0x7F0C069D
			public const int tv_toel_name = 2131494557;

			// aapt resource value: 0x7F0C069E
			public const int tv_toel_order = 2131494558;

			// aapt resource value: 0x7F0C069F
			public const int tv_toel_stock = 2131494559;

			// aapt resource value: 0x7F0C06A0
			public const int tvwComment = 2131494560;

			// aapt resource value: 0x7F0C06A1
			public const int tvwDateRangeViewFrom = 2131494561;

			// aapt resource value: 0x7F0C06A2
			public const int tvwDateRangeViewTitle = 2131494562;

			// aapt resource value: 0x7F0C06A3
			public const int tvwDateRangeViewTo = 2131494563;

			// aapt resource value: 0x7F0C06A4
			public const int tvwPrimary = 2131494564;

			// aapt resource value: 0x7F0C06A5
			public const int tvwSecondary = 2131494565;

			// aapt resource value: 0x7F0C06A6
			public const int txtBusinessCategory = 2131494566;

			// aapt resource value: 0x7F0C06A7
			public const int txtCustomerChannel = 2131494567;

			// aapt resource value: 0x7F0C06A8
			public const int txtCustomerTitle = 2131494568;

			// aapt resource value: 0x7F0C06A9
			public const int txtInventory = 2131494569;

			// aapt resource value: 0x7F0C06AA
			public const int txtNotes = 2131494570;

			// aapt resource value: 0x7F0C06AB
			public const int txtVisitTimer = 2131494571;

			// aapt resource value: 0x7F0C06AC
			public const int txvCustomerInfoAddress = 2131494572;

			// aapt resource value: 0x7F0C06AD
			public const int txvCustomerInfoBalance = 2131494573;

			// aapt resource value: 0x7F0C06AE
			public const int txvCustomerInfoChannel = 2131494574;

			// aapt resource value: 0x7F0C06AF
			public const int txvCustomerInfoIdCustomer = 2131494575;

			// aapt resource value: 0x7F0C06B0
			public const int txvCustomerInfoSignboard = 2131494576;

			// aapt resource value: 0x7F0C06B1
			public const int txvHelpDebit = 2131494577;

			// aapt resource value: 0x7F0C06B2
			public const int txvPromotion = 2131494578;

			// aapt resource value: 0x7F0C06B3
			public const int txvPromotionAmount = 2131494579;

			// aapt resource value: 0x7F0C06B4
			public const int txvPromotionRate = 2131494580;

			// aapt resource value: 0x7F0C06B5
			public const int txv_Common_Date = 2131494581;

			// aapt resource value: 0x7F0C06B6
			public const int txv_Common_Title = 2131494582;

			// aapt resource value: 0x7F0C06B7
			public const int txv_Odf_Order = 2131494583;

			// aapt resource value: 0x7F0C06B8
			public const int txv_Odf_Quantity1 = 2131494584;

			// aapt resource value: 0x7F0C06B9
			public const int txv_Odf_Stock = 2131494585;

			// aapt resource value: 0x7F0C06BA
			public const int txv_Odf_Unit = 2131494586;

			// aapt resource value: 0x7F0C06BB
			public const int txv_Product_Name = 2131494587;

			// aapt resource value: 0x7F0C06BC
			public const int txv_Product_No = 2131494588;

			// aapt resource value: 0x7F0C06BD
			public const int vwHeaderLine = 2131494589;

			// aapt resource value: 0x7F0C06BE
			public const int warning = 2131494590;

			// aapt resource value: 0x7F0C06BF
			public const int wdiTextViewDay = 2131494591;

			// aapt resource value: 0x7F0C06C0
			public const int wvAepInfoSummary = 2131494592;

			// aapt resource value: 0x7F0C06C1
			public const int googleMapView = 2131494593;
		}
	}
}
#pragma warning restore 1591
