namespace STO
{
	public static partial class StockBalance
	{
	}
}
