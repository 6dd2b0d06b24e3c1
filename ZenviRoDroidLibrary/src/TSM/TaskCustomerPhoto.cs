using System.IO;
using ZenviRo.Droid.Library;
using ZenviRo.Droid.Library.Transfer;
using ZenviRo.Droid.Library.ORM;

namespace TSM
{
	/// <summary>A photo taken when a task was executed at the customer (TSM_TASK_CUSTOMER_PHOTO); the picture is a file named by its unique key.</summary>
	public partial class TaskCustomerPhoto : DbObject<TaskCustomerPhoto>
	{
		public long? IdTaskCustomerPhoto { get; set; }
		public long? IdTaskCustomer { get; set; }
		public string DsUniqueKey { get; set; }
		public bool VrFlSent { get; set; }

		/// <summary>The path of the photo's file.</summary>
		public string GetFilePath => Utils.GetPhotoFilePath(TransferPhotoTypes.TaskCustomer, DsUniqueKey);

		/// <summary>The stored photo with the id; a new, empty photo when there is none.</summary>
		public static new TaskCustomerPhoto GetInstance(object id) => DbObject<TaskCustomerPhoto>.GetInstance(id) ?? new TaskCustomerPhoto();
	}
}
