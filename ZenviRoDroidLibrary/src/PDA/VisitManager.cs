namespace PDA
{
	public partial class VisitManager
	{
	}
}
