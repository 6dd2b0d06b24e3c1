namespace CUS
{
	public partial class VisitPlanDetail
	{
	}
}
