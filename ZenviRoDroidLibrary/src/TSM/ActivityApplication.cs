namespace TSM
{
	public partial class ActivityApplication
	{
	}
}
