using System;
using Xunit;

namespace ZenviRo.Tests.App
{
    /// <summary>
    /// The reports of the home screen's Reports tile, each computed by the back end from its seeded past sales:
    /// the rows, the headers and the summary pairs, and the drill-throughs to the details.
    /// </summary>
    [Collection("device")]
    public class ReportJobsTests : IClassFixture<BackEndServer>
    {
        readonly BackEndServer server;

        public ReportJobsTests(BackEndServer server) => this.server = server;

        /// <summary>A new device that received ahmet's data, on the report list.</summary>
        static readonly string[] ReportList =
            { "type txtUsername ahmet", "type txtPassword 1234", "click btnLogin", "click rdbGetData", "click btnSync", "back", "item rcvDashboardItem 5" };

        /// <summary>
        /// Every test starts on a new device at the report list. The shared prefix runs first, then
        /// the test's own steps, then one final screen dump.
        /// </summary>
        string Run(params string[] steps) => new DeviceSession(server.Url).Run(ReportList, steps, "screen");

        [Fact]
        public void RouteKpisCountTheRoutesVisitsAgainstItsVisitLists()
        {
            string screen = Run("item rcv_ReportList 0");

            Assert.Contains("report_info_item_content TextView \"R01 Besiktas\"", screen);
            // Carriage returns are dropped so the "\n" between sibling views matches on any line
            // ending. The indentation must match the depth at which the dump writes those views.
            Assert.Contains("- TextView \"Planned visits\"\n            - TextView \"Visits made\"", screen.Replace("\r", ""));
            Assert.Contains("- TextView \"11\"\n            - TextView \"5\"\n            - TextView \"3\"\n            - TextView \"2\"", screen.Replace("\r", ""));
        }

        [Fact]
        public void DailySalesGiveTheMonthsPlanAndSalesByCategory()
        {
            string screen = Run("item rcv_ReportList 1", "click btn_ReportFilter_ShowReport");

            Assert.Contains("report_info_item_content:1 TextView \"Piece\"", screen);
            Assert.Contains("- TextView \"Beverages\"\n            - TextView \"2400", screen.Replace("\r", ""));
        }

        [Fact]
        public void SalesHistoryListsTheWeeksOrdersAndOpensAnOrdersLines()
        {
            // The first "screen" keeps the report list in the output before row 1's detail opens.
            string screen = Run("item rcv_ReportList 2", "click btn_ReportFilter_ShowReport", "screen", "item rcv_Report 1");

            Assert.Contains("report_info_item_content TextView \"3\"", screen);
            Assert.Contains("- TextView \"Partly accepted\"", screen);
            Assert.Contains("activity: SalesHistoryDetailReportActivity", screen);
            // Only the text after the last "activity: " is searched, so the line must be on the
            // opened order's detail and not on the list before it.
            Assert.Contains("- TextView \"Crunchy free chips\"", screen.Substring(screen.LastIndexOf("activity: ", StringComparison.Ordinal)));
        }

        [Fact]
        public void ElectronicDocumentsShowTheirDetailsAndOpenTheirProducts()
        {
            string screen = Run("item rcv_ReportList 3", "click btn_ReportFilter_ShowReport", "screen", "item rcv_Report 1");

            Assert.Contains("- TextView \"Contact person: Mr. Aksoy; Cases on display: 1-5\"", screen);
            Assert.Contains("- TextView \"Fizz Cola Zero 0.33 L\"", screen.Substring(screen.LastIndexOf("activity: VDocDetailReportActivity", StringComparison.Ordinal)));
        }

        [Fact]
        public void CashOrdersShowTheCustomerContractAndCollector()
        {
            string screen = Run("item rcv_ReportList 4");

            Assert.Contains("- TextView \"Migros Ortakoy\"\n            - TextView \"C-2024-001\"\n            - TextView \"Delivery\"", screen.Replace("\r", ""));
        }

        [Fact]
        public void ReceiptsListTheCalendarCustomersEquipmentWithoutTheNoCustomerToast()
        {
            string screen = Run("item rcv_ReportList 5");

            Assert.Contains("- TextView \"Alpen Kefir 0.5 L\"\n            - TextView \"Yildiz Bakkal\"\n            - TextView \"Warehouse 1\"", screen.Replace("\r", ""));
            Assert.DoesNotContain("There are no customers in the calendar.", screen);
        }

        [Fact]
        public void PromotionsCountTheOrdersAndPiecesTheyWereGivenIn()
        {
            string screen = Run("item rcv_ReportList 6");

            Assert.Contains("- TextView \"Crunchy free chips\"\n            - TextView \"1\"", screen.Replace("\r", ""));
            Assert.Contains("report_info_item_content:1 TextView \"154\"", screen);
        }

        [Fact]
        public void ThePhotoReportShowsTheMonthsVisitPhotosAndItsSliderSavesOneToTheGallery()
        {
            string screen = Run("item rcv_ReportList 7", "item rcvCustomerVisitsList 0", "click UICustomerTaskIntervalReportActivity_Interval_Month_RadioButton",
                "screen", "item rcv_report_item_photos 1", "menu save_picture");

            Assert.Contains("tv_report_item_driver_name:1 TextView \"Maria Rossi (1002)\"", screen);
            Assert.Contains("activity: PhotoReportingPhotoDetailActivity", screen);
            Assert.Contains("tvPhotoFileName:1 TextView \"Photo of the shelf\"", screen);
            Assert.Contains("toast: The image saved to the gallery", screen);
            // The file saved to the gallery must hold exactly the bytes the back end stored for
            // the seeded photo. It is named after the photo's caption.
            Assert.Equal((byte[])server.Value("SELECT BL_PHOTO FROM SRV_PHOTO WHERE DS_UNIQUE_KEY = 'past-photo-9002'"),
                System.IO.File.ReadAllBytes(System.IO.Path.Combine(StandIn.Device.DataDirectory, "Pictures", "Photo of the shelf.jpg")));
        }
    }
}
