namespace TSM
{
	public partial class ActivityDateCustomer
	{
	}
}
