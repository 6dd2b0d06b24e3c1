namespace ORD
{
	public partial class ProductFilterResult
	{
	}
}
