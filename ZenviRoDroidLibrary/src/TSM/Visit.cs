namespace TSM
{
	public partial class Visit
	{
	}
}
