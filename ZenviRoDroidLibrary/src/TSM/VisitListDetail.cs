namespace TSM
{
	public static partial class VisitListDetail
	{
	}
}
