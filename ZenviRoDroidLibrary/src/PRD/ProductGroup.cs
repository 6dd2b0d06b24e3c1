namespace PRD
{
	public partial class ProductGroup
	{
	}
}
