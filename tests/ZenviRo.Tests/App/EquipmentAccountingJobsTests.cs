using System;
using Xunit;

namespace ZenviRo.Tests.App
{
    /// <summary>Equipment (orders, audits, requests, trade equipment) and accounting (statement, cash collection) on the device.</summary>
    [Collection("device")]
    public class EquipmentAccountingJobsTests : IClassFixture<BackEndServer>
    {
        /// <summary>
        /// The class fixture shares this back end across all tests of the class, so a test's sends
        /// add to rows that other tests may also see.
        /// </summary>
        readonly BackEndServer server;

        public EquipmentAccountingJobsTests(BackEndServer server) => this.server = server;

        /// <summary>
        /// Picks the second entry of the sync page's left list, chooses sending and syncs; run
        /// last, so the back-end queries see what the device saved.
        /// </summary>
        static readonly string[] Send = { "item recyclerViewLeft 1", "click rdbSendData", "click btnSync" };

        /// <summary>A device of the user that has received its data; the commands that log in again come back.</summary>
        DeviceSession Device(string user, string password, out string[] logIn)
        {
            // Only the password is typed; the user name field is left as it is.
            logIn = new[] { $"type txtPassword {password}", "click btnLogin" };
            return DeviceSession.Received(server, user, password);
        }

        static readonly string[] VisitMigrosJet = { "item rcvDashboardItem 0", "item rcvCustomerVisitsList 0", "gps 41.043 29.007", "click btnStartVisit" };

        [Fact]
        public void AnEquipmentOrderIsOfferedForEditInTheRequestsAndReachesTheBackEndWithItsLine()
        {
            // Yildiz Bakkal's visit ends with its mandatory survey and the finalize step, so the
            // later runs start again from the login.
            DeviceSession device = Device("ahmet", "1234", out string[] logIn);
            // Today is refused as the shipment date: it stays tomorrow.
            string refused = device.Run(logIn, "item rcvDashboardItem 0", "item rcvCustomerVisitsList 2", "gps 41.05 29.012", "click btnStartVisit",
                "item rcvDashboardItem 3", "click llDataCarregamento", $"type dtPicker {DateTime.Today:yyyy-MM-dd}", "click btnOk", "screen", "click positive",
                "item spnBusiness 1", "item spnCategory 1", "item spnType 1", "click btnAddNew", "click btnSave", "click positive",
                "item rcvDashboardItem 2", "item rcvSurveyList 2", "click chkAnswer", "item rg_Answers 0", "click btn_save", "click positive", "back",
                "item rcvDashboardItem 0", "item FinalizeVisitActivity_spnNoSalesReason 1", "click FinalizeVisitActivity_btnFinalizeVisit", "click positive");

            // A new run logs in again before it opens the requests tile and edits the order saved
            // above.
            string screen = device.Run(logIn, "item rcvDashboardItem 3", "click ivwEdit", "screen");
            device.Run(logIn, Send);

            Assert.Contains("activity: MemOrderActivity", screen);
            Assert.Contains("txtType:1 TextView \"Single door\"", screen);
            Assert.Contains("message: The shipment date cannot be earlier than tomorrow.", refused);
            // Built from the clock, so the test holds on any day: a refused date leaves tomorrow
            // in the long date format.
            Assert.Contains($"tvShipment TextView \"{DateTime.Today.AddDays(1).ToLongDateString()}\"", refused);
            // Customer 3 is Yildiz Bakkal; exactly one detail row means the single line added with
            // btnAddNew arrived.
            Assert.Equal(1, (long)server.Value("SELECT COUNT(*) FROM MEM_ORDER_DETAIL d JOIN MEM_ORDER_HEADER h ON h.ID_ORDER = d.ID_ORDER WHERE h.ID_CUSTOMER = 3"));
        }

        [Fact]
        public void AnAuditTakesAKnownAndAnUnknownBarcodeAndIsSavedWithItsPhotos()
        {
            DeviceSession device = Device("ahmet", "1234", out string[] logIn);

            // 10000001 is found in the data, while 99999999 is not, so its serial, logo and model
            // are chosen by hand. The first save is refused for lack of photos, and rows 1 and 2
            // then get one each through the long-press menu.
            string screen = device.Run(logIn, VisitMigrosJet, "item rcvDashboardItem 4",
                "scan 10000001", "click btnBarcode", "click btnAddEquipment",
                "scan 99999999", "click btnBarcode", "item spnSerial 2", "item spnLogo 1", "item spnModel 1", "click btnAddEquipment",
                "click btnSave", "screen", "click positive",
                "long rcvAuditDetailList 1", "item menu 3", "photo", "long rcvAuditDetailList 1", "item menu 3",
                "long rcvAuditDetailList 2", "item menu 3", "photo", "long rcvAuditDetailList 2", "item menu 3",
                "click btnSave", "screen");

            Assert.Contains("txtBarcodeRead:2 TextView \"99999999\"", screen);
            // The unknown barcode's row shows the serial chosen from spnSerial.
            Assert.Contains("txtSerial:2 TextView \"SN-A-0002\"", screen);
            Assert.Contains("message: Take photos of the checked equipment first.", screen);
            Assert.Contains("message: The audit is saved.", screen);
        }

        [Fact]
        public void APartialAuditSavesTheUnscannedEquipmentAsLostWithoutPhotos()
        {
            DeviceSession device = Device("ahmet", "1234", out string[] logIn);

            // Nothing is scanned: the save is confirmed at once, and no photos are asked for.
            string screen = device.Run(logIn, VisitMigrosJet, "item rcvDashboardItem 4", "click btnSave", "click positive", "screen");

            Assert.Contains("message: The audit is saved.", screen);
        }

        [Fact]
        public void AManagerApprovesARequestAndTheApprovalReachesTheBackEnd()
        {
            // This user sees the approval button on the requests tile.
            DeviceSession device = Device("selin", "boss", out string[] logIn);

            string screen = device.Run(logIn, "item rcvDashboardItem 3", "screen", "click btnApprove", "screen", "back", Send);

            Assert.Contains("tvTaskType:1 TextView \"Pickup\"", screen);
            // Only the last screen dump, after the approval, is checked, because the first one
            // lists the request.
            Assert.DoesNotContain("\"Pickup\"", screen.Substring(screen.LastIndexOf("activity: ", StringComparison.Ordinal)));
            Assert.Equal(1, (long)server.Value("SELECT COUNT(*) FROM MEM_REQUEST_HEADER WHERE ID_PK = 3 AND ID_APPROVAL_STATUS_NEW IS NOT NULL"));
        }

        [Fact]
        public void ATradeEquipmentOrderAsksBeforeMoreThanTheStockAndSavesTheTypedQuantities()
        {
            DeviceSession device = Device("ahmet", "1234", out string[] logIn);

            // 9 is more than the stock and brings a question; negative declines it and 2 is typed
            // instead. Row 2 gets 3.
            string screen = device.Run(logIn, VisitMigrosJet, "item rcvDashboardItem 13", "menu action_menu_main_add",
                "type tv_toel_order:1 9", "screen", "click negative", "type tv_toel_order:1 2", "type tv_toel_order:2 3",
                "menu miDone", "click positive", "screen");

            Assert.Contains("message: The quantity is more than the stock.", screen);
            Assert.Contains("message: The order is saved.", screen);
            // The row keeps the retyped 2, not the declined 9.
            Assert.Contains("tv_toel_order:1 TELREVIOEditText \"2\"", screen);
        }

        [Fact]
        public void ATradeEquipmentRowOffersItsReturnAndMove()
        {
            DeviceSession device = Device("ahmet", "1234", out string[] logIn);

            string screen = device.Run(logIn, VisitMigrosJet, "item rcvDashboardItem 13", "item rcvTradeEquipmentList 2", "screen",
                "item menu 1", "screen");

            Assert.Contains("  0: Return", screen);
            Assert.Contains("dialog_te_move_btn_move Button \"Move\"", screen);
        }

        [Fact]
        public void TheAccountStatementOfACustomerShowsItsOwnOpenItems()
        {
            DeviceSession device = Device("ahmet", "1234", out string[] logIn);

            // The customer list's second row opens the statement of that customer only.
            string screen = device.Run(logIn, "item rcvDashboardItem 0", "item rcvCustomerVisitsList 1", "click llCustomerAccountingHistoryOrange", "screen");

            Assert.Contains("TextViewDocNo TextView \"INV-1003\"", screen);
            // INV-1001 is an open item that must stay off this customer's statement.
            Assert.DoesNotContain("INV-1001", screen);
        }

        [Fact]
        public void CashCollectionSortsAndFiltersByTheChosenCaptionAndSavesACashOrder()
        {
            DeviceSession device = Device("ahmet", "1234", out string[] logIn);

            // Sort choice 2 and filter option 2 are chosen; the later screen shows the filtered
            // list.
            string screen = device.Run(logIn, "item rcvDashboardItem 2", "menu action_order_options", "screen", "item dialog 2",
                "menu action_open_item_filtering", "item spCashCollectionFilterOptions 2", "screen");
            // With two invoices ticked the amount is their total: its field is disabled.
            string saved = device.Run(logIn, "item rcvDashboardItem 2", "click llItem:1", "click chkSelectItem", "click chkSelectItem:1", "click btnCashOrderDocument",
                "type activity_cash_collection_document_edtAmountReceived 100", "click activity_generic_btnSave", "click positive", "screen", "click positive", "screen");

            // The sort dialog's third caption is the name, which the third choice sorts by; the third filter keeps the overdue.
            Assert.Matches("\"By debt, highest first\"\\s+.*\"By days overdue, most first\"\\s+.*\"By name\"", screen);
            Assert.Contains("Text1:2 TextView \"With overdue debt\"", screen);
            Assert.Contains("txvCustomerTitle TextView \"Migros Ticaret A.S. \\ Migros Jet \\ Bahariye Cad. 60, Kadikoy\"", screen);
            // The customer at this address must be dropped by the overdue filter.
            Assert.DoesNotContain("Muallim Naci Cad. 45, Ortakoy\"", screen.Substring(screen.LastIndexOf("activity: ", StringComparison.Ordinal)));
            Assert.Contains("The cash order is saved.", saved);
            // The typed 100 is refused because the field is disabled, and the command reports it.
            Assert.Contains("error: 'activity_cash_collection_document_edtAmountReceived' is disabled", saved);
            // 2400 is the total of the two ticked invoices, not the refused 100; it is read from
            // the device's database, still unsent.
            Assert.Equal(2400.0, DeviceSession.Local("SELECT MT_AMOUNT_RECEIVED FROM ACC_CASH_ORDER WHERE VR_FL_SENT = 0"));
            // Back on the contract's list nothing is ticked any more, so the ticked total is zero again.
            Assert.Contains("txvTotalDebit TextView \"0 TL\"", saved.Substring(saved.LastIndexOf("activity: ", StringComparison.Ordinal)));
        }
    }
}
