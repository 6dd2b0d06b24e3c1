namespace ORD
{
	public partial class OrderManager
	{
	}
}
