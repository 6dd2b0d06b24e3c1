namespace TSM
{
	public partial class ExecutionStatus
	{
	}
}
