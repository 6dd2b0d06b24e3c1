using System;
using System.Collections.Generic;
using Android.Content.Res;
using ZenviRo.Droid.Library;

namespace ZenviRo.Droid.Reporting.Reports
{
	/// <summary>
	/// The orders of the rep's route: by customer, order, delivery or invoice dates, order number,
	/// document status and promotion; amounts in one unit, with or without tax.
	/// </summary>
	public partial class SalesHistoryReportCriteria
	{
		public long? IdRoute { get; set; }

		public long? IdCustomer { get; set; }

		public DateTime? DtOrderFrom { get; set; }

		public DateTime? DtOrderTo { get; set; }

		public DateTime? DtDeliveryFrom { get; set; }

		public DateTime? DtDeliveryTo { get; set; }

		public DateTime? DtInvoiceFrom { get; set; }

		public DateTime? DtInvoiceTo { get; set; }

		public string DsOrderNo { get; set; }

		/// <summary>
		/// One of DocumentStatuses; null for every status.
		/// </summary>
		public long? IdStatus { get; set; }

		public long? IdPromotion { get; set; }

		public long? IdUnit { get; set; }

		public bool FlIncludeTax { get; set; }

		public string DsCulture { get; set; }

		/// <summary>
		/// The states an order goes through from the device to the ERP, with their texts in the
		/// app's language.
		/// </summary>
		public static List<DocumentStatusItem> DocumentStatuses
		{
			get
			{
				Resources resources = Global.Context.Resources;
				Func<string, string> text = name => resources.GetString(resources.GetIdentifier(name, "string", Global.Context.PackageName));
				return new List<DocumentStatusItem>
				{
					new DocumentStatusItem { IdStatus = 1, DsStatus = text("SalesHistoryReport_NotTransferred") },
					new DocumentStatusItem { IdStatus = 2, DsStatus = text("SalesHistoryReport_Transferred") },
					new DocumentStatusItem { IdStatus = 3, DsStatus = text("SalesHistoryReport_PartiallyAccepted") },
					new DocumentStatusItem { IdStatus = 4, DsStatus = text("SalesHistoryReport_BlockedFromSap1C") },
					new DocumentStatusItem { IdStatus = 5, DsStatus = text("SalesHistoryReport_InvoiceFromSap1C") },
					new DocumentStatusItem { IdStatus = 6, DsStatus = text("SalesHistoryReport_CancelledInSap1C") },
					new DocumentStatusItem { IdStatus = 7, DsStatus = text("SalesHistoryReport_CancelledInBE") }
				};
			}
		}

		public class DocumentStatusItem
		{
			public long? IdStatus { get; set; }

			public string DsStatus { get; set; }
		}
	}
}
