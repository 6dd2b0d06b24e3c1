using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Microsoft.Data.Sqlite;
using ZenviRo.Droid.Library.ORM;

namespace MEM
{
	/// <summary>
	/// An equipment order of a customer (MEM_ORDER_HEADER): equipment asked for by business, category and type
	/// (OrderDetail), to be delivered on DtShipment. Its status is one of DocumentStatuses.
	/// </summary>
	public partial class OrderHeader : DbObject<OrderHeader>
	{
		[Key]
		public long? IdOrder { get; set; }
		public long? IdCustomer { get; set; }
		/// <summary>The customer who pays for the equipment.</summary>
		public long? IdMainCustomer { get; set; }
		public long? IdRoute { get; set; }
		public long? IdVisit { get; set; }
		/// <summary>DocumentStatuses.</summary>
		public long? IdStatus { get; set; }
		public DateTime? DtShipment { get; set; }
		public string DsComment { get; set; }
		public bool VrFlSent { get; set; }

		List<OrderDetail> orderDetails;

		/// <summary>The order's lines: the stored ones, read once; the screen adds lines and marks deleted ones not valid.</summary>
		public List<OrderDetail> OrderDetails => orderDetails ?? (orderDetails = IdOrder == null ? new List<OrderDetail>() : OrderDetail.Retrieve("ID_ORDER = @p0 ORDER BY MT_LINE_NUMBER", IdOrder));

		/// <summary>
		/// The customer's order that is not sent yet and not cancelled, or a new order of the customer when there is none.
		/// </summary>
		public static OrderHeader RetrieveExistingOrder(long idCustomer)
		{
			return RetrieveFirst("ID_CUSTOMER = @p0 AND VR_FL_SENT = 0 AND IFNULL(ID_STATUS, 0) NOT IN (@p1, @p2) ORDER BY ID_ORDER DESC",
				idCustomer, DocumentStatuses.Cancelled, DocumentStatuses.Cancelled_Mondial)
				?? new OrderHeader { IdCustomer = idCustomer };
		}

		/// <summary>All orders; the cancelled ones too (they stay with their status), the not valid ones only on request.</summary>
		public static List<OrderHeader> RetrieveAll(bool includeInvalid)
		{
			return includeInvalid ? RetrieveAll() : Retrieve("VALID = 1");
		}

		/// <summary>Saves the order and its lines in one transaction; the order goes to the back end again.</summary>
		public override bool Save()
		{
			using (SqliteTransaction transaction = DbUtils.SfaDb.BeginTransaction())
			{
				VrFlSent = false;
				if (!base.Save())
					return false;

				foreach (OrderDetail orderDetail in OrderDetails)
				{
					orderDetail.IdOrder = IdOrder;
					orderDetail.Save();
				}

				transaction.Commit();
				return true;
			}
		}
	}
}
