using System.ComponentModel.DataAnnotations;
using ZenviRo.Droid.Library.ORM;

namespace MEM
{
	/// <summary>
	/// A problem an audited equipment can have (MEM_AUDIT_PROBLEM, ids as in AuditProblems). Automatic problems are
	/// set by the audit itself from what was scanned; the others are chosen by the user.
	/// </summary>
	public partial class AuditProblem : DbObject<AuditProblem>
	{
		[Key]
		public long? IdProblem { get; set; }
		public string DsProblem { get; set; }
		public bool FlAutomatic { get; set; }
	}
}
