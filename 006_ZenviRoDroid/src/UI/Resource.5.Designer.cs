#pragma warning disable 1591

namespace ZenviRo.Droid {
	public partial class Resource {
		
		public partial class String {
			public const int AboutActivity_AboutText = 2131296370;
			
			public const int AboutActivity_Title = 2131296371;
			
			public const int AccountingHistoryActivity_Amount = 2131296372;
			
			public const int AccountingHistoryActivity_Blocked = 2131296373;
			
			public const int AccountingHistoryActivity_Category = 2131296374;
			
			public const int AccountingHistoryActivity_ContractDebt = 2131296375;
			
			public const int AccountingHistoryActivity_ContractOverdue = 2131296376;
			
			public const int AccountingHistoryActivity_Credit = 2131296377;
			
			public const int AccountingHistoryActivity_Date = 2131296378;
			
			public const int AccountingHistoryActivity_Debt = 2131296379;
			
			public const int AccountingHistoryActivity_Delay = 2131296380;
			
			public const int AccountingHistoryActivity_Depleted = 2131296381;
			
			public const int AccountingHistoryActivity_DocNo = 2131296382;
			
			public const int AccountingHistoryActivity_No = 2131296383;
			
			public const int AccountingHistoryActivity_Overdue = 2131296384;
			
			public const int AccountingHistoryActivity_PayerErpCode = 2131296385;
			
			public const int AccountingHistoryActivity_Period = 2131296386;
			
			public const int AccountingHistoryActivity_PriceType = 2131296387;
			
			public const int AccountingHistoryActivity_ShowOnlyDelayed = 2131296388;
			
			public const int AccountingHistoryActivity_Title = 2131296389;
			
			public const int AccountingHistoryActivity_TotalDebt = 2131296390;
			
			public const int AccountingHistoryActivity_TotalOverdue = 2131296391;
			
			public const int AccountingHistoryListDetailHeaderLayout_AccountingHistoryBlocked = 2131296392;
			
			public const int AccountingHistoryListDetailHeaderLayout_AccountingHistoryDelay = 2131296393;
			
			public const int AccountingHistoryListDetailHeaderLayout_Adress = 2131296394;
			
			public const int AccountingHistoryListDetailHeaderLayout_Category = 2131296395;
			
			public const int AccountingHistoryListDetailHeaderLayout_CategoryHeader = 2131296396;
			
			public const int AccountingHistoryListDetailHeaderLayout_CustomerIdAndName = 2131296397;
			
			public const int AccountingHistoryListDetailHeaderLayout_DriverName_1 = 2131296398;
			
			public const int AccountingHistoryListDetailHeaderLayout_PriceType_1 = 2131296399;
			
			public const int ActivityCommentDialog_Title = 2131296400;
			
			public const int ActivityCommentDialog_Clear = 2131296401;
			
			public const int ActivityDetailsActivity_ActivityDetailDescription = 2131296402;
			
			public const int ActivityDetailsActivity_ActivityDetailMemberName = 2131296403;
			
			public const int ActivityDetailsActivity_ActivityDetailStatus = 2131296404;
			
			public const int ActivityDetailsActivity_ActivityDetailSubject = 2131296405;
			
			public const int ActivityDetailsActivity_ActivityDetailTitle = 2131296406;
			
			public const int ActivityDetailsActivity_Complete = 2131296407;
			
			public const int ActivityDetailsActivity_Delete = 2131296408;
			
			public const int ActivityDetailsActivity_DeleteAlert = 2131296409;
			
			public const int ActivityDetailsActivity_Edit = 2131296410;
			
			public const int ActivityDetailsActivity_ListDescription = 2131296411;
			
			public const int ActivityDetailsActivity_ListTitle = 2131296412;
			
			public const int ActivityDetailsActivity_Member = 2131296413;
			
			public const int ActivityDetailsActivity_Title = 2131296414;
			
			public const int ActivityFinalizeActivity_Title = 2131296415;
			
			public const int ActivityFinalizeActivity_AddComment = 2131296417;
			
			public const int ActivityFinalizeActivity_ShowDetails = 2131296416;
			
			public const int ActivityFinalizeDetailActivity_Title = 2131296418;
			
			public const int AddNewActivityActivity_PleaseSpecifyCustomerActivitySurvey = 2131297743;
			
			public const int AddNewActivityActivity_PleaseSpecifyGeneralRequirementSurvey = 2131297742;
			
			public const int AddNewActivity_Activity_End_Date = 2131296419;
			
			public const int AddNewActivity_Activity_Start_Date = 2131296420;
			
			public const int AddNewActivity_CrPerformance = 2131296422;
			
			public const int AddNewActivity_Create = 2131296421;
			
			public const int AddNewActivity_Date = 2131296423;
			
			public const int AddNewActivity_Description = 2131296424;
			
			public const int AddNewActivity_Edit = 2131296425;
			
			public const int AddNewActivity_EmployerAssessment = 2131296426;
			
			public const int AddNewActivity_HealthAndSecurity = 2131296427;
			
			public const int AddNewActivity_Mode = 2131296428;
			
			public const int AddNewActivity_Recurrent = 2131296429;
			
			public const int AddNewActivity_Save_Certification_Date_Error = 2131296430;
			
			public const int AddNewActivity_Select_Activity_Subject = 2131296431;
			
			public const int AddNewActivity_Select_Activity_Type = 2131296432;
			
			public const int AddNewActivity_Select_Certification_Type = 2131296433;
			
			public const int AddNewActivity_Select_CrPerformance_Survey = 2131296434;
			
			public const int AddNewActivity_Select_Customer_Activity_Survey = 2131296435;
			
			public const int AddNewActivity_Select_EmployerAssessment_Survey = 2131296436;
			
			public const int AddNewActivity_Select_General_Requirement_Survey = 2131296437;
			
			public const int AddNewActivity_Select_HealthAndSecurity_Survey = 2131296438;
			
			public const int AddNewActivity_Select_Team_Member = 2131296439;
			
			public const int AddNewActivity_Standart = 2131296441;
			
			public const int AddNewActivity_SelectTeamMember = 2131296440;
			
			public const int AddNewActivity_TeamMembers = 2131296442;
			
			public const int AddNewActivity_Title = 2131296443;
			
			public const int AddNewActivity_TypeSelectionError = 2131296444;
			
			public const int AddNewActivity_WeekDaySelectionDateRangeError = 2131296445;
			
			public const int AddNewActivity_WeekDaySelectionEmptyError = 2131296446;
			
			public const int AddNewTaskActivity_AddTaskPhoto = 2131296447;
			
			public const int AddNewTaskActivity_CreateNewTask = 2131296448;
			
			public const int AddNewTaskActivity_Customer = 2131296449;
			
			public const int AddNewTaskActivity_Deadline = 2131296450;
			
			public const int AddNewTaskActivity_DeadlineTitle = 2131296451;
			
			public const int AddNewTaskActivity_EditTitle = 2131296452;
			
			public const int AddNewTaskActivity_EnterDescription = 2131296453;
			
			public const int AddNewTaskActivity_EnterTaskName = 2131296454;
			
			public const int AddNewTaskActivity_PhotoMandatory = 2131296455;
			
			public const int AddNewTaskActivity_TaskCreatedMessage = 2131296456;
			
			public const int AddNewTaskActivity_TaskType = 2131296457;
			
			public const int AddNewTaskActivity_Title = 2131296458;
			
			public const int AddNewTaskPhotoDetailActivity_DeleteConfirmation = 2131296459;
			
			public const int AddNewTaskPhotoDetailActivity_ExitConfirmation = 2131296460;
			
			public const int AddNewTaskPhotoDetailActivity_Title = 2131296461;
			
			public const int AepDetailActivity_Equipment = 2131296462;
			
			public const int AepDetailActivity_Info = 2131296463;
			
			public const int AepDetailActivity_Planogram = 2131296464;
			
			public const int AepDetailActivity_Products = 2131296465;
			
			public const int AepDetailActivity_Title = 2131296466;
			
			public const int AepDetailEquipmentFragment_Category = 2131296467;
			
			public const int AepDetailEquipmentFragment_EquipmentName = 2131296468;
			
			public const int AepDetailEquipmentFragment_EquipmentSize = 2131296469;
			
			public const int AepDetailEquipmentFragment_Position = 2131296470;
			
			public const int AepDetailEquipmentFragment_SapEquipmentId = 2131296471;
			
			public const int AepDetailEquipmentFragment_StartEndDate = 2131296472;
			
			public const int AepDetailProductsFragment_TradeItemId = 2131296473;
			
			public const int AepDetailProductsFragment_TradeItemName = 2131296474;
			
			public const int AepListActivity_AepName = 2131296475;
			
			public const int AepListActivity_StartEndDate = 2131296476;
			
			public const int AepListActivity_Title = 2131296477;
			
			public const int AepProductsActivity_AllQuantity = 2131296478;
			
			public const int AepProductsActivity_Brand = 2131296479;
			
			public const int AepProductsActivity_Category = 2131296480;
			
			public const int AepProductsActivity_Distributed = 2131296481;
			
			public const int AepProductsActivity_DistributedText = 2131296482;
			
			public const int AepProductsActivity_Focus = 2131296483;
			
			public const int AepProductsActivity_Ooc = 2131296484;
			
			public const int AepProductsActivity_OutOfCommunication = 2131296485;
			
			public const int AepProductsActivity_Package = 2131296486;
			
			public const int AepProductsActivity_Promo = 2131296487;
			
			public const int AepProductsActivity_PromoPrice = 2131296488;
			
			public const int AepProductsActivity_PromoPriceItem = 2131296489;
			
			public const int AepProductsActivity_Quantity = 2131296490;
			
			public const int AepProductsActivity_Size = 2131296491;
			
			public const int AepProductsActivity_Subbrand = 2131296492;
			
			public const int AepProductsActivity_SubGroup = 2131296493;
			
			public const int AepProductsActivity_Title = 2131296494;
			
			public const int After_Button_Title = 2131296495;
			
			public const int AgentOperationRouteSummaryWidget_CustomerCount = 2131296496;
			
			public const int AgentOperationRouteSummaryWidget_Title = 2131296497;
			
			public const int AgentOperationRouteSummaryWidget_Visit = 2131296498;
			
			public const int AgentOperationRouteSummaryWidget_VisitSuccess = 2131296499;
			
			public const int ApplicationName = 2131296500;
			
			public const int AuditCustomerFilterDialog_cbCompletedAuditsTitle = 2131296501;
			
			public const int AuditCustomerFilterDialog_cbCompletedTasksTitle = 2131296502;
			
			public const int AuditCustomerFilterDialog_Clear = 2131296503;
			
			public const int AuditCustomerFilterDialog_CR = 2131296504;
			
			public const int AuditCustomerFilterDialog_CustomerList = 2131296505;
			
			public const int AuditCustomerFilterDialog_OK = 2131296506;
			
			public const int AuditCustomerFilterDialog_SHierarchy = 2131296507;
			
			public const int AuditCustomerFilterDialog_VisitListDate = 2131296508;
			
			public const int AuditCustomerFilterDialog_YHierarchy = 2131296509;
			
			public const int AuditCustomerFilterDialogTitle = 2131296510;
			
			public const int AuditManagerActivity_Continue = 2131296511;
			
			public const int AuditManagerActivity_Finish = 2131296512;
			
			public const int AuditManagerActivity_Start = 2131296513;
			
			public const int AuditManagerActivity_Title = 2131296514;
			
			public const int BarcodeScanner_Info = 2131296515;
			
			public const int BarcodeScanner_Info2 = 2131296516;
			
			public const int BaseFragment_ASM_Push = 2131296517;
			
			public const int BaseFragment_CompanySelection = 2131296518;
			
			public const int BaseFragment_DataSyncRequired = 2131296519;
			
			public const int BaseFragment_InvalidOperation = 2131296520;
			
			public const int BaseFragment_MemOrderNotAvailableForDirectUser = 2131296521;
			
			public const int BaseFragment_Ongoing_Past_Finish_Warning = 2131296522;
			
			public const int BaseFragment_Postponed_Visit_Be_Continue = 2131296523;
			
			public const int BaseFragment_ReturnOrdersFromCustomer = 2131296524;
			
			public const int BaseFragment_ReturnTypeSelection = 2131296525;
			
			public const int BaseFragment_ReturnWaybillsFromCustomer = 2131296526;
			
			public const int BaseFragment_Standard_Order = 2131296527;
			
			public const int BaseFragment_UncompletedTaskCancelation = 2131296528;
			
			public const int BaseFragment_UncompletedTaskCanceled = 2131296529;
			
			public const int BaseFragment_UncompletedTaskCanceledError = 2131296530;
			
			public const int Before_Button_PhotoType = 2131296531;
			
			public const int Before_Button_Title = 2131296532;
			
			public const int CalendarActivity_CustomCalendarLayout_rbDaily = 2131296533;
			
			public const int CalendarActivity_CustomCalendarLayout_rbMonthly = 2131296534;
			
			public const int CalendarActivity_CustomCalendarLayout_rbWeekly = 2131296535;
			
			public const int CalendarActivity_Title = 2131296536;
			
			public const int CashCollectionActivity_Title = 2131296549;
			
			public const int CashCollectionActivity_Agent = 2131296537;
			
			public const int CashCollectionActivity_AmountReceived = 2131296538;
			
			public const int CashCollectionActivity_ApproveInformation = 2131296539;
			
			public const int CashCollectionActivity_Contract_Not_Set = 2131296540;
			
			public const int CashCollectionActivity_CreateCachOrderDocument = 2131296541;
			
			public const int CashCollectionActivity_Customer_Not_Set = 2131296542;
			
			public const int CashCollectionActivity_Deadline = 2131296543;
			
			public const int CashCollectionActivity_Debts = 2131296544;
			
			public const int CashCollectionActivity_DeliveryMan = 2131296545;
			
			public const int CashCollectionActivity_DifferentAmountConfirm = 2131296546;
			
			public const int CashCollectionActivity_SaveSuccess = 2131296547;
			
			public const int CashCollectionActivity_Select_One_Open_Item = 2131296548;
			
			public const int CashCollectionActivityOpenItemSection_Address = 2131296550;
			
			public const int CashCollectionActivityOpenItemSection_Date = 2131296551;
			
			public const int CashCollectionActivityOpenItemSection_DaysDelay = 2131296552;
			
			public const int CashCollectionActivityOpenItemSection_No = 2131296553;
			
			public const int CashCollectionActivityOpenItemSection_SumOfDebts = 2131296554;
			
			public const int CashCollectionCustomerListActivity_All_Point_Of_Sales = 2131296555;
			
			public const int CashCollectionCustomerListActivity_By_Amount_Of_Debt = 2131296556;
			
			public const int CashCollectionCustomerListActivity_By_Date_Of_Postponement = 2131296557;
			
			public const int CashCollectionCustomerListActivity_By_Name = 2131296558;
			
			public const int CashCollectionCustomerListActivity_DebitForAll = 2131296559;
			
			public const int CashCollectionCustomerListActivity_Debt_And_Overdue = 2131296560;
			
			public const int CashCollectionCustomerListActivity_FilteringByDialogTitle = 2131296561;
			
			public const int CashCollectionCustomerListActivity_Linked_For_Today = 2131296562;
			
			public const int CashCollectionCustomerListActivity_SortingByDialogTitle = 2131296563;
			
			public const int CashCollectionCustomerListActivity_Title = 2131296564;
			
			public const int CashCollectionCustomerListAdapter_FilteredItemMessage = 2131296565;
			
			public const int CashCollectionCustomerListMenu_CashOrder = 2131296566;
			
			public const int CashCollectionCustomerListMenu_Filter = 2131296567;
			
			public const int CashCollectionCustomerListMenu_Search = 2131296568;
			
			public const int CashCollectionCustomerListMenu_Sort = 2131296569;
			
			public const int CashCollectionOpenItemDetailActivity_DebitForAll = 2131296570;
			
			public const int CashCollectionOpenItemDetailActivity_Title = 2131296571;
			
			public const int CashCollectionOpenItemDetailAdapter_Agent = 2131296572;
			
			public const int CashCollectionOpenItemDetailAdapter_Available_Correction = 2131296573;
			
			public const int CashCollectionOpenItemDetailAdapter_Contract = 2131296574;
			
			public const int CashCollectionOpenItemDetailAdapter_Customer = 2131296575;
			
			public const int CashCollectionOpenItemDetailAdapter_Customer_Delivery_Address = 2131296576;
			
			public const int CashCollectionOpenItemDetailAdapter_Days_Delay = 2131296577;
			
			public const int CashCollectionOpenItemDetailAdapter_Id = 2131296578;
			
			public const int CashCollectionOpenItemDetailAdapter_Invoice_Number = 2131296579;
			
			public const int CashCollectionOpenItemDetailAdapter_No = 2131296580;
			
			public const int CashCollectionOpenItemDetailAdapter_Order_Number = 2131296581;
			
			public const int CashCollectionOpenItemDetailAdapter_Shippnig_Date = 2131296582;
			
			public const int CashCollectionOpenItemDetailAdapter_The_Amount_Of_Debt = 2131296583;
			
			public const int CashCollectionOpenItemDetailAdapter_The_Amount_Of_Invoice = 2131296584;
			
			public const int CashCollectionOpenItemDetailAdapter_Yes = 2131296585;
			
			public const int CashCollectionSingleContractActivity_DebitForAll = 2131296586;
			
			public const int CashCollectionSingleContractActivity_Title = 2131296587;
			
			public const int CashCollectionSingleContractActivity_TotalDebitForAll = 2131296588;
			
			public const int CashCollectionSingleContractSection_CashOrderDocument = 2131296589;
			
			public const int CashCollectionSingleContractSection_DaysDelayed = 2131296590;
			
			public const int CashCollectionSingleContractSection_InvoiceAmount = 2131296591;
			
			public const int CashCollectionSingleContractSection_InvoiceDebt = 2131296592;
			
			public const int CashCollectionSingleContractSection_NumberDoc = 2131296593;
			
			public const int CashCollectionSingleContractSection_ShipmentDate = 2131296594;
			
			public const int CashOrderManager_NotEnoughMoney = 2131296316;
			
			public const int CashOrderReportActivity_Title = 2131296595;
			
			public const int CashOrderReportColumn_CashOrderDate = 2131296596;
			
			public const int CashOrderReportColumn_CashOrderOwner = 2131296597;
			
			public const int CashOrderReportColumn_Contract = 2131296598;
			
			public const int CashOrderReportColumn_Customer = 2131296599;
			
			public const int CashOrderReportColumn_PaidAmountSum = 2131296600;
			
			public const int CertificationActivity_ActivityTitle = 2131296601;
			
			public const int CertificationActivity_btnFinish = 2131296602;
			
			public const int CertificationActivity_CountOfCustomer = 2131296603;
			
			public const int CertificationActivity_CustomerVisits = 2131296604;
			
			public const int CertificationActivity_GeneralRequirements = 2131296605;
			
			public const int CertificationActivity_SaveConfirm = 2131296606;
			
			public const int CertificationActivity_Total = 2131296607;
			
			public const int CertificationCustomerActivity_ActivityTitle = 2131296608;
			
			public const int CertificationCustomerActivity_btnSave = 2131296609;
			
			public const int CertificationCustomerActivity_CurrentVisitScore = 2131296610;
			
			public const int CertificationCustomerActivity_CustomerActivity = 2131296611;
			
			public const int CertificationResultActivity_ActivityTitle = 2131296612;
			
			public const int CertificationResultActivity_AdvancedQuestions = 2131296613;
			
			public const int CertificationResultActivity_AllQuestions = 2131296614;
			
			public const int CertificationResultActivity_btnFinish = 2131296615;
			
			public const int CertificationResultActivity_CertificationDate = 2131296616;
			
			public const int CertificationResultActivity_CertifiedTeamMember = 2131296617;
			
			public const int CertificationResultActivity_Completed = 2131296618;
			
			public const int CertificationResultActivity_CouldntFinishActivityError = 2131296619;
			
			public const int CertificationResultActivity_CustomerActivity = 2131296620;
			
			public const int CertificationResultActivity_FactPoints = 2131296621;
			
			public const int CertificationResultActivity_GeneralRequirements = 2131296622;
			
			public const int CertificationResultActivity_NotCompleted = 2131296623;
			
			public const int CertificationResultActivity_QuestionName = 2131296624;
			
			public const int CertificationResultActivity_SaveConfirm = 2131296625;
			
			public const int CertificationResultActivity_SkillAssessment = 2131296626;
			
			public const int CertificationResultActivity_Status = 2131296627;
			
			public const int CertificationResultActivity_TotalFactPoints = 2131296628;
			
			public const int CertificationResultActivity_TotalMaxPoints = 2131296629;
			
			public const int CertificationResultActivity_VisitedCustomers = 2131296630;
			
			public const int Common_btnCancel = 2131296636;
			
			public const int Common_btnOk = 2131296637;
			
			public const int Common_btnPostpone = 2131296638;
			
			public const int Common_btnSave = 2131296639;
			
			public const int Common_btnUpdate = 2131296640;
			
			public const int Common_All = 2131296631;
			
			public const int Common_lblBrand = 2131296648;
			
			public const int Common_lblCategory = 2131296649;
			
			public const int Common_lblSize = 2131296650;
			
			public const int Common_AllDays = 2131296632;
			
			public const int Common_AppRestartRequired = 2131296633;
			
			public const int Common_Approve = 2131296634;
			
			public const int Common_Attention = 2131296635;
			
			public const int Common_ChangesNotSaved = 2131296641;
			
			public const int Common_CharacterLimitAlert = 2131296354;
			
			public const int Common_Comment = 2131296642;
			
			public const int Common_Confirm = 2131296353;
			
			public const int Common_Deadline = 2131296643;
			
			public const int Common_Error = 2131296644;
			
			public const int Common_FileNotFound = 2131296645;
			
			public const int Common_Finish = 2131296646;
			
			public const int Common_Info = 2131296647;
			
			public const int Common_Menu = 2131296651;
			
			public const int Common_NoData = 2131296652;
			
			public const int Common_NoGpsConnection = 2131296653;
			
			public const int Common_NoInternetConnection = 2131296654;
			
			public const int Common_NotDataToDisplay = 2131296655;
			
			public const int Common_NotFound = 2131296656;
			
			public const int Common_OnlyExistingProducts = 2131296657;
			
			public const int Common_Other = 2131296658;
			
			public const int Common_PleaseWait = 2131296659;
			
			public const int Common_SaveWarning = 2131296660;
			
			public const int Common_SelectADay = 2131296661;
			
			public const int Common_SelectItem = 2131296662;
			
			public const int Common_Settings = 2131296663;
			
			public const int Common_spnBrandPrompt = 2131296664;
			
			public const int Common_spnBrandSelectPrompt = 2131296665;
			
			public const int Common_spnCategoryPrompt = 2131296666;
			
			public const int Common_spnCategorySelectPrompt = 2131296667;
			
			public const int Common_spnSizePrompt = 2131296668;
			
			public const int Common_spnSizeSelectPrompt = 2131296669;
			
			public const int Common_Success = 2131296670;
			
			public const int Common_Today = 2131296671;
			
			public const int Common_UnderDevelopment = 2131296672;
			
			public const int Common_UnsavedChangesDiscarded = 2131296673;
			
			public const int Common_Warning = 2131296674;
			
			public const int CustomerBusinessCardWidget_CustomerInfo = 2131296675;
			
			public const int CustomerContactActivity_DeleteConfirmation = 2131296676;
			
			public const int CustomerContactActivity_Title = 2131296677;
			
			public const int CustomerContactDialog_Comment = 2131296678;
			
			public const int CustomerContactDialog_Create = 2131296679;
			
			public const int CustomerContactDialog_Edit = 2131296680;
			
			public const int CustomerContactDialog_PersonName = 2131296681;
			
			public const int CustomerContactDialog_Phone = 2131296682;
			
			public const int CustomerContactListItemLayout_Comment = 2131296683;
			
			public const int CustomerFilterDialog_AllDays = 2131296684;
			
			public const int CustomerFilterDialog_Barcode = 2131296685;
			
			public const int CustomerFilterDialog_Channel = 2131296686;
			
			public const int CustomerFilterDialog_ChannelGroup = 2131296687;
			
			public const int CustomerFilterDialog_Route = 2131296688;
			
			public const int CustomerFilterDialog_RouteDay = 2131296689;
			
			public const int CustomerFilterDialog_Rut_Day = 2131296690;
			
			public const int CustomerFilterDialog_Segment = 2131296691;
			
			public const int CustomerFilterDialog_SegmentCode = 2131296692;
			
			public const int CustomerFilterDialog_Sequence = 2131296693;
			
			public const int CustomerFilterDialog_Signboard = 2131296694;
			
			public const int CustomerFilterDialog_Tab_Filter = 2131296695;
			
			public const int CustomerFilterDialog_Tab_Ranking = 2131296696;
			
			public const int CustomerFilterDialog_TabTitleFilter = 2131296697;
			
			public const int CustomerFilterDialog_TabTitleSort = 2131296698;
			
			public const int CustomerInfoActivity_Abc = 2131296699;
			
			public const int CustomerInfoActivity_AccountingHistory = 2131296700;
			
			public const int CustomerInfoActivity_ActivityTitle = 2131296701;
			
			public const int CustomerInfoActivity_Address = 2131296702;
			
			public const int CustomerInfoActivity_AEPs = 2131296703;
			
			public const int CustomerInfoActivity_Already_Finished_Visit = 2131296704;
			
			public const int CustomerInfoActivity_BusinessInitiative = 2131296705;
			
			public const int CustomerInfoActivity_Changes_Not_Possible_Start_Unplanned_Visit = 2131296706;
			
			public const int CustomerInfoActivity_Channel = 2131296707;
			
			public const int CustomerInfoActivity_Checking_Location_Services = 2131296708;
			
			public const int CustomerInfoActivity_Classification = 2131296709;
			
			public const int CustomerInfoActivity_Contacts = 2131296710;
			
			public const int CustomerInfoActivity_CoordinateNotTakenWarning = 2131296711;
			
			public const int CustomerInfoActivity_CustomerId = 2131296712;
			
			public const int CustomerInfoActivity_CustomerNotes = 2131296713;
			
			public const int CustomerInfoActivity_CustomerPayerErpCode = 2131296714;
			
			public const int CustomerInfoActivity_CustomerSegments = 2131296715;
			
			public const int CustomerInfoActivity_DeliveryTime = 2131296716;
			
			public const int CustomerInfoActivity_Distance_Too_Far_Error = 2131296717;
			
			public const int CustomerInfoActivity_Edit = 2131296718;
			
			public const int CustomerInfoActivity_Edit_Visit_Data_or_Start_New_Unplanned_Visit = 2131296719;
			
			public const int CustomerInfoActivity_ExternalCustomerCode = 2131296720;
			
			public const int CustomerInfoActivity_Fake_GPS_Detect_Error = 2131296721;
			
			public const int CustomerInfoActivity_Finish_Visit_Date = 2131296722;
			
			public const int CustomerInfoActivity_Google_Play_Services_Not_Installed_Error = 2131296723;
			
			public const int CustomerInfoActivity_GPSEnableError = 2131296724;
			
			public const int CustomerInfoActivity_InternetOrGpsNeededWarning = 2131296725;
			
			public const int CustomerInfoActivity_IseScore = 2131296726;
			
			public const int CustomerInfoActivity_Location_Services_Not_Active_Error = 2131296727;
			
			public const int CustomerInfoActivity_Location_Warning_Title = 2131296728;
			
			public const int CustomerInfoActivity_Messages = 2131296729;
			
			public const int CustomerInfoActivity_MorningPlanning = 2131296730;
			
			public const int CustomerInfoActivity_No = 2131296731;
			
			public const int CustomerInfoActivity_Not_Seonal = 2131296732;
			
			public const int CustomerInfoActivity_OtherAttributes = 2131296733;
			
			public const int CustomerInfoActivity_Phone = 2131296734;
			
			public const int CustomerInfoActivity_Routes = 2131296735;
			
			public const int CustomerInfoActivity_SalesHistory = 2131296736;
			
			public const int CustomerInfoActivity_Seasonality = 2131296737;
			
			public const int CustomerInfoActivity_Segments = 2131296738;
			
			public const int CustomerInfoActivity_Seonal = 2131296739;
			
			public const int CustomerInfoActivity_SignBoard = 2131296740;
			
			public const int CustomerInfoActivity_Start_Unplanned_Visit = 2131296741;
			
			public const int CustomerInfoActivity_StartVisit = 2131296742;
			
			public const int CustomerInfoActivity_TakeOrderWithoutVisit = 2131296743;
			
			public const int CustomerInfoActivity_Task = 2131296744;
			
			public const int CustomerInfoActivity_Title = 2131296745;
			
			public const int CustomerInfoActivity_TSRCallRecurrence = 2131296746;
			
			public const int CustomerInfoActivity_TSRCallWeekday = 2131296747;
			
			public const int CustomerInfoActivity_TSRServiceMode = 2131296748;
			
			public const int CustomerInfoActivity_Virtual = 2131296749;
			
			public const int CustomerInfoActivity_Virtuality = 2131296750;
			
			public const int CustomerInfoActivity_WorkingHours = 2131296751;
			
			public const int CustomerInfoActivity_Yes = 2131296752;
			
			public const int CustomerInfoActivity_YHieararchy = 2131296753;
			
			public const int CustomerInfoActivity_Cannot_Open_Sent_Visit = 2131296754;
			
			public const int CustomerInfoFragment_Balance = 2131296755;
			
			public const int CustomerInfoMenu_Edit = 2131296756;
			
			public const int CustomerInventoryActivity_ASM_Push_Promotions = 2131296757;
			
			public const int CustomerInventoryActivity_SaveAlert = 2131296758;
			
			public const int CustomerInventoryActivity_Stardart_Order = 2131296759;
			
			public const int CustomerInventoryActivity_Title = 2131296760;
			
			public const int CustomerInventoryMenu_Search = 2131296761;
			
			public const int CustomerListActivity_SearchCustomer = 2131296762;
			
			public const int CustomerListActivity_Title = 2131296763;
			
			public const int CustomerListRecyclerItem_LblAdress = 2131296764;
			
			public const int CustomerListRecyclerItem_LblChannel = 2131296765;
			
			public const int CustomerListRecyclerItem_LblTitle = 2131296766;
			
			public const int CustomerListToolbarMenu_FinishDay = 2131296767;
			
			public const int CustomerListToolbarMenu_Search = 2131296768;
			
			public const int CustomerLocationActivity_CustomersLocation = 2131296769;
			
			public const int CustomerLocationActivity_LocationError = 2131296770;
			
			public const int CustomerLocationActivity_SaveAlert = 2131296771;
			
			public const int CustomerLocationActivity_Title = 2131296772;
			
			public const int CustomerNotesActivity_Note = 2131296773;
			
			public const int CustomerNotesActivity_NoteHint = 2131296774;
			
			public const int CustomerNotesActivity_Status = 2131296775;
			
			public const int CustomerNotesActivity_Title = 2131296776;
			
			public const int CustomerOperationBusinessCardWidgetMenu_ClearPhoto = 2131296777;
			
			public const int CustomerOperationBusinessCardWidgetMenu_SelectPhoto = 2131296778;
			
			public const int CustomerOperationBusinessCardWidgetMenu_TakePhoto = 2131296779;
			
			public const int CustomerSelectDialog_Clear = 2131296780;
			
			public const int CustomerSelectDialog_Filter = 2131296781;
			
			public const int CustomerSelectDialog_FilterCustomer = 2131296782;
			
			public const int CustomerSelectDialog_Title = 2131296783;
			
			public const int CustomerSummaryActivity_Title = 2131296784;
			
			public const int CustomerTelephone_MissingPhone = 2131296318;
			
			public const int CustomerUpdateRequestDetailActivity_ActivityTitle = 2131296785;
			
			public const int CustomerUpdateRequestDetailActivity_All = 2131296786;
			
			public const int CustomerUpdateRequestDetailActivity_Approve = 2131296787;
			
			public const int CustomerUpdateRequestDetailActivity_Confirmation_In_Process = 2131296788;
			
			public const int CustomerUpdateRequestDetailActivity_Confirmed = 2131296789;
			
			public const int CustomerUpdateRequestDetailActivity_Customer_Request_Confirmed = 2131296790;
			
			public const int CustomerUpdateRequestDetailActivity_Customer_Request_Declined = 2131296791;
			
			public const int CustomerUpdateRequestDetailActivity_Declined = 2131296792;
			
			public const int CustomerUpdateRequestDetailActivity_Edit = 2131296793;
			
			public const int CustomerUpdateRequestDetailActivity_Not_Seasonal = 2131296794;
			
			public const int CustomerUpdateRequestDetailActivity_Not_Virtual = 2131296795;
			
			public const int CustomerUpdateRequestDetailActivity_Reject = 2131296796;
			
			public const int CustomerUpdateRequestDetailActivity_Seasonal = 2131296797;
			
			public const int CustomerUpdateRequestDetailActivity_Virtual = 2131296798;
			
			public const int CustomerUpdateRequestListActivity_ActivityTitle = 2131296799;
			
			public const int CustomerUpdateRequestListActivity_ApprovalFilter = 2131296800;
			
			public const int CustomerUpdateRequestListAdapter_Confirmation_In_Process = 2131296801;
			
			public const int CustomerUpdateRequestListAdapter_Confirmed = 2131296802;
			
			public const int CustomerUpdateRequestListAdapter_Declined = 2131296803;
			
			public const int CustomerUpdateRequestListAdapter_None = 2131296804;
			
			public const int CustomerUpdateRequestListMenu_Filter = 2131296805;
			
			public const int CustomerUpdateRequestListMenu_Search = 2131296806;
			
			public const int CustomerVisitsActivity_Day_Finished_Successfully = 2131296807;
			
			public const int CustomerVisitsActivity_FinishDayUnsentDataCheck = 2131296808;
			
			public const int CustomerVisitsActivity_VisitList = 2131296809;
			
			public const int CustomerVisitsActivity_VisitListTitle = 2131296810;
			
			public const int CustomerVisitsActivity_Manager = 2131296811;
			
			public const int CustomerVisitsActivity_ManagerTitle = 2131296812;
			
			public const int CustomerVisitsActivity_VisitPlan = 2131296813;
			
			public const int CustomerVisitsActivity_VisitPlanTitle = 2131296814;
			
			public const int CustomerVisitsActivity_You_Have_Postponed_Orders = 2131296815;
			
			public const int CustomerVisitsActivity_You_Want_Finish_Day = 2131296816;
			
			public const int CustomerVisitsFragment_Postponed_Visit_Be_Continue = 2131296817;
			
			public const int CustomerVisitStartWidget_DistanceToCustomerHint = 2131296818;
			
			public const int CustomerVisitStartWidget_StartVisit = 2131296819;
			
			public const int DashboardItemAdapter_AuditCustomerList = 2131296820;
			
			public const int DashboardItemAdapter_CustomerItemAep = 2131296821;
			
			public const int DashboardItemAdapter_CustomerItemAepEquipment = 2131296822;
			
			public const int DashboardItemAdapter_CustomerItemAepPlanogram = 2131296823;
			
			public const int DashboardItemAdapter_CustomerItemCustomerInfo = 2131296824;
			
			public const int DashboardItemAdapter_CustomerItemCustomerInventory = 2131296825;
			
			public const int DashboardItemAdapter_CustomerItemMemAudit = 2131296826;
			
			public const int DashboardItemAdapter_CustomerItemMemOrder = 2131296827;
			
			public const int DashboardItemAdapter_CustomerItemOrder = 2131296828;
			
			public const int DashboardItemAdapter_CustomerItemPhotoActivity = 2131296829;
			
			public const int DashboardItemAdapter_CustomerItemSurvey = 2131296830;
			
			public const int DashboardItemAdapter_CustomerItemTradeEquipment = 2131296831;
			
			public const int DashboardItemAdapter_CustomerItemVdoTransaction = 2131296832;
			
			public const int DashboardItemAdapter_UserItemAbout = 2131296833;
			
			public const int DashboardItemAdapter_UserItemCalendar = 2131296834;
			
			public const int DashboardItemAdapter_UserItemCashCollection = 2131296835;
			
			public const int DashboardItemAdapter_UserItemCustomerUpdateRequest = 2131296836;
			
			public const int DashboardItemAdapter_UserItemFeedback = 2131296837;
			
			public const int DashboardItemAdapter_UserItemMemRequest = 2131296838;
			
			public const int DashboardItemAdapter_UserItemMessages = 2131296839;
			
			public const int DashboardItemAdapter_UserItemPostponedOrders = 2131296840;
			
			public const int DashboardItemAdapter_UserItemReports = 2131296841;
			
			public const int DashboardItemAdapter_UserItemSync = 2131296842;
			
			public const int DashboardItemAdapter_UserItemTask = 2131296843;
			
			public const int DashboardItemAdapter_UserItemUpdate = 2131296844;
			
			public const int DashboardItemAdapter_UserItemVisitFinalize = 2131296845;
			
			public const int DashboardItemAdapter_UserItemVisitStart = 2131296846;
			
			public const int DatabaseManager_CannotCreateDatabaseFolder = 2131296317;
			
			public const int DatePickerDialogFragment_Clear = 2131296847;
			
			public const int DatePickerDialogFragment_OK = 2131296848;
			
			public const int DateRangeView_DtFromRangeError = 2131296849;
			
			public const int DateRangeView_DtToRangeError = 2131296850;
			
			public const int DateRangeView_Error = 2131296851;
			
			public const int DateRangeView_NoSelection = 2131296852;
			
			public const int DateRangeView_Title = 2131296853;
			
			public const int DateRangeViewLayout_EndDate = 2131296854;
			
			public const int DateRangeViewLayout_StartDate = 2131296855;
			
			public const int DateTimePickerDialogFragment_Clear = 2131296856;
			
			public const int DateTimePickerDialogFragment_OK = 2131296857;
			
			public const int DsrReportActivity_Title = 2131296858;
			
			public const int DsrReportItem_Category = 2131296859;
			
			public const int DsrReportItem_DayToAchieve = 2131296860;
			
			public const int DsrReportItem_FactOfTheDay = 2131296861;
			
			public const int DsrReportItem_MonthLeft = 2131296862;
			
			public const int DsrReportItem_MonthPlan = 2131296863;
			
			public const int DsrReportItem_MtdFact = 2131296864;
			
			public const int DsrReportItem_MtdPlan = 2131296865;
			
			public const int DsrReportItem_PercentageMTD = 2131296866;
			
			public const int DsrReportItem_PercentageOfMonthPlan = 2131296867;
			
			public const int DsrReportItem_RunRate = 2131296868;
			
			public const int EditCustomerInfoActivity_ActivityTitle = 2131296869;
			
			public const int EditCustomerInfoActivity_Address = 2131296870;
			
			public const int EditCustomerInfoActivity_AddressNote = 2131296871;
			
			public const int EditCustomerInfoActivity_Channel = 2131296872;
			
			public const int EditCustomerInfoActivity_CustomerCoordinates = 2131296873;
			
			public const int EditCustomerInfoActivity_DeliveryFrom = 2131296874;
			
			public const int EditCustomerInfoActivity_DeliveryTo = 2131296875;
			
			public const int EditCustomerInfoActivity_NotSeasonal = 2131296876;
			
			public const int EditCustomerInfoActivity_NotVirtual = 2131296877;
			
			public const int EditCustomerInfoActivity_Seasonal = 2131296878;
			
			public const int EditCustomerInfoActivity_Seasonality = 2131296879;
			
			public const int EditCustomerInfoActivity_SelectChannel = 2131296880;
			
			public const int EditCustomerInfoActivity_SelectYHierarchy = 2131296881;
			
			public const int EditCustomerInfoActivity_Title = 2131296882;
			
			public const int EditCustomerInfoActivity_Virtual = 2131296883;
			
			public const int EditCustomerInfoActivity_Virtuality = 2131296884;
			
			public const int EditCustomerInfoActivity_WorkFrom = 2131296885;
			
			public const int EditCustomerInfoActivity_WorkTo = 2131296886;
			
			public const int EditCustomerInfoActivity_YHierarchy = 2131296887;
			
			public const int EquipmentActivity_AdditionalEquipments = 2131296888;
			
			public const int EquipmentActivity_Category = 2131296889;
			
			public const int EquipmentActivity_DateFromTo = 2131296890;
			
			public const int EquipmentActivity_EquipmentName = 2131296891;
			
			public const int EquipmentActivity_gAep = 2131296892;
			
			public const int EquipmentActivity_NullAnswerAlert = 2131296893;
			
			public const int EquipmentActivity_pAep = 2131296894;
			
			public const int EquipmentActivity_Position = 2131296895;
			
			public const int EquipmentActivity_PostponedWarning = 2131296896;
			
			public const int EquipmentActivity_SelectAnswer = 2131296897;
			
			public const int EquipmentActivity_SuccessWarning = 2131296898;
			
			public const int EquipmentActivity_Title = 2131296899;
			
			public const int EquipmentMenu_FilterEquipment = 2131296900;
			
			public const int FilterDialog_Ok = 2131296901;
			
			public const int FilterDialog_Reset = 2131296902;
			
			public const int FilterItem_All = 2131296903;
			
			public const int FilterItem_No = 2131296904;
			
			public const int FilterItem_NotSelected = 2131296905;
			
			public const int FilterListItemView_Detail = 2131296906;
			
			public const int FilterListItemView_NoData = 2131296907;
			
			public const int FilterListItemView_Title = 2131296908;
			
			public const int FinalizeVisitActivity_AEP_Equipment_Finish_Visit = 2131296909;
			
			public const int FinalizeVisitActivity_AEP_Planogram_Answer_Finish_Visit = 2131296910;
			
			public const int FinalizeVisitActivity_AEP_Planogram_Photo_Finish_Visit = 2131296911;
			
			public const int FinalizeVisitActivity_AEP_Questions_Finish_Visit = 2131296912;
			
			public const int FinalizeVisitActivity_AuditSurveyWarning = 2131296913;
			
			public const int FinalizeVisitActivity_Checking_Location_Services = 2131296914;
			
			public const int FinalizeVisitActivity_FinalizeVisit = 2131296915;
			
			public const int FinalizeVisitActivity_HasUnfinishedTasks = 2131296916;
			
			public const int FinalizeVisitActivity_Location_Warning = 2131296917;
			
			public const int FinalizeVisitActivity_MissingOrderReason = 2131296918;
			
			public const int FinalizeVisitActivity_NoGPSCoordinates = 2131296919;
			
			public const int FinalizeVisitActivity_NumberOfFilledInSurvey = 2131296920;
			
			public const int FinalizeVisitActivity_NumberOfPhotos = 2131296921;
			
			public const int FinalizeVisitActivity_OngoingAepEquipmentSurveyWarning = 2131296922;
			
			public const int FinalizeVisitActivity_OngoingAepPlanogramSurveyWarning = 2131296923;
			
			public const int FinalizeVisitActivity_OngoingSurveyWarning = 2131296924;
			
			public const int FinalizeVisitActivity_Postpone = 2131296925;
			
			public const int FinalizeVisitActivity_POSWarning = 2131296926;
			
			public const int FinalizeVisitActivity_SelectNoSalesReason = 2131296927;
			
			public const int FinalizeVisitActivity_SelectReason = 2131296928;
			
			public const int FinalizeVisitActivity_SelectVisitType = 2131296929;
			
			public const int FinalizeVisitActivity_SurveyWarning = 2131296930;
			
			public const int FinalizeVisitActivity_Take_Photo_To_Finish_Visit = 2131296931;
			
			public const int FinalizeVisitActivity_Title = 2131296932;
			
			public const int FinalizeVisitActivity_TypeOfTheVisit = 2131296933;
			
			public const int FinalizeVisitActivity_VisitDuration = 2131296934;
			
			public const int FinalizeVisitActivity_VisitFinalizeConfirm = 2131296935;
			
			public const int FinalizeVisitActivity_VisitFinalized = 2131296936;
			
			public const int FinalizeVisitActivity_VisitTypes = 2131296937;
			
			public const int FinalizeVisitActivity_TsmVisitBeforeFinalizeWarning = 2131296938;
			
			public const int Friday_Abbreviation = 2131296939;
			
			public const int GenericFilterDialog_ApprovalStatus = 2131296940;
			
			public const int GenericFilterDialog_ChainAndFormat = 2131296941;
			
			public const int GenericFilterDialog_Clear = 2131296942;
			
			public const int GenericFilterDialog_Confirmation_In_Progress = 2131296943;
			
			public const int GenericFilterDialog_Confirmed = 2131296944;
			
			public const int GenericFilterDialog_CreatedBy = 2131296945;
			
			public const int GenericFilterDialog_Customer = 2131296946;
			
			public const int GenericFilterDialog_Date = 2131296947;
			
			public const int GenericFilterDialog_Driver = 2131296948;
			
			public const int GenericFilterDialog_EquipmentAnswer = 2131296949;
			
			public const int GenericFilterDialog_ExecutionStatus = 2131296950;
			
			public const int GenericFilterDialog_Filter = 2131296951;
			
			public const int GenericFilterDialog_Rejected = 2131296952;
			
			public const int GenericFilterDialog_RequestType = 2131296953;
			
			public const int GenericFilterDialog_Route = 2131296954;
			
			public const int GenericFilterDialog_Survey = 2131296955;
			
			public const int GenericFilterDialog_SurveyCategory = 2131296956;
			
			public const int GenericFilterDialog_TaskType = 2131296957;
			
			public const int GenericFilterDialog_Waiting_Confirmation = 2131296958;
			
			public const int GenericListDialogToolbarMenu_Search = 2131296959;
			
			public const int IncorrectPasswordAccidentDialog_EnterPin = 2131297741;
			
			public const int IncorrectPasswordAccidentDialog_HintText = 2131296960;
			
			public const int IncorrectPasswordAccidentDialog_InfoText = 2131296961;
			
			public const int IncorrectPasswordAccidentDialog_SuccessfulPin = 2131296962;
			
			public const int IncorrectPasswordAccidentDialog_TitleText = 2131296963;
			
			public const int IncorrectPasswordAccidentDialog_WrongPin = 2131296964;
			
			public const int InputTextDialogFragment_OK = 2131296965;
			
			public const int KpiReportActivity_Title = 2131296966;
			
			public const int KpiReportItem_AchievedAccordingToPlanedVisits = 2131296967;
			
			public const int KpiReportItem_AchievedVisitsOffPlan = 2131296968;
			
			public const int KpiReportItem_PercentComplete = 2131296969;
			
			public const int KpiReportItem_PlannedSuccessful = 2131296970;
			
			public const int KpiReportItem_PlannedVisit = 2131296971;
			
			public const int KpiReportItem_Success = 2131296972;
			
			public const int KpiReportItem_TotalSuccessfulVisits = 2131296973;
			
			public const int KpiReportItem_TotalVisitsPerformed = 2131296974;
			
			public const int KpiReportItem_UnscheduledSuccessful = 2131296975;
			
			public const int library_name = 2131296976;
			
			public const int LoginActivity_AccessDenied = 2131296977;
			
			public const int LoginActivity_BackupDriverMode = 2131296978;
			
			public const int LoginActivity_Blocked_User_Error = 2131296979;
			
			public const int LoginActivity_Blocked_User_Error_Database_Clear = 2131296980;
			
			public const int LoginActivity_CacheLoaded = 2131297745;
			
			public const int LoginActivity_ClearingDatabase = 2131296981;
			
			public const int LoginActivity_ConfirmClearDatabase = 2131296982;
			
			public const int LoginActivity_DatabaseCreated = 2131296983;
			
			public const int LoginActivity_DB_File_Import_Error = 2131296984;
			
			public const int LoginActivity_DB_File_Imported_To = 2131296985;
			
			public const int LoginActivity_DeviceRootAccess = 2131296986;
			
			public const int LoginActivity_DeviceRootAccessTitle = 2131296987;
			
			public const int LoginActivity_Generate_Copy_Database = 2131296988;
			
			public const int LoginActivity_Generate_Entity_Classes = 2131296989;
			
			public const int LoginActivity_Import_Failed = 2131296990;
			
			public const int LoginActivity_Import_Success = 2131296991;
			
			public const int LoginActivity_LoadingCache = 2131297744;
			
			public const int LoginActivity_Login = 2131296992;
			
			public const int LoginActivity_MissingPlanogramPhotos = 2131296993;
			
			public const int LoginActivity_Password = 2131296994;
			
			public const int LoginActivity_Starting_Application = 2131296995;
			
			public const int LoginActivity_Username = 2131296996;
			
			public const int LoginDialog_UsernameMatchError = 2131296997;
			
			public const int LoginDialog_UsernamePasswordBlankError = 2131296998;
			
			public const int LoginToolbarMenu_ChangeWebServiceUrl = 2131296999;
			
			public const int LoginToolbarMenu_ClearUserInfo = 2131297000;
			
			public const int LoginToolbarMenu_UpgradeApplicationVersion = 2131297001;
			
			public const int MainActivity_DrawerClose = 2131297002;
			
			public const int MainActivity_DrawerOpen = 2131297003;
			
			public const int MainActivity_ExitConfirm = 2131297004;
			
			public const int MainActivity_LeftMenuItemCustomerOperations = 2131297005;
			
			public const int MainActivity_LeftMenuItemLogOut = 2131297006;
			
			public const int MainActivity_LeftMenuItemMe = 2131297007;
			
			public const int MainActivity_LeftMenuItemSyncData = 2131297008;
			
			public const int MainActivity_OnGoingVisitFoundFormat = 2131297009;
			
			public const int MemAudit_AddEquipmentConfirm = 2131297010;
			
			public const int MemAudit_BarcodeRestriction = 2131297011;
			
			public const int MemAudit_btnAddNew = 2131297012;
			
			public const int MemAudit_btnCancel = 2131297013;
			
			public const int MemAudit_btnCheck = 2131297014;
			
			public const int MemAudit_CancelAuditConfirm = 2131297015;
			
			public const int MemAudit_DeleteAudit = 2131297016;
			
			public const int MemAudit_EquipmentAlreadyChecked = 2131297017;
			
			public const int MemAudit_EquipmentDuplicatedBarcodeConfirm = 2131297018;
			
			public const int MemAudit_EquipmentNotAssignedToRoute = 2131297019;
			
			public const int MemAudit_HowScanBarcode = 2131297020;
			
			public const int MemAudit_lblBarcode = 2131297021;
			
			public const int MemAudit_lblBarcodeRead = 2131297022;
			
			public const int MemAudit_lblComment = 2131297023;
			
			public const int MemAudit_lblLogo = 2131297024;
			
			public const int MemAudit_lblModel = 2131297025;
			
			public const int MemAudit_lblRecordedLogo = 2131297026;
			
			public const int MemAudit_lblRecordedModel = 2131297027;
			
			public const int MemAudit_lblRecordedSerial = 2131297028;
			
			public const int MemAudit_lblSerial = 2131297029;
			
			public const int MemAudit_lblStatus = 2131297030;
			
			public const int MemAudit_LOST = 2131297031;
			
			public const int MemAudit_MarkAsLost = 2131297032;
			
			public const int MemAudit_Move = 2131297033;
			
			public const int MemAudit_MovementFillAllFields = 2131297034;
			
			public const int MemAudit_NoEquipmentsForAudit = 2131297035;
			
			public const int MemAudit_NoSelection = 2131297036;
			
			public const int MemAudit_PASSED = 2131297037;
			
			public const int MemAudit_PhotoTaken = 2131297038;
			
			public const int MemAudit_Pickup = 2131297039;
			
			public const int MemAudit_QuitConfirm = 2131297040;
			
			public const int MemAudit_ReAuditClear = 2131297041;
			
			public const int MemAudit_RequestPickUp = 2131297042;
			
			public const int MemAudit_Retrieve = 2131297043;
			
			public const int MemAudit_ScanBarcodeInfo = 2131297044;
			
			public const int MemAudit_SuccessCancel = 2131297045;
			
			public const int MemAudit_SuccessSave = 2131297046;
			
			public const int MemAudit_Take_Photos_Of_Checked_Equipments = 2131297047;
			
			public const int MemAudit_TakePhoto = 2131297048;
			
			public const int MemAudit_UncheckedEquipmentsExist = 2131297049;
			
			public const int MemAudit_UnclosedAuditExisting = 2131297050;
			
			public const int MemAudit_WrongPickupDate = 2131297051;
			
			public const int MemAuditActivity_NotAuditEquipments = 2131297052;
			
			public const int MemAuditActivity_Title = 2131297053;
			
			public const int MemAuditDetail_btnAddEquipment = 2131297055;
			
			public const int MemAuditDetail_chkRepairRequired = 2131297056;
			
			public const int MemAuditDetail_chkRoundoutRequired = 2131297057;
			
			public const int MemAuditDetail_lblBarcode = 2131297058;
			
			public const int MemAuditDetail_lblComment = 2131297059;
			
			public const int MemAuditDetail_lblContactName = 2131297060;
			
			public const int MemAuditDetail_lblContactPhone = 2131297061;
			
			public const int MemAuditDetail_lblLogo = 2131297062;
			
			public const int MemAuditDetail_lblModel = 2131297063;
			
			public const int MemAuditDetail_lblProblem = 2131297064;
			
			public const int MemAuditDetail_lblRepairReason = 2131297065;
			
			public const int MemAuditDetail_lblSerial = 2131297066;
			
			public const int MemAuditDetail_Another = 2131297054;
			
			public const int MemAuditDetail_SelectProblem = 2131297067;
			
			public const int MemAuditDetail_SelectSerialOrAnotherProblem = 2131297068;
			
			public const int MemAuditDetail_spnLogoPrompt = 2131297069;
			
			public const int MemAuditDetail_spnModelPrompt = 2131297070;
			
			public const int MemAuditDetail_spnProblemPrompt = 2131297071;
			
			public const int MemAuditDetail_spnSerialPrompt = 2131297072;
			
			public const int MemAuditDetailActivity_Title = 2131297073;
			
			public const int MemAuditMenu_AddTask = 2131297074;
			
			public const int MemMovementDialog_Movement_Date = 2131297075;
			
			public const int MemMovementDialog_Pick_Up_Date = 2131297076;
			
			public const int MemMovementDialogLayout_Clear = 2131297077;
			
			public const int MemMovementDialogLayout_Move = 2131297078;
			
			public const int MemMovementDialogLayout_MovementDate = 2131297079;
			
			public const int MemMovementDialogLayout_OK = 2131297080;
			
			public const int MemMovementDialogLayout_Payer = 2131297081;
			
			public const int MemMovementDialogLayout_PickUp = 2131297082;
			
			public const int MemOrder_BusinessCategory = 2131297085;
			
			public const int MemOrder_BusinessCategoryNotSelected = 2131297086;
			
			public const int MemOrder_btnAddNew = 2131297083;
			
			public const int MemOrder_btnCancel = 2131297084;
			
			public const int MemOrder_Cancelled = 2131297087;
			
			public const int MemOrder_Category = 2131297088;
			
			public const int MemOrder_Delete = 2131297089;
			
			public const int MemOrder_DetailDelete = 2131297090;
			
			public const int MemOrder_Equipment = 2131297091;
			
			public const int MemOrder_lblComment = 2131297092;
			
			public const int MemOrder_lblInventory = 2131297093;
			
			public const int MemOrder_lblNotes = 2131297094;
			
			public const int MemOrder_lblShipment = 2131297095;
			
			public const int MemOrder_MissingPayer = 2131297096;
			
			public const int MemOrder_MissingProduct = 2131297097;
			
			public const int MemOrder_ModelCategoryNotSelected = 2131297098;
			
			public const int MemOrder_ModelTypeNotSelected = 2131297099;
			
			public const int MemOrder_Payer = 2131297100;
			
			public const int MemOrder_ShipmentDate = 2131297101;
			
			public const int MemOrder_Stock = 2131297102;
			
			public const int MemOrder_SuccessSave = 2131297103;
			
			public const int MemOrder_Type = 2131297104;
			
			public const int MemOrder_Update = 2131297105;
			
			public const int MemOrder_WrongShipmentDate = 2131297106;
			
			public const int MemOrderActivity_Title = 2131297107;
			
			public const int MemRequestListActivity_ApprovalConfirmation = 2131297108;
			
			public const int MemRequestListActivity_RejectConfirmation = 2131297109;
			
			public const int MemRequestListActivity_SelectRepairReason = 2131297110;
			
			public const int MemRequestListActivity_Title = 2131297111;
			
			public const int MemRequestListActivityMenu_ShowFilter = 2131297112;
			
			public const int MemRequestListDetailItemLayout_Barcode = 2131297113;
			
			public const int MemRequestListDetailItemLayout_Category = 2131297114;
			
			public const int MemRequestListDetailItemLayout_Class = 2131297115;
			
			public const int MemRequestListDetailItemLayout_Logo = 2131297116;
			
			public const int MemRequestListDetailItemLayout_Model = 2131297117;
			
			public const int MemRequestListDetailItemLayout_Serial = 2131297118;
			
			public const int MemRequestListItemLayout_Approve = 2131297119;
			
			public const int MemRequestListItemLayout_CustomerSource = 2131297120;
			
			public const int MemRequestListItemLayout_CustomerTarget = 2131297121;
			
			public const int MemRequestListItemLayout_Date = 2131297122;
			
			public const int MemRequestListItemLayout_ErpStatus = 2131297123;
			
			public const int MemRequestListItemLayout_Reject = 2131297124;
			
			public const int MemRequestListItemLayout_RequestType = 2131297125;
			
			public const int MemRequestListItemLayout_SourceAddress = 2131297126;
			
			public const int MemRequestListItemLayout_TargetAddress = 2131297127;
			
			public const int MemRequestTypes_Installation = 2131297128;
			
			public const int MemRequestTypes_Movement = 2131297129;
			
			public const int MemRequestTypes_PickUp = 2131297130;
			
			public const int MemRequestTypes_Repair = 2131297131;
			
			public const int MessageActivity_NoMessage = 2131297132;
			
			public const int MessageActivity_Title = 2131297133;
			
			public const int MessagesActivity_Title = 2131297134;
			
			public const int MessagesActivity_Today = 2131297135;
			
			public const int MessagesActivity_Unread = 2131297136;
			
			public const int MessagesActivity_Yesterday = 2131297137;
			
			public const int Monday_Abbreviation = 2131297138;
			
			public const int MorningPlanningActivity_Customers_Task = 2131297139;
			
			public const int MorningPlanningActivity_Incentive = 2131297140;
			
			public const int MorningPlanningActivity_Manager_Obj = 2131297141;
			
			public const int MorningPlanningActivity_NR = 2131297142;
			
			public const int MorningPlanningActivity_Ref_Counts = 2131297143;
			
			public const int MorningPlanningActivity_Ref_Sales_Act_Value = 2131297144;
			
			public const int MorningPlanningActivity_Ref_Sales_Plan_Value = 2131297145;
			
			public const int MorningPlanningActivity_T01 = 2131297146;
			
			public const int MorningPlanningActivity_T02 = 2131297147;
			
			public const int MorningPlanningActivity_T03 = 2131297148;
			
			public const int MorningPlanningActivity_Title = 2131297149;
			
			public const int OpenItemContractGroup_Days_Remain = 2131297150;
			
			public const int OpenItemContractGroup_Delay = 2131297151;
			
			public const int Order_RecommendedOrders = 2131297152;
			
			public const int Order_RecommendedOrders_ConfirmMessage = 2131297153;
			
			public const int Order_RecommendedOrders_Quantity = 2131297154;
			
			public const int Order_RecommendedOrders_ToCaseRoundDown = 2131297155;
			
			public const int Order_RecommendedOrders_ToCaseRoundUp = 2131297156;
			
			public const int Order_RecommendedOrders_ToMinSalesQuantityDown = 2131297157;
			
			public const int Order_RecommendedOrders_ToMinSalesQuantityUp = 2131297158;
			
			public const int Order_SortingBy = 2131297159;
			
			public const int Order_SortingByBrand = 2131297160;
			
			public const int Order_SortingByBrandDesc = 2131297161;
			
			public const int Order_SortingByCode = 2131297162;
			
			public const int Order_SortingByCodeDesc = 2131297163;
			
			public const int Order_SortingByMHL = 2131297164;
			
			public const int Order_SortingByMHLDesc = 2131297165;
			
			public const int Order_SortingByName = 2131297166;
			
			public const int Order_SortingByNameDesc = 2131297167;
			
			public const int Order_SortingByVolume = 2131297168;
			
			public const int Order_SortingByVolumeDesc = 2131297169;
			
			public const int OrderActivity_CancelConfirmMessage = 2131297170;
			
			public const int OrderActivity_CancelSuccess = 2131297171;
			
			public const int OrderActivity_ConfirmCancel = 2131297172;
			
			public const int OrderActivity_ConfirmDeleteOrderDetailFormat = 2131297173;
			
			public const int OrderActivity_CustomerBlocked = 2131297174;
			
			public const int OrderActivity_CustomerBlockedContinueQuestion = 2131297175;
			
			public const int OrderActivity_CustomerHasNotValidContract = 2131297176;
			
			public const int OrderActivity_CustomerHasNotValidContractContinueQuestion = 2131297177;
			
			public const int OrderActivity_CustomerVirtualOnRoute = 2131297178;
			
			public const int OrderActivity_ExistsOptionalDiscountPromotion = 2131297179;
			
			public const int OrderActivity_ExistsOptionalFreePromotion = 2131297180;
			
			public const int OrderActivity_LeastOrderForCustomer = 2131297181;
			
			public const int OrderActivity_MissingAttribute = 2131297182;
			
			public const int OrderActivity_MissingContract = 2131297183;
			
			public const int OrderActivity_MissingOrderDetails = 2131297184;
			
			public const int OrderActivity_MissingPaymentType = 2131297185;
			
			public const int OrderActivity_OrderNotFound = 2131297186;
			
			public const int OrderActivity_PostponeSuccess = 2131297187;
			
			public const int OrderActivity_SaveCustomerBalanceSuccess = 2131297188;
			
			public const int OrderActivity_SaveOrderAndCustomerBalanceSuccess = 2131297189;
			
			public const int OrderActivity_SaveOrderSuccess = 2131297190;
			
			public const int OrderActivity_SaveSuccess = 2131297191;
			
			public const int OrderActivity_Title = 2131297192;
			
			public const int OrderActivity_UnusedMandatoryPromotion = 2131297193;
			
			public const int OrderActivity_WrongShipmentDate = 2131297194;
			
			public const int OrderActivityPagerAdapter_AddedProductCount = 2131297195;
			
			public const int OrderActivityPagerAdapter_Basket = 2131297196;
			
			public const int OrderActivityPagerAdapter_CouldNotFindAppropriateDetail = 2131297197;
			
			public const int OrderActivityPagerAdapter_DetailsCopiedMerged = 2131297198;
			
			public const int OrderActivityPagerAdapter_DublicatePromotions = 2131297199;
			
			public const int OrderActivityPagerAdapter_Info = 2131297200;
			
			public const int OrderActivityPagerAdapter_NoRecommendation = 2131297201;
			
			public const int OrderActivityPagerAdapter_OrderAmountExceedLimit = 2131297202;
			
			public const int OrderActivityPagerAdapter_Products = 2131297203;
			
			public const int OrderActivityPagerAdapter_Promotions = 2131297204;
			
			public const int OrderActivityPagerAdapter_TakeCashOrderGreaterThan = 2131297205;
			
			public const int OrderBasketFragment_CasesInOrder = 2131297206;
			
			public const int OrderBasketFragment_DiscountWith = 2131297207;
			
			public const int OrderBasketFragment_DiscountWO = 2131297208;
			
			public const int OrderBasketFragment_FreeOfChargeProductsCannotBeEditedMessage = 2131297209;
			
			public const int OrderBasketFragment_GrossWith = 2131297210;
			
			public const int OrderBasketFragment_GrossWO = 2131297211;
			
			public const int OrderBasketFragment_NetWith = 2131297212;
			
			public const int OrderBasketFragment_NetWO = 2131297213;
			
			public const int OrderBasketFragment_Postpone = 2131297214;
			
			public const int OrderBasketFragment_Save = 2131297215;
			
			public const int OrderBasketFragment_SKUInOrder = 2131297216;
			
			public const int OrderBasketFragmentMenu_CancelOrder = 2131297217;
			
			public const int OrderBasketListItem_Discount = 2131297218;
			
			public const int OrderBasketListItem_GrossAmount = 2131297219;
			
			public const int OrderBasketListItem_Quantity = 2131297220;
			
			public const int OrderBasketListItem_UnitPrice = 2131297221;
			
			public const int OrderCommentTemplateDialog_AddToComment = 2131297222;
			
			public const int OrderCommentTemplateDialog_NoCommentSelectedWarning = 2131297223;
			
			public const int OrderCommentTemplateDialog_SelectCommentTemplate = 2131297224;
			
			public const int OrderCommentTemplateDialog_Template = 2131297225;
			
			public const int OrderCommentTemplateDialog_Title = 2131297226;
			
			public const int OrderContractAdapter_CreditExposureDueDays = 2131297227;
			
			public const int OrderContractAdapter_PriceListTypeCreditLimit = 2131297228;
			
			public const int OrderContractDialog_Title = 2131297229;
			
			public const int OrderCopyDialog_DescriptionLabel = 2131297230;
			
			public const int OrderCopyDialog_Title = 2131297231;
			
			public const int OrderInfoFragment_AttributeSpinnerEmptyItem = 2131297232;
			
			public const int OrderInfoFragment_Comments = 2131297233;
			
			public const int OrderInfoFragment_CommentTemplates = 2131297234;
			
			public const int OrderInfoFragment_Contract = 2131297235;
			
			public const int OrderInfoFragment_ContractChangeWarning = 2131297236;
			
			public const int OrderInfoFragment_CustomAttributes = 2131297237;
			
			public const int OrderInfoFragment_FinancialComments = 2131297238;
			
			public const int OrderInfoFragment_OrderSpinnerEmptyItem = 2131297239;
			
			public const int OrderInfoFragment_PaymentTypeSpinnerEmptyItem = 2131297240;
			
			public const int OrderInfoFragment_ShipmentDate = 2131297241;
			
			public const int OrderInfoFragmentMenu_CopyOrder = 2131297242;
			
			public const int OrderProductEntryDialog_CS = 2131297243;
			
			public const int OrderProductEntryDialog_DEL = 2131297244;
			
			public const int OrderProductEntryDialog_GrossAmount = 2131297245;
			
			public const int OrderProductEntryDialog_OrderTaking = 2131297246;
			
			public const int OrderProductEntryDialog_ProductNotDivisibleWarningFormat = 2131297247;
			
			public const int OrderProductEntryDialog_ProductUnitWarning = 2131297248;
			
			public const int OrderProductEntryDialog_Quantity = 2131297249;
			
			public const int OrderProductEntryDialog_SelectOrderWarning = 2131297250;
			
			public const int OrderProductEntryDialog_SelectStockWarning = 2131297251;
			
			public const int OrderProductEntryDialog_StockAmount = 2131297252;
			
			public const int OrderProductEntryDialog_StockCounting = 2131297253;
			
			public const int OrderProductEntryDialog_StocksUpdated = 2131297254;
			
			public const int OrderProductEntryDialog_UN = 2131297255;
			
			public const int OrderProductEntryDialog_Unit = 2131297256;
			
			public const int OrderProductEntryDialog_UnitPrice = 2131297257;
			
			public const int OrderProductFragment_FilteredProductMessage = 2131297258;
			
			public const int OrderProductFragment_PriceNotFoundMessage = 2131297259;
			
			public const int OrderProductFragment_UpdateStockMessage = 2131297260;
			
			public const int OrderProductFragmentMenu_RecommendedOrder = 2131297261;
			
			public const int OrderProductFragmentMenu_Search = 2131297262;
			
			public const int OrderProductFragmentMenu_SortProducts = 2131297263;
			
			public const int OrderProductFragmentMenu_UpdateStock = 2131297264;
			
			public const int OrderProductListAdapter_Counted = 2131297265;
			
			public const int OrderProductListAdapter_LastSold = 2131297266;
			
			public const int OrderProductListAdapter_Proposed = 2131297267;
			
			public const int OrderProductListAdapter_Quantity = 2131297268;
			
			public const int OrderProductListAdapter_Stock = 2131297269;
			
			public const int OrderPromotionDetailDialog_PromotionId = 2131297270;
			
			public const int OrderPromotionDetailDialog_PromotionName = 2131297271;
			
			public const int OrderPromotionDetailDialog_PromotionRuleDetails = 2131297272;
			
			public const int OrderPromotionDetailDialog_PromotionRuleRewards = 2131297273;
			
			public const int OrderPromotionDetailDialog_PromotionRules = 2131297274;
			
			public const int OrderPromotionDetailDialog_StartEndDate = 2131297275;
			
			public const int OrderPromotionFragment_AmountGreaterThenEarned = 2131297276;
			
			public const int OrderPromotionFragment_FreeOptionNotDescribed = 2131297277;
			
			public const int OrderPromotionFragment_NotAllowedProduct = 2131297278;
			
			public const int OrderPromotionFragment_ProductNotSelected = 2131297279;
			
			public const int OrderPromotionFragment_PromotionRemoveCount = 2131297280;
			
			public const int OrderPromotionFragment_QuantityNotEntered = 2131297281;
			
			public const int OrderPromotionListAdapter_DiscountCount = 2131297282;
			
			public const int OrderPromotionListAdapter_FreeCount = 2131297283;
			
			public const int OrderPromotionListAdapter_PromotionMandatoryError = 2131297284;
			
			public const int OrderPromotionListAdapter_PromotionNotEarnedError = 2131297285;
			
			public const int OrderPromotionListAdapter_UsedInThisOrder = 2131297286;
			
			public const int OrderTabButtonLayout_Info = 2131297287;
			
			public const int PasswordChangeDialog_OldPassword = 2131297288;
			
			public const int PasswordChangeDialog_NewPassword = 2131297289;
			
			public const int PasswordChangeDialog_ConfirmPassword = 2131297290;
			
			public const int PasswordChangeDialog_ButtonText = 2131297291;
			
			public const int PasswordChangeDialog_InfoText = 2131297292;
			
			public const int PasswordChangeDialog_PasswordMissmatch = 2131297293;
			
			public const int PasswordChangeDialog_Successful = 2131297294;
			
			public const int PasswordChangeDialog_TitleText = 2131297295;
			
			public const int PasswordChangeDialog_PasswordExplanation = 2131297296;
			
			public const int PhotoActivity_AddBetweenNumberPhotoAfterSave = 2131297297;
			
			public const int PhotoActivity_AddBetweenNumberPhotoBeforeSave = 2131297298;
			
			public const int PhotoActivity_AddPhotoBefore = 2131297299;
			
			public const int PhotoActivity_CompletedSuccessfully = 2131297300;
			
			public const int PhotoActivity_Number_of_Photos_Taken_Count = 2131297301;
			
			public const int PhotoActivity_Select_Photo_Type = 2131297302;
			
			public const int PhotoActivity_Title = 2131297303;
			
			public const int PhotoActivityMenu_Save = 2131297304;
			
			public const int PhotoDetailActivity_Before = 2131297305;
			
			public const int PhotoDetailActivity_PhotoType = 2131297306;
			
			public const int PhotoDetailActivityActivity_Title = 2131297307;
			
			public const int PhotoDetailMenu_Delete = 2131297308;
			
			public const int PhotoReportingActivity_Segment_LastVisit = 2131297309;
			
			public const int PhotoReportingActivity_Segment_Month = 2131297310;
			
			public const int PhotoReportingActivity_Segment_Week = 2131297311;
			
			public const int PhotoReportingActivity_Title = 2131297312;
			
			public const int PhotoReportingCustomerListActivity_Title = 2131297313;
			
			public const int PhotoReportingDetailActivity_ShareTimeout = 2131297314;
			
			public const int PhotoReportingPhotoDetailActivity_Title = 2131297315;
			
			public const int PhotoReportingVisitItem_InStoreTime = 2131297316;
			
			public const int PhotoReportingVisitItem_SurveyName = 2131297317;
			
			public const int PhotoReportingVisitItem_SurveyQuestion = 2131297318;
			
			public const int PhotoReportingVisitItem_VisitEnd = 2131297319;
			
			public const int PhotoReportingVisitItem_VisitStart = 2131297320;
			
			public const int PhotoReportingVisitItem_VisitStatusAndType = 2131297321;
			
			public const int PhotoReportingVisitItemLayout_Planned = 2131297322;
			
			public const int PhotoReportingVisitItemLayout_UnPlanned = 2131297323;
			
			public const int PhotoSliderFragmentLayout_FileName = 2131297324;
			
			public const int PlanogramDetailActivity_ApproveAlert = 2131297325;
			
			public const int PlanogramDetailActivity_FileName = 2131297326;
			
			public const int PlanogramDetailActivity_PhotoNullAlert = 2131297327;
			
			public const int PlanogramDetailActivity_PostponedWarning = 2131297328;
			
			public const int PlanogramDetailActivity_SuccessWarning = 2131297329;
			
			public const int PlanogramDetailActivity_Title = 2131297330;
			
			public const int PlanogramListActivity_AepName = 2131297331;
			
			public const int PlanogramListActivity_PlanogramName = 2131297332;
			
			public const int PlanogramListActivity_PlanogramStartEndDate = 2131297333;
			
			public const int PlanogramListActivity_Title = 2131297334;
			
			public const int PostponedOrdersActivity_CancelAllWarning = 2131297335;
			
			public const int PostponedOrdersActivity_CancelWarning = 2131297336;
			
			public const int PostponedOrdersActivity_SaveWarning = 2131297337;
			
			public const int PostponedOrdersActivity_Title = 2131297338;
			
			public const int PostponedOrdersAdapter_FourthRow = 2131297339;
			
			public const int PostponedOrdersAdapter_ThirdRow = 2131297340;
			
			public const int PostponedOrdersMenu_CancelAll = 2131297341;
			
			public const int PosTransactionReportActivity_14DaysMessage = 2131297342;
			
			public const int PosTransactionReportActivity_Title = 2131297343;
			
			public const int PosTransactionReportItem_CreationDate = 2131297344;
			
			public const int PosTransactionReportItem_DateFromRequest = 2131297345;
			
			public const int PosTransactionReportItem_From = 2131297346;
			
			public const int PosTransactionReportItem_NameOfEquipment = 2131297347;
			
			public const int PosTransactionReportItem_RequestType = 2131297348;
			
			public const int PosTransactionReportItem_To = 2131297349;
			
			public const int PreviousWorkWithResultActivity_CloseTheDeal = 2131297350;
			
			public const int PreviousWorkWithResultActivity_Cr = 2131297351;
			
			public const int PreviousWorkWithResultActivity_CrAdrKaeAnalyzesTheVisit = 2131297352;
			
			public const int PreviousWorkWithResultActivity_CrAdrKaeBasicNeedsDecision = 2131297353;
			
			public const int PreviousWorkWithResultActivity_CrAdrKaeBeltsAreFasten = 2131297354;
			
			public const int PreviousWorkWithResultActivity_CrAdrKaeCatalog = 2131297355;
			
			public const int PreviousWorkWithResultActivity_CrAdrKaeDecision = 2131297356;
			
			public const int PreviousWorkWithResultActivity_CrAdrKaeEquipmentPosmContracts = 2131297357;
			
			public const int PreviousWorkWithResultActivity_CrAdrKaeFinalOrder = 2131297358;
			
			public const int PreviousWorkWithResultActivity_CrAdrKaeKeepsTabletSafe = 2131297359;
			
			public const int PreviousWorkWithResultActivity_CrAdrKaeMobileOrTabletDriving = 2131297360;
			
			public const int PreviousWorkWithResultActivity_CrAdrKaeNrTo = 2131297361;
			
			public const int PreviousWorkWithResultActivity_CrAdrKaeSalesHistoryInventory = 2131297362;
			
			public const int PreviousWorkWithResultActivity_CrAdrKaeSku = 2131297363;
			
			public const int PreviousWorkWithResultActivity_CrAdrKaeSolvesUrgentIssues = 2131297364;
			
			public const int PreviousWorkWithResultActivity_CrAdrKaeTaskActivity = 2131297365;
			
			public const int PreviousWorkWithResultActivity_CrAdrKaeWWAudits = 2131297366;
			
			public const int PreviousWorkWithResultActivity_CrPerformanceQuestionnaire = 2131297367;
			
			public const int PreviousWorkWithResultActivity_CustomerManagement = 2131297368;
			
			public const int PreviousWorkWithResultActivity_Date = 2131297369;
			
			public const int PreviousWorkWithResultActivity_Deadlines = 2131297370;
			
			public const int PreviousWorkWithResultActivity_EmployerAssessmentQuestionnaire = 2131297371;
			
			public const int PreviousWorkWithResultActivity_EstablishingContactClientGreetings = 2131297372;
			
			public const int PreviousWorkWithResultActivity_HealtSecurityQuestionnaire = 2131297373;
			
			public const int PreviousWorkWithResultActivity_Kpi = 2131297374;
			
			public const int PreviousWorkWithResultActivity_PleaseFillAllSurveyToFinalizeActivity = 2131297375;
			
			public const int PreviousWorkWithResultActivity_PriceMonitoring = 2131297376;
			
			public const int PreviousWorkWithResultActivity_RecommendationsComments = 2131297377;
			
			public const int PreviousWorkWithResultActivity_RefEquipmentInstalling = 2131297378;
			
			public const int PreviousWorkWithResultActivity_Route = 2131297379;
			
			public const int PreviousWorkWithResultActivity_SalesNewProducts = 2131297380;
			
			public const int PreviousWorkWithResultActivity_SellIn = 2131297381;
			
			public const int PreviousWorkWithResultActivity_SellOut = 2131297382;
			
			public const int PreviousWorkWithResultActivity_SkillDevelopmentActionsDeadlines = 2131297383;
			
			public const int PreviousWorkWithResultActivity_SolutionCustomerBenefits = 2131297384;
			
			public const int PreviousWorkWithResultActivity_StrongSkills = 2131297385;
			
			public const int PreviousWorkWithResultActivity_Visits = 2131297386;
			
			public const int PreviousWorkWithResultActivity_WwSubject = 2131297387;
			
			public const int ProductFilterResult_ContractNotSelected = 2131296342;
			
			public const int ProductFilterResult_NoProductDownload = 2131296340;
			
			public const int ProductFilterResult_NoProductFoundASMPush = 2131296350;
			
			public const int ProductFilterResult_NoProductFoundAllowedTypes = 2131296341;
			
			public const int ProductFilterResult_NoProductFoundBusinessType = 2131296346;
			
			public const int ProductFilterResult_NoProductFoundClosingSKU = 2131296351;
			
			public const int ProductFilterResult_NoProductFoundDealerCode = 2131296349;
			
			public const int ProductFilterResult_NoProductFoundExclusionList = 2131296345;
			
			public const int ProductFilterResult_NoProductFoundGTIN = 2131296347;
			
			public const int ProductFilterResult_NoProductFoundSalableDirectCustomer = 2131296343;
			
			public const int ProductFilterResult_NoProductFoundSalableIndirectCustomer = 2131296348;
			
			public const int ProductFilterResult_NoProductFoundSelectedContract = 2131296344;
			
			public const int ProductFilterResult_ProductASMPushContainsError = 2131296352;
			
			public const int ProductFilterViewLayout_OnlyExistingProducts = 2131297388;
			
			public const int ProductSearchActivity_Title = 2131297389;
			
			public const int PromoReportActivity_Title = 2131297390;
			
			public const int PromoReportItem_NoOfOrders = 2131297391;
			
			public const int PromoReportItem_NoOfPsc = 2131297392;
			
			public const int PromoReportItem_PromotionName = 2131297393;
			
			public const int ReportActivityMenu_ShowFilter = 2131297394;
			
			public const int ReportBaseActivity_Criterias = 2131297395;
			
			public const int ReportBaseActivity_CriteriaValidationExceptionMessage = 2131297396;
			
			public const int ReportBaseActivity_Data = 2131297397;
			
			public const int ReportBaseActivity_FilterViewExceptionMessage = 2131297398;
			
			public const int ReportBaseActivity_ServerError = 2131297399;
			
			public const int ReportDataFragment_AggregateFunctionsExceptionMessage = 2131297400;
			
			public const int ReportFilterDialog_OK = 2131297401;
			
			public const int ReportFilterDialog_Reset = 2131297402;
			
			public const int ReportFilterFragmentLayout_ShowReport = 2131297403;
			
			public const int ReportListActivity_CashOrderReportName = 2131297404;
			
			public const int ReportListActivity_DSRReportDescription = 2131297405;
			
			public const int ReportListActivity_DSRReportName = 2131297406;
			
			public const int ReportListActivity_KPIRouteReportDescription = 2131297407;
			
			public const int ReportListActivity_KPIRouteReportName = 2131297408;
			
			public const int ReportListActivity_PhotoReportDescription = 2131297409;
			
			public const int ReportListActivity_PhotoReportName = 2131297410;
			
			public const int ReportListActivity_PromotionsReportName = 2131297411;
			
			public const int ReportListActivity_RequestReportName = 2131297412;
			
			public const int ReportListActivity_SalesHistoryReportName = 2131297413;
			
			public const int ReportListActivity_Title = 2131297414;
			
			public const int ReportListActivity_VDocReportName = 2131297415;
			
			public const int RequestHeader_Confirmed = 2131296326;
			
			public const int RequestHeader_Declined = 2131296327;
			
			public const int RequestHeader_Installation = 2131296328;
			
			public const int RequestHeader_Repair = 2131296329;
			
			public const int RequestHeader_PickUp = 2131296330;
			
			public const int RequestHeader_Movement = 2131296331;
			
			public const int RequestHeader_WaitingConfirmation = 2131296325;
			
			public const int RoutesActivity_DateFrom = 2131297416;
			
			public const int RoutesActivity_DateTo = 2131297417;
			
			public const int RoutesActivity_Driver = 2131297418;
			
			public const int RoutesActivity_Route = 2131297419;
			
			public const int RoutesActivity_Schedule = 2131297420;
			
			public const int RoutesActivity_Title = 2131297421;
			
			public const int SalesHistoryActivity_GroupByCategory = 2131297422;
			
			public const int SalesHistoryActivity_GroupByDate = 2131297423;
			
			public const int SalesHistoryActivity_KG = 2131297424;
			
			public const int SalesHistoryActivity_RC = 2131297425;
			
			public const int SalesHistoryActivity_RUB = 2131297426;
			
			public const int SalesHistoryActivity_Title = 2131297427;
			
			public const int SalesHistoryActivity_Total = 2131297428;
			
			public const int SalesHistoryActivity_UAH = 2131297429;
			
			public const int SalesHistoryActivity_UN = 2131297430;
			
			public const int SalesHistoryDetailReportActivity_Title = 2131297431;
			
			public const int SalesHistoryDetailReportItem_CancelReason = 2131297432;
			
			public const int SalesHistoryDetailReportItem_DeliveryDate = 2131297433;
			
			public const int SalesHistoryDetailReportItem_Discount = 2131297434;
			
			public const int SalesHistoryDetailReportItem_Invoicednumber = 2131297435;
			
			public const int SalesHistoryDetailReportItem_OrderedNumber = 2131297436;
			
			public const int SalesHistoryDetailReportItem_ProductName = 2131297437;
			
			public const int SalesHistoryDetailReportItem_ProductNo = 2131297438;
			
			public const int SalesHistoryDetailReportItem_Promotions = 2131297439;
			
			public const int SalesHistoryDetailReportItem_Sum = 2131297440;
			
			public const int SalesHistoryReportActivity_DocumentNo = 2131297441;
			
			public const int SalesHistoryReportActivity_MissingCriteria = 2131297442;
			
			public const int SalesHistoryReportActivity_NoSelection = 2131297443;
			
			public const int SalesHistoryReportActivity_Promotion = 2131297444;
			
			public const int SalesHistoryReportActivity_SelectOneDateParameterError = 2131297445;
			
			public const int SalesHistoryReportActivity_Status = 2131297446;
			
			public const int SalesHistoryReportActivity_Title = 2131297447;
			
			public const int SalesHistoryReportActivity_Units = 2131297448;
			
			public const int SalesHistoryReportFilterLayout_Customer = 2131297449;
			
			public const int SalesHistoryReportFilterLayout_DeliveryDate = 2131297450;
			
			public const int SalesHistoryReportFilterLayout_IncludeTax = 2131297451;
			
			public const int SalesHistoryReportFilterLayout_InvoiceDate = 2131297452;
			
			public const int SalesHistoryReportFilterLayout_NoSelection = 2131297453;
			
			public const int SalesHistoryReportFilterLayout_OrderDate = 2131297454;
			
			public const int SalesHistoryReportItem_CrName = 2131297455;
			
			public const int SalesHistoryReportItem_CustomerId = 2131297456;
			
			public const int SalesHistoryReportItem_CustomerNameAndAddress = 2131297457;
			
			public const int SalesHistoryReportItem_Delivered = 2131297458;
			
			public const int SalesHistoryReportItem_DeliveryDate = 2131297459;
			
			public const int SalesHistoryReportItem_InvoiceNoDate = 2131297460;
			
			public const int SalesHistoryReportItem_OrderDate = 2131297461;
			
			public const int SalesHistoryReportItem_Ordered = 2131297462;
			
			public const int SalesHistoryReportItem_OrderNo = 2131297463;
			
			public const int SalesHistoryReportItem_OrderPrice = 2131297464;
			
			public const int SalesHistoryReportItem_Promotions = 2131297465;
			
			public const int SalesHistoryReportItem_Status = 2131297466;
			
			public const int SalesHistoryReport_BlockedFromSap1C = 2131296337;
			
			public const int SalesHistoryReport_CancelledInBE = 2131296333;
			
			public const int SalesHistoryReport_CancelledInSap1C = 2131296336;
			
			public const int SalesHistoryReport_InvoiceFromSap1C = 2131296338;
			
			public const int SalesHistoryReport_NotTransferred = 2131296334;
			
			public const int SalesHistoryReport_PartiallyAccepted = 2131296339;
			
			public const int ReportBase_Summary = 2131296332;
			
			public const int SalesHistoryReport_Transferred = 2131296335;
			
			public const int Saturday_Abbreviation = 2131297469;
			
			public const int SAP_Can_Not_Be_Changed = 2131297467;
			
			public const int SAP_Can_Not_Be_Deleted = 2131297468;
			
			public const int ScalePhotoDetailActivity_Title = 2131297470;
			
			public const int SimpleFeedbackActivity_FeedbackDescriptionEmailAddress = 2131297471;
			
			public const int SimpleFeedbackActivity_FeedbackDescriptionPhoneNumber = 2131297472;
			
			public const int SimpleFeedbackActivity_FeedbackDescriptionText = 2131297473;
			
			public const int SimpleFeedbackActivity_File_Forwarded_Software_Team = 2131297474;
			
			public const int SimpleFeedbackActivity_File_Send_Error = 2131297475;
			
			public const int SimpleFeedbackActivity_Send_Data_File_Error_Description = 2131297476;
			
			public const int SimpleFeedbackActivity_Send_Data_File_Error_Hint = 2131297477;
			
			public const int SimpleFeedbackActivity_Send_Data_File_Error_Title = 2131297478;
			
			public const int SimpleFeedbackActivity_SendData = 2131297479;
			
			public const int SimpleFeedbackActivity_Title = 2131297480;
			
			public const int SpinnerDialogFragment_OK = 2131297481;
			
			public const int Sunday_Abbreviation = 2131297482;
			
			public const int SurveyActivity_MissingAnswer = 2131297483;
			
			public const int SurveyActivity_PostponeConfirm = 2131297484;
			
			public const int SurveyActivity_SaveConfirm = 2131297485;
			
			public const int SurveyActivity_SuccessPostpone = 2131297486;
			
			public const int SurveyActivity_SuccessSave = 2131297487;
			
			public const int SurveyActivity_Title = 2131297488;
			
			public const int SurveyAdapter_MaxValueAlert = 2131297489;
			
			public const int SurveyAdapter_MinValueAlert = 2131297490;
			
			public const int SurveyAdapter_Other = 2131297491;
			
			public const int SurveyAdapter_Point = 2131297492;
			
			public const int SurveyAdapter_Target = 2131297493;
			
			public const int SurveyAnswerPhotoItem_AddNewPhoto = 2131297494;
			
			public const int SurveyListActivity_Title = 2131297495;
			
			public const int SurveyListAdapter_CompleteSurveyHeader = 2131297496;
			
			public const int SurveyListAdapter_IncompleteSurveyHeader = 2131297497;
			
			public const int SurveyListAdapter_QuestionCount = 2131297498;
			
			public const int SyncActivity_All_Photos_Download_Successfully = 2131297499;
			
			public const int SyncActivity_All_Photos_Upload_Successfully = 2131297500;
			
			public const int SyncActivity_CachingData = 2131297501;
			
			public const int SyncActivity_CSVFinished = 2131297502;
			
			public const int SyncActivity_CSVStarted = 2131297503;
			
			public const int SyncActivity_Data_Is_Removed = 2131297504;
			
			public const int SyncActivity_DataProcessingError = 2131297505;
			
			public const int SyncActivity_DataReceiveOver = 2131297506;
			
			public const int SyncActivity_DataReceiveOverWithError = 2131297507;
			
			public const int SyncActivity_DataSendOver = 2131297508;
			
			public const int SyncActivity_DataSendOverWithError = 2131297509;
			
			public const int SyncActivity_DataTransferring = 2131297510;
			
			public const int SyncActivity_Error = 2131297511;
			
			public const int SyncActivity_MandatoryVersionWarning = 2131297512;
			
			public const int SyncActivity_NoResultInfo = 2131297513;
			
			public const int SyncActivity_NotFoundPhoto_Upload_Error = 2131297514;
			
			public const int SyncActivity_NoUnsentDataWarning = 2131297515;
			
			public const int SyncActivity_OngoingActivityWarning = 2131297516;
			
			public const int SyncActivity_OngoingVisitWarning = 2131297517;
			
			public const int SyncActivity_Photo_Download_Error = 2131297518;
			
			public const int SyncActivity_Photo_Download_Preparation_Error = 2131297519;
			
			public const int SyncActivity_Photo_Upload_Error = 2131297520;
			
			public const int SyncActivity_Photo_Upload_Preparation_Error = 2131297521;
			
			public const int SyncActivity_Photos_Downloaded_Count = 2131297522;
			
			public const int SyncActivity_Photos_Uploaded_Count = 2131297523;
			
			public const int SyncActivity_Photos_Will_Download_Count = 2131297524;
			
			public const int SyncActivity_Photos_Will_Upload_Count = 2131297525;
			
			public const int SyncActivity_ProcessingData = 2131297526;
			
			public const int SyncActivity_ReceiveData = 2131297527;
			
			public const int SyncActivity_ReceivingData = 2131297528;
			
			public const int SyncActivity_RecreatingDatabase = 2131297529;
			
			public const int SyncActivity_SendData = 2131297530;
			
			public const int SyncActivity_ServiceConnectionError = 2131297531;
			
			public const int SyncActivity_Start = 2131297532;
			
			public const int SyncActivity_Title = 2131297533;
			
			public const int SyncActivity_TransferInProgressActionAlert = 2131297534;
			
			public const int SyncActivity_TransferInProgressExitAlert = 2131297535;
			
			public const int SyncActivity_UnsentDataWarning = 2131297536;
			
			public const int SyncActivity_You_Have_Postponed_Orders = 2131297537;
			
			public const int SyncActivity_DownloadingDataPackage = 2131297538;
			
			public const int SyncListHeaderItem_Process = 2131297539;
			
			public const int SyncListHeaderItem_Time = 2131297540;
			
			public const int SyncResultDialogFragment_SyncResult = 2131297541;
			
			public const int SyncSendListHeaderItem_NotSent = 2131297542;
			
			public const int SyncSendListHeaderItem_Process = 2131297543;
			
			public const int SyncSendListHeaderItem_Sent = 2131297544;
			
			public const int SyncSendListItem_Process = 2131297545;
			
			public const int SyncToolbarMenu_Feedback = 2131297546;
			
			public const int TaskApproveActivity_Approve = 2131297547;
			
			public const int TaskApproveActivity_Received = 2131297548;
			
			public const int TaskApproveActivity_Reject = 2131297549;
			
			public const int TaskApproveActivity_Request = 2131297550;
			
			public const int TaskApproveActivity_Title = 2131297551;
			
			public const int TaskCustomerDetailFragment_Description = 2131297552;
			
			public const int TaskCustomer_MissingCustomer = 2131296323;
			
			public const int TaskCustomer_MissingTaskExecutionStatus = 2131296324;
			
			public const int TaskDetailActivity_Edit = 2131297553;
			
			public const int TaskDetailActivity_Execute = 2131297554;
			
			public const int TaskDetailActivity_TaskDeletedMessage = 2131297555;
			
			public const int TaskDetailActivity_Title = 2131297556;
			
			public const int TaskDetailMenu_DeleteTask = 2131297557;
			
			public const int TaskExecuteActivity_AddNewPhoto = 2131297558;
			
			public const int TaskExecuteActivity_AttachPhotoForTask = 2131297559;
			
			public const int TaskExecuteActivity_ExecutionStatus = 2131297560;
			
			public const int TaskExecuteActivity_Finish = 2131297561;
			
			public const int TaskExecuteActivity_TaskFinishedMessage = 2131297562;
			
			public const int TaskExecuteActivity_Title = 2131297563;
			
			public const int TaskFilterDialog_CreatedBy = 2131297564;
			
			public const int TaskFilterDialog_Customer = 2131297565;
			
			public const int TaskFilterDialog_ExecutionStatus = 2131297566;
			
			public const int TaskFilterDialog_Route = 2131297567;
			
			public const int TaskFilterDialog_Type = 2131297568;
			
			public const int TaskListActivity_Completed = 2131297569;
			
			public const int TaskListActivity_CompletedBy = 2131297570;
			
			public const int TaskListActivity_CompletionDate = 2131297571;
			
			public const int TaskListActivity_ConfirmationDate = 2131297572;
			
			public const int TaskListActivity_ConfirmBy = 2131297573;
			
			public const int TaskListActivity_Confirmed = 2131297574;
			
			public const int TaskListActivity_CreatedBy = 2131297575;
			
			public const int TaskListActivity_CreationDate = 2131297576;
			
			public const int TaskListActivity_Customer = 2131297577;
			
			public const int TaskListActivity_Deadline = 2131297578;
			
			public const int TaskListActivity_New = 2131297579;
			
			public const int TaskListActivity_Title = 2131297580;
			
			public const int TaskListActivity_Type = 2131297581;
			
			public const int TaskListMenu_AddTask = 2131297582;
			
			public const int TaskListMenu_FilterTask = 2131297583;
			
			public const int Task_DeadlineEarlierThanTomorrow = 2131296322;
			
			public const int Task_DeadlineEarlierThanVisitDay = 2131296321;
			
			public const int Task_MissingDeadline = 2131296320;
			
			public const int Task_MissingName = 2131296319;
			
			public const int TestDetailReportActivity_Title = 2131297584;
			
			public const int TestReportActivity_Title = 2131297585;
			
			public const int Thursday_Abbreviation = 2131297586;
			
			public const int TradeEquipmentListActivity_Move = 2131297587;
			
			public const int TradeEquipmentListActivity_Return = 2131297588;
			
			public const int TradeEquipmentListActivity_ReturnToWareHouse = 2131297589;
			
			public const int TradeEquipmentListActivity_Title = 2131297590;
			
			public const int TradeEquipmentListActivity_WarehouseWarning = 2131297591;
			
			public const int TradeEquipmentListAdapter_Installed = 2131297592;
			
			public const int TradeEquipmentListAdapter_Name = 2131297593;
			
			public const int TradeEquipmentListMenu_Add = 2131297594;
			
			public const int TradeEquipmentMoveDialog_Customer = 2131297595;
			
			public const int TradeEquipmentMoveDialog_NoCustomerAlert = 2131297596;
			
			public const int TradeEquipmentMoveDialog_Payer = 2131297597;
			
			public const int TradeEquipmentMoveDialog_PayerOrCustomerEmptyAlert = 2131297598;
			
			public const int TradeEquipmentOrderActivity_Brand = 2131297599;
			
			public const int TradeEquipmentOrderActivity_ChooseDate = 2131297600;
			
			public const int TradeEquipmentOrderActivity_Comment = 2131297601;
			
			public const int TradeEquipmentOrderActivity_Model = 2131297602;
			
			public const int TradeEquipmentOrderActivity_NoBalanceOrPayerWarning = 2131297603;
			
			public const int TradeEquipmentOrderActivity_PayerForEquipment = 2131297604;
			
			public const int TradeEquipmentOrderActivity_SuccessWarning = 2131297605;
			
			public const int TradeEquipmentOrderActivity_Title = 2131297606;
			
			public const int TradeEquipmentOrderActivity_Type = 2131297607;
			
			public const int TradeEquipmentOrderActivity_With0Stock = 2131297608;
			
			public const int TradeEquipmentOrderAdapter_HigherValueAlert = 2131297609;
			
			public const int TradeEquipmentOrderAdapter_Name = 2131297610;
			
			public const int TradeEquipmentOrderAdapter_Order = 2131297611;
			
			public const int TradeEquipmentOrderAdapter_Stock = 2131297612;
			
			public const int TradeEquipmentOrderAdapter_ZeroStockAlert = 2131297613;
			
			public const int TradeEquipmentOrderMenu_Save = 2131297614;
			
			public const int TradeEquipmentReturnDialog_Number = 2131297615;
			
			public const int TradeEquipmentReturnDialog_NumberNullAlert = 2131297616;
			
			public const int TradeEquipmentReturnDialog_NumberRangeAlert = 2131297617;
			
			public const int TransactionHistoryActivity_Last5Payments = 2131297618;
			
			public const int TransactionHistoryActivity_NoAccountingHistory = 2131297619;
			
			public const int TransactionHistoryActivity_Title = 2131297620;
			
			public const int TransactionHistoryActivity_UnclosedInvoices = 2131297621;
			
			public const int TsmActivityCustomerListActivity_OngoingActivity = 2131297622;
			
			public const int TsmActivityCustomerListActivity_SurveyNotFoundAuditError = 2131297623;
			
			public const int TsmActivityCustomerListActivity_Title = 2131297624;
			
			public const int TsmActivityCustomerListActivity_VisitNotStartedError = 2131297625;
			
			public const int TsmActivityCustomerListActivity_VisitTypeNotFoundError = 2131297626;
			
			public const int TsmActivityCustomerListFragment_UnexpectedError = 2131297627;
			
			public const int TsmActivityCustomerListFragment_VisitTypeNotFoundError = 2131297628;
			
			public const int Tuesday_Abbreviation = 2131297629;
			
			public const int UserManager_WrongTokenDate = 2131296315;
			
			public const int UserManager_WrongUsernameOrPassword = 2131296314;
			
			public const int VdocActivity_AdditionalAttributes = 2131297630;
			
			public const int VdocActivity_AttributeRequired = 2131297631;
			
			public const int VdocActivity_CancelSuccess = 2131297632;
			
			public const int VdocActivity_DocumentTypeRequired = 2131297633;
			
			public const int VdocActivity_GeneralAttributes = 2131297634;
			
			public const int VdocActivity_NewTransaction = 2131297635;
			
			public const int VdocActivity_ProductEntryRequired = 2131297636;
			
			public const int VdocActivity_SaveSuccess = 2131297637;
			
			public const int VdocActivity_SelectItem = 2131297638;
			
			public const int VdocActivity_Title = 2131297639;
			
			public const int VdocActivityPagerAdapter_AttributeTitle = 2131297640;
			
			public const int VdocActivityPagerAdapter_BasketTitle = 2131297641;
			
			public const int VdocActivityPagerAdapter_ProductsTitle = 2131297642;
			
			public const int VdocAttributeAdapter_DatePickerTitle = 2131297643;
			
			public const int VdocBasketFragment_CasesInOrder = 2131297644;
			
			public const int VdocBasketFragment_DiscountWith = 2131297645;
			
			public const int VdocBasketFragment_DiscountWO = 2131297646;
			
			public const int VdocBasketFragment_GrossWith = 2131297647;
			
			public const int VdocBasketFragment_GrossWO = 2131297648;
			
			public const int VdocBasketFragment_NetWith = 2131297649;
			
			public const int VdocBasketFragment_NetWO = 2131297650;
			
			public const int VdocBasketFragment_SKUInOrder = 2131297651;
			
			public const int VdocDetailReportActivity_Title = 2131297652;
			
			public const int VDocDetailReportItem_Amount = 2131297653;
			
			public const int VDocDetailReportItem_Attributes = 2131297654;
			
			public const int VDocDetailReportItem_IdTransaction = 2131297655;
			
			public const int VDocDetailReportItem_ProductName = 2131297656;
			
			public const int VDocDetailReportItem_ProductNo = 2131297657;
			
			public const int VDocDetailReportItem_Quantity = 2131297658;
			
			public const int VdocProductsFragment_NoProductAllowedType = 2131297659;
			
			public const int VdocProductsFragment_NoProductBusinessType = 2131297660;
			
			public const int VdocProductsFragment_NoProductDealerCode = 2131297661;
			
			public const int VdocProductsFragment_NoProductDirectCustomers = 2131297662;
			
			public const int VdocProductsFragment_NoProductGTIN = 2131297663;
			
			public const int VdocProductsFragment_NoProductIndirectCustomers = 2131297664;
			
			public const int VdocReportActivity_Title = 2131297665;
			
			public const int VdocReportActivity_Unit = 2131297666;
			
			public const int VdocReportFilterLayout_DocumentDate = 2131297667;
			
			public const int VdocReportFilterLayout_IncludeTax = 2131297668;
			
			public const int VDocReportItem_CustomerAddress = 2131297669;
			
			public const int VDocReportItem_CustomerID = 2131297670;
			
			public const int VDocReportItem_CustomerName = 2131297671;
			
			public const int VDocReportItem_DocumentType = 2131297672;
			
			public const int VDocReportItem_Status = 2131297673;
			
			public const int VDocReportItem_StatusIn1C = 2131297674;
			
			public const int VDocReportItem_Sum = 2131297675;
			
			public const int VDocReportItem_Units = 2131297676;
			
			public const int VDocReportItem_VDocAttributes = 2131297677;
			
			public const int VDocReportItem_VDocId = 2131297678;
			
			public const int VersionUpgradeActivity_Check_New_Version = 2131297679;
			
			public const int VersionUpgradeActivity_Checking_For_Updates = 2131297680;
			
			public const int VersionUpgradeActivity_Download_Process_Cancelled = 2131297681;
			
			public const int VersionUpgradeActivity_Downloading_Latest_Version = 2131297682;
			
			public const int VersionUpgradeActivity_NewUpdateAvailable = 2131297683;
			
			public const int VersionUpgradeActivity_Title = 2131297684;
			
			public const int VersionUpgradeActivity_Unset_Data_Send_Data = 2131297685;
			
			public const int VersionUpgradeActivity_Upgrade_Again = 2131297686;
			
			public const int VersionUpgradeActivity_Upgrade_Obligatory = 2131297687;
			
			public const int VersionUpgradeActivity_Upgrade_Start = 2131297688;
			
			public const int VersionUpgradeActivity_Version_Used = 2131297689;
			
			public const int VersionUpgradeActivity_VersionNumber = 2131297690;
			
			public const int visit_plan_day = 2131297691;
			
			public const int VisitedCustomer_OngoingVisit = 2131297693;
			
			public const int VisitedCustomer_CustomerChannel = 2131297692;
			
			public const int VisitListFragment_VisitType = 2131297694;
			
			public const int VisitTotalsAdapter_Total = 2131297695;
			
			public const int WebServiceUrlChangeDialog_Check_Server_Connection = 2131297696;
			
			public const int WebServiceUrlChangeDialog_CheckAdress = 2131297697;
			
			public const int WebServiceUrlChangeDialog_Connection_Failed = 2131297698;
			
			public const int WebServiceUrlChangeDialog_Connection_Successful = 2131297699;
			
			public const int WebServiceUrlChangeDialog_ContactAddressHint = 2131297700;
			
			public const int WebServiceUrlChangeDialog_SaveAdress = 2131297701;
			
			public const int WebServiceUrlChangeDialog_Web_Server_Change = 2131297702;
			
			public const int WebServiceUrlChangeDialog_Web_Server_Change_Successfully = 2131297703;
			
			public const int Wednesday_Abbreviation = 2131297704;
			
			public const int WeekListView_OrientationExceptionMessage = 2131297705;
			
			public const int WeekViewFormat = 2131297706;
			
			public const int WorkWithResultActivity_ActivityDate = 2131297707;
			
			public const int WorkWithResultActivity_ActivitySubject = 2131297708;
			
			public const int WorkWithResultActivity_CouldntFinishActivity = 2131297709;
			
			public const int WorkWithResultActivity_FinishActivityConfirmationMessage = 2131297710;
			
			public const int WorkWithResultActivity_FinishActivityConfirmationMessageCreateNew = 2131297711;
			
			public const int WorkWithResultActivity_FinishedActivity = 2131297712;
			
			public const int WorkWithResultActivity_FinishedCurrentActivityAndCreatedNewActivity = 2131297713;
			
			public const int WorkWithResultActivity_SelfDevelopmentComment = 2131297714;
			
			public const int WorkWithResultActivity_SelfDevelopmentdate = 2131297715;
			
			public const int WorkWithResultActivity_ThereIsNoCommentForThisItem = 2131297716;
			
			public const int WorkWithResultActivity_WorkWith = 2131297717;
			
			public const int WorkWithSummaryActivity_btnFinalizeWorkWith = 2131297718;
			
			public const int WorkWithSummaryActivity_CustomerId = 2131297719;
			
			public const int WorkWithSummaryActivity_CustomerName = 2131297720;
			
			public const int WorkWithSummaryActivity_EmployerAssessmentQuestionaire = 2131297721;
			
			public const int WorkWithSummaryActivity_HealthSecurityQuestionaire = 2131297722;
			
			public const int WorkWithSummaryActivity_PleaseSetActivityToFuture = 2131297723;
			
			public const int WorkWithSummaryActivity_PleaseSetDeadline = 2131297724;
			
			public const int WorkWithSummaryActivity_PleaseSetDeadlineToFuture = 2131297725;
			
			public const int WorkWithSummaryActivity_PreviousWorkWithResults = 2131297726;
			
			public const int WorkWithSummaryActivity_PriceMonitoring = 2131297727;
			
			public const int WorkWithSummaryActivity_RefEquipmentInstalling = 2131297728;
			
			public const int WorkWithSummaryActivity_SaleNewProducts = 2131297729;
			
			public const int WorkWithSummaryActivity_SellOut = 2131297730;
			
			public const int WorkWithSummaryActivity_StartCustomerVisit = 2131297731;
			
			public const int WorkWithSummaryActivity_VisitedCustomers = 2131297732;
			
			public const int WorkWithSummaryActivity_WorkWithResult = 2131297733;
			
			public const int WorkWithSummaryActivity_WorkWithSummary = 2131297734;
			
			public const int WorkWithSurveyActivity_ActivityTitle = 2131297735;
			
			public const int WebServiceUrlChangeDialog_WebServerAddressChange = 2131297736;
			
			public const int WebServiceUrlChangeDialog_Success = 2131297737;
			
			public const int WebServiceUrlChangeDialog_Url = 2131297738;
			
			public const int WebServiceUrlChangeDialog_CheckUrl = 2131297739;
			
			public const int WebServiceUrlChangeDialog_SaveUrl = 2131297740;
			
			public const int abc_action_bar_home_description = 2131296273;
			
			public const int abc_action_bar_home_description_format = 2131296274;
			
			public const int abc_action_bar_home_subtitle_description_format = 2131296275;
			
			public const int abc_action_bar_up_description = 2131296276;
			
			public const int abc_action_menu_overflow_description = 2131296277;
			
			public const int abc_action_mode_done = 2131296278;
			
			public const int abc_activity_chooser_view_see_all = 2131296279;
			
			public const int abc_activitychooserview_choose_application = 2131296280;
			
			public const int abc_capital_off = 2131296281;
			
			public const int abc_capital_on = 2131296282;
			
			public const int abc_font_family_body_1_material = 2131296294;
			
			public const int abc_font_family_body_2_material = 2131296295;
			
			public const int abc_font_family_button_material = 2131296296;
			
			public const int abc_font_family_caption_material = 2131296297;
			
			public const int abc_font_family_display_1_material = 2131296298;
			
			public const int abc_font_family_display_2_material = 2131296299;
			
			public const int abc_font_family_display_3_material = 2131296300;
			
			public const int abc_font_family_display_4_material = 2131296301;
			
			public const int abc_font_family_headline_material = 2131296302;
			
			public const int abc_font_family_menu_material = 2131296303;
			
			public const int abc_font_family_subhead_material = 2131296304;
			
			public const int abc_font_family_title_material = 2131296305;
			
			public const int abc_search_hint = 2131296283;
			
			public const int abc_searchview_description_clear = 2131296284;
			
			public const int abc_searchview_description_query = 2131296285;
			
			public const int abc_searchview_description_search = 2131296286;
			
			public const int abc_searchview_description_submit = 2131296287;
			
			public const int abc_searchview_description_voice = 2131296288;
			
			public const int abc_shareactionprovider_share_with = 2131296289;
			
			public const int abc_shareactionprovider_share_with_application = 2131296290;
			
			public const int abc_toolbar_collapse_description = 2131296291;
			
			public const int appbar_scrolling_view_behavior = 2131296306;
			
			public const int bottom_sheet_behavior = 2131296307;
			
			public const int character_counter_pattern = 2131296308;
			
			public const int common_google_play_services_enable_button = 2131296256;
			
			public const int common_google_play_services_enable_text = 2131296257;
			
			public const int common_google_play_services_enable_title = 2131296258;
			
			public const int common_google_play_services_install_button = 2131296259;
			
			public const int common_google_play_services_install_text = 2131296260;
			
			public const int common_google_play_services_install_title = 2131296261;
			
			public const int common_google_play_services_notification_ticker = 2131296262;
			
			public const int common_google_play_services_unknown_issue = 2131296272;
			
			public const int common_google_play_services_unsupported_text = 2131296263;
			
			public const int common_google_play_services_update_button = 2131296264;
			
			public const int common_google_play_services_update_text = 2131296265;
			
			public const int common_google_play_services_update_title = 2131296266;
			
			public const int common_google_play_services_updating_text = 2131296267;
			
			public const int common_google_play_services_wear_update_text = 2131296268;
			
			public const int common_open_on_phone = 2131296269;
			
			public const int common_signin_button_text = 2131296270;
			
			public const int common_signin_button_text_long = 2131296271;
			
			public const int font_fontFamily_medium = 2131296369;
			
			public const int mapkit_build_date = 2131296355;
			
			public const int mapkit_build_number = 2131296356;
			
			public const int mapkit_build_year = 2131296357;
			
			public const int mapkit_clid_number = 2131296358;
			
			public const int mapkit_enable_debug = 2131296359;
			
			public const int mapkit_startup_url = 2131296360;
			
			public const int mapkit_upload_brunch = 2131296361;
			
			public const int mapkit_version_app = 2131296362;
			
			public const int mapkit_version_number = 2131296363;
			
			public const int password_toggle_content_description = 2131296309;
			
			public const int path_password_eye = 2131296310;
			
			public const int path_password_eye_mask_strike_through = 2131296311;
			
			public const int path_password_eye_mask_visible = 2131296312;
			
			public const int path_password_strike_through = 2131296313;
			
			public const int search_menu_title = 2131296292;
			
			public const int status_bar_notification_info_overflow = 2131296293;
			
			public const int ymk_findme_not_found = 2131296364;
			
			public const int ymk_kilometers_short = 2131296365;
			
			public const int ymk_lang = 2131296366;
			
			public const int ymk_meters_short = 2131296367;
			
			public const int ymk_my_place = 2131296368;

			// aapt resource value: 0x7F0905D2
			public const int password_success_accident = 2131297746;

			// aapt resource value: 0x7F0905D3
			public const int password_wrong_accident = 2131297747;

			// aapt resource value: 0x7F0905D4
			public const int password_accident_hint = 2131297748;

			// aapt resource value: 0x7F0905D5
			public const int OkButtonCaption = 2131297749;

			// aapt resource value: 0x7F0905D6
			public const int please_wait = 2131297750;

			// aapt resource value: 0x7F0905D7
			public const int webservice_reachable = 2131297751;

			// aapt resource value: 0x7F0905D8
			public const int webservice_unreachable = 2131297752;

			// aapt resource value: 0x7F0905D9
			public const int successfully = 2131297753;

			// aapt resource value: 0x7F0905DA
			public const int LoginDialog_Error = 2131297754;

			// aapt resource value: 0x7F0905DB
			public const int Error_Caption = 2131297755;

			// aapt resource value: 0x7F0905DC
			public const int LoginDialog_UsernameOrPasswordNotProvided = 2131297756;

			// aapt resource value: 0x7F0905DD
			public const int Login_UserAndPasswordNotMatch = 2131297757;

			// aapt resource value: 0x7F0905DE
			public const int password_changed = 2131297758;

			// aapt resource value: 0x7F0905DF
			public const int passwords_not_equals = 2131297759;
		}
	}
}
#pragma warning restore 1591
