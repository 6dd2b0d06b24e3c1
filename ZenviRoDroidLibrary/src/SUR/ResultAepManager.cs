namespace SUR
{
	public partial class ResultAepManager
	{
	}
}
