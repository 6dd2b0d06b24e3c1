using System;
using ZenviRo.Droid.Library.ORM;

namespace MEM
{
	/// <summary>
	/// A photo of an audited equipment (MEM_AUDIT_PHOTO). The picture itself is the photo file named by DsUniqueKey;
	/// it travels to the back end while VrFlSent is false.
	/// </summary>
	public partial class AuditPhoto : DbObject<AuditPhoto>
	{
		public long? IdAuditPhoto { get; set; }
		public long? IdAuditDetail { get; set; }
		public string DsUniqueKey { get; set; }
		public bool VrFlSent { get; set; }

		/// <summary>A new photo record, not sent yet.</summary>
		public static AuditPhoto GetInstance()
		{
			return new AuditPhoto { DsUniqueKey = Guid.NewGuid().ToString(), VrFlSent = false };
		}
	}
}
