using Microsoft.Data.Sqlite;
using ZenviRo.Droid.Library.ORM;

namespace MEM
{
	/// <summary>
	/// Saves and cancels equipment audits with their lines and photos, each in one transaction.
	/// </summary>
	public partial class AuditManager
	{
		/// <summary>Saves the audit, its lines and their photos; false (and the audit's Errors) when the audit is not valid.</summary>
		public static bool AuditSave(Audit audit)
		{
			using (SqliteTransaction transaction = DbUtils.SfaDb.BeginTransaction())
			{
				if (!audit.Save())
					return false;

				foreach (AuditDetail auditDetail in audit.AuditDetails)
				{
					auditDetail.IdAudit = audit.IdAudit;
					auditDetail.Save();

					foreach (AuditPhoto auditPhoto in auditDetail.AuditPhotos)
					{
						auditPhoto.IdAuditDetail = auditDetail.IdAuditDetail;
						auditPhoto.Save();
					}
				}

				transaction.Commit();
				return true;
			}
		}

		/// <summary>Cancels a stored audit: it stays as not valid and goes to the back end again.</summary>
		public static bool AuditCancel(Audit audit)
		{
			using (SqliteTransaction transaction = DbUtils.SfaDb.BeginTransaction())
			{
				audit.Valid = false;
				audit.VrFlSent = false;
				if (!audit.Save())
					return false;

				transaction.Commit();
				return true;
			}
		}
	}
}
