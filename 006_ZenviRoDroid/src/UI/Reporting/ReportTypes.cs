/*
 * Report kinds numbered 0 to 8 in declaration order; TestReport is the zero default.
 */
namespace ZenviRo.Droid.UI.Reporting
{
    public enum ReportTypes
    {
        TestReport,
        KpiRoute,
        DsrReport,
        SalesHistory,
        Promo,
        Vdoc,
        CashOrderReport,
        PosTransactionReport,
        PhotoReporting
    }
}
