namespace TSM
{
	public partial class TaskManager
	{
	}
}
