using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using ZenviRo.Droid.Library.ORM;

namespace ORD
{
	/// <summary>
	/// An order of the customer taken on the device and not sent yet, as the order screen lists it
	/// for reopening (read from ORD_ORDER).
	/// </summary>
	public partial class CustomerOrder : DbObject<CustomerOrder>
	{
		[Key]
		public long? IdOrder { get; set; }
		public DateTime? DtOrder { get; set; }
		public decimal? MtTotalAmount { get; set; }

		public string DsOrderInfo => string.Format("{0:D8} - {1:g} - {2}", IdOrder, DtOrder, Order.FormatAmount(MtTotalAmount));

		public static List<CustomerOrder> RetrieveByCustomer(long? idCustomer) =>
			Query("SELECT ID_ORDER, DT_ORDER, MT_TOTAL_AMOUNT FROM ORD_ORDER WHERE ID_CUSTOMER_DELIVERY = @p0 AND VR_FL_SENT = 0 AND IFNULL(ID_ORDER_STATUS, 0) <> @p1 ORDER BY DT_ORDER DESC",
				idCustomer, OrderStatuses.Deleted);
	}
}
