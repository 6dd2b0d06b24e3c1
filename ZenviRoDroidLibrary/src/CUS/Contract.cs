namespace CUS
{
	public partial class Contract
	{
	}
}
