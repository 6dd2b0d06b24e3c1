// Replacement of the app's back end: the online reports. Each report's call (its row type's name without "Item")
// computes the rows from the server's tables with the request's criteria, so what devices send shows in them; its
// "<call>Info" call gives the summary pairs shown with the table, from the same rows. The photo report's photos are
// served by their unique key (GET Photo/<key>), as the app loads them by their absolute address.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Data.Sqlite;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ZenviRo.Droid.Library.Reporting.Reports.PhotoReporting;
using ZenviRo.Droid.Reporting.Reports;

namespace ZenviRo.Server
{
    public static class Reports
    {
        /// <summary>Maps each report's calls through post (a call that carries the session's token), and the photos.</summary>
        public static void Map(WebApplication app, Store store, Action<string, Func<JObject, long, object>> post)
        {
            Report<KpiReportCriteria, KpiReportItem>(post, "KpiReport", store.KpiReport, store.KpiReportInfo);
            Report<DsrReportCriteria, DsrReportItem>(post, "DsrReport", store.DsrReport, store.DsrReportInfo);
            Report<SalesHistoryReportCriteria, SalesHistoryReportItem>(post, "SalesHistoryReport", store.SalesHistoryReport, (criteria, rows) => new Dictionary<string, string>
            {
                ["Orders"] = rows.Count.ToString(CultureInfo.InvariantCulture),
                ["Customers"] = rows.Select(r => r.IdCustomer).Distinct().Count().ToString(CultureInfo.InvariantCulture)
            });
            Report<SalesHistoryDetailReportCriteria, SalesHistoryDetailReportItem>(post, "SalesHistoryDetailReport", store.SalesHistoryDetailReport, (criteria, rows) => new Dictionary<string, string>
            {
                ["Order no."] = Convert.ToString(criteria.IdOrder, CultureInfo.InvariantCulture),
                ["Lines"] = rows.Count.ToString(CultureInfo.InvariantCulture)
            });
            Report<VDocReportCriteria, VDocReportItem>(post, "VDocReport", store.VDocReport, (criteria, rows) => new Dictionary<string, string>
            {
                ["Documents"] = rows.Count.ToString(CultureInfo.InvariantCulture),
                ["Customers"] = rows.Select(r => r.IdCustomer).Distinct().Count().ToString(CultureInfo.InvariantCulture)
            });
            Report<VDocDetailReportCriteria, VDocDetailReportItem>(post, "VDocDetailReport", store.VDocDetailReport, (criteria, rows) => new Dictionary<string, string>
            {
                ["Document no."] = Convert.ToString(criteria.IdTransaction, CultureInfo.InvariantCulture),
                ["Products"] = rows.Count.ToString(CultureInfo.InvariantCulture)
            });
            Report<CashOrderReportCriteria, CashOrderReportItem>(post, "CashOrderReport", store.CashOrderReport, (criteria, rows) => new Dictionary<string, string>
            {
                ["Cash orders"] = rows.Count.ToString(CultureInfo.InvariantCulture),
                ["Customers"] = rows.Select(r => r.DsCustomer).Distinct().Count().ToString(CultureInfo.InvariantCulture)
            });
            Report<PosTransactionReportCriteria, PosTransactionReportItem>(post, "PosTransactionReport", store.PosTransactionReport, (criteria, rows) => new Dictionary<string, string>
            {
                ["Customers of the calendar"] = (criteria.IdCustomers?.Count ?? 0).ToString(CultureInfo.InvariantCulture),
                ["Transactions"] = rows.Count.ToString(CultureInfo.InvariantCulture)
            });
            Report<PromoReportCriteria, PromoReportItem>(post, "PromoReport", store.PromoReport, (criteria, rows) => new Dictionary<string, string>
            {
                ["Promotions"] = rows.Count.ToString(CultureInfo.InvariantCulture),
                ["Pieces"] = rows.Sum(r => r.MtPieceCount ?? 0).ToString("0.##", CultureInfo.InvariantCulture)
            });
            post("/GetOnlinePhotoReportingReport", (request, idUser) => store.PhotoReport(request.ToObject<PhotoReportCriteria>(), app.Urls.First()));
            app.MapGet("/Photo/{key}", (string key) => store.Photo(key) is byte[] photo ? Results.File(photo, "image/png") : Results.NotFound());
        }

        static void Report<TCriteria, TItem>(Action<string, Func<JObject, long, object>> post, string call,
            Func<TCriteria, long, List<TItem>> rows, Func<TCriteria, List<TItem>, Dictionary<string, string>> info)
        {
            post("/" + call, (request, idUser) => rows(request.ToObject<TCriteria>(), idUser));
            post("/" + call + "Info", (request, idUser) =>
            {
                TCriteria criteria = request.ToObject<TCriteria>();
                return info(criteria, rows(criteria, idUser));
            });
        }
    }

    public partial class Store
    {
        const string Deleted = "5";

        /// <summary>A line's quantity (column quantity of the line alias) in the unit @unit; as entered when @unit is null.</summary>
        static string InUnit(string line, string quantity) =>
            $"CASE WHEN @unit IS NULL THEN {line}.{quantity} ELSE {line}.{quantity} * {Multiplier(line, line + ".ID_UNIT")} / {Multiplier(line, "@unit")} END";

        static string Multiplier(string line, string unit) =>
            $"(SELECT MT_MULTIPLIER FROM PRD_PRODUCT_UNIT WHERE ID_PRODUCT = {line}.ID_PRODUCT AND ID_UNIT = {unit})";

        /// <summary>A document line's amount at the product's base price of a piece, with tax when @tax.</summary>
        static string AtBasePrice(string line) =>
            $"{line}.MT_QUANTITY * IFNULL({Multiplier(line, line + ".ID_UNIT")}, 1) * (SELECT CASE WHEN @tax THEN MT_PRICE_WITH_VAT ELSE MT_PRICE END " +
            $"FROM CUS_PRICE_HOLDER WHERE ID_PRODUCT = {line}.ID_PRODUCT AND ID_CUSTOMER IS NULL AND ID_PRICE_LIST IS NULL)";

        static string Day(DateTime? date) => date?.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);

        /// <summary>The rows of a query, each column given to the row's property of the column's name.</summary>
        List<T> Rows<T>(string sql, params (string Name, object Value)[] parameters)
        {
            var rows = new List<T>();
            using (SqliteConnection connection = Open())
            using (SqliteCommand command = Command(connection, sql, parameters))
            using (SqliteDataReader reader = command.ExecuteReader())
                while (reader.Read())
                {
                    var row = new JObject();
                    for (int i = 0; i < reader.FieldCount; i++)
                        row[reader.GetName(i)] = reader.IsDBNull(i) ? null : JToken.FromObject(reader.GetValue(i));
                    rows.Add(row.ToObject<T>(JsonSerializer.Create(new JsonSerializerSettings { DateParseHandling = DateParseHandling.DateTime })));
                }
            return rows;
        }

        T Value<T>(string sql, params (string Name, object Value)[] parameters)
        {
            using (SqliteConnection connection = Open())
            using (SqliteCommand command = Command(connection, sql, parameters))
                return command.ExecuteScalar() is object value && value != DBNull.Value ? (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture) : default(T);
        }

        static decimal? Percent(decimal? part, decimal? whole) => whole > 0 ? Math.Round(part.GetValueOrDefault() * 100 / whole.Value, 1) : (decimal?)null;

        /// <summary>The route's visits of the last 30 days against the visit lists of those days; a visit with an order is successful.</summary>
        public List<KpiReportItem> KpiReport(KpiReportCriteria criteria, long idUser)
        {
            List<KpiReportItem> rows = Rows<KpiReportItem>(
                "WITH planned AS (SELECT ld.ID_VISIT_LIST_DETAIL FROM CUS_VISIT_LIST_DETAIL ld JOIN CUS_VISIT_LIST l ON l.ID_VISIT_LIST = ld.ID_VISIT_LIST " +
                "JOIN CUS_VISIT_PLAN p ON p.ID_VISIT_PLAN = l.ID_VISIT_PLAN WHERE p.ID_ROUTE = @route AND date(l.DT_VISIT_LIST) BETWEEN @from AND @to), " +
                "visits AS (SELECT IFNULL(v.ID_VISIT_LIST_DETAIL IN (SELECT ID_VISIT_LIST_DETAIL FROM planned), 0) AS FL_PLANNED, " +
                $"EXISTS (SELECT 1 FROM ORD_ORDER o WHERE o.ID_VISIT = v.ID_VISIT AND o.VALID = 1 AND IFNULL(o.ID_ORDER_STATUS, 0) <> {Deleted}) AS FL_SUCCESS " +
                "FROM PDA_VISIT v WHERE v.ID_ROUTE = @route AND v.DT_VISIT_END IS NOT NULL AND date(v.DT_VISIT_START) BETWEEN @from AND @to) " +
                "SELECT (SELECT COUNT(*) FROM planned) AS MtPlannedVisit, COUNT(*) AS MtTotalVisitsPerformed, " +
                "IFNULL(SUM(FL_PLANNED), 0) AS MtAchievedAccordingToPlanedVisits, COUNT(*) - IFNULL(SUM(FL_PLANNED), 0) AS MtAchievedVisitsOffPlan, " +
                "IFNULL(SUM(FL_PLANNED AND FL_SUCCESS), 0) AS MtPlannedSuccessful, IFNULL(SUM(NOT FL_PLANNED AND FL_SUCCESS), 0) AS MtUnscheduledSuccessful, " +
                "IFNULL(SUM(FL_SUCCESS), 0) AS MtTotalSuccessfulVisits FROM visits",
                ("@route", criteria.IdRoute), ("@from", Day(DateTime.Today.AddDays(-29))), ("@to", Day(DateTime.Today)));
            foreach (KpiReportItem row in rows)
            {
                row.MtPercentComplete = Percent(row.MtAchievedAccordingToPlanedVisits, row.MtPlannedVisit);
                row.MtSuccess = Percent(row.MtTotalSuccessfulVisits, row.MtTotalVisitsPerformed);
            }
            return rows;
        }

        public Dictionary<string, string> KpiReportInfo(KpiReportCriteria criteria, List<KpiReportItem> rows) => new Dictionary<string, string>
        {
            ["Route"] = Value<string>("SELECT DS_ROUTE FROM CUS_ROUTE WHERE ID_ROUTE = @route", ("@route", criteria.IdRoute)),
            ["Period"] = $"{DateTime.Today.AddDays(-29):d} - {DateTime.Today:d}"
        };

        /// <summary>
        /// The route's month by top category: the plan of the month (SRV_SALES_PLAN, in the unit; 99 is the currency),
        /// and what the valid orders sold this month and today, in that unit or as net amounts (with tax when asked).
        /// </summary>
        public List<DsrReportItem> DsrReport(DsrReportCriteria criteria, long idUser)
        {
            DateTime today = DateTime.Today;
            List<DsrReportItem> rows = Rows<DsrReportItem>(
                "WITH lines AS (SELECT p.ID_CATEGORY1, date(o.DT_ORDER) AS DT_ORDER, CASE WHEN @unit = 99 THEN d.MT_PRICE_NET + CASE WHEN @tax THEN IFNULL(d.MT_TAX_AMOUNT, 0) ELSE 0 END " +
                $"ELSE {InUnit("d", "MT_QUANTITY")} END AS MT_FACT FROM ORD_ORDER o JOIN ORD_ORDER_DETAIL d ON d.ID_ORDER = o.ID_ORDER JOIN PRD_PRODUCT p ON p.ID_PRODUCT = d.ID_PRODUCT " +
                $"WHERE o.ID_ROUTE = @route AND o.VALID = 1 AND d.VALID = 1 AND o.FL_POSTPONED = 0 AND IFNULL(o.ID_ORDER_STATUS, 0) <> {Deleted} AND IFNULL(d.ID_ORDER_DETAIL_STATUS, 0) <> {Deleted} " +
                "AND date(o.DT_ORDER) BETWEEN @month AND @today) " +
                "SELECT c.DS_CATEGORY AS DsCategory, CASE WHEN @tax THEN pl.MT_PLAN_WITH_TAX ELSE pl.MT_PLAN END AS MtMonthPlan, " +
                "IFNULL((SELECT SUM(MT_FACT) FROM lines WHERE ID_CATEGORY1 = c.ID_CATEGORY), 0) AS MtMtdFact, " +
                "IFNULL((SELECT SUM(MT_FACT) FROM lines WHERE ID_CATEGORY1 = c.ID_CATEGORY AND DT_ORDER = @today), 0) AS MtFactOfTheDay " +
                "FROM PRD_CATEGORY c LEFT JOIN SRV_SALES_PLAN pl ON pl.ID_CATEGORY = c.ID_CATEGORY AND pl.ID_ROUTE = @route AND pl.ID_UNIT = @unit " +
                "WHERE c.ID_CATEGORY IN (SELECT ID_CATEGORY1 FROM PRD_PRODUCT) ORDER BY c.ID_CATEGORY",
                ("@route", criteria.IdRoute), ("@unit", criteria.IdUnit), ("@tax", criteria.FlIncludeTax), ("@month", Day(today.AddDays(1 - today.Day))), ("@today", Day(today)));
            int days = DateTime.DaysInMonth(today.Year, today.Month);
            foreach (DsrReportItem row in rows)
            {
                row.MtMtdPlan = row.MtMonthPlan * today.Day / days;
                row.MtPercentageMtd = Percent(row.MtMtdFact, row.MtMtdPlan);
                row.MtPercentageOfMonthPlan = Percent(row.MtMtdFact, row.MtMonthPlan);
                row.MtMonthLeft = row.MtMonthPlan - row.MtMtdFact;
                row.MtDayToAchieve = row.MtMonthLeft / Math.Max(days - today.Day, 1);
                row.MtRunRate = row.MtMtdFact * days / today.Day;
            }
            return rows;
        }

        public Dictionary<string, string> DsrReportInfo(DsrReportCriteria criteria, List<DsrReportItem> rows) => new Dictionary<string, string>
        {
            ["Route"] = Value<string>("SELECT DS_ROUTE FROM CUS_ROUTE WHERE ID_ROUTE = @route", ("@route", criteria.IdRoute)),
            ["Unit"] = criteria.IdUnit == 99 ? Value<string>("SELECT DS_CURRENCY_CODE FROM APP_PARAMETER") : Value<string>("SELECT DS_UNIT FROM PRD_UNIT WHERE ID_UNIT = @unit", ("@unit", criteria.IdUnit)),
            ["Tax"] = criteria.FlIncludeTax ? "Included" : "Not included",
            ["Day of the month"] = $"{DateTime.Today.Day} of {DateTime.DaysInMonth(DateTime.Today.Year, DateTime.Today.Month)}"
        };

        /// <summary>
        /// The route's orders by the criteria. Status: cancelled in the back end (a deleted order), else invoiced when its
        /// invoice (SRV_ORDER_INVOICE) bills every line in full, partly accepted when it bills less, else sent to the ERP.
        /// </summary>
        public List<SalesHistoryReportItem> SalesHistoryReport(SalesHistoryReportCriteria criteria, long idUser) => Rows<SalesHistoryReportItem>(
            "SELECT *, CASE ID_STATUS WHEN 2 THEN 'Sent to the ERP' WHEN 3 THEN 'Partly accepted' WHEN 5 THEN 'Invoiced' WHEN 7 THEN 'Cancelled in the back end' END AS DsStatus FROM (" +
            "SELECT o.ID_ORDER AS IdOrder, i.ID_INVOICE AS IdInvoice, CAST(o.ID_ORDER AS TEXT) AS DsOrderNo, o.DT_ORDER AS DtOrder, o.ID_CUSTOMER AS IdCustomer, " +
            "c.DS_CUSTOMER || ', ' || c.DS_ADDRESS AS DsCustomerNameAndAddress, a.DS_AGENT AS DsCrName, " +
            $"CASE WHEN IFNULL(o.ID_ORDER_STATUS, 0) = {Deleted} THEN 7 WHEN i.ID_INVOICE IS NULL THEN 2 WHEN EXISTS (SELECT 1 FROM ORD_ORDER_DETAIL d " +
            "WHERE d.ID_ORDER = o.ID_ORDER AND d.VALID = 1 AND IFNULL(d.MT_QUANTITY_BILLED, 0) < d.MT_QUANTITY) THEN 3 ELSE 5 END AS ID_STATUS, " +
            $"(SELECT SUM({InUnit("d", "MT_QUANTITY")}) FROM ORD_ORDER_DETAIL d WHERE d.ID_ORDER = o.ID_ORDER AND d.VALID = 1) AS MtOrdered, " +
            "CASE WHEN @tax THEN o.MT_TOTAL_AMOUNT ELSE o.MT_NET_AMOUNT END AS MtOrderPrice, o.DT_SHIPMENT AS DtDelivery, " +
            $"(SELECT SUM({InUnit("d", "MT_QUANTITY_SHIPPED")}) FROM ORD_ORDER_DETAIL d WHERE d.ID_ORDER = o.ID_ORDER AND d.VALID = 1) AS MtDelivered, " +
            "i.DS_INVOICE_NO || ' / ' || i.DT_INVOICE AS DsInvoiceNoDate, " +
            "(SELECT group_concat(DS_PROMOTION, ', ') FROM PRM_PROMOTION WHERE ID_PROMOTION IN (SELECT pr.ID_PROMOTION FROM ORD_ORDER_DETAIL_PROMO pr " +
            "JOIN ORD_ORDER_DETAIL d ON d.ID_ORDER_DETAIL = pr.ID_ORDER_DETAIL WHERE d.ID_ORDER = o.ID_ORDER AND pr.VALID = 1)) AS DsPromotions " +
            "FROM ORD_ORDER o LEFT JOIN CUS_CUSTOMER c ON c.ID_CUSTOMER = o.ID_CUSTOMER LEFT JOIN CUS_AGENT a ON a.ID_AGENT = o.ID_AGENT " +
            "LEFT JOIN SRV_ORDER_INVOICE i ON i.ID_ORDER = o.ID_ORDER " +
            "WHERE o.VALID = 1 AND o.FL_POSTPONED = 0 AND (@route IS NULL OR o.ID_ROUTE = @route) AND (@customer IS NULL OR o.ID_CUSTOMER = @customer) " +
            "AND (@orderFrom IS NULL OR date(o.DT_ORDER) >= @orderFrom) AND (@orderTo IS NULL OR date(o.DT_ORDER) <= @orderTo) " +
            "AND (@deliveryFrom IS NULL OR date(o.DT_SHIPMENT) >= @deliveryFrom) AND (@deliveryTo IS NULL OR date(o.DT_SHIPMENT) <= @deliveryTo) " +
            "AND (@invoiceFrom IS NULL OR date(i.DT_INVOICE) >= @invoiceFrom) AND (@invoiceTo IS NULL OR date(i.DT_INVOICE) <= @invoiceTo) " +
            "AND (IFNULL(@orderNo, '') = '' OR CAST(o.ID_ORDER AS TEXT) = TRIM(@orderNo)) " +
            "AND (@promotion IS NULL OR EXISTS (SELECT 1 FROM ORD_ORDER_DETAIL_PROMO pr JOIN ORD_ORDER_DETAIL d ON d.ID_ORDER_DETAIL = pr.ID_ORDER_DETAIL " +
            "WHERE d.ID_ORDER = o.ID_ORDER AND pr.VALID = 1 AND pr.ID_PROMOTION = @promotion))) WHERE @status IS NULL OR ID_STATUS = @status ORDER BY DtOrder DESC",
            ("@route", criteria.IdRoute), ("@customer", criteria.IdCustomer), ("@orderFrom", Day(criteria.DtOrderFrom)), ("@orderTo", Day(criteria.DtOrderTo)),
            ("@deliveryFrom", Day(criteria.DtDeliveryFrom)), ("@deliveryTo", Day(criteria.DtDeliveryTo)), ("@invoiceFrom", Day(criteria.DtInvoiceFrom)),
            ("@invoiceTo", Day(criteria.DtInvoiceTo)), ("@orderNo", criteria.DsOrderNo), ("@status", criteria.IdStatus), ("@promotion", criteria.IdPromotion),
            ("@unit", criteria.IdUnit), ("@tax", criteria.FlIncludeTax));

        /// <summary>The valid lines of the order (those with the promotion when one is given), in the unit and tax basis of its row.</summary>
        public List<SalesHistoryDetailReportItem> SalesHistoryDetailReport(SalesHistoryDetailReportCriteria criteria, long idUser) => Rows<SalesHistoryDetailReportItem>(
            "SELECT IFNULL(pc.DS_PRODUCT_NO, d.VR_DS_PRODUCT_NO) AS DsProductNo, IFNULL(p.DS_PRODUCT, d.VR_DS_PRODUCT) AS DsProduct, " +
            $"{InUnit("d", "MT_QUANTITY")} AS MtOrdered, {InUnit("d", "MT_QUANTITY_BILLED")} AS MtInvoiced, " +
            "CASE WHEN @tax THEN d.MT_DISCOUNT_TOTAL_WITH_VAT ELSE d.MT_DISCOUNT_TOTAL END AS MtDiscount, " +
            "d.MT_PRICE_NET + CASE WHEN @tax THEN IFNULL(d.MT_TAX_AMOUNT, 0) ELSE 0 END AS MtAmount, " +
            "(SELECT group_concat(pm.DS_PROMOTION, ', ') FROM ORD_ORDER_DETAIL_PROMO pr JOIN PRM_PROMOTION pm ON pm.ID_PROMOTION = pr.ID_PROMOTION " +
            "WHERE pr.ID_ORDER_DETAIL = d.ID_ORDER_DETAIL AND pr.VALID = 1) AS DsPromotions, o.DT_SHIPMENT AS DtDelivery, " +
            $"CASE WHEN IFNULL(o.ID_ORDER_STATUS, 0) = {Deleted} OR IFNULL(d.ID_ORDER_DETAIL_STATUS, 0) = {Deleted} THEN 'Cancelled' END AS DsCancelReason " +
            "FROM ORD_ORDER_DETAIL d JOIN ORD_ORDER o ON o.ID_ORDER = d.ID_ORDER LEFT JOIN PRD_PRODUCT p ON p.ID_PRODUCT = d.ID_PRODUCT " +
            "LEFT JOIN PRD_PRODUCT_CACHE pc ON pc.ID_PRODUCT = d.ID_PRODUCT WHERE d.ID_ORDER = @order AND d.VALID = 1 " +
            "AND (@promotion IS NULL OR EXISTS (SELECT 1 FROM ORD_ORDER_DETAIL_PROMO pr WHERE pr.ID_ORDER_DETAIL = d.ID_ORDER_DETAIL AND pr.VALID = 1 AND pr.ID_PROMOTION = @promotion)) " +
            "ORDER BY d.MT_LINE_NUMBER",
            ("@order", criteria.IdOrder), ("@promotion", criteria.IdPromotion), ("@unit", criteria.IdUnit), ("@tax", criteria.FlIncludeTax));

        /// <summary>The agent's and dealer's documents by the criteria; amounts at the products' base prices.</summary>
        public List<VDocReportItem> VDocReport(VDocReportCriteria criteria, long idUser) => Rows<VDocReportItem>(
            "SELECT t.ID_TRANSACTION AS IdTransaction, dt.DS_DOCUMENT_TYPE AS DsDocumentType, t.ID_CUSTOMER AS IdCustomer, c.DS_CUSTOMER AS DsCustomer, " +
            "c.DS_ADDRESS AS DsCustomerAddress, s.DS_TRANSACTION_STATUS AS DsStatus, CASE WHEN t.ID_STATUS = 3 THEN 'Not sent to the ERP' ELSE 'Sent to the ERP' END AS DsStatusInErp, " +
            $"(SELECT SUM({InUnit("tp", "MT_QUANTITY")}) FROM VDO_TRANSACTION_PRODUCT tp WHERE tp.ID_TRANSACTION = t.ID_TRANSACTION AND tp.VALID = 1) AS MtQuantity, " +
            $"(SELECT SUM({AtBasePrice("tp")}) FROM VDO_TRANSACTION_PRODUCT tp WHERE tp.ID_TRANSACTION = t.ID_TRANSACTION AND tp.VALID = 1) AS MtAmount, " +
            "(SELECT group_concat(a.DS_ATTRIBUTE || ': ' || COALESCE(av.DS_VALUE, ta.DS_ANSWER, ta.MT_ANSWER, ta.DT_ANSWER), '; ') FROM VDO_TRANSACTION_ATTRIBUTE ta " +
            "JOIN VDO_ATTRIBUTE a ON a.ID_ATTRIBUTE = ta.ID_ATTRIBUTE LEFT JOIN VDO_ATTRIBUTE_VALUE av ON av.ID_ATTRIBUTE_VALUE = ta.ID_VALUE " +
            "WHERE ta.ID_TRANSACTION = t.ID_TRANSACTION AND ta.VALID = 1) AS DsAttributes " +
            "FROM VDO_TRANSACTION t LEFT JOIN VDO_DOCUMENT_TYPE dt ON dt.ID_DOCUMENT_TYPE = t.ID_DOCUMENT_TYPE " +
            "LEFT JOIN VDO_TRANSACTION_STATUS s ON s.ID_TRANSACTION_STATUS = t.ID_STATUS LEFT JOIN CUS_CUSTOMER c ON c.ID_CUSTOMER = t.ID_CUSTOMER " +
            "WHERE t.VALID = 1 AND (@agent IS NULL OR t.ID_AGENT = @agent) AND (@dealer IS NULL OR t.ID_DEALER = @dealer) " +
            "AND (@type IS NULL OR t.ID_DOCUMENT_TYPE = @type) AND (@status IS NULL OR t.ID_STATUS = @status) " +
            "AND (@from IS NULL OR date(t.DT_TRANSACTION) >= @from) AND (@to IS NULL OR date(t.DT_TRANSACTION) <= @to) ORDER BY t.DT_TRANSACTION DESC",
            ("@agent", criteria.IdAgent), ("@dealer", criteria.IdDealer), ("@type", criteria.IdDocumentType), ("@status", criteria.IdStatus),
            ("@from", Day(criteria.DtFrom)), ("@to", Day(criteria.DtTo)), ("@unit", criteria.IdUnit), ("@tax", criteria.FlIncludeTax));

        public List<VDocDetailReportItem> VDocDetailReport(VDocDetailReportCriteria criteria, long idUser) => Rows<VDocDetailReportItem>(
            "SELECT tp.ID_TRANSACTION AS IdTransaction, pc.DS_PRODUCT_NO AS DsProductNo, p.DS_PRODUCT AS DsProduct, " +
            $"{InUnit("tp", "MT_QUANTITY")} AS MtQuantity, {AtBasePrice("tp")} AS MtAmount, printf('%g %s', tp.MT_QUANTITY, u.DS_UNIT) AS DsAttributes " +
            "FROM VDO_TRANSACTION_PRODUCT tp LEFT JOIN PRD_PRODUCT p ON p.ID_PRODUCT = tp.ID_PRODUCT LEFT JOIN PRD_PRODUCT_CACHE pc ON pc.ID_PRODUCT = tp.ID_PRODUCT " +
            "LEFT JOIN PRD_UNIT u ON u.ID_UNIT = tp.ID_UNIT WHERE tp.ID_TRANSACTION = @transaction AND tp.VALID = 1 ORDER BY tp.ID_TRANSACTION_PRODUCT",
            ("@transaction", criteria.IdTransaction), ("@unit", criteria.IdUnit), ("@tax", criteria.FlIncludeTax));

        /// <summary>The cash orders of the user's agents; customer and contract of the open items paid.</summary>
        public List<CashOrderReportItem> CashOrderReport(CashOrderReportCriteria criteria, long idUser) => Rows<CashOrderReportItem>(
            "SELECT co.DT_CASH_ORDER AS DtCashOrder, c.DS_CUSTOMER AS DsCustomer, ct.DS_COMMERCIAL_CONTRACT AS DsContract, " +
            "CASE co.CASH_ORDER_OWNER WHEN 1 THEN 'Sales rep' WHEN 2 THEN 'Delivery' END AS DsCashOrderOwner, " +
            "(SELECT SUM(MT_PAID_AMOUNT) FROM ACC_CASH_ORDER_DETAIL WHERE ID_CASH_ORDER = co.ID_CASH_ORDER AND IFNULL(VALID, 1) = 1) AS MtPaidAmount " +
            "FROM ACC_CASH_ORDER co LEFT JOIN ACC_OPEN_ITEM oi ON oi.ID_OPEN_ITEM = (SELECT MIN(ID_OPEN_ITEM) FROM ACC_CASH_ORDER_DETAIL WHERE ID_CASH_ORDER = co.ID_CASH_ORDER) " +
            "LEFT JOIN CUS_CUSTOMER c ON c.ID_CUSTOMER = oi.ID_CUSTOMER LEFT JOIN CUS_CONTRACT ct ON ct.ID_CONTRACT = oi.ID_CONTRACT " +
            "WHERE IFNULL(co.VALID, 1) = 1 AND co.ID_AGENT IN (SELECT ID_AGENT FROM CUS_AGENT WHERE ID_USER = @user) ORDER BY co.DT_CASH_ORDER DESC",
            ("@user", idUser));

        /// <summary>The equipment transactions from or to the given customers.</summary>
        public List<PosTransactionReportItem> PosTransactionReport(PosTransactionReportCriteria criteria, long idUser) => Rows<PosTransactionReportItem>(
            "SELECT t.DT_INSERT AS DtCreation, CASE t.ID_TRANSACTION_TYPE WHEN 1 THEN 'Pick up' WHEN 2 THEN 'Return' WHEN 3 THEN 'Move' END AS DsRequestType, " +
            "(SELECT group_concat(p.DS_PRODUCT, ', ') FROM POS_TRANSACTION_DETAIL d JOIN PRD_PRODUCT p ON p.ID_PRODUCT = d.ID_PRODUCT " +
            "WHERE d.ID_TRANSACTION = t.ID_TRANSACTION AND IFNULL(d.VALID, 1) = 1) AS DsNameOfEquipment, " +
            "IFNULL(cf.DS_CUSTOMER, 'Warehouse ' || t.ID_WAREHOUSE) AS DsFrom, IFNULL(ct.DS_CUSTOMER, 'Warehouse ' || t.ID_WAREHOUSE_TO) AS DsTo, t.DT_TRANSACTION AS DtFromRequest " +
            "FROM POS_TRANSACTION t LEFT JOIN CUS_CUSTOMER cf ON cf.ID_CUSTOMER = t.ID_CUSTOMER LEFT JOIN CUS_CUSTOMER ct ON ct.ID_CUSTOMER = t.ID_CUSTOMER_TO " +
            "WHERE IFNULL(t.VALID, 1) = 1 AND (t.ID_CUSTOMER IN (SELECT value FROM json_each(@customers)) OR t.ID_CUSTOMER_TO IN (SELECT value FROM json_each(@customers))) " +
            "ORDER BY t.DT_INSERT DESC",
            ("@customers", JsonConvert.SerializeObject(criteria.IdCustomers ?? new List<long>())));

        /// <summary>The promotions on the valid orders of the user's agents (on the route when given): orders and pieces of their lines.</summary>
        public List<PromoReportItem> PromoReport(PromoReportCriteria criteria, long idUser) => Rows<PromoReportItem>(
            "SELECT pm.DS_PROMOTION AS DsPromotion, COUNT(DISTINCT o.ID_ORDER) AS MtOrderCount, " +
            $"SUM(d.MT_QUANTITY * IFNULL({Multiplier("d", "d.ID_UNIT")}, 1)) AS MtPieceCount " +
            "FROM ORD_ORDER_DETAIL_PROMO pr JOIN ORD_ORDER_DETAIL d ON d.ID_ORDER_DETAIL = pr.ID_ORDER_DETAIL JOIN ORD_ORDER o ON o.ID_ORDER = d.ID_ORDER " +
            $"JOIN PRM_PROMOTION pm ON pm.ID_PROMOTION = pr.ID_PROMOTION WHERE pr.VALID = 1 AND d.VALID = 1 AND o.VALID = 1 AND IFNULL(o.ID_ORDER_STATUS, 0) <> {Deleted} " +
            "AND (@route IS NULL OR o.ID_ROUTE = @route) AND o.ID_AGENT IN (SELECT ID_AGENT FROM CUS_AGENT WHERE ID_USER = @user) " +
            "GROUP BY pm.ID_PROMOTION ORDER BY pm.DS_PROMOTION",
            ("@route", criteria.IdRoute), ("@user", criteria.IdUser ?? idUser));

        /// <summary>
        /// The customer's finished visits of the period (the last one, the last 7 days or month, or all), newest first, with the
        /// survey and visit photos the server holds.
        /// </summary>
        public List<PhotoReportItem> PhotoReport(PhotoReportCriteria criteria, string serverUrl)
        {
            var visits = Rows<JObject>(
                "SELECT v.ID_VISIT, v.DT_VISIT_START AS DtVisitDate, v.ID_USER AS IdUser, a.ID_AGENT AS IdAgent, u.DS_USER_DESCRIPTION AS DsUser, r.DS_USER_ROLE AS DsUserRole, " +
                "IFNULL('No sale: ' || ns.DS_NO_SALES_REASON, 'Finished') AS DsVisitStatus, vt.DS_VISIT_TYPE AS DsVisitType, v.DT_VISIT_START AS DtVisitStart, v.DT_VISIT_END AS DtVisitEnd " +
                "FROM PDA_VISIT v LEFT JOIN SEC_USER u ON u.ID_USER = v.ID_USER LEFT JOIN SEC_USER_ROLE r ON r.ID_USER_ROLE = u.ID_USER_ROLE " +
                "LEFT JOIN CUS_AGENT a ON a.ID_USER = v.ID_USER LEFT JOIN CUS_VISIT_TYPE vt ON vt.ID_VISIT_TYPE = v.ID_VISIT_TYPE " +
                "LEFT JOIN CUS_NO_SALES_REASON ns ON ns.ID_NO_SALES_REASON = v.ID_NO_SALES_REASON " +
                "WHERE v.ID_CUSTOMER = @customer AND v.DT_VISIT_END IS NOT NULL AND CASE @period " +
                "WHEN 1 THEN v.ID_VISIT = (SELECT ID_VISIT FROM PDA_VISIT WHERE ID_CUSTOMER = @customer AND DT_VISIT_END IS NOT NULL ORDER BY DT_VISIT_START DESC LIMIT 1) " +
                "WHEN 2 THEN date(v.DT_VISIT_START) >= date(@today, '-7 day') WHEN 3 THEN date(v.DT_VISIT_START) >= date(@today, '-1 month') ELSE 1 END " +
                "ORDER BY v.DT_VISIT_START DESC",
                ("@customer", criteria.IdCustomer), ("@period", (int)criteria.PhotoReportDateCriteria), ("@today", Day(DateTime.Today)));
            var rows = new List<PhotoReportItem>();
            foreach (JObject visit in visits)
            {
                PhotoReportItem row = visit.ToObject<PhotoReportItem>();
                row.TsInStoreTime = row.DtVisitEnd - row.DtVisitStart;
                row.Photos = Rows<PhotoReportImageItem>(
                    "SELECT ph.ID_RESULT_DETAIL_PHOTO AS IdResultDetailPhoto, s.DS_SURVEY AS Survey, q.DS_QUESTION AS Question, ph.DS_UNIQUE_KEY AS PhotoUrl " +
                    "FROM SUR_RESULT_DETAIL_PHOTO ph JOIN SUR_RESULT_DETAIL rd ON rd.ID_RESULT_DETAIL = ph.ID_RESULT_DETAIL JOIN SUR_RESULT re ON re.ID_RESULT = rd.ID_RESULT " +
                    "LEFT JOIN SUR_SURVEY s ON s.ID_SURVEY = re.ID_SURVEY LEFT JOIN SUR_SURVEY_QUESTION q ON q.ID_QUESTION = rd.ID_QUESTION " +
                    "WHERE re.ID_VISIT = @visit AND IFNULL(ph.VALID, 1) = 1 AND ph.DS_UNIQUE_KEY IN (SELECT DS_UNIQUE_KEY FROM SRV_PHOTO) " +
                    "UNION ALL SELECT NULL, 'Photos', pt.DS_PHOTO_TYPE, pd.DS_UNIQUE_KEY FROM PDA_PHOTO_ACTIVITY_DETAIL pd " +
                    "JOIN PDA_PHOTO_ACTIVITY pa ON pa.ID_PHOTO_ACTIVITY = pd.ID_PHOTO_ACTIVITY LEFT JOIN PDA_PHOTO_TYPE pt ON pt.ID_PHOTO_TYPE = pd.ID_PHOTO_TYPE " +
                    "WHERE pa.ID_VISIT = @visit AND pd.VALID = 1 AND pd.DS_UNIQUE_KEY IN (SELECT DS_UNIQUE_KEY FROM SRV_PHOTO)",
                    ("@visit", (long)visit["ID_VISIT"]));
                foreach (PhotoReportImageItem photo in row.Photos)
                    photo.PhotoUrl = photo.ThumbnailUrl = serverUrl.TrimEnd('/') + "/Photo/" + Uri.EscapeDataString(photo.PhotoUrl);
                rows.Add(row);
            }
            return rows;
        }

        public byte[] Photo(string key) => Value<byte[]>("SELECT BL_PHOTO FROM SRV_PHOTO WHERE DS_UNIQUE_KEY = @key", ("@key", key));
    }
}
