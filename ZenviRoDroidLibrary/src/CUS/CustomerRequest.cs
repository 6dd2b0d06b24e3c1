namespace CUS
{
	public partial class CustomerRequest
	{
	}
}
