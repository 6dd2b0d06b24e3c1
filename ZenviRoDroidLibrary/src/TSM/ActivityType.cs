namespace TSM
{
	public partial class ActivityType
	{
	}
}
