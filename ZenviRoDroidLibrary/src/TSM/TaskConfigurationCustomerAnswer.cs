using ZenviRo.Droid.Library.ORM;

namespace TSM
{
	/// <summary>A customer's answer to a task's configuration, recorded at the back end (TSM_TASK_CONFIGURATION_CUSTOMER_ANSWER).</summary>
	public partial class TaskConfigurationCustomerAnswer : DbObject<TaskConfigurationCustomerAnswer>
	{
		public long? IdTaskConfigurationCustomerAnswer { get; set; }
		public long? IdTaskCustomer { get; set; }
	}
}
