using System.IO;
using ZenviRo.Droid.Library;
using ZenviRo.Droid.Library.Transfer;
using ZenviRo.Droid.Library.ORM;

namespace TSM
{
	/// <summary>A photo of a task (TSM_TASK_PHOTO); the picture is a file named by its unique key.</summary>
	public partial class TaskPhoto : DbObject<TaskPhoto>
	{
		public long? IdTaskPhoto { get; set; }
		public long? IdTask { get; set; }
		public string DsUniqueKey { get; set; }
		public bool VrFlSent { get; set; }

		/// <summary>The path of the photo's file.</summary>
		public string GetFilePath => Utils.GetPhotoFilePath(TransferPhotoTypes.Task, DsUniqueKey);

		/// <summary>The stored photo with the id; a new, empty photo when there is none.</summary>
		public static new TaskPhoto GetInstance(object id) => DbObject<TaskPhoto>.GetInstance(id) ?? new TaskPhoto();
	}
}
