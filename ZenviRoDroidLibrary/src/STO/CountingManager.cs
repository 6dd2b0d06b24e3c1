namespace STO
{
	public partial class CountingManager
	{
	}
}
