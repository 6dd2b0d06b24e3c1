using System;
using System.Collections.Generic;
using ZenviRo.Droid.Library.ORM;

namespace MEM
{
	/// <summary>
	/// One equipment of an audit (MEM_AUDIT_DETAIL): what the customer's inventory says (barcode, serial, model,
	/// logo), what was found (the *Actual values), the result and problem, and the pickup, movement or repair it asks for.
	/// </summary>
	public partial class AuditDetail : DbObject<AuditDetail>
	{
		public long? IdAuditDetail { get; set; }
		public long? IdAudit { get; set; }
		public long? IdMem { get; set; }

		public string DsBarcode { get; set; }
		public string DsSerial { get; set; }
		public long? IdModel { get; set; }
		public string DsModel { get; set; }
		public long? IdLogoType { get; set; }
		public string DsLogoType { get; set; }

		public string DsBarcodeActual { get; set; }
		public string DsSerialActual { get; set; }
		public long? IdModelActual { get; set; }
		public string DsModelActual { get; set; }
		public long? IdLogoTypeActual { get; set; }
		public string DsLogoTypeActual { get; set; }

		/// <summary>AuditResults.</summary>
		public long? IdResult { get; set; }
		/// <summary>AuditProblems.</summary>
		public long? IdProblem { get; set; }
		public string DsProblem { get; set; }
		public long? IdRepairReason { get; set; }
		/// <summary>AuditRemarks, one bit each.</summary>
		public long? MtRemark { get; set; }
		public string DsComment { get; set; }
		public string DsContactName { get; set; }
		public string DsContactPhone { get; set; }

		/// <summary>The equipment is at the customer but not on the route.</summary>
		public bool FlOffRoute { get; set; }
		public bool FlScanMandatory { get; set; }
		public bool FlBarcodeManual { get; set; }
		public long? IdBarcodeAction { get; set; }

		public long? IdCustomerTarget { get; set; }
		public long? IdMainCustomerTarget { get; set; }
		public DateTime? DtPickupDate { get; set; }
		public DateTime? DtMovement { get; set; }
		public string DsMovementComment { get; set; }

		/// <summary>The customer's inventory record of the equipment; null for equipment not in the inventory.</summary>
		public CustomerInventory Equipment => IdMem == null ? null : CustomerInventory.RetrieveFirst("ID_MEM = @p0", IdMem);

		List<AuditPhoto> auditPhotos;

		/// <summary>The line's photos: the stored ones, read once; a new photo is added to this list.</summary>
		public List<AuditPhoto> AuditPhotos => auditPhotos ?? (auditPhotos = IdAuditDetail == null ? new List<AuditPhoto>() : AuditPhoto.Retrieve("ID_AUDIT_DETAIL = @p0", IdAuditDetail));
	}
}
