using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using ZenviRo.Droid.Library.ORM;

namespace ORD
{
	/// <summary>
	/// An earlier order of a customer from the back end, whose lines and notes can be copied into a
	/// new order.
	/// </summary>
	public partial class CopiedOrder : DbObject<CopiedOrder>
	{
		[Key]
		public long? IdOrder { get; set; }
		public long? IdCustomerDelivery { get; set; }
		public long? IdContract { get; set; }
		public DateTime? DtOrder { get; set; }
		public decimal? MtTotalAmount { get; set; }
		public string DsNote { get; set; }
		public string DsNote2 { get; set; }

		public string DsDescription => string.Format("{0} ({1})", IdOrder, DtOrder?.ToShortDateString());

		List<CopiedOrderDetail> copiedOrderDetails;
		public List<CopiedOrderDetail> CopiedOrderDetails => copiedOrderDetails ?? (copiedOrderDetails = CopiedOrderDetail.Retrieve("ID_ORDER = @p0", IdOrder));

		/// <summary>
		/// The customer's earlier orders, newest first; when the new order has a contract, only those
		/// under it.
		/// </summary>
		public static List<CopiedOrder> RetrieveCopyableOrders(long? idCustomerDelivery, long? idContract) =>
			Retrieve("ID_CUSTOMER_DELIVERY = @p0 AND (@p1 IS NULL OR ID_CONTRACT = @p1) ORDER BY DT_ORDER DESC", idCustomerDelivery, idContract);
	}
}
