using ZenviRo.Droid.Library.ORM;

namespace ZenviRo.Droid.Library.Transfer
{
	public class TransferPhotoToBackEndRequest
	{
		public TransferPhotoTypes PhotoType { get; set; }

		public string UniqueKey { get; set; }

		/// <summary>
		/// The whole photo travels inside the request as a byte array.
		/// </summary>
		public byte[] Photo { get; set; }

		public ApplicationType ApplicationType { get; set; }
	}
}
