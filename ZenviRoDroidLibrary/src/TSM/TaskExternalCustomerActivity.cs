using ZenviRo.Droid.Library.ORM;

namespace TSM
{
	/// <summary>The execution of a task at a customer recorded at the back end as an activity there (TSM_TASK_EXTERNAL_CUSTOMER_ACTIVITY).</summary>
	public partial class TaskExternalCustomerActivity : DbObject<TaskExternalCustomerActivity>
	{
		public long? IdTaskExternalCustomerActivity { get; set; }
		public long? IdTaskCustomer { get; set; }
	}
}
