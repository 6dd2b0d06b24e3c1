using System.IO;
using ZenviRo.Droid.Library.Transfer;

namespace ZenviRo.Droid.Library
{
	public static partial class Utils
	{
		/// <summary>The file of a photo of the given type, under the photos folder.</summary>
		public static string GetPhotoFilePath(TransferPhotoTypes photoType, string uniqueKey)
		{
			return Path.Combine(FileUtils.PhotosFolderFullPath, (int)photoType + "_" + uniqueKey + ".jpg");
		}
	}
}
