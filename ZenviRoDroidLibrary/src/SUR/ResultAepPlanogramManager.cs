namespace SUR
{
	public partial class ResultAepPlanogramManager
	{
	}
}
