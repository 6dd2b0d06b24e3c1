using System;
using Xunit;

namespace ZenviRo.Tests.App
{
    /// <summary>Orders (opening, products, basket, promotions, info, save, postpone, copy), the customer's stock and the stock count on the device.</summary>
    [Collection("device")]
    public class OrderJobsTests : IClassFixture<BackEndServer>
    {
        readonly BackEndServer server;

        public OrderJobsTests(BackEndServer server) => this.server = server;

        /// <summary>
        /// Only the password is typed; the user name field is left as it is.
        /// </summary>
        static readonly string[] LogIn = { "type txtPassword 1234", "click btnLogin" };

        static readonly string[] VisitMigrosJet = { "item rcvDashboardItem 0", "item rcvCustomerVisitsList 0", "gps 41.043 29.007", "click btnStartVisit" };

        /// <summary>
        /// The GPS fix is given before the visit starts, at the customer's coordinates.
        /// </summary>
        static readonly string[] VisitYildizBakkal = { "item rcvDashboardItem 0", "item rcvCustomerVisitsList 2", "gps 41.05 29.012", "click btnStartVisit" };

        /// <summary>From the visit's tiles: the order without promotion, its mandatory group chosen.</summary>
        static readonly string[] OpenOrder = { "item rcvDashboardItem 1", "item dialog 0", "item spnAttribute1 1" };

        static readonly string[] OrderFizzCola = { "item OrderTabLayout 1", "type mnuProductSearch Fizz", "item rcvProduct 0", "type edtOrderQuantity 5", "click btnOk" };

        /// <summary>Yildiz Bakkal's visit ends after its mandatory survey.</summary>
        static readonly string[] FinishYildizBakkal =
        {
            "item rcvDashboardItem 2", "item rcvSurveyList 2", "click chkAnswer", "item rg_Answers 0", "click btn_save", "click positive", "back",
            "item rcvDashboardItem 0", "item FinalizeVisitActivity_spnNoSalesReason 1", "click FinalizeVisitActivity_btnFinalizeVisit", "click positive"
        };

        static readonly string[] Send = { "item recyclerViewLeft 1", "click rdbSendData", "click btnSync" };

        /// <summary>
        /// Throws if the output holds no "activity: " dump, since LastIndexOf then returns -1.
        /// </summary>
        static string LastScreen(string output) => output.Substring(output.LastIndexOf("activity: ", StringComparison.Ordinal));

        [Fact]
        public void AnOrderOpensFromTheVisitsTileAndWithoutAVisit()
        {
            DeviceSession device = DeviceSession.Received(server, "ahmet", "1234");

            // The first run opens the order without a visit; the second logs in again and opens it
            // from the visit's tile.
            string withoutVisit = device.Run(LogIn, "item rcvDashboardItem 0", "item rcvCustomerVisitsList 0", "click btnTakeOrderWithoutVisit", "screen");
            string fromTile = device.Run(LogIn, VisitMigrosJet, OpenOrder, "screen");

            Assert.StartsWith("activity: OrderActivity", LastScreen(withoutVisit));
            Assert.Contains("tvContract TextView \"C-2024-001\"", LastScreen(withoutVisit));
            Assert.StartsWith("activity: OrderActivity", LastScreen(fromTile));
            Assert.Contains("tvContract TextView \"C-2024-001\"", LastScreen(fromTile));
        }

        [Fact]
        public void TheSearchFiltersTheProductsAndTheEntryRefusesAQuantityOffTheDivisor()
        {
            // 55 is refused because the product's divisor is 10; after the message is confirmed,
            // 50 is accepted and the basket is opened.
            string screen = DeviceSession.Received(server, "ahmet", "1234").Run(LogIn, VisitYildizBakkal, OpenOrder, "item OrderTabLayout 1", "click chkOnlyExisting",
                "type mnuProductSearch Salt 40", "item rcvProduct 0", "type edtOrderQuantity 55", "click btnOk", "screen", "click positive",
                "type edtOrderQuantity 50", "click btnOk", "item OrderTabLayout 3", "screen");

            Assert.Contains("message: P-0009 - Crunchy Chips Salt 40 g: the quantity 55 must be a multiple of 10.", screen);
            Assert.Contains("toast: 1 products", screen);
            Assert.Contains("txv_Product_Name TextView \"Crunchy Chips Salt 40 g\"", screen);
            Assert.Contains("txvQuantity TextView \"50 PC\"", LastScreen(screen));
        }

        [Fact]
        public void TheBasketTotalsAddUpItsLines()
        {
            string screen = DeviceSession.Received(server, "ahmet", "1234").Run(LogIn, VisitMigrosJet, OpenOrder, "item OrderTabLayout 1", "type mnuProductSearch Fizz",
                "item rcvProduct 1", "type edtOrderQuantity 1", "click btnOk", "item rcvProduct 2", "type edtOrderQuantity 2", "click btnOk",
                "item OrderTabLayout 3", "screen");

            // 1 case and 2 cases make 3,00 over two SKUs; the numbers use a decimal comma.
            Assert.Contains("txvCasesInOrder TextView \"3,00\"", LastScreen(screen));
            Assert.Contains("txvSkuInOrder TextView \"2\"", LastScreen(screen));
            // The lines' gross amounts with VAT are 14,40 and 19,20.
            Assert.Contains("txvGrossAmountWithVat TextView \"33,60\"", LastScreen(screen));
            // 28,00 × 1,20 = 33,60, so the net equals the gross total without a 20% VAT.
            Assert.Contains("txvNetAmountWithoutVat TextView \"28,00\"", LastScreen(screen));
        }

        [Fact]
        public void AnAutomaticDiscountIsUsedAndFreeGoodsAreOfferedAtExactlyTwoCases()
        {
            string screen = DeviceSession.Received(server, "ahmet", "1234").Run(LogIn, VisitMigrosJet, OpenOrder, OrderFizzCola, "click chkOnlyExisting",
                "type mnuProductSearch Salt 40", "item rcvProduct 0", "type edtOrderQuantity 60", "click btnOk", "item OrderTabLayout 2", "screen");

            Assert.Contains("txvPromotionRate TextView \"% 5,00\"", LastScreen(screen));
            Assert.Contains("TextView \"Used in this order\"", LastScreen(screen));
            Assert.Contains("TextView \"Free product: 10 packs of Crunchy chips of your choice\"", LastScreen(screen));
        }

        [Fact]
        public void TheInfoTabShowsTheContractAndTheSavedOrderKeepsTheComment()
        {
            // The comment is typed on the info tab before any product is added.
            string screen = DeviceSession.Received(server, "ahmet", "1234").Run(LogIn, VisitMigrosJet, OpenOrder, "type etComment Ring at the back door.", "screen", OrderFizzCola, "click btnSaveOrder");

            Assert.Contains("tvContract TextView \"C-2024-001\"", screen);
            // Read from the device's database: the saved order is still unsent, for contract 1
            // with the comment.
            Assert.Equal(1L, DeviceSession.Local("SELECT COUNT(*) FROM ORD_ORDER WHERE VR_FL_SENT = 0 AND ID_CONTRACT = 1 AND DS_NOTE = 'Ring at the back door.'"));
        }

        [Fact]
        public void ASavedOrderReachesTheBackEndWithTheNextSend()
        {
            // A back end of its own: the sent visit of today marks Yildiz Bakkal visited at the next receive.
            using (var backEnd = new BackEndServer())
            {
                // After the visit ends the device logs in again before it sends.
                DeviceSession.Received(backEnd, "ahmet", "1234").Run(LogIn, VisitYildizBakkal, OpenOrder, "item OrderTabLayout 1", "type mnuProductSearch Fizz", "item rcvProduct 0",
                    "type edtOrderQuantity 7", "click btnOk", "click btnSaveOrder", FinishYildizBakkal, LogIn, Send);

                // Customer 3 is Yildiz Bakkal; only this test orders 7.
                Assert.Equal(1, (long)backEnd.Value("SELECT COUNT(*) FROM ORD_ORDER o JOIN ORD_ORDER_DETAIL d ON d.ID_ORDER = o.ID_ORDER WHERE o.ID_CUSTOMER = 3 AND d.MT_QUANTITY = 7"));
            }
        }

        [Fact]
        public void APostponedOrderIsReleasedAfterASwipeAndReachesTheBackEnd()
        {
            // A back end of its own: the sent visit of today marks Yildiz Bakkal visited at the next receive.
            using (var backEnd = new BackEndServer())
            {
                // A left swipe on the postponed row shows its save button; the confirmed order is
                // then sent.
                string screen = DeviceSession.Received(backEnd, "ahmet", "1234").Run(LogIn, VisitYildizBakkal, OpenOrder, OrderFizzCola, "click btnPostponeOrder", FinishYildizBakkal,
                    LogIn, "item rcvDashboardItem 7", "swipe rcvPostponedOrders 0 left", "click PostponedOrderSaveOrderButton",
                    "screen", "click positive", "screen", "back", Send);

                Assert.Contains("message: Send this order?", screen);
                // Once released, the order leaves the postponed list.
                Assert.Contains("TextView \"No data.\"", LastScreen(screen));
                // 5 comes from OrderFizzCola; FL_POSTPONED = 0 means it arrived released.
                Assert.Equal(1, (long)backEnd.Value("SELECT COUNT(*) FROM ORD_ORDER o JOIN ORD_ORDER_DETAIL d ON d.ID_ORDER = o.ID_ORDER WHERE o.ID_CUSTOMER = 3 AND o.FL_POSTPONED = 0 AND d.MT_QUANTITY = 5"));
            }
        }

        [Fact]
        public void AnEarlierOrderIsCopiedIntoTheBasket()
        {
            string screen = DeviceSession.Received(server, "ahmet", "1234").Run(LogIn, VisitMigrosJet, OpenOrder, "menu mnuCopyOrder", "item rcvCopiedOrder 0", "item OrderTabLayout 3", "screen");

            Assert.Contains("message: The order 900002", screen);
            Assert.Contains("txvProductName TextView \"Fizz Cola 1 L\"", LastScreen(screen));
            // The copied line keeps its quantity of 3 cases.
            Assert.Contains("txvQuantity TextView \"3 CS\"", LastScreen(screen));
        }

        [Fact]
        public void TheCustomersStockComesFromTheBackEnd()
        {
            // Searching before the stock update finds nothing; after mnuUpdateCustomerStock the
            // product shows up with its stock.
            string screen = DeviceSession.Received(server, "ahmet", "1234").Run(LogIn, VisitMigrosJet, OpenOrder, "item OrderTabLayout 1", "type mnuProductSearch Crunchy", "screen",
                "menu mnuUpdateCustomerStock", "type mnuProductSearch Crunchy Chips", "screen");

            Assert.Contains("toast: 0 products", screen);
            Assert.Contains("toast: 1 products", LastScreen(screen));
            Assert.Contains("txv_Product_Name TextView \"Crunchy Chips Salt 40 g\"", LastScreen(screen));
            Assert.Contains("txv_Odf_Unit TextView \"90\"", LastScreen(screen));
        }

        [Fact]
        public void TheStockCountComesBeforeTheOrderAndItsCountsReachTheBackEnd()
        {
            // Opening an order for this customer leads to the stock count first; 12 and 7 are
            // counted, then the order opens.
            string screen = DeviceSession.Received(server, "maria", "pass").Run("type txtPassword pass", "click btnLogin", "item rcvDashboardItem 0", "item rcvCustomerVisitsList 5",
                "gps 41.022 29.044", "click btnStartVisit", "item rcvDashboardItem 1", "screen",
                "click box_Order_OneOrder_Counted", "type edtStockQuantity 12", "click btnOk",
                "click box_Order_OneOrder_Counted:1", "type edtStockQuantity 7", "click btnOk", "click btn_save", "click positive", "item dialog 0", "screen",
                "back", "click positive", "item rcvDashboardItem 0", "click FinalizeVisitActivity_btnFinalizeVisit", "click positive",
                "item recyclerViewLeft 1", "click rdbSendData", "click btnSync");

            Assert.Contains("activity: CustomerInventoryActivity", screen);
            Assert.StartsWith("activity: OrderActivity", LastScreen(screen));
            // 12 + 7 = 19, the two shelf counts summed for customer 12.
            Assert.Equal(19.0, server.Value("SELECT SUM(d.MT_SHELF_QUANTITY) FROM STO_CUSTOMER_BALANCE_DETAIL d JOIN STO_CUSTOMER_BALANCE b ON b.ID_CUSTOMER_BALANCE = d.ID_CUSTOMER_BALANCE WHERE b.ID_CUSTOMER = 12"));
        }
    }
}
