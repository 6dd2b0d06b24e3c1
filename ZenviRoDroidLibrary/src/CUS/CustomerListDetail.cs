namespace CUS
{
	public partial class CustomerListDetail
	{
	}
}
