namespace TSM
{
	public partial class TaskCustomerManager
	{
	}
}
