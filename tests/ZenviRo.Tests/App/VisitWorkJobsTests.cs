using System;
using Xunit;

namespace ZenviRo.Tests.App
{
    /// <summary>
    /// The work of a visit and of the user's own tiles (surveys, AEPs, planograms, tasks, photos, visit documents,
    /// messages, feedback, version check) as the user does it on the device console.
    /// </summary>
    [Collection("device")]
    public class VisitWorkJobsTests : IClassFixture<BackEndServer>
    {
        readonly BackEndServer server;

        public VisitWorkJobsTests(BackEndServer server) => this.server = server;

        /// <summary>
        /// Later runs on a device that has already received its data type only the password.
        /// </summary>
        static readonly string[] LogIn = { "type txtPassword 1234", "click btnLogin" };

        /// <summary>
        /// The gps step gives a location before the visit starts. Row 2 is the customer with ID 3
        /// that the queries and inserted rows below use.
        /// </summary>
        static readonly string[] StartVisit = { "type txtPassword 1234", "click btnLogin", "item rcvDashboardItem 0", "item rcvCustomerVisitsList 2", "gps 41.05 29.012", "click btnStartVisit" };

        /// <summary>
        /// Sends the device's changes, so the back end queries after it see them.
        /// </summary>
        static readonly string[] Send = { "item recyclerViewLeft 1", "click rdbSendData", "click btnSync" };

        [Fact]
        public void TheSurveyListShowsTheCustomersSurveys()
        {
            string screen = DeviceSession.Received(server, "ahmet", "1234").Run(StartVisit, "item rcvDashboardItem 2", "screen");

            Assert.Contains("TextViewSurveyHeader TextView \"Store check\"", screen);
            Assert.Contains("TextViewSurveyQuestionCount TextView \"8 questions\"", screen);
            Assert.Contains("TextViewSurveyHeader:1 TextView \"Outlet audit\"", screen);
        }

        [Fact]
        public void ASurveyWithARequiredAnswerLeftOutIsRefusedAndReopensWithoutItsOwnAnswersAsPrevious()
        {
            // The first save has only the check box, so the required radio question is refused.
            // The message is dismissed, the answer given and the save confirmed, then survey 2 is
            // reopened.
            string screen = DeviceSession.Received(server, "ahmet", "1234").Run(StartVisit, "item rcvDashboardItem 2", "item rcvSurveyList 2", "click chkAnswer",
                "click btn_save", "click positive", "screen", "click positive", "item rg_Answers 0", "click btn_save", "click positive",
                "item rcvSurveyList 2", "screen");

            Assert.Contains("message: The question \"Cleanliness of the outlet\" is not answered.", screen);
            Assert.Contains("toast: The survey is saved.", screen);
            string reopened = screen.Substring(screen.LastIndexOf("activity: SurveyActivity", StringComparison.Ordinal));
            Assert.Contains("chkAnswer CheckBox \"\" checked=true", reopened);
            Assert.Contains("RadioButton \"Clean\" checked=true", reopened);
            // The answers saved in this visit must not show as previous answers.
            Assert.DoesNotContain("tvQestionCRAnswer", reopened);
            Assert.Equal(10L, DeviceSession.Local("SELECT MT_SCORE FROM SUR_RESULT WHERE ID_SURVEY = 2"));
        }

        [Fact]
        public void AnEarlierVisitsChoicesShowOnePerPreviousAnswerRow()
        {
            DeviceSession device = DeviceSession.Received(server, "ahmet", "1234");
            // Local data only. Question 102 is set to show the last visit's answer, and an
            // earlier, already sent result for survey 1 and customer 3 gets two detail rows for
            // it, with answers 1 and 3.
            DeviceSession.Local("UPDATE SUR_SURVEY_QUESTION SET FL_DISPLAY_LAST_VISIT_ANSWER = 1 WHERE ID_QUESTION = 102");
            DeviceSession.Local("INSERT INTO SUR_RESULT (ID_RESULT, ID_SURVEY, ID_CUSTOMER, ID_USER, DT_ANSWER, VR_FL_ONGOING, VR_FL_SENT) VALUES (900, 1, 3, 1001, '2026-01-05', 0, 1)");
            DeviceSession.Local("INSERT INTO SUR_RESULT_DETAIL (ID_RESULT_DETAIL, ID_RESULT, ID_SURVEY, ID_QUESTION, ID_ANSWER, FL_ANSWER, VALID, VR_FL_SENT) VALUES (901, 900, 1, 102, 1, 1, 1, 1), (902, 900, 1, 102, 3, 1, 1, 1)");

            string screen = device.Run(StartVisit, "item rcvDashboardItem 2", "item rcvSurveyList 1", "screen");

            // There is one line per detail row, both in the same view, each ended by a newline.
            Assert.Contains("TextView \"Ahmet Yilmaz : Brand A\nAhmet Yilmaz : Brand C\n\"", screen.Replace("\r", ""));
        }

        [Fact]
        public void TheAepListOpensAnAepsDetail()
        {
            string screen = DeviceSession.Received(server, "ahmet", "1234").Run(StartVisit, "item rcvDashboardItem 10", "click llCustomerAEPs", "screen", "item rcvAepList 1", "screen");

            Assert.Contains("textViewAepName TextView \"Shelf agreement 2026\"", screen);
            Assert.Contains("textViewAepName:1 TextView \"Summer promotion\"", screen);
            Assert.Contains("textViewAepProductName TextView \"Fizz Cola 0.33 L\"", screen);
            Assert.Contains("textViewAepEquipmentName TextView \"Cooler\"", screen);
            Assert.Contains("tvPhotoFileName TextView \"Shelf, front view\"", screen);
        }

        [Fact]
        public void TheAepProductsKeepTheCountedQuantity()
        {
            // The first line takes 24 and a distribution choice; the second line gets a
            // seven-digit quantity.
            DeviceSession.Received(server, "ahmet", "1234").Run(StartVisit, "item rcvDashboardItem 6", "type EditTextTradeItemQuantity 24",
                "item TELREVIOSpinnerTradeItemDistributed 1", "type EditTextTradeItemQuantity:1 1234567", "menu aep_products_menu_save");

            Assert.Equal(1L, DeviceSession.Local("SELECT COUNT(*) FROM SUR_RESULT_AEP_DETAIL WHERE MT_ANSWER = 24 AND VR_FL_SENT = 0"));
            Assert.Equal(1L, DeviceSession.Local("SELECT COUNT(*) FROM SUR_RESULT_AEP_DETAIL WHERE ID_ANSWER = 2 AND VR_FL_SENT = 0"));
            // 1234567 must not be stored as typed.
            Assert.Equal(0L, DeviceSession.Local("SELECT COUNT(*) FROM SUR_RESULT_AEP_DETAIL WHERE MT_ANSWER = 1234567"));
        }

        [Fact]
        public void TheAepEquipmentKeepsItsAnswer()
        {
            string screen = DeviceSession.Received(server, "ahmet", "1234").Run(StartVisit, "item rcvDashboardItem 7", "item spinnerEquipmentAnswer 3",
                "click btnEquipmentSave", "click positive", "screen");

            Assert.Contains("message: The answers are saved.", screen);
            // A non-zero answer id means the chosen answer was kept. It stays unsent until a send.
            Assert.Equal(1L, DeviceSession.Local("SELECT COUNT(*) FROM SUR_RESULT_AEP_EQUIPMENT WHERE ID_EQUIPMENT_ANSWER <> 0 AND VR_FL_SENT = 0"));
        }

        [Fact]
        public void APlanogramIsSavedWithAPhoto()
        {
            // From "unanswered", two clicks on the state box end at "no". The screen is dumped
            // before and after the clicks.
            string screen = DeviceSession.Received(server, "ahmet", "1234").Run(StartVisit, "item rcvDashboardItem 8", "item act_planogramlist_rcv_items 1",
                "screen", "click ImageViewAdd", "photo", "click ImageViewAdd", "click act_planogramdetail_cb_state", "click act_planogramdetail_cb_state", "screen",
                "click act_planogramdetail_btn_save", "screen");

            Assert.Contains("act_planogramdetail_cb_state TriStateCheckBox \"\" checked=unanswered", screen);
            Assert.Contains("act_planogramdetail_cb_state TriStateCheckBox \"\" checked=no", screen);
            Assert.Contains("ImageViewPhoto ImageView", screen);
            Assert.Contains("message: Saved.", screen);
            Assert.Equal(1L, DeviceSession.Local("SELECT COUNT(*) FROM SUR_RESULT_AEP_PLANOGRAM_DETAIL_PHOTO"));
        }

        [Fact]
        public void TheTaskListFiltersByTaskType()
        {
            string screen = DeviceSession.Received(server, "ahmet", "1234").Run(LogIn, "item rcvDashboardItem 6", "menu menu_item_filter", "item lvwFilters 2",
                "item dialog 1", "click btnApplyFilter", "screen");

            Assert.Contains("taskitemTextViewTaskTitle TextView \"Check shelf prices\"", screen);
            Assert.DoesNotContain("Set up the summer display", screen);
        }

        [Fact]
        public void ATaskIsAddedEditedAndDeleted()
        {
            DeviceSession device = DeviceSession.Received(server, "ahmet", "1234");
            // The first create has no name and is refused. After the message the fields are
            // filled, the customer picked and the create confirmed. Row 1 of the list is then the
            // new task, and it is edited.
            string screen = device.Run(LogIn, "item rcvDashboardItem 6", "menu menu_item_add", "click btnCreateNewTask", "screen",
                "click positive", "type edtTaskName Count the coolers", "type edtTaskDescription Count every cooler.", "item spTaskType 1",
                "click llTaskCustomer", "item rcvCustomerVisitsList 6", "click btnCreateNewTask", "click positive", "screen",
                "item task_list_activity_rcv_tasks 1", "click task_detail_acitivty_btn_edit_task", "type edtTaskName Count the freezers",
                "click btnCreateNewTask", "screen");

            Assert.Contains("message: Enter the task name.", screen);
            Assert.Contains("taskitemTextViewTaskTitle:1 TextView \"Count the coolers\"", screen);
            Assert.Contains("taskitemTextViewTaskTitle:1 TextView \"Count the freezers\"", screen);
            Assert.Equal(1L, DeviceSession.Local("SELECT COUNT(*) FROM TSM_TASK WHERE DS_TASK = 'Count the freezers' AND VALID = 1 AND VR_FL_SENT = 0"));

            screen = device.Run(LogIn, "item rcvDashboardItem 6", "item task_list_activity_rcv_tasks 1", "menu delete_task_detail_menu_item",
                "click positive", "screen");

            Assert.DoesNotContain("Count the freezers", screen);
            // Only rows with VALID = 1 are counted, so a deleted task kept with VALID = 0 still
            // passes.
            Assert.Equal(0L, DeviceSession.Local("SELECT COUNT(*) FROM TSM_TASK WHERE DS_TASK = 'Count the freezers' AND VALID = 1"));
        }

        [Fact]
        public void AnExecutedTaskMovesToTheCompletedTasks()
        {
            string screen = DeviceSession.Received(server, "ahmet", "1234").Run(LogIn, "item rcvDashboardItem 6", "item task_list_activity_rcv_tasks 2",
                "click task_detail_acitivty_btn_execute_task", "item spnTaskStatus 1", "type edtDescription Prices match the list.",
                "click btnFinishTask", "screen", "click positive", "click task_list_activity_rb_group_completed", "screen");

            Assert.Contains("message: The task is done.", screen);
            string completed = screen.Substring(screen.LastIndexOf("activity: TaskListActivity", StringComparison.Ordinal));
            // The suffix is left open, since the task's row among the completed tasks is not
            // fixed.
            Assert.Matches("TaskTitle:?\\d* TextView \"Check shelf prices\"\\s+taskitemTextViewTaskType:?\\d* TextView \"DONE\"", completed);
        }

        [Fact]
        public void ASupervisorApprovesOneCompletedTaskAndRejectsAnotherAndTheBackEndHasBoth()
        {
            DeviceSession device = DeviceSession.Received(server, "selin", "boss");
            // The completed tab and row 1 are opened again before each action.
            string[] completedTask = { "click task_list_activity_rb_group_completed", "item task_list_activity_rcv_tasks 1" };

            string screen = device.Run("type txtPassword boss", "click btnLogin", "item rcvDashboardItem 5", completedTask, "click btnApproveTask",
                completedTask, "click btnRejectTask", "screen", "back", Send);

            Assert.Contains("TextView \"APPROVED\"", screen);
            Assert.Contains("TextView \"REJECTED\"", screen);
            // Both actions must land on task 5's customer rows with the approver 1005.
            Assert.Equal(2L, server.Value("SELECT COUNT(*) FROM TSM_TASK_CUSTOMER WHERE ID_TASK = 5 AND ID_USER_APPROVED = 1005 AND ID_TASK_EXECUTION_STATUS IN (5, 6)"));
        }

        [Fact]
        public void TheVisitPhotosCountTheTakenPhotosAndAreSaved()
        {
            DeviceSession device = DeviceSession.Received(server, "ahmet", "1234");
            string screen = device.Run(StartVisit, "item rcvDashboardItem 9", "click btnBefore", "photo", "click btnBefore",
                "photo", "click btnBefore", "photo", "click btnAfter", "menu miSave", "screen");

            Assert.Contains("tvBeforeNumberOfPhotos TextView \"2 photos\"", screen);
            Assert.Contains("tvAfterNumberOfPhotos TextView \"1 photos\"", screen);
            Assert.Contains("message: The photos are saved.", screen);
            // All three photos stay unsent until a send.
            Assert.Equal(3L, DeviceSession.Local("SELECT COUNT(*) FROM PDA_PHOTO_ACTIVITY_DETAIL WHERE VR_FL_SENT = 0"));

            device.Run(LogIn, "click llVisitedCustomer", "item rcvDashboardItem 9", "item rcvBeforePhotos 0", "menu MenuItem_Remove", "back", "menu miSave");

            // The removed photo must still exist with VALID = 0 and be marked unsent, so the
            // removal goes out with the next send.
            Assert.Equal(0L, DeviceSession.Local("SELECT VR_FL_SENT FROM PDA_PHOTO_ACTIVITY_DETAIL WHERE VALID = 0"));
        }

        [Fact]
        public void AVisitDocumentAsksForItsTypeAndAProductAndReachesTheBackEndWithItsLinesAndAnswers()
        {
            // A back end of its own: the sent visit of today marks Yildiz Bakkal visited at the next receive.
            using (var backEnd = new BackEndServer())
            {
                // Save is tried twice before it can pass: first without a document type, then
                // without a product. Product 0 then gets quantity 3, product 1 is confirmed
                // without one, and the attributes are answered. Survey 2 is answered and the visit
                // is finalized with a no-sales reason before the send.
                string screen = DeviceSession.Received(backEnd, "ahmet", "1234").Run(StartVisit, "item rcvDashboardItem 5", "click btnSaveTransaction", "screen",
                    "click positive", "item spnDocumentType 1", "click btnSaveTransaction", "screen", "click positive",
                    "item VdocTabLayout 1", "item rcvOrderCustomerBalanceProduct 0", "type edtOrderQuantity 3", "click btnOk",
                    "item rcvOrderCustomerBalanceProduct 1", "click btnOk", "item VdocTabLayout 0",
                    "type EditTextAnswer Ayse Kaya", "type EditTextAnswer:1 Leave at the back door", "click TextViewAnswer", "type dtPicker 2026-12-20",
                    "click btnOk", "item SpinnerAnswer 2", "click btnSaveTransaction", "screen",
                    "item rcvDashboardItem 5", "item spnTransaction 1", "screen", "back", "click positive",
                    "item rcvDashboardItem 2", "item rcvSurveyList 2", "click chkAnswer", "item rg_Answers 0", "click btn_save", "click positive", "back",
                    "item rcvDashboardItem 0", "item FinalizeVisitActivity_spnNoSalesReason 1", "click FinalizeVisitActivity_btnFinalizeVisit", "click positive", Send);

                Assert.Contains("message: Select the document type.", screen);
                Assert.Contains("TextViewAttribute TextView \"Contact person\"", screen);
                Assert.Contains("message: Add at least one product.", screen);
                Assert.Contains("toast: The document is saved.", screen);
                string reopened = screen.Substring(screen.LastIndexOf("activity: VdocActivity", StringComparison.Ordinal));
                // One product in the order: only product 0 was given a quantity.
                Assert.Contains("txvSkuInOrder TextView \"1\"", reopened);
                // Seeded past rows have keys starting with 'past-', so only the line sent in this
                // test counts.
                Assert.Equal(1L, backEnd.Value("SELECT COUNT(*) FROM VDO_TRANSACTION_PRODUCT p JOIN VDO_TRANSACTION t ON t.ID_TRANSACTION = p.ID_TRANSACTION WHERE t.ID_CUSTOMER = 3 AND p.MT_QUANTITY = 3 AND p.DS_UNIQUE_KEY NOT LIKE 'past-%'"));
                Assert.Equal("Leave at the back door", backEnd.Value("SELECT a.DS_ANSWER FROM VDO_TRANSACTION_ATTRIBUTE a JOIN VDO_TRANSACTION t ON t.ID_TRANSACTION = a.ID_TRANSACTION WHERE t.ID_CUSTOMER = 3 AND a.ID_ATTRIBUTE = 2"));
            }
        }

        [Fact]
        public void ALongPressTogglesAMessageReadAndTheSendTakesItToTheBackEnd()
        {
            // The long press changes message row 1's read state. The dump after going back shows
            // the dashboard badge.
            string screen = DeviceSession.Received(server, "ahmet", "1234").Run(LogIn, "item rcvDashboardItem 8", "long rcvMessagesActivityMessages 1", "screen",
                "back", "screen", Send);

            Assert.Contains("textViewMessage TextView \"Please send your visits before 18:00.\"", screen);
            Assert.Contains("txvBadgeCount TextView \"1\"", screen);
            Assert.Equal(1L, server.Value("SELECT FL_READ FROM PDA_MESSAGE_DETAIL WHERE ID_MESSAGE = 2 AND ID_USER = 1001"));
        }

        [Fact]
        public void TheFeedbackSendsTheDataFileWithTheNote()
        {
            string screen = DeviceSession.Received(server, "ahmet", "1234").Run(LogIn, "item rcvDashboardItem 10", "click btnSendDataFile",
                "type txtNote The list does not open.", "click btnOk", "screen");

            Assert.Contains("toast: The data file was sent.", screen);
            // The newest data file, since the shared back end may hold earlier ones.
            Assert.Equal("The list does not open.", server.Value("SELECT DS_NOTE FROM SRV_DATA_FILE ORDER BY ID_DATA_FILE DESC LIMIT 1"));
        }

        [Fact]
        public void TheVersionCheckOffersANewerVersion()
        {
            // A back end of its own, because the added version would change the version check for
            // every test sharing the fixture.
            using (var backEnd = new BackEndServer())
            {
                DeviceSession device = DeviceSession.Received(backEnd, "ahmet", "1234");
                string screen = device.Run(LogIn, "item rcvDashboardItem 9", "screen");
                Assert.Contains("message: You have the latest version, 1.0.0", screen);

                // A newer version is offered only once this row exists.
                backEnd.Value("INSERT INTO SRV_APP_VERSION (DS_VERSION, DS_RELEASE_DATE, DS_CHANGE_LOG, FL_MANDATORY, DS_URL) VALUES ('1.1.0', '2026-06-01', 'Faster sends.', 0, 'http://127.0.0.1/app.apk')");
                screen = device.Run(LogIn, "item rcvDashboardItem 9", "screen");

                Assert.Contains("txvVersionNumber TextView \"Latest version: 1.1.0\"", screen);
                Assert.Contains("txvChangeLog TextView \"Faster sends.\"", screen);
                Assert.Contains("btnUpdate Button \"Update\"", screen);
            }
        }
    }
}
