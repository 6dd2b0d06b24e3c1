using System.Linq;

using ZenviRo.Droid.Library;
using ControlLib = ZenviRo.Droid.ControlLibrary;

namespace ZenviRo.Droid.Activities
{
	public partial class MemOrderActivity
	{
		#region Custom methods

		/// <summary>
		/// Stores the order with its lines as posted: the customer, the payer chosen (the only payer
		/// when there is one), the route and visit it was taken in, the shipment date and the notes.
		/// The order goes to the back end at the next transfer. On success the screen closes after
		/// the message; on failure the header's errors are shown one per line.
		/// </summary>
		void Save()
		{
			long idVisit = Intent.GetLongExtra(IdVisitLongKey, 0);

			OrderHeader.IdCustomer = IdCustomer;
			OrderHeader.IdMainCustomer = spnMainCustomer.SelectedItem<CUS.Customer>()?.IdCustomer;
			OrderHeader.IdVisit = idVisit > 0 ? idVisit : OrderHeader.IdVisit ?? Global.Visit?.IdVisit;
			OrderHeader.IdRoute = Global.Visit?.IdRoute ?? Global.Agent?.IdRoute;
			OrderHeader.IdStatus = (long)PostedStatus;
			OrderHeader.DtShipment = ShipmentDate;
			OrderHeader.DsComment = txtNotes.Text;

			if (OrderHeader.Save())
			{
				IsDirty = false;
				ControlLib.ControlUtils.NotificationShow(this, Resource.String.MemOrder_SuccessSave, Resource.String.global_title_information, () => Finish());
			}
			else
				ControlLib.ControlUtils.NotificationShow(this, string.Join("\n", OrderHeader.Errors), Resource.String.global_title_error);
		}

		/// <summary>
		/// Puts the business, category and type chosen, with the comment, into the order: into the
		/// line chosen for editing from the context menu, or else into a new line numbered after the
		/// last one. A new order starts as a draft. The change is kept in memory until Save.
		/// </summary>
		void AddOrderDetail()
		{
			MEM.OrderDetail item = SelectedOrderNumber != null
				? OrderHeader.OrderDetails.FirstOrDefault(k => k.MtLineNumber.Equals(SelectedOrderNumber.Value))
				: null;

			if (item == null)
			{
				item = new MEM.OrderDetail
				{
					MtLineNumber = (OrderHeader.OrderDetails.Max(k => k.MtLineNumber) ?? 0) + 1,
					Valid = true
				};
				OrderHeader.OrderDetails.Add(item);
			}

			item.IdBusinessCategory = spnBusiness.SelectedItem<MEM.BusinessCategory>()?.IdBusinessCategory;
			item.IdModelCategory = spnCategory.SelectedItem<MEM.ModelCategory>()?.IdModelCategory;
			item.IdModelType = spnType.SelectedItem<MEM.ModelType>()?.IdModelType;
			item.DsComment = txtComment.Text;

			if (OrderHeader.IdStatus == null)
				OrderHeader.IdStatus = (long)DraftStatus;

			IsDirty = true;
			RefreshListData();
			ClearOrderDetail();
		}

		#endregion Custom methods
	}
}
