using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using ZenviRo.Droid.Library.ORM;

namespace MEM
{
	/// <summary>
	/// An equipment request (MEM_REQUEST_HEADER) with its equipment (RequestDetail). Requests from the back end
	/// (FlFromWeb) are approved or rejected here through IdApprovalStatusNew; the list of requests also shows the
	/// device's own equipment orders and the pickups, movements and repairs of its audits, built by the From* methods.
	/// </summary>
	public partial class RequestHeader : DbObject<RequestHeader>
	{
		[Key]
		public long? IdPk { get; set; }
		/// <summary>MemRequestType.</summary>
		public long? IdRequestType { get; set; }
		public string DsRequestType { get; set; }
		public long? IdCustomerSource { get; set; }
		public string DsCustomerSource { get; set; }
		public string DsCustomerSourceAddress { get; set; }
		public long? IdCustomerTarget { get; set; }
		public string DsCustomerTarget { get; set; }
		public string DsCustomerTargetAddress { get; set; }
		public long? IdRoute { get; set; }
		public DateTime? DtCreation { get; set; }
		/// <summary>MemApprovalStatus.</summary>
		public long? IdApprovalStatus { get; set; }
		public string DsApprovalStatus { get; set; }
		/// <summary>The approval given on this device, to send to the back end.</summary>
		public long? IdApprovalStatusNew { get; set; }
		public string DsErpStatus { get; set; }
		public bool FlFromWeb { get; set; }
		/// <summary>The audit line a pickup, movement or repair request comes from.</summary>
		public long? IdAuditDetail { get; set; }
		public string DsUniqueKey { get; set; }
		public bool VrFlSent { get; set; }

		public string DsApprovalStatusNew
		{
			get
			{
				switch ((MemApprovalStatus?)IdApprovalStatusNew)
				{
					case MemApprovalStatus.Approved:
						return "Approved";
					case MemApprovalStatus.Rejected:
						return "Rejected";
					case MemApprovalStatus.ModificationRequested:
						return "Modification requested";
					default:
						return null;
				}
			}
		}

		public bool SentToBackOffice => VrFlSent;

		List<RequestDetail> requestDetails;

		/// <summary>The request's equipment: the stored ones, or those of the order or audit line it was built from.</summary>
		public List<RequestDetail> RequestDetails
		{
			get => requestDetails ?? (requestDetails = IdPk == null ? new List<RequestDetail>() : RequestDetail.Retrieve("ID_PK_HEADER = @p0", IdPk));
			set => requestDetails = value;
		}

		/// <summary>The requests of the back end; the not valid ones only on request.</summary>
		public static List<RequestHeader> RetrieveAll(bool includeInvalid)
		{
			return includeInvalid ? RetrieveAll() : Retrieve("IFNULL(VALID, 1) = 1");
		}

		/// <summary>Saves the request; a changed approval goes to the back end.</summary>
		public override bool Save()
		{
			VrFlSent = false;
			return base.Save();
		}

		/// <summary>An equipment order of the device, as a request.</summary>
		public static RequestHeader FromOrder(OrderHeader order)
		{
			RequestHeader request = New(MemRequestType.Order, "Order", order.IdCustomer, order.IdRoute, null, order.VrFlSent);
			request.RequestDetails = order.OrderDetails.Where(d => d.Valid).Select(d => new RequestDetail
			{
				DsClass = d.VrDsBusinessCategory,
				DsCategory = d.VrDsModelCategory,
				DsModel = d.VrDsModelType
			}).ToList();
			return request;
		}

		/// <summary>The pickup of an audited equipment, as a request.</summary>
		public static RequestHeader FromPickup(Audit audit, AuditDetail auditDetail)
		{
			return FromAuditDetail(MemRequestType.Pickup, "Pickup", audit, auditDetail);
		}

		/// <summary>The movement of an audited equipment to another customer, as a request.</summary>
		public static RequestHeader FromMovement(Audit audit, AuditDetail auditDetail)
		{
			RequestHeader request = FromAuditDetail(MemRequestType.Movement, "Movement", audit, auditDetail);
			CUS.Customer target = CUS.Customer.GetInstance(auditDetail.IdCustomerTarget);
			request.IdCustomerTarget = auditDetail.IdCustomerTarget;
			request.DsCustomerTarget = target?.DsCustomer;
			request.DsCustomerTargetAddress = target?.DsAddress;
			return request;
		}

		/// <summary>The repair of an audited equipment, as a request.</summary>
		public static RequestHeader FromRepair(Audit audit, AuditDetail auditDetail)
		{
			return FromAuditDetail(MemRequestType.Repair, "Repair", audit, auditDetail);
		}

		static RequestHeader FromAuditDetail(MemRequestType requestType, string dsRequestType, Audit audit, AuditDetail auditDetail)
		{
			RequestHeader request = New(requestType, dsRequestType, audit.IdCustomer, audit.IdRoute, audit.DtAudit, audit.VrFlSent);
			request.IdAuditDetail = auditDetail.IdAuditDetail;

			Model model = Model.GetInstance(auditDetail.IdModelActual ?? auditDetail.IdModel);
			request.RequestDetails = new List<RequestDetail>
			{
				new RequestDetail
				{
					DsBarcode = string.IsNullOrEmpty(auditDetail.DsBarcodeActual) ? auditDetail.DsBarcode : auditDetail.DsBarcodeActual,
					DsModel = model?.DsModel,
					DsClass = model?.ModelType?.DsModelType,
					DsCategory = model?.ModelCategory?.DsModelCategory,
					DsLogoType = LogoType.GetInstance(auditDetail.IdLogoTypeActual ?? auditDetail.IdLogoType)?.DsLogoType
				}
			};
			return request;
		}

		static RequestHeader New(MemRequestType requestType, string dsRequestType, long? idCustomer, long? idRoute, DateTime? dtCreation, bool vrFlSent)
		{
			CUS.Customer source = CUS.Customer.GetInstance(idCustomer);
			return new RequestHeader
			{
				IdRequestType = (long)requestType,
				DsRequestType = dsRequestType,
				IdCustomerSource = idCustomer,
				DsCustomerSource = source?.DsCustomer,
				DsCustomerSourceAddress = source?.DsAddress,
				IdRoute = idRoute,
				DtCreation = dtCreation,
				FlFromWeb = false,
				VrFlSent = vrFlSent
			};
		}
	}
}
