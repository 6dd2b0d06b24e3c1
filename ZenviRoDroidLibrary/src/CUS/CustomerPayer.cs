namespace CUS
{
	public partial class CustomerPayer
	{
	}
}
