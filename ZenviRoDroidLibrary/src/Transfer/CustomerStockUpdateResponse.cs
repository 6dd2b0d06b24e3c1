namespace ZenviRo.Droid.Library.Transfer
{
	public partial class CustomerStockUpdateResponse
	{
	}
}
