/*
 * Plain data holder for the audit customer filter's chosen options: nullable ids and a visit-list
 * date, plus two flags that limit results to customers with completed tasks or audits.
 */
using Android.Support.V4.App;
using System;
using Android.OS;
using Android.Views;
using ZenviRo.Droid.Library;

namespace ZenviRo.Droid.UI.Dialogs
{
    public class AuditCustomerFilterDialogResult
    {
        public long? IdCustomerList { get; set; }
        public long? IdYHierarchy { get; set; }
        public long? IdSHierarchy { get; set; }
        public long? IdAgent { get; set; }
        public DateTime? DtVisitList { get; set; }
        public bool OnlyCustomersWithCompletedTasks { get; set; }
        public bool OnlyCustomersWithCompletedAudit { get; set; }
    }
}
