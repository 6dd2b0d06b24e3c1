using ZenviRo.Droid.Library.ORM;

namespace TSM
{
	/// <summary>Whether an activity day is done (TSM_EXECUTION_STATUS, from the back end): 1 not finished, 2 finished.</summary>
	public partial class ExecutionStatus : DbObject<ExecutionStatus>
	{
		public long? IdExecutionStatus { get; set; }
		public string DsExecutionStatus { get; set; }
	}
}
