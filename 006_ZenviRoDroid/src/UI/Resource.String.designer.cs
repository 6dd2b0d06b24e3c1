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

			// aapt resource value: 0x7F0905E0
			public const int ActionBarTitleWithPlaceHolder = 2131297760;

			// aapt resource value: 0x7F0905E1
			public const int ActivityDetails_TeamMemberInfo_Default = 2131297761;

			// aapt resource value: 0x7F0905E2
			public const int ActivityEnd = 2131297762;

			// aapt resource value: 0x7F0905E3
			public const int ActivityFilterDatepickerEndDate = 2131297763;

			// aapt resource value: 0x7F0905E4
			public const int ActivityFilterDatepickerStartDate = 2131297764;

			// aapt resource value: 0x7F0905E5
			public const int ActivityFinalizeActivity_Context_OpenDetails = 2131297765;

			// aapt resource value: 0x7F0905E6
			public const int ActivityFinalizeActivity_Context_SendComment = 2131297766;

			// aapt resource value: 0x7F0905E7
			public const int ActivityFinalizeActivity_FinishAuditActivity = 2131297767;

			// aapt resource value: 0x7F0905E8
			public const int ActivityMainLoginControl_Action_AssortmentList = 2131297768;

			// aapt resource value: 0x7F0905E9
			public const int ActivityMainLoginControl_Action_AssortmentReController = 2131297769;

			// aapt resource value: 0x7F0905EA
			public const int ActivityMainLoginControl_Action_Camp = 2131297770;

			// aapt resource value: 0x7F0905EB
			public const int ActivityMainLoginControl_Action_CampProductMove = 2131297771;

			// aapt resource value: 0x7F0905EC
			public const int ActivityMainLoginControl_Action_CustomerOrder = 2131297772;

			// aapt resource value: 0x7F0905ED
			public const int ActivityMainLoginControl_Action_CustomerPhotos = 2131297773;

			// aapt resource value: 0x7F0905EE
			public const int ActivityMainLoginControl_Action_CustomerStock = 2131297774;

			// aapt resource value: 0x7F0905EF
			public const int ActivityMainLoginControl_Action_DailyAssortmentRequest = 2131297775;

			// aapt resource value: 0x7F0905F0
			public const int ActivityMainLoginControl_Action_DeliveryPlan = 2131297776;

			// aapt resource value: 0x7F0905F1
			public const int ActivityMainLoginControl_Action_Expire = 2131297777;

			// aapt resource value: 0x7F0905F2
			public const int ActivityMainLoginControl_Action_Finalize = 2131297778;

			// aapt resource value: 0x7F0905F3
			public const int ActivityMainLoginControl_Action_Info = 2131297779;

			// aapt resource value: 0x7F0905F4
			public const int ActivityMainLoginControl_Action_LightDeliveryPlan = 2131297780;

			// aapt resource value: 0x7F0905F5
			public const int ActivityMainLoginControl_Action_Marketing = 2131297781;

			// aapt resource value: 0x7F0905F6
			public const int ActivityMainLoginControl_Action_MarketingProdMove = 2131297782;

			// aapt resource value: 0x7F0905F7
			public const int ActivityMainLoginControl_Action_MassiveCommit = 2131297783;

			// aapt resource value: 0x7F0905F8
			public const int ActivityMainLoginControl_Action_Message = 2131297784;

			// aapt resource value: 0x7F0905F9
			public const int ActivityMainLoginControl_Action_OldProducts = 2131297785;

			// aapt resource value: 0x7F0905FA
			public const int ActivityMainLoginControl_Action_PromoCampaigns = 2131297786;

			// aapt resource value: 0x7F0905FB
			public const int ActivityMainLoginControl_Action_Questionnaire = 2131297787;

			// aapt resource value: 0x7F0905FC
			public const int ActivityMainLoginControl_Action_Report = 2131297788;

			// aapt resource value: 0x7F0905FD
			public const int ActivityMainLoginControl_Action_SaleBarriers = 2131297789;

			// aapt resource value: 0x7F0905FE
			public const int ActivityMainLoginControl_Action_Setting = 2131297790;

			// aapt resource value: 0x7F0905FF
			public const int ActivityMainLoginControl_Action_TypeSales = 2131297791;

			// aapt resource value: 0x7F090600
			public const int AddNewActivityCustomerSurveySelectError = 2131297792;

			// aapt resource value: 0x7F090601
			public const int AddNewActivityDateRangeEmptyError = 2131297793;

			// aapt resource value: 0x7F090602
			public const int AddNewActivityGeneralSurveySelectError = 2131297794;

			// aapt resource value: 0x7F090603
			public const int AddNewActivitySelectCPEError = 2131297795;

			// aapt resource value: 0x7F090604
			public const int AddNewActivitySelectEAError = 2131297796;

			// aapt resource value: 0x7F090605
			public const int AddNewActivityTeamMemberEmptyError = 2131297797;

			// aapt resource value: 0x7F090606
			public const int AddNewActivityTypeEmptyError = 2131297798;

			// aapt resource value: 0x7F090607
			public const int AddNewActivityWeekDaysEmptyError = 2131297799;

			// aapt resource value: 0x7F090608
			public const int AddNewActivity_CTypeCheck_Error = 2131297800;

			// aapt resource value: 0x7F090609
			public const int AddNewActivity_MaxSignWarn = 2131297801;

			// aapt resource value: 0x7F09060A
			public const int AddNewActivity_SingleMemberCheck_Error = 2131297802;

			// aapt resource value: 0x7F09060B
			public const int AddNewActivity_SurveyCheck_Error = 2131297803;

			// aapt resource value: 0x7F09060C
			public const int AddNewActivity_TeamMember_Hint = 2131297804;

			// aapt resource value: 0x7F09060D
			public const int Address = 2131297805;

			// aapt resource value: 0x7F09060E
			public const int AepQuestionNotAnswered = 2131297806;

			// aapt resource value: 0x7F09060F
			public const int Aep_General_AepDistributionType = 2131297807;

			// aapt resource value: 0x7F090610
			public const int AllMandatorySurveysMustBeAnswered = 2131297808;

			// aapt resource value: 0x7F090611
			public const int AreYouSure = 2131297809;

			// aapt resource value: 0x7F090612
			public const int AtLeastOneAuditShouldBeAnswered = 2131297810;

			// aapt resource value: 0x7F090613
			public const int AtLeastOneEquipmentShouldBeFilled = 2131297811;

			// aapt resource value: 0x7F090614
			public const int AtLeastOnePhotoActivityShouldBeFilled = 2131297812;

			// aapt resource value: 0x7F090615
			public const int AuditDetailActivity_lblNewSerial = 2131297813;

			// aapt resource value: 0x7F090616
			public const int AuditDetailActivity_lblRepairingReasons = 2131297814;

			// aapt resource value: 0x7F090617
			public const int AuditDetailActivity_lblSelectAction = 2131297815;

			// aapt resource value: 0x7F090618
			public const int AuditDetailActivity_lblSerialSelection = 2131297816;

			// aapt resource value: 0x7F090619
			public const int AuditDetailActivity_logSerialNumberAlreadyExists = 2131297817;

			// aapt resource value: 0x7F09061A
			public const int AuditDetailActivity_txtSelectLogo = 2131297818;

			// aapt resource value: 0x7F09061B
			public const int AuditDetailActivity_txtSelectModel = 2131297819;

			// aapt resource value: 0x7F09061C
			public const int AuditDetailActivity_txtSelectProblem = 2131297820;

			// aapt resource value: 0x7F09061D
			public const int AuditDetailActivity_txtSelectSerial = 2131297821;

			// aapt resource value: 0x7F09061E
			public const int BarcodeRead = 2131297822;

			// aapt resource value: 0x7F09061F
			public const int COMMON_Confirmation = 2131297823;

			// aapt resource value: 0x7F090620
			public const int COMMON_DeleteConfirmationQuestion = 2131297824;

			// aapt resource value: 0x7F090621
			public const int COMMON_EditMaximumCharacters = 2131297825;

			// aapt resource value: 0x7F090622
			public const int COMMON_SaveUpdateQuestion = 2131297826;

			// aapt resource value: 0x7F090623
			public const int CalendarDate = 2131297827;

			// aapt resource value: 0x7F090624
			public const int CashCollectionActivityDataError = 2131297828;

			// aapt resource value: 0x7F090625
			public const int CashCollectionActivity_CashOrderSaved = 2131297829;

			// aapt resource value: 0x7F090626
			public const int CashCollectionActivity_Dialog_AskToAllocateSumBetweenInvoices = 2131297830;

			// aapt resource value: 0x7F090627
			public const int CashCollectionActivity_Dialog_AskToSaveCashOrder = 2131297831;

			// aapt resource value: 0x7F090628
			public const int CashCollectionActivity_Dialog_DsTitle = 2131297832;

			// aapt resource value: 0x7F090629
			public const int CashCollectionContract = 2131297833;

			// aapt resource value: 0x7F09062A
			public const int CashCollectionCustomerListActivity_CashCollectionVisitDay_Item = 2131297834;

			// aapt resource value: 0x7F09062B
			public const int CashCollectionCustomerListActivity_FilterByType_All = 2131297835;

			// aapt resource value: 0x7F09062C
			public const int CashCollectionCustomerListActivity_FilterByType_Debtors = 2131297836;

			// aapt resource value: 0x7F09062D
			public const int CashCollectionCustomerListActivity_FilterByType_DelayedPayment = 2131297837;

			// aapt resource value: 0x7F09062E
			public const int CashCollectionCustomerListActivity_OrderBy_CustomerName = 2131297838;

			// aapt resource value: 0x7F09062F
			public const int CashCollectionCustomerListActivity_OrderBy_TotalDebitAscending = 2131297839;

			// aapt resource value: 0x7F090630
			public const int CashCollectionCustomerListActivity_OrderBy_TotalDebitDescending = 2131297840;

			// aapt resource value: 0x7F090631
			public const int CashCollectionResult = 2131297841;

			// aapt resource value: 0x7F090632
			public const int CertificationActivity_AreYouSureYouWantToFinishCertification = 2131297842;

			// aapt resource value: 0x7F090633
			public const int CertificationActivity_QuestionNotAnswered = 2131297843;

			// aapt resource value: 0x7F090634
			public const int CertificationResult_FinishQuestion = 2131297844;

			// aapt resource value: 0x7F090635
			public const int CertificationResult_NotificationTitle = 2131297845;

			// aapt resource value: 0x7F090636
			public const int CertificationResult_OperationCompleted = 2131297846;

			// aapt resource value: 0x7F090637
			public const int CertificationResult_OperationFailed = 2131297847;

			// aapt resource value: 0x7F090638
			public const int CertificationResult_Status_Certified = 2131297848;

			// aapt resource value: 0x7F090639
			public const int CertificationResult_Status_Not_Certified = 2131297849;

			// aapt resource value: 0x7F09063A
			public const int ClearDatabaseMessage = 2131297850;

			// aapt resource value: 0x7F09063B
			public const int Click_to_select_value = 2131297851;

			// aapt resource value: 0x7F09063C
			public const int Comment = 2131297852;

			// aapt resource value: 0x7F09063D
			public const int CommentTypeSpinner_DefaultText = 2131297853;

			// aapt resource value: 0x7F09063E
			public const int Common_ContinueAheadWithTheCurrentVisit_Button = 2131297854;

			// aapt resource value: 0x7F09063F
			public const int Common_ContinueWithTheSameVisit_Button = 2131297855;

			// aapt resource value: 0x7F090640
			public const int Common_GPSInformationIsBeingObtained_Message = 2131297856;

			// aapt resource value: 0x7F090641
			public const int Common_Information = 2131297857;

			// aapt resource value: 0x7F090642
			public const int Common_LoadingText = 2131297858;

			// aapt resource value: 0x7F090643
			public const int Common_LocationServicesClosed_Title = 2131297859;

			// aapt resource value: 0x7F090644
			public const int Common_NonSeasonal = 2131297860;

			// aapt resource value: 0x7F090645
			public const int Common_Ok = 2131297861;

			// aapt resource value: 0x7F090646
			public const int Common_Seasonal = 2131297862;

			// aapt resource value: 0x7F090647
			public const int Common_SetLocationServices_Message = 2131297863;

			// aapt resource value: 0x7F090648
			public const int Common_StartANewVisit_Button = 2131297864;

			// aapt resource value: 0x7F090649
			public const int Common_Virtual = 2131297865;

			// aapt resource value: 0x7F09064A
			public const int Common_VisitCanStillBeOpen_Message = 2131297866;

			// aapt resource value: 0x7F09064B
			public const int Confirm = 2131297867;

			// aapt resource value: 0x7F09064C
			public const int ConfirmDeleteTitle = 2131297868;

			// aapt resource value: 0x7F09064D
			public const int Confirm_Yes_Response = 2131297869;

			// aapt resource value: 0x7F09064E
			public const int CrSellingPotential_Survey_Title = 2131297870;

			// aapt resource value: 0x7F09064F
			public const int CustomerActivityFragment_DoYouWantToFinishAndSaveCustomerVisitOnGoingQuestion = 2131297871;

			// aapt resource value: 0x7F090650
			public const int CustomerActivityFragment_DoYouWantToFinishAndSaveCustomerVisitQuestion = 2131297872;

			// aapt resource value: 0x7F090651
			public const int CustomerChannelItemDialog_DialogTitle = 2131297873;

			// aapt resource value: 0x7F090652
			public const int CustomerContacts_UpdateCaption = 2131297874;

			// aapt resource value: 0x7F090653
			public const int CustomerInfoActivity_DayNotFinishedYou_Message = 2131297875;

			// aapt resource value: 0x7F090654
			public const int CustomerInfoActivity_VisitAlreadySent_Message = 2131297876;

			// aapt resource value: 0x7F090655
			public const int CustomerInfoActivity_VisitWaitingToBeSent_Message = 2131297877;

			// aapt resource value: 0x7F090656
			public const int CustomerInfoActivity_VisitWasSentChangeVisit_Message = 2131297878;

			// aapt resource value: 0x7F090657
			public const int CustomerInfoActivity_YouAlreadyFinishedTheDay_Message = 2131297879;

			// aapt resource value: 0x7F090658
			public const int CustomerInventoryActivity_ASMPush_Warning = 2131297880;

			// aapt resource value: 0x7F090659
			public const int CustomerListActivity_FilterDialog_Title = 2131297881;

			// aapt resource value: 0x7F09065A
			public const int CustomerLocationActivity_Confirm = 2131297882;

			// aapt resource value: 0x7F09065B
			public const int CustomerLocationActivity_WithoutChange = 2131297883;

			// aapt resource value: 0x7F09065C
			public const int CustomerName = 2131297884;

			// aapt resource value: 0x7F09065D
			public const int CustomerNotVisited = 2131297885;

			// aapt resource value: 0x7F09065E
			public const int CustomerUpdateRequestDetailActivity_ShowToast_ApproveSuccess = 2131297886;

			// aapt resource value: 0x7F09065F
			public const int CustomerUpdateRequestDetailActivity_ShowToast_RejectedSuccess = 2131297887;

			// aapt resource value: 0x7F090660
			public const int CustomerVisitsActivity_FinishDayDescription = 2131297888;

			// aapt resource value: 0x7F090661
			public const int CustomerVisitsActivity_FinishDayIncompleteDataMessage = 2131297889;

			// aapt resource value: 0x7F090662
			public const int CustomerVisitsActivity_FinishDayNotification = 2131297890;

			// aapt resource value: 0x7F090663
			public const int CustomerVisitsActivity_FinishDayPostponedMessage = 2131297891;

			// aapt resource value: 0x7F090664
			public const int CustomerVisitsActivity_MessageOverdue = 2131297892;

			// aapt resource value: 0x7F090665
			public const int CustomerVisitsActivity_RoutesTitle = 2131297893;

			// aapt resource value: 0x7F090666
			public const int CustomerWithoutGpsCoordinates = 2131297894;

			// aapt resource value: 0x7F090667
			public const int CustomerYHierarchy = 2131297895;

			// aapt resource value: 0x7F090668
			public const int CustomerYHierarchyItemDialog_DialogTitle = 2131297896;

			// aapt resource value: 0x7F090669
			public const int Customer_All = 2131297897;

			// aapt resource value: 0x7F09066A
			public const int DataMessage_ErrorWhenBulkRetrieveMissingPhotoInformation = 2131297898;

			// aapt resource value: 0x7F09066B
			public const int DataMessage_ErrorWhenBulkRetrievePhotoInformation = 2131297899;

			// aapt resource value: 0x7F09066C
			public const int DataMessage_ErrorWhenRequestData = 2131297900;

			// aapt resource value: 0x7F09066D
			public const int DataMessage_ErrorWhenSendData = 2131297901;

			// aapt resource value: 0x7F09066E
			public const int DataMessage_OldData = 2131297902;

			// aapt resource value: 0x7F09066F
			public const int DataMessage_PhotoTransferCompleted = 2131297903;

			// aapt resource value: 0x7F090670
			public const int DataMessage_ShowLastSentResults = 2131297904;

			// aapt resource value: 0x7F090671
			public const int DataService = 2131297905;

			// aapt resource value: 0x7F090672
			public const int DatabaseCouldntReplacedMessage = 2131297906;

			// aapt resource value: 0x7F090673
			public const int DatabaseModelUpgradedMessage = 2131297907;

			// aapt resource value: 0x7F090674
			public const int DatabaseReplacedMessage = 2131297908;

			// aapt resource value: 0x7F090675
			public const int DateRangeView_Choose_Date_Title = 2131297909;

			// aapt resource value: 0x7F090676
			public const int DateRangeView_DateRangeIncorrect = 2131297910;

			// aapt resource value: 0x7F090677
			public const int DateRangeView_DateRangeIncorrect2 = 2131297911;

			// aapt resource value: 0x7F090678
			public const int DebitAmount = 2131297912;

			// aapt resource value: 0x7F090679
			public const int DefaultError = 2131297913;

			// aapt resource value: 0x7F09067A
			public const int Default_Spinner_TaskType_Msg = 2131297914;

			// aapt resource value: 0x7F09067B
			public const int Delay = 2131297915;

			// aapt resource value: 0x7F09067C
			public const int DeleteActivityQuestion = 2131297916;

			// aapt resource value: 0x7F09067D
			public const int DialogContractCreditExposureDueDays = 2131297917;

			// aapt resource value: 0x7F09067E
			public const int DialogContractPriceListTypeCreditLimit = 2131297918;

			// aapt resource value: 0x7F09067F
			public const int DocumentId = 2131297919;

			// aapt resource value: 0x7F090680
			public const int DocumentNumber = 2131297920;

			// aapt resource value: 0x7F090681
			public const int DocumentPosted = 2131297921;

			// aapt resource value: 0x7F090682
			public const int DocumentStatusAll = 2131297922;

			// aapt resource value: 0x7F090683
			public const int DocumentType_All = 2131297923;

			// aapt resource value: 0x7F090684
			public const int EmptyReasonAllProductsExistButNotForDirectCustomer = 2131297924;

			// aapt resource value: 0x7F090685
			public const int EmptyReasonAllProductsExistButNotForIndirectCustomer = 2131297925;

			// aapt resource value: 0x7F090686
			public const int EmptyReasonAllProductsExistForCustomerButNoDealerCode = 2131297926;

			// aapt resource value: 0x7F090687
			public const int EmptyReasonAllProductsExistForCustomerButNoPrimaryGtin = 2131297927;

			// aapt resource value: 0x7F090688
			public const int EmptyReasonForNoMainProductCoverage = 2131297928;

			// aapt resource value: 0x7F090689
			public const int EmptyReasonForNoProductAtAll = 2131297929;

			// aapt resource value: 0x7F09068A
			public const int Equipment_Answer_Required = 2131297930;

			// aapt resource value: 0x7F09068B
			public const int Equipment_Question_Postpone = 2131297931;

			// aapt resource value: 0x7F09068C
			public const int Equipment_Question_Save = 2131297932;

			// aapt resource value: 0x7F09068D
			public const int Equipment_Saved_Postponed = 2131297933;

			// aapt resource value: 0x7F09068E
			public const int Equipment_Saved_Success = 2131297934;

			// aapt resource value: 0x7F09068F
			public const int EquipmentsOngoing = 2131297935;

			// aapt resource value: 0x7F090690
			public const int Error = 2131297936;

			// aapt resource value: 0x7F090691
			public const int ErrorDateLowerThanToday = 2131297937;

			// aapt resource value: 0x7F090692
			public const int ErrorMessageTitle = 2131297938;

			// aapt resource value: 0x7F090693
			public const int Error_LocalDatabase = 2131297939;

			// aapt resource value: 0x7F090694
			public const int Error_Title = 2131297940;

			// aapt resource value: 0x7F090695
			public const int Error_UnhandledErrorMessage = 2131297941;

			// aapt resource value: 0x7F090696
			public const int FilterAllCustomers = 2131297942;

			// aapt resource value: 0x7F090697
			public const int FilterAllSubItem = 2131297943;

			// aapt resource value: 0x7F090698
			public const int FilterByRepairReasonDefault = 2131297944;

			// aapt resource value: 0x7F090699
			public const int FilterNoAnySubItem = 2131297945;

			// aapt resource value: 0x7F09069A
			public const int GENERIC_TITLE_TODAY = 2131297946;

			// aapt resource value: 0x7F09069B
			public const int GENERIC_YESTERDAY = 2131297947;

			// aapt resource value: 0x7F09069C
			public const int GeneralMessageError = 2131297948;

			// aapt resource value: 0x7F09069D
			public const int GenericFilterDialog_DriverTitle = 2131297949;

			// aapt resource value: 0x7F09069E
			public const int GenericFilter_CAT_EquipamentAnswer = 2131297950;

			// aapt resource value: 0x7F09069F
			public const int GenericFilter_CAT_ViaAcess = 2131297951;

			// aapt resource value: 0x7F0906A0
			public const int Generic_AllComboItem = 2131297952;

			// aapt resource value: 0x7F0906A1
			public const int Generic_ChainAndFormat = 2131297953;

			// aapt resource value: 0x7F0906A2
			public const int Generic_CloseButton = 2131297954;

			// aapt resource value: 0x7F0906A3
			public const int Generic_OkButton = 2131297955;

			// aapt resource value: 0x7F0906A4
			public const int Generic_Success = 2131297956;

			// aapt resource value: 0x7F0906A5
			public const int Generic_Surveys = 2131297957;

			// aapt resource value: 0x7F0906A6
			public const int GlobalError = 2131297958;

			// aapt resource value: 0x7F0906A7
			public const int GlobalMessage_ForceDataSendWarning = 2131297959;

			// aapt resource value: 0x7F0906A8
			public const int GlobalMessage_Information = 2131297960;

			// aapt resource value: 0x7F0906A9
			public const int GlobalSpinnerDefaultSelection = 2131297961;

			// aapt resource value: 0x7F0906AA
			public const int Global_ApprovalStatus = 2131297962;

			// aapt resource value: 0x7F0906AB
			public const int Global_Customer = 2131297963;

			// aapt resource value: 0x7F0906AC
			public const int Global_RequestType = 2131297964;

			// aapt resource value: 0x7F0906AD
			public const int Global_Route = 2131297965;

			// aapt resource value: 0x7F0906AE
			public const int GpsIsDisabled = 2131297966;

			// aapt resource value: 0x7F0906AF
			public const int Id = 2131297967;

			// aapt resource value: 0x7F0906B0
			public const int Ignore = 2131297968;

			// aapt resource value: 0x7F0906B1
			public const int Information = 2131297969;

			// aapt resource value: 0x7F0906B2
			public const int InquiryTaskActivity_CheckFillAllAnswers_ErrorMessage = 2131297970;

			// aapt resource value: 0x7F0906B3
			public const int InquiryTaskActivity_CheckFillAllFotos_ErrorMessage = 2131297971;

			// aapt resource value: 0x7F0906B4
			public const int InquiryTaskActivtiy_Ongoing_UI_Message = 2131297972;

			// aapt resource value: 0x7F0906B5
			public const int InquiryTaskActivtiy_Save_UI_Message = 2131297973;

			// aapt resource value: 0x7F0906B6
			public const int InsertDateTitle = 2131297974;

			// aapt resource value: 0x7F0906B7
			public const int InvalidOrientation = 2131297975;

			// aapt resource value: 0x7F0906B8
			public const int InventoryDisplayOpenMessage = 2131297976;

			// aapt resource value: 0x7F0906B9
			public const int LoadVersionActivity_HttpCancel = 2131297977;

			// aapt resource value: 0x7F0906BA
			public const int LoadingFinished = 2131297978;

			// aapt resource value: 0x7F0906BB
			public const int LocalDataRemovedMessage = 2131297979;

			// aapt resource value: 0x7F0906BC
			public const int LocationToBeDetermined = 2131297980;

			// aapt resource value: 0x7F0906BD
			public const int LoginActivity_ServiceAuthorization_Error = 2131297981;

			// aapt resource value: 0x7F0906BE
			public const int LoginErrorMessage = 2131297982;

			// aapt resource value: 0x7F0906BF
			public const int MainActivity_LeftMenuItemCustomerOperation = 2131297983;

			// aapt resource value: 0x7F0906C0
			public const int MainActivity_UnfinishedVisitWarning = 2131297984;

			// aapt resource value: 0x7F0906C1
			public const int MandatoryQuestion = 2131297985;

			// aapt resource value: 0x7F0906C2
			public const int Marca = 2131297986;

			// aapt resource value: 0x7F0906C3
			public const int Marker_CustomerLocation_Title = 2131297987;

			// aapt resource value: 0x7F0906C4
			public const int MemMovementDialog_CustomerSelect_Title = 2131297988;

			// aapt resource value: 0x7F0906C5
			public const int MemMovementDialog_Delivery_Title = 2131297989;

			// aapt resource value: 0x7F0906C6
			public const int MemMovementDialog_Error = 2131297990;

			// aapt resource value: 0x7F0906C7
			public const int MemMovementDialog_PayerSelect_Title = 2131297991;

			// aapt resource value: 0x7F0906C8
			public const int MemMovementDialog_PickUpDate_Label = 2131297992;

			// aapt resource value: 0x7F0906C9
			public const int MemMovementDialog_Pickup_Title = 2131297993;

			// aapt resource value: 0x7F0906CA
			public const int MemNotAvailable = 2131297994;

			// aapt resource value: 0x7F0906CB
			public const int MemOrderActivity_ActionCanceled = 2131297995;

			// aapt resource value: 0x7F0906CC
			public const int MemOrderActivity_ContextMenuItemDelete = 2131297996;

			// aapt resource value: 0x7F0906CD
			public const int MemOrderActivity_ContextMenuItemEdit = 2131297997;

			// aapt resource value: 0x7F0906CE
			public const int MemOrderActivity_DateCannotBeLessThanTomorrow = 2131297998;

			// aapt resource value: 0x7F0906CF
			public const int MemOrderActivity_DisplayMembershipTypeAvailableQuantity = 2131297999;

			// aapt resource value: 0x7F0906D0
			public const int MemOrderActivity_LblDtShipment = 2131298000;

			// aapt resource value: 0x7F0906D1
			public const int MemOrderActivity_NoItemFound = 2131298001;

			// aapt resource value: 0x7F0906D2
			public const int MemOrderActivity_cmbBusinessCategoryMandatory = 2131298002;

			// aapt resource value: 0x7F0906D3
			public const int MemOrderActivity_cmbCategoryMandatory = 2131298003;

			// aapt resource value: 0x7F0906D4
			public const int MemOrderActivity_cmbPayerMandatory = 2131298004;

			// aapt resource value: 0x7F0906D5
			public const int MemOrderActivity_cmbPayerSelect = 2131298005;

			// aapt resource value: 0x7F0906D6
			public const int MemOrderActivity_cmbTypeMandatory = 2131298006;

			// aapt resource value: 0x7F0906D7
			public const int MemOrderActivity_taskRemoveItem = 2131298007;

			// aapt resource value: 0x7F0906D8
			public const int MemRepairReason_Label = 2131298008;

			// aapt resource value: 0x7F0906D9
			public const int MemRequestType_Pickup_DateError = 2131298009;

			// aapt resource value: 0x7F0906DA
			public const int MenuClearDatabaseConfirmMessage = 2131298010;

			// aapt resource value: 0x7F0906DB
			public const int Message_Error = 2131298011;

			// aapt resource value: 0x7F0906DC
			public const int Message_Question = 2131298012;

			// aapt resource value: 0x7F0906DD
			public const int Message_Warning = 2131298013;

			// aapt resource value: 0x7F0906DE
			public const int MissingCriteria_Msg = 2131298014;

			// aapt resource value: 0x7F0906DF
			public const int Model = 2131298015;

			// aapt resource value: 0x7F0906E0
			public const int Modelo = 2131298016;

			// aapt resource value: 0x7F0906E1
			public const int MsgDialog_Exception_Title = 2131298017;

			// aapt resource value: 0x7F0906E2
			public const int MsgDialog_Ok = 2131298018;

			// aapt resource value: 0x7F0906E3
			public const int MsgDialog_Warning_Title = 2131298019;

			// aapt resource value: 0x7F0906E4
			public const int MsgSaveRegister = 2131298020;

			// aapt resource value: 0x7F0906E5
			public const int Negocio_Salir = 2131298021;

			// aapt resource value: 0x7F0906E6
			public const int NewDatabaseRecreated = 2131298022;

			// aapt resource value: 0x7F0906E7
			public const int Nil = 2131298023;

			// aapt resource value: 0x7F0906E8
			public const int No = 2131298024;

			// aapt resource value: 0x7F0906E9
			public const int OnGoingSurveysExists = 2131298025;

			// aapt resource value: 0x7F0906EA
			public const int OpenItemContractGroup_GetMaxDaysDelayedDescription = 2131298026;

			// aapt resource value: 0x7F0906EB
			public const int OpenItemContractGroup_GetMaxDaysDelayedDescription_BeforeDue = 2131298027;

			// aapt resource value: 0x7F0906EC
			public const int OrderActivity_AlertMessageBlockedForOrder = 2131298028;

			// aapt resource value: 0x7F0906ED
			public const int OrderActivity_AlertMessageBlockedForOrderFree = 2131298029;

			// aapt resource value: 0x7F0906EE
			public const int OrderActivity_AlertMessageNoContract = 2131298030;

			// aapt resource value: 0x7F0906EF
			public const int OrderActivity_AlertMessageNoContractFree = 2131298031;

			// aapt resource value: 0x7F0906F0
			public const int OrderActivity_ErrorMessageOpenNotUploadedOrderIsClosed = 2131298032;

			// aapt resource value: 0x7F0906F1
			public const int OrderActivity_MessageAreYouSureYouWantToExitWithoutSaving = 2131298033;

			// aapt resource value: 0x7F0906F2
			public const int OrderActivity_WarningMessageVirtualRoute = 2131298034;

			// aapt resource value: 0x7F0906F3
			public const int OrderDetailFragment_Counted = 2131298035;

			// aapt resource value: 0x7F0906F4
			public const int OrderDetailFragment_LastSold = 2131298036;

			// aapt resource value: 0x7F0906F5
			public const int OrderDetailFragment_ProposedQuantity = 2131298037;

			// aapt resource value: 0x7F0906F6
			public const int OrderDetailFragment_QUantity = 2131298038;

			// aapt resource value: 0x7F0906F7
			public const int OrderDetailFragment_Stock = 2131298039;

			// aapt resource value: 0x7F0906F8
			public const int OrderInfoSelectAnotherContractMessage = 2131298040;

			// aapt resource value: 0x7F0906F9
			public const int OrderProductListAdapterProductSortPopUp = 2131298041;

			// aapt resource value: 0x7F0906FA
			public const int OrderProductListAdapterProductSortingByBarcodeNumerically = 2131298042;

			// aapt resource value: 0x7F0906FB
			public const int OrderProductListAdapterProductSortingByBarcodeSkuCode = 2131298043;

			// aapt resource value: 0x7F0906FC
			public const int OrderProductListAdapterProductSortingByLatinNameAlphabetically = 2131298044;

			// aapt resource value: 0x7F0906FD
			public const int OrderProductListAdapterProductSortingByNameAlphabetically = 2131298045;

			// aapt resource value: 0x7F0906FE
			public const int OrderProductListAdapterProductSortingByProduceCompanyAlphabetically = 2131298046;

			// aapt resource value: 0x7F0906FF
			public const int OrderProductListAdapterProductSortingByProduceCompanyCountryAlphabetically = 2131298047;

			// aapt resource value: 0x7F090700
			public const int OrderProductListAdapterProductSortingBySkuNumerically = 2131298048;

			// aapt resource value: 0x7F090701
			public const int OrderProductListAdapterProductSortingBySkyCodeBarcode = 2131298049;

			// aapt resource value: 0x7F090702
			public const int OrderProductList_ProductCount = 2131298050;

			// aapt resource value: 0x7F090703
			public const int OrderSelectPromotion = 2131298051;

			// aapt resource value: 0x7F090704
			public const int OrderWithoutPromotion = 2131298052;

			// aapt resource value: 0x7F090705
			public const int OutstandingAmount = 2131298053;

			// aapt resource value: 0x7F090706
			public const int PersonActivity_TextMaxLengthError = 2131298054;

			// aapt resource value: 0x7F090707
			public const int PhotoActivity_NumberOfUploadedPhotos = 2131298055;

			// aapt resource value: 0x7F090708
			public const int PhotoActivity_SelectPhotoType = 2131298056;

			// aapt resource value: 0x7F090709
			public const int PhotoDetailActivity_BackConfirm = 2131298057;

			// aapt resource value: 0x7F09070A
			public const int PhotoReportingPhotoDetailActivity_ErrorMessage = 2131298058;

			// aapt resource value: 0x7F09070B
			public const int PhotoTimeTypes_After = 2131298059;

			// aapt resource value: 0x7F09070C
			public const int PhotoTimeTypes_Before = 2131298060;

			// aapt resource value: 0x7F09070D
			public const int Photo_NoPhotosBeforeError = 2131298061;

			// aapt resource value: 0x7F09070E
			public const int Photo_NumberOfPhotosRangeAfterError = 2131298062;

			// aapt resource value: 0x7F09070F
			public const int Photo_NumberOfPhotosRangeBeforeError = 2131298063;

			// aapt resource value: 0x7F090710
			public const int Photo_Saved = 2131298064;

			// aapt resource value: 0x7F090711
			public const int Placement = 2131298065;

			// aapt resource value: 0x7F090712
			public const int PlanActivityFilterDateOfVisiteName = 2131298066;

			// aapt resource value: 0x7F090713
			public const int PlanogramListActivity_ReportName = 2131298067;

			// aapt resource value: 0x7F090714
			public const int PlanogramNotConfirmed = 2131298068;

			// aapt resource value: 0x7F090715
			public const int PlanogramOpen = 2131298069;

			// aapt resource value: 0x7F090716
			public const int PlanogramPhotoNotFound = 2131298070;

			// aapt resource value: 0x7F090717
			public const int PleaseSelect = 2131298071;

			// aapt resource value: 0x7F090718
			public const int Postpone = 2131298072;

			// aapt resource value: 0x7F090719
			public const int PostponedOrdersActivity_Cancel_All_Orders_Message = 2131298073;

			// aapt resource value: 0x7F09071A
			public const int PostponedOrdersActivity_Cancel_Order_Message = 2131298074;

			// aapt resource value: 0x7F09071B
			public const int PostponedOrdersActivity_Date_Label = 2131298075;

			// aapt resource value: 0x7F09071C
			public const int PostponedOrdersActivity_Order_Label = 2131298076;

			// aapt resource value: 0x7F09071D
			public const int PostponedOrdersActivity_Save_Order_Message = 2131298077;

			// aapt resource value: 0x7F09071E
			public const int Problem = 2131298078;

			// aapt resource value: 0x7F09071F
			public const int PromotionListAdapter_AutomaticPromotionCannotBeUnapplied = 2131298079;

			// aapt resource value: 0x7F090720
			public const int PromotionListAdapter_AvailableDiscount = 2131298080;

			// aapt resource value: 0x7F090721
			public const int PromotionListAdapter_AvailablePresent = 2131298081;

			// aapt resource value: 0x7F090722
			public const int PromotionListAdapter_NotAvailableForUsage = 2131298082;

			// aapt resource value: 0x7F090723
			public const int PromotionListAdapter_UsedPromotionScore = 2131298083;

			// aapt resource value: 0x7F090724
			public const int Promotion_All = 2131298084;

			// aapt resource value: 0x7F090725
			public const int PromptError = 2131298085;

			// aapt resource value: 0x7F090726
			public const int QuestionAndAnswer_Save = 2131298086;

			// aapt resource value: 0x7F090727
			public const int Question_AepSurveySave = 2131298087;

			// aapt resource value: 0x7F090728
			public const int RecordedModel = 2131298088;

			// aapt resource value: 0x7F090729
			public const int RecordedPlacement = 2131298089;

			// aapt resource value: 0x7F09072A
			public const int RecordedSerial = 2131298090;

			// aapt resource value: 0x7F09072B
			public const int RefreshedProducts = 2131298091;

			// aapt resource value: 0x7F09072C
			public const int ReportBase_ReportNameFilterFormat = 2131298092;

			// aapt resource value: 0x7F09072D
			public const int ReportBase_ReportNameFormat = 2131298093;

			// aapt resource value: 0x7F09072E
			public const int Reports_BlankReport_Description = 2131298094;

			// aapt resource value: 0x7F09072F
			public const int Reports_CashOrderReportTitle = 2131298095;

			// aapt resource value: 0x7F090730
			public const int Reports_DSRReportDescription = 2131298096;

			// aapt resource value: 0x7F090731
			public const int Reports_DSRReportTitle = 2131298097;

			// aapt resource value: 0x7F090732
			public const int Reports_PhotoReportingTitle = 2131298098;

			// aapt resource value: 0x7F090733
			public const int Reports_PromoReportTitle = 2131298099;

			// aapt resource value: 0x7F090734
			public const int Reports_Receipt424Title = 2131298100;

			// aapt resource value: 0x7F090735
			public const int Reports_ReportVdocTitle = 2131298101;

			// aapt resource value: 0x7F090736
			public const int Reports_RouteKpiDescription = 2131298102;

			// aapt resource value: 0x7F090737
			public const int Reports_RouteKpiTitle = 2131298103;

			// aapt resource value: 0x7F090738
			public const int Reports_SalesHistoryReportTitle = 2131298104;

			// aapt resource value: 0x7F090739
			public const int RequestApprovalStatusses_Approved = 2131298105;

			// aapt resource value: 0x7F09073A
			public const int RequestApprovalStatusses_Drop = 2131298106;

			// aapt resource value: 0x7F09073B
			public const int RequestApprovalStatusses_Rejected = 2131298107;

			// aapt resource value: 0x7F09073C
			public const int RequestApprovalStatusses_Wait = 2131298108;

			// aapt resource value: 0x7F09073D
			public const int ResponsiblePerson = 2131298109;

			// aapt resource value: 0x7F09073E
			public const int ResultCode_ContractInvalid = 2131298110;

			// aapt resource value: 0x7F09073F
			public const int ResultCode_CustomerInvalid = 2131298111;

			// aapt resource value: 0x7F090740
			public const int ResultCode_OpenItemInvalid = 2131298112;

			// aapt resource value: 0x7F090741
			public const int ResultWithSummaryByCustomer_SaveException = 2131298113;

			// aapt resource value: 0x7F090742
			public const int Result_Customer_Activity_Title = 2131298114;

			// aapt resource value: 0x7F090743
			public const int Result_General_Requirements_Title = 2131298115;

			// aapt resource value: 0x7F090744
			public const int RootedDeviceErrorMessage = 2131298116;

			// aapt resource value: 0x7F090745
			public const int RootedDeviceErrorTitle = 2131298117;

			// aapt resource value: 0x7F090746
			public const int Route_DownloadText = 2131298118;

			// aapt resource value: 0x7F090747
			public const int SalesHistoryActivity_rb_unit_text_EUR = 2131298119;

			// aapt resource value: 0x7F090748
			public const int ScheduledCurrentDate_DialogTitle = 2131298120;

			// aapt resource value: 0x7F090749
			public const int Scheduling_DateTimeMinValidation_Title = 2131298121;

			// aapt resource value: 0x7F09074A
			public const int Select = 2131298122;

			// aapt resource value: 0x7F09074B
			public const int SelectCommentError = 2131298123;

			// aapt resource value: 0x7F09074C
			public const int SelectOption = 2131298124;

			// aapt resource value: 0x7F09074D
			public const int SelectShipmentDateDialogMessage = 2131298125;

			// aapt resource value: 0x7F09074E
			public const int Serial = 2131298126;

			// aapt resource value: 0x7F09074F
			public const int Silent = 2131298127;

			// aapt resource value: 0x7F090750
			public const int SimpleFeedbackActivity_ClickConfirm_Message = 2131298128;

			// aapt resource value: 0x7F090751
			public const int SimpleFeedbackActivity_ClickConfirm_Result_Fail = 2131298129;

			// aapt resource value: 0x7F090752
			public const int SimpleFeedbackActivity_ClickConfirm_Result_Success = 2131298130;

			// aapt resource value: 0x7F090753
			public const int SimpleFeedbackActivity_ClickConfirm_Title = 2131298131;

			// aapt resource value: 0x7F090754
			public const int SimpleFeedbackActivity_ClickConfirm_Yes = 2131298132;

			// aapt resource value: 0x7F090755
			public const int SimpleFeedbackActivity_Email = 2131298133;

			// aapt resource value: 0x7F090756
			public const int SimpleFeedbackActivity_Phone = 2131298134;

			// aapt resource value: 0x7F090757
			public const int SimpleFeedbackActivity_PhoneToDial = 2131298135;

			// aapt resource value: 0x7F090758
			public const int Splash_BusinessCategory = 2131298136;

			// aapt resource value: 0x7F090759
			public const int Splash_BusinessCategory2 = 2131298137;

			// aapt resource value: 0x7F09075A
			public const int Splash_Category = 2131298138;

			// aapt resource value: 0x7F09075B
			public const int Splash_Category7 = 2131298139;

			// aapt resource value: 0x7F09075C
			public const int StringActivityComment = 2131298140;

			// aapt resource value: 0x7F09075D
			public const int StringAllAgents = 2131298141;

			// aapt resource value: 0x7F09075E
			public const int StringAllCustomerList = 2131298142;

			// aapt resource value: 0x7F09075F
			public const int StringAllCustomerYHierarchy = 2131298143;

			// aapt resource value: 0x7F090760
			public const int StringAllHierarchy = 2131298144;

			// aapt resource value: 0x7F090761
			public const int StringChoose = 2131298145;

			// aapt resource value: 0x7F090762
			public const int Summary_IndividualActivityResult = 2131298146;

			// aapt resource value: 0x7F090763
			public const int SurveyActivity_PromotionSelectNone = 2131298147;

			// aapt resource value: 0x7F090764
			public const int SurveyActivity_QuestionEmpty = 2131298148;

			// aapt resource value: 0x7F090765
			public const int SurveyCustomerActivity_MandatoryQuestionMessage = 2131298149;

			// aapt resource value: 0x7F090766
			public const int SurveyCustomerActivity_SurveySavedAndOnGoingMessage = 2131298150;

			// aapt resource value: 0x7F090767
			public const int SurveyCustomerActivity_SurveySavedMessage = 2131298151;

			// aapt resource value: 0x7F090768
			public const int Survey_AskOnGoing = 2131298152;

			// aapt resource value: 0x7F090769
			public const int Survey_AskSave = 2131298153;

			// aapt resource value: 0x7F09076A
			public const int Survey_DiscardChanges = 2131298154;

			// aapt resource value: 0x7F09076B
			public const int Survey_NullQuestionGroup = 2131298155;

			// aapt resource value: 0x7F09076C
			public const int Survey_OnGoingSaveSuccessfully = 2131298156;

			// aapt resource value: 0x7F09076D
			public const int Survey_SaveSuccessfully = 2131298157;

			// aapt resource value: 0x7F09076E
			public const int SyncActivity_DataGettingCompleted = 2131298158;

			// aapt resource value: 0x7F09076F
			public const int SyncActivity_Get = 2131298159;

			// aapt resource value: 0x7F090770
			public const int SyncActivity_GetDataError = 2131298160;

			// aapt resource value: 0x7F090771
			public const int SyncActivity_GetSyncFilesError = 2131298161;

			// aapt resource value: 0x7F090772
			public const int SyncActivity_LastTransferDataNotFound = 2131298162;

			// aapt resource value: 0x7F090773
			public const int SyncActivity_MissingPhotosDownloadCompleted = 2131298163;

			// aapt resource value: 0x7F090774
			public const int SyncActivity_PhotoTransferedSuccessfullyByOrder = 2131298164;

			// aapt resource value: 0x7F090775
			public const int SyncActivity_RequestingData = 2131298165;

			// aapt resource value: 0x7F090776
			public const int SyncActivity_RetrieveRelatedData = 2131298166;

			// aapt resource value: 0x7F090777
			public const int SyncActivity_Send = 2131298167;

			// aapt resource value: 0x7F090778
			public const int SyncActivity_SendSyncFilesError = 2131298168;

			// aapt resource value: 0x7F090779
			public const int SyncActivity_ShowToast_IsTransferProcessing = 2131298169;

			// aapt resource value: 0x7F09077A
			public const int SyncActivity_SomePhotosNotFoundErrorMessage = 2131298170;

			// aapt resource value: 0x7F09077B
			public const int SyncActivity_StartGettingData = 2131298171;

			// aapt resource value: 0x7F09077C
			public const int SyncActivity_StartMissingPhotoTransfer = 2131298172;

			// aapt resource value: 0x7F09077D
			public const int SyncActivity_StartPhotoTransfer = 2131298173;

			// aapt resource value: 0x7F09077E
			public const int SyncActivity_StartSendingData = 2131298174;

			// aapt resource value: 0x7F09077F
			public const int SyncActivity_TransferedPhotoStatusMessage = 2131298175;

			// aapt resource value: 0x7F090780
			public const int SyncActivity_ValidationError_CannotReceiveDataWhenIsDatabaseContainsUnsentData = 2131298176;

			// aapt resource value: 0x7F090781
			public const int SyncActivity_ValidationError_CannotReceiveDataWhenIsDatabaseContainsUnsentData_PostponedOrderExist = 2131298177;

			// aapt resource value: 0x7F090782
			public const int SyncActivity_ValidationError_CannotSendDataWhenIsDatabaseContainsUnsentData = 2131298178;

			// aapt resource value: 0x7F090783
			public const int SyncActivity_ValidationError_DifferentUserId = 2131298179;

			// aapt resource value: 0x7F090784
			public const int SyncActivity_ValidationError_IsTransferProcessing = 2131298180;

			// aapt resource value: 0x7F090785
			public const int SyncActivity_ValidationError_IsVisitOnGoing = 2131298181;

			// aapt resource value: 0x7F090786
			public const int SyncActivity_ValidationError_VersionUpgradeNeeded = 2131298182;

			// aapt resource value: 0x7F090787
			public const int TaskApproveActivity_TabCustomer = 2131298183;

			// aapt resource value: 0x7F090788
			public const int TaskApproveActivity_TabDetail = 2131298184;

			// aapt resource value: 0x7F090789
			public const int TaskDetailActivity_Notification_delete_task_success = 2131298185;

			// aapt resource value: 0x7F09078A
			public const int TaskExecuteActivity_TaskCustomerDone = 2131298186;

			// aapt resource value: 0x7F09078B
			public const int TaskExecuteActivity_TaskPhotoRequired = 2131298187;

			// aapt resource value: 0x7F09078C
			public const int TaskExecutionStatus_Title = 2131298188;

			// aapt resource value: 0x7F09078D
			public const int TaskListActivity_FilterDialog_Option_label_customer = 2131298189;

			// aapt resource value: 0x7F09078E
			public const int TaskListActivity_FilterDialog_Option_label_route = 2131298190;

			// aapt resource value: 0x7F09078F
			public const int TaskListActivity_FilterDialog_Option_label_task_author = 2131298191;

			// aapt resource value: 0x7F090790
			public const int TaskListActivity_FilterDialog_Option_label_task_execution_status = 2131298192;

			// aapt resource value: 0x7F090791
			public const int TaskListActivity_FilterDialog_Option_label_task_type = 2131298193;

			// aapt resource value: 0x7F090792
			public const int TestDetail_Description = 2131298194;

			// aapt resource value: 0x7F090793
			public const int Test_Description = 2131298195;

			// aapt resource value: 0x7F090794
			public const int TimeTo = 2131298196;

			// aapt resource value: 0x7F090795
			public const int TipoEquipo = 2131298197;

			// aapt resource value: 0x7F090796
			public const int Title_AddNewTask_ExpDate = 2131298198;

			// aapt resource value: 0x7F090797
			public const int Title_EditTask = 2131298199;

			// aapt resource value: 0x7F090798
			public const int Title_FillMandatoryFields = 2131298200;

			// aapt resource value: 0x7F090799
			public const int Title_Order_By = 2131298201;

			// aapt resource value: 0x7F09079A
			public const int Title_Reports_Page = 2131298202;

			// aapt resource value: 0x7F09079B
			public const int TradeEquipmentListActivity_InsertOK = 2131298203;

			// aapt resource value: 0x7F09079C
			public const int TradeEquipmentListActivity_NoDefaultWarehouse = 2131298204;

			// aapt resource value: 0x7F09079D
			public const int TradeEquipmentListAdapter_Product = 2131298205;

			// aapt resource value: 0x7F09079E
			public const int TradeEquipmentOrderActivity_MsgNoTradeEquipment = 2131298206;

			// aapt resource value: 0x7F09079F
			public const int TradeEquipmentOrderActivity_MsgQuantityMandatory = 2131298207;

			// aapt resource value: 0x7F0907A0
			public const int TradeEquipmentOrderActivity_MsgRegisterSaved = 2131298208;

			// aapt resource value: 0x7F0907A1
			public const int TransactionStatus_All = 2131298209;

			// aapt resource value: 0x7F0907A2
			public const int TransferMessage_ErrorWhenTransferToMobileDevice = 2131298210;

			// aapt resource value: 0x7F0907A3
			public const int TransferOperationFilterDialog_CustomerNotSelected = 2131298211;

			// aapt resource value: 0x7F0907A4
			public const int TsmActivityCustomerListActivity_FewSurveys = 2131298212;

			// aapt resource value: 0x7F0907A5
			public const int TsmActivityCustomerListActivity_NoSurveys = 2131298213;

			// aapt resource value: 0x7F0907A6
			public const int TsmActivityCustomerListActivity_NoSurveysTitle = 2131298214;

			// aapt resource value: 0x7F0907A7
			public const int UnfinishedTasksExists = 2131298215;

			// aapt resource value: 0x7F0907A8
			public const int Unit_All = 2131298216;

			// aapt resource value: 0x7F0907A9
			public const int Unit_Default = 2131298217;

			// aapt resource value: 0x7F0907AA
			public const int VDOCGroupDealerName = 2131298218;

			// aapt resource value: 0x7F0907AB
			public const int VDOCGroupDeviceName = 2131298219;

			// aapt resource value: 0x7F0907AC
			public const int VISIT_LIST_VISIT_TYPE_TITLE = 2131298220;

			// aapt resource value: 0x7F0907AD
			public const int VdocActivity_ExitMessage = 2131298221;

			// aapt resource value: 0x7F0907AE
			public const int VdocAttribute = 2131298222;

			// aapt resource value: 0x7F0907AF
			public const int VdocBasket = 2131298223;

			// aapt resource value: 0x7F0907B0
			public const int VdocProducts = 2131298224;

			// aapt resource value: 0x7F0907B1
			public const int VdocSaveDocumentNotCorrect = 2131298225;

			// aapt resource value: 0x7F0907B2
			public const int VdocSaveDocumentTypeNotSpecified = 2131298226;

			// aapt resource value: 0x7F0907B3
			public const int VdocSaveProductsEmpty = 2131298227;

			// aapt resource value: 0x7F0907B4
			public const int VdocSaveRequiredNotFilled = 2131298228;

			// aapt resource value: 0x7F0907B5
			public const int VdocToastCanceledt = 2131298229;

			// aapt resource value: 0x7F0907B6
			public const int VdocToastSaved = 2131298230;

			// aapt resource value: 0x7F0907B7
			public const int Version = 2131298231;

			// aapt resource value: 0x7F0907B8
			public const int VersionUpgradeActivity_CheckingVersion = 2131298232;

			// aapt resource value: 0x7F0907B9
			public const int VersionUpgradeActivity_CurrentVersion = 2131298233;

			// aapt resource value: 0x7F0907BA
			public const int VersionUpgradeActivity_DownloadingNewVersion = 2131298234;

			// aapt resource value: 0x7F0907BB
			public const int VersionUpgradeActivity_NewVersionMandatory = 2131298235;

			// aapt resource value: 0x7F0907BC
			public const int VersionUpgradeActivity_NewVersionOptional = 2131298236;

			// aapt resource value: 0x7F0907BD
			public const int VersionUpgradeActivity_NoNewVersion = 2131298237;

			// aapt resource value: 0x7F0907BE
			public const int VersionUpgradeActivity_NoUpdateFile = 2131298238;

			// aapt resource value: 0x7F0907BF
			public const int VisitFinalized = 2131298239;

			// aapt resource value: 0x7F0907C0
			public const int VisitType = 2131298240;

			// aapt resource value: 0x7F0907C1
			public const int WRN_DataAreNotSent = 2131298241;

			// aapt resource value: 0x7F0907C2
			public const int Warning = 2131298242;

			// aapt resource value: 0x7F0907C3
			public const int Warning_Image_Description = 2131298243;

			// aapt resource value: 0x7F0907C4
			public const int WorkWithResult_ActivityFinishedMessage = 2131298244;

			// aapt resource value: 0x7F0907C5
			public const int WorkWithResult_ActivityFinishedNextActivityCreatedMessage = 2131298245;

			// aapt resource value: 0x7F0907C6
			public const int WorkWithResult_DevelopmentComment = 2131298246;

			// aapt resource value: 0x7F0907C7
			public const int WorkWithResult_DevelopmentCommentNotDefinedMessage = 2131298247;

			// aapt resource value: 0x7F0907C8
			public const int WorkWithResult_NextActivityDate = 2131298248;

			// aapt resource value: 0x7F0907C9
			public const int WorkWithResult_NextActivityDefinedRemarkMessage = 2131298249;

			// aapt resource value: 0x7F0907CA
			public const int WorkWithResult_NextActivityNotDefinedRemarkMessage = 2131298250;

			// aapt resource value: 0x7F0907CB
			public const int WorkWithResult_ValidateClearSelectionDevelopmentDeadLine = 2131298251;

			// aapt resource value: 0x7F0907CC
			public const int WorkWithResult_ValidateDevelopmentDeadLine = 2131298252;

			// aapt resource value: 0x7F0907CD
			public const int WorkWithResult_ValidateNextActivityDate = 2131298253;

			// aapt resource value: 0x7F0907CE
			public const int YapmamaIlkeAciklama = 2131298254;

			// aapt resource value: 0x7F0907CF
			public const int Yes = 2131298255;

			// aapt resource value: 0x7F0907D0
			public const int YouHaveToLeave = 2131298256;

			// aapt resource value: 0x7F0907D1
			public const int YouMustSelectTheReasonWhyNotSalesMade = 2131298257;

			// aapt resource value: 0x7F0907D2
			public const int YouMustSelectTheVisitType = 2131298258;

			// aapt resource value: 0x7F0907D3
			public const int alert_dialog_error_title = 2131298259;

			// aapt resource value: 0x7F0907D4
			public const int alert_dialog_ok = 2131298260;

			// aapt resource value: 0x7F0907D5
			public const int all_right = 2131298261;

			// aapt resource value: 0x7F0907D6
			public const int app_reports_pos_transaction_no_customer_calendar = 2131298262;

			// aapt resource value: 0x7F0907D7
			public const int audit_mem_complete = 2131298263;

			// aapt resource value: 0x7F0907D8
			public const int audit_mem_photos_error = 2131298264;

			// aapt resource value: 0x7F0907D9
			public const int businesscategory_header = 2131298265;

			// aapt resource value: 0x7F0907DA
			public const int caption_divisorRule = 2131298266;

			// aapt resource value: 0x7F0907DB
			public const int caption_global_information = 2131298267;

			// aapt resource value: 0x7F0907DC
			public const int caption_global_notification = 2131298268;

			// aapt resource value: 0x7F0907DD
			public const int caption_take_photo = 2131298269;

			// aapt resource value: 0x7F0907DE
			public const int category_header = 2131298270;

			// aapt resource value: 0x7F0907DF
			public const int common_items_points = 2131298271;

			// aapt resource value: 0x7F0907E0
			public const int common_items_target = 2131298272;

			// aapt resource value: 0x7F0907E1
			public const int common_other = 2131298273;

			// aapt resource value: 0x7F0907E2
			public const int common_ungrouped = 2131298274;

			// aapt resource value: 0x7F0907E3
			public const int confirmMessage_RemoveProduct = 2131298275;

			// aapt resource value: 0x7F0907E4
			public const int customerInfoFragment_balance = 2131298276;

			// aapt resource value: 0x7F0907E5
			public const int customer_erp_delete_record_forbidden = 2131298277;

			// aapt resource value: 0x7F0907E6
			public const int customer_erp_edit_record_forbidden = 2131298278;

			// aapt resource value: 0x7F0907E7
			public const int decline = 2131298279;

			// aapt resource value: 0x7F0907E8
			public const int default_question_group_title = 2131298280;

			// aapt resource value: 0x7F0907E9
			public const int dialog_te_move_choose_customer = 2131298281;

			// aapt resource value: 0x7F0907EA
			public const int dialog_te_move_choose_payer = 2131298282;

			// aapt resource value: 0x7F0907EB
			public const int dialog_te_move_customer_no_elems_notifcation = 2131298283;

			// aapt resource value: 0x7F0907EC
			public const int dialog_te_move_customer_payer_toast = 2131298284;

			// aapt resource value: 0x7F0907ED
			public const int dialog_title_shipment_date = 2131298285;

			// aapt resource value: 0x7F0907EE
			public const int eOrderCalculateRecommendationSuccessNotification = 2131298286;

			// aapt resource value: 0x7F0907EF
			public const int eOrderCopyConfirmNotification = 2131298287;

			// aapt resource value: 0x7F0907F0
			public const int eOrderCreditLimitExceeded = 2131298288;

			// aapt resource value: 0x7F0907F1
			public const int eOrderSelectMandatoryContract = 2131298289;

			// aapt resource value: 0x7F0907F2
			public const int eOrderSelectMandatoryPaymentType = 2131298290;

			// aapt resource value: 0x7F0907F3
			public const int eOrderShipmentDtLTToday = 2131298291;

			// aapt resource value: 0x7F0907F4
			public const int eOrderTakingCashCustomerLimitExceeded = 2131298292;

			// aapt resource value: 0x7F0907F5
			public const int eOrderTakingNoProductEntered = 2131298293;

			// aapt resource value: 0x7F0907F6
			public const int eOrderTaking_ActiveDuplicatePromotion = 2131298294;

			// aapt resource value: 0x7F0907F7
			public const int eOrderTaking_ComplustoryPromotion = 2131298295;

			// aapt resource value: 0x7F0907F8
			public const int err_ReportBase_FilterNotSet = 2131298296;

			// aapt resource value: 0x7F0907F9
			public const int err_ReportBase_HasFilterNotSet = 2131298297;

			// aapt resource value: 0x7F0907FA
			public const int err_ReportData_FooterSetNonNumeric = 2131298298;

			// aapt resource value: 0x7F0907FB
			public const int error = 2131298299;

			// aapt resource value: 0x7F0907FC
			public const int errorMessageMissingFilterItems = 2131298300;

			// aapt resource value: 0x7F0907FD
			public const int global_cmbBusiness_select = 2131298301;

			// aapt resource value: 0x7F0907FE
			public const int global_cmbCategory_select = 2131298302;

			// aapt resource value: 0x7F0907FF
			public const int global_cmbType_select = 2131298303;

			// aapt resource value: 0x7F090800
			public const int global_confirmation_areYouSureYouWantTakeBackActionBecauseDataWillBeLost = 2131298304;

			// aapt resource value: 0x7F090801
			public const int global_title_confirmation = 2131298305;

			// aapt resource value: 0x7F090802
			public const int global_title_error = 2131298306;

			// aapt resource value: 0x7F090803
			public const int global_title_information = 2131298307;

			// aapt resource value: 0x7F090804
			public const int global_title_options = 2131298308;

			// aapt resource value: 0x7F090805
			public const int iCBSavedOrderNotSaved = 2131298309;

			// aapt resource value: 0x7F090806
			public const int iCBSavedOrderSaved = 2131298310;

			// aapt resource value: 0x7F090807
			public const int iOrderSavePostponedSuccess = 2131298311;

			// aapt resource value: 0x7F090808
			public const int iOrderSavedCBNotSaved = 2131298312;

			// aapt resource value: 0x7F090809
			public const int information = 2131298313;

			// aapt resource value: 0x7F09080A
			public const int lblAprobadas = 2131298314;

			// aapt resource value: 0x7F09080B
			public const int lblDevueltas = 2131298315;

			// aapt resource value: 0x7F09080C
			public const int lblEnAprobaciones = 2131298316;

			// aapt resource value: 0x7F09080D
			public const int lblPendientes = 2131298317;

			// aapt resource value: 0x7F09080E
			public const int menu_main_item = 2131298318;

			// aapt resource value: 0x7F09080F
			public const int message_msg016 = 2131298319;

			// aapt resource value: 0x7F090810
			public const int message_msg017 = 2131298320;

			// aapt resource value: 0x7F090811
			public const int message_msg018 = 2131298321;

			// aapt resource value: 0x7F090812
			public const int moved = 2131298322;

			// aapt resource value: 0x7F090813
			public const int msgErrorOnSavingRecord = 2131298323;

			// aapt resource value: 0x7F090814
			public const int msgPendienteAprobacionCambioDePrecio = 2131298324;

			// aapt resource value: 0x7F090815
			public const int msgPendienteAprobacionDeAuditoria = 2131298325;

			// aapt resource value: 0x7F090816
			public const int msgPendienteAprobacionSolicitudProducto = 2131298326;

			// aapt resource value: 0x7F090817
			public const int msgPendienteAprobacionTareaOperativa = 2131298327;

			// aapt resource value: 0x7F090818
			public const int msgStockCountingSave = 2131298328;

			// aapt resource value: 0x7F090819
			public const int msg_ReportErrorGenericText = 2131298329;

			// aapt resource value: 0x7F09081A
			public const int new_device = 2131298330;

			// aapt resource value: 0x7F09081B
			public const int new_result_audit_erorr_MEM_AuditDel = 2131298331;

			// aapt resource value: 0x7F09081C
			public const int new_result_audit_erorr_MEM_AuditDig = 2131298332;

			// aapt resource value: 0x7F09081D
			public const int new_result_audit_erorr_MEM_AuditLost = 2131298333;

			// aapt resource value: 0x7F09081E
			public const int new_result_audit_erorr_MEM_AuditMove = 2131298334;

			// aapt resource value: 0x7F09081F
			public const int new_result_audit_erorr_MEM_AuditSelfM = 2131298335;

			// aapt resource value: 0x7F090820
			public const int picker_mov_dialog_surrounding_A = 2131298336;

			// aapt resource value: 0x7F090821
			public const int points = 2131298337;

			// aapt resource value: 0x7F090822
			public const int quaneVio_Adapters_EquipmentListAdapter_Prompt = 2131298338;

			// aapt resource value: 0x7F090823
			public const int question_accept_equip = 2131298339;

			// aapt resource value: 0x7F090824
			public const int question_barcode_added = 2131298340;

			// aapt resource value: 0x7F090825
			public const int question_barcode_added_in_pass = 2131298341;

			// aapt resource value: 0x7F090826
			public const int question_barcode_incorrect = 2131298342;

			// aapt resource value: 0x7F090827
			public const int question_cancel_action = 2131298343;

			// aapt resource value: 0x7F090828
			public const int question_cancel_audit = 2131298344;

			// aapt resource value: 0x7F090829
			public const int question_count = 2131298345;

			// aapt resource value: 0x7F09082A
			public const int question_delete_selected_item = 2131298346;

			// aapt resource value: 0x7F09082B
			public const int question_equipment_moved = 2131298347;

			// aapt resource value: 0x7F09082C
			public const int question_save_empty_audit = 2131298348;

			// aapt resource value: 0x7F09082D
			public const int rGroupCodeSelectShort = 2131298349;

			// aapt resource value: 0x7F09082E
			public const int rOrderCalculateRecommendationSuccessNotification = 2131298350;

			// aapt resource value: 0x7F09082F
			public const int rOrderCopyConfirmNotification = 2131298351;

			// aapt resource value: 0x7F090830
			public const int recycle_point = 2131298352;

			// aapt resource value: 0x7F090831
			public const int recycle_without_group = 2131298353;

			// aapt resource value: 0x7F090832
			public const int row_item_cancel = 2131298354;

			// aapt resource value: 0x7F090833
			public const int scanned = 2131298355;

			// aapt resource value: 0x7F090834
			public const int strAlphanumericA1 = 2131298356;

			// aapt resource value: 0x7F090835
			public const int strAlphanumericA2 = 2131298357;

			// aapt resource value: 0x7F090836
			public const int strBaseAssortment = 2131298358;

			// aapt resource value: 0x7F090837
			public const int strBaseAssortmentBl = 2131298359;

			// aapt resource value: 0x7F090838
			public const int strBaseAssortmentNb = 2131298360;

			// aapt resource value: 0x7F090839
			public const int strConfirmDelete1 = 2131298361;

			// aapt resource value: 0x7F09083A
			public const int strConfirmRecommendation = 2131298362;

			// aapt resource value: 0x7F09083B
			public const int strNotifyYouCanChangeMainPromoNotTheBonus = 2131298363;

			// aapt resource value: 0x7F09083C
			public const int strOrderedProductInFirstPosition = 2131298364;

			// aapt resource value: 0x7F09083D
			public const int strRefreshingStock = 2131298365;

			// aapt resource value: 0x7F09083E
			public const int strRequirementByBalance = 2131298366;

			// aapt resource value: 0x7F09083F
			public const int strRequirementByBalanceRb = 2131298367;

			// aapt resource value: 0x7F090840
			public const int strRequirementByDistribution = 2131298368;

			// aapt resource value: 0x7F090841
			public const int strRequirementByDistributionRd = 2131298369;

			// aapt resource value: 0x7F090842
			public const int strSelectRecommendationType = 2131298370;

			// aapt resource value: 0x7F090843
			public const int strSelectedProductHaveNoPriceInThisContarct = 2131298371;

			// aapt resource value: 0x7F090844
			public const int strSortProductListingBy = 2131298372;

			// aapt resource value: 0x7F090845
			public const int strStockLevelInFirstPosition = 2131298373;

			// aapt resource value: 0x7F090846
			public const int strStockUp = 2131298374;

			// aapt resource value: 0x7F090847
			public const int strVisible = 2131298375;

			// aapt resource value: 0x7F090848
			public const int strVisibleBl = 2131298376;

			// aapt resource value: 0x7F090849
			public const int strVisibleNb = 2131298377;

			// aapt resource value: 0x7F09084A
			public const int tConfirm = 2131298378;

			// aapt resource value: 0x7F09084B
			public const int tInfo = 2131298379;

			// aapt resource value: 0x7F09084C
			public const int tNotification = 2131298380;

			// aapt resource value: 0x7F09084D
			public const int tOrderCancelConfirmQuestion = 2131298381;

			// aapt resource value: 0x7F09084E
			public const int tOrderCancelSuccessNotification = 2131298382;

			// aapt resource value: 0x7F09084F
			public const int tOrderTypeOrderTaking = 2131298383;

			// aapt resource value: 0x7F090850
			public const int tOrderTypeSelectActivityOrderBasket = 2131298384;

			// aapt resource value: 0x7F090851
			public const int tOrderTypeSelectActivityOrderInformation = 2131298385;

			// aapt resource value: 0x7F090852
			public const int tOrderTypeSelectActivityOrderPromotions = 2131298386;

			// aapt resource value: 0x7F090853
			public const int tWarning = 2131298387;

			// aapt resource value: 0x7F090854
			public const int tapToSelect = 2131298388;

			// aapt resource value: 0x7F090855
			public const int target_ = 2131298389;

			// aapt resource value: 0x7F090856
			public const int text_non_aep_planogram = 2131298390;

			// aapt resource value: 0x7F090857
			public const int text_planogram = 2131298391;

			// aapt resource value: 0x7F090858
			public const int text_question_max_min_valid_within_range_max_value_error_message = 2131298392;

			// aapt resource value: 0x7F090859
			public const int text_question_max_min_valid_within_range_min_value_error_message = 2131298393;

			// aapt resource value: 0x7F09085A
			public const int title_audit_mem_saved = 2131298394;

			// aapt resource value: 0x7F09085B
			public const int title_confirmation_status_confirmed = 2131298395;

			// aapt resource value: 0x7F09085C
			public const int title_confirmation_status_pending = 2131298396;

			// aapt resource value: 0x7F09085D
			public const int title_confirmation_status_revert = 2131298397;

			// aapt resource value: 0x7F09085E
			public const int title_confirmation_status_waiting = 2131298398;

			// aapt resource value: 0x7F09085F
			public const int title_read_only = 2131298399;

			// aapt resource value: 0x7F090860
			public const int toastCannotDeterminePromotionFreeOption = 2131298400;

			// aapt resource value: 0x7F090861
			public const int toastEnterValidProductQuantity = 2131298401;

			// aapt resource value: 0x7F090862
			public const int toastInvalidQuantityPromotionLimit = 2131298402;

			// aapt resource value: 0x7F090863
			public const int toastProductNotInList = 2131298403;

			// aapt resource value: 0x7F090864
			public const int toastProductNotSelectedForPromotion = 2131298404;

			// aapt resource value: 0x7F090865
			public const int toastPromotionRemoved = 2131298405;

			// aapt resource value: 0x7F090866
			public const int trade_equipment_have_no_stock = 2131298406;

			// aapt resource value: 0x7F090867
			public const int trade_equipment_order_more = 2131298407;

			// aapt resource value: 0x7F090868
			public const int trade_equipment_order_position = 2131298408;

			// aapt resource value: 0x7F090869
			public const int trade_equipment_order_product = 2131298409;

			// aapt resource value: 0x7F09086A
			public const int trade_equipment_order_stock = 2131298410;

			// aapt resource value: 0x7F09086B
			public const int tradeequipment_return_number_check = 2131298411;

			// aapt resource value: 0x7F09086C
			public const int tradeequipment_return_number_empty = 2131298412;

			// aapt resource value: 0x7F09086D
			public const int txt_brand = 2131298413;

			// aapt resource value: 0x7F09086E
			public const int txt_business_category = 2131298414;

			// aapt resource value: 0x7F09086F
			public const int txt_size = 2131298415;

			// aapt resource value: 0x7F090870
			public const int txtvalidation_incorrect_barcode = 2131298416;

			// aapt resource value: 0x7F090871
			public const int type_header = 2131298417;

			// aapt resource value: 0x7F090872
			public const int value_cannot_be_less_than = 2131298418;

			// aapt resource value: 0x7F090873
			public const int value_cannot_be_more_than = 2131298419;

			// aapt resource value: 0x7F090874
			public const int warning = 2131298420;

			// aapt resource value: 0x7F090875
			public const int wordWantedDiscountPromotionWarningCannotFullyApplied = 2131298421;

			// aapt resource value: 0x7F090876
			public const int wordWantedFreeProductPromotionWarningCannotFullyApplied = 2131298422;

			// aapt resource value: 0x7F090877
			public const int wrong_symbols_count = 2131298423;

			// aapt resource value: 0x7F090878
			public const int AppDefaultFailMessage = 2131298424;

			// aapt resource value: 0x7F090879
			public const int AppNoQuestionGroup = 2131298425;

			// aapt resource value: 0x7F09087A
			public const int TsmActivityCustomerListActivity_CurrentActivityDateProgram = 2131298426;

			// aapt resource value: 0x7F09087B
			public const int WorkWithSurveyActivity_ConfirmationSaveSurveyFinishedMessage = 2131298427;

			// aapt resource value: 0x7F09087C
			public const int WorkWithSurveyActivity_ConfirmationSaveSurveyOngoingMessage = 2131298428;

			// aapt resource value: 0x7F09087D
			public const int WorkWithSurveyActivity_MandatoryQuestionMessage = 2131298429;

			// aapt resource value: 0x7F09087E
			public const int WorkWithSurveyActivity_PointsShortName = 2131298430;

			// aapt resource value: 0x7F09087F
			public const int WorkWithSurveyActivity_SurveySavedSuccessfullyMessage = 2131298431;

			// aapt resource value: 0x7F090880
			public const int WorkWithSurveyActivity_SurveySavedSuccessfullyOngoingMessage = 2131298432;

			// aapt resource value: 0x7F090881
			public const int SyncActivity_StartProcessingData = 2131298433;

			// aapt resource value: 0x7F090882
			public const int TransferMessage_DataProcessError = 2131298434;

			// aapt resource value: 0x7F090883
			public const int strStockUpdated = 2131298435;

			// aapt resource value: 0x7F090884
			public const int audit_mem_partial_save = 2131298436;

			// aapt resource value: 0x7F090885
			public const int title_audit_mem_cancelled = 2131298437;
		}
	}
}
#pragma warning restore 1591
