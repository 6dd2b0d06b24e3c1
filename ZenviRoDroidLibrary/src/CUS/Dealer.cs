namespace CUS
{
	public partial class Dealer
	{
	}
}
