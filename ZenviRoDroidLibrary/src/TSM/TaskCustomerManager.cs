using ZenviRo.Droid.Library.ORM;

namespace TSM
{
	/// <summary>Stores the execution of a task at a customer with its photos in one transaction.</summary>
	public static partial class TaskCustomerManager
	{
		/// <summary>
		/// Saves the task customer and its photos. False, with the errors on the record, when it does
		/// not validate; nothing is stored then.
		/// </summary>
		public static bool TaskCustomerSave(TaskCustomer taskCustomer)
		{
			using (var transaction = DbUtils.SfaDb.BeginTransaction())
			{
				if (!taskCustomer.Save())
					return false;

				foreach (TaskCustomerPhoto taskCustomerPhoto in taskCustomer.TaskCustomerPhotos)
				{
					taskCustomerPhoto.IdTaskCustomer = taskCustomer.IdTaskCustomer;
					if (!taskCustomerPhoto.Save())
						return false;
				}

				transaction.Commit();
			}
			return true;
		}
	}
}
