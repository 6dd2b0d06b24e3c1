namespace TSM
{
	public partial class ActivityManager
	{
	}
}
