using System.Collections.Generic;

namespace ZenviRo.Droid.Library.Transfer
{
	public class TransferToMobileDeviceRequest
	{
		public long? IdUser { get; set; }

		public string AppVersion { get; set; }
	}

	/// <summary>
	/// The user's data set: for each table, its rows as column-value pairs.
	/// </summary>
	public class TransferToMobileDeviceResult
	{
		public string ErrorMessage { get; set; }

		/// <summary>
		/// Values are typed only as object, so readers must check or convert each column value
		/// themselves.
		/// </summary>
		public Dictionary<string, List<Dictionary<string, object>>> ResponseData { get; set; }

		public bool IsFreshData { get; set; }

		public string DataPreparationDateDescription { get; set; }

		public bool IsDeleteUserDataNow { get; set; }

		public bool IsVersionUpgradeNeeded { get; set; }
	}

	/// <summary>The rows not yet sent, per table.</summary>
	public class TransferToBackEndRequest
	{
		/// <summary>
		/// Same shape as ResponseData: table name to rows of column-value pairs.
		/// </summary>
		public Dictionary<string, List<Dictionary<string, object>>> Tables { get; set; }
	}

	public class NewVersionInfo
	{
		public string LatestVersion { get; set; }

		/// <summary>
		/// The release date is plain text and is not parsed here.
		/// </summary>
		public string ReleaseDate { get; set; }

		public string ChangeLog { get; set; }

		public bool IsMandatory { get; set; }

		public string Url { get; set; }

		public string ErrorMessage { get; set; }
	}

	public class UploadDataFileRequest
	{
		public string Note { get; set; }

		public string FileName { get; set; }

		public byte[] Data { get; set; }
	}
}
