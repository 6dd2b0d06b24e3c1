namespace ZenviRo.Droid.Library.Transfer
{
	public class TransferPhotoToMobileDeviceRequest
	{
		public TransferPhotoTypes PhotoType { get; set; }

		public string UniqueKey { get; set; }
	}

	/// <summary>A photo the back end keeps; Photo is null when it has none under the key.</summary>
	public class TransferPhotoToMobileDeviceResult
	{
		public byte[] Photo { get; set; }

		public string ErrorMessage { get; set; }
	}
}
