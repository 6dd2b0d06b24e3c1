namespace TSM
{
	public partial class ActivityStatus
	{
	}
}
