using System;
using System.Collections.Generic;
using System.Linq;
using ZenviRo.Droid.Library.ORM;

namespace ACC
{
	/// <summary>
	/// Cash collected from a customer for open items (ACC_CASH_ORDER), one line (CashOrderDetail) per open item.
	/// Saved with its lines by CashOrderManager.
	/// </summary>
	public partial class CashOrder : DbObject<CashOrder>
	{
		public long? IdCashOrder { get; set; }
		public long? IdAgent { get; set; }
		/// <summary>The day the money is due to be handed over.</summary>
		public DateTime? DtCashOrder { get; set; }
		/// <summary>The day the cash order was made.</summary>
		public DateTime? VrDtCashOrder { get; set; }
		public CashOrderStatuses CashOrderStatus { get; set; }
		public CashOrderOwners CashOrderOwner { get; set; }
		public decimal? MtAmountReceived { get; set; }
		public bool VrFlSent { get; set; }

		public CashOrder()
		{
		}

		/// <summary>The stored cash order with the id; without IdCashOrder when there is none.</summary>
		public CashOrder(long? idCashOrder)
		{
			CashOrder stored = GetInstance(idCashOrder);
			if (stored == null)
				return;

			IdCashOrder = stored.IdCashOrder;
			IdAgent = stored.IdAgent;
			DtCashOrder = stored.DtCashOrder;
			VrDtCashOrder = stored.VrDtCashOrder;
			CashOrderStatus = stored.CashOrderStatus;
			CashOrderOwner = stored.CashOrderOwner;
			MtAmountReceived = stored.MtAmountReceived;
			VrFlSent = stored.VrFlSent;
			Valid = stored.Valid;
		}

		List<CashOrderDetail> cashOrderDetails;

		/// <summary>The cash order's lines: the stored ones, read once; a new cash order gets its lines added here.</summary>
		public List<CashOrderDetail> CashOrderDetails => cashOrderDetails ?? (cashOrderDetails = IdCashOrder == null ? new List<CashOrderDetail>() : CashOrderDetail.Retrieve("ID_CASH_ORDER = @p0", IdCashOrder));

		/// <summary>
		/// Splits the amount received over the valid lines, the open item due first paid first, each up to what was
		/// unpaid of it; what is left over goes to the last line.
		/// </summary>
		public void DistributePaidAmountToDetails()
		{
			List<CashOrderDetail> details = CashOrderDetails.Where(d => d.Valid).OrderBy(d => d.OpenItem?.DtDue ?? DateTime.MaxValue).ToList();
			decimal left = MtAmountReceived.GetValueOrDefault();

			foreach (CashOrderDetail detail in details)
			{
				decimal paid = Math.Min(left, Math.Max(detail.MtPreviousUnclosedAmount.GetValueOrDefault(), 0));
				detail.MtPaidAmount = paid;
				left -= paid;
			}

			if (left > 0 && details.Any())
				details.Last().MtPaidAmount += left;
		}

		protected override void Validate()
		{
			if (MtAmountReceived.GetValueOrDefault() <= 0)
				Errors.Add("The amount received must be greater than zero.");
			if (!CashOrderDetails.Any(d => d.Valid))
				Errors.Add("The cash order has no open item.");
		}
	}
}
