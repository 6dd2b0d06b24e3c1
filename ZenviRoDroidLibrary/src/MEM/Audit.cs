using System;
using System.Collections.Generic;
using ZenviRo.Droid.Library.ORM;

namespace MEM
{
	/// <summary>
	/// An equipment audit of a customer (MEM_AUDIT): one line (AuditDetail) per equipment found, lost, moved or
	/// picked up. Saved with its lines by AuditManager; a cancelled audit is kept as not valid.
	/// </summary>
	public partial class Audit : DbObject<Audit>
	{
		public long? IdAudit { get; set; }
		public long? IdCustomer { get; set; }
		public long? IdRoute { get; set; }
		public long? IdDealer { get; set; }
		public long? IdAgent { get; set; }
		public long? IdVisit { get; set; }
		public DateTime? DtAudit { get; set; }
		public string DsComment { get; set; }
		public bool VrFlSent { get; set; }

		List<AuditDetail> auditDetails;

		/// <summary>The audit's lines: the stored ones, read once; the screen adds and changes lines in this list.</summary>
		public List<AuditDetail> AuditDetails
		{
			get => auditDetails ?? (auditDetails = IdAudit == null ? new List<AuditDetail>() : AuditDetail.Retrieve("ID_AUDIT = @p0 ORDER BY ID_AUDIT_DETAIL", IdAudit));
			set => auditDetails = value;
		}

		/// <summary>The customer's latest audit that was not cancelled, or a new audit when there is none.</summary>
		public static Audit RetrieveExistingAudit(long? idCustomer)
		{
			return RetrieveFirst("ID_CUSTOMER = @p0 AND VALID = 1 ORDER BY DT_AUDIT DESC, ID_AUDIT DESC", idCustomer)
				?? new Audit { IdCustomer = idCustomer };
		}

		/// <summary>The audits sent to the back end (true) or still to send (false).</summary>
		public static List<Audit> RetrieveForDataTransfer(bool vrFlSent)
		{
			return Retrieve("VR_FL_SENT = @p0 ORDER BY ID_AUDIT", vrFlSent);
		}
	}
}
