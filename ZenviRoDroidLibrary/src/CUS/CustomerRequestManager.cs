namespace CUS
{
	public partial class CustomerRequestManager
	{
	}
}
