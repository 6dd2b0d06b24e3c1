namespace ZenviRo.Droid.Library.Transfer
{
	/// <summary>
	/// The back end's answer for one sent row (or photo): FriendlyName names what it is, UniqueKey which one.
	/// </summary>
	public class TransferToBackEndResult
	{
		/// <summary>The local table the row came from.</summary>
		public string TableName { get; set; }

		public string FriendlyName { get; set; }

		public string UniqueKey { get; set; }

		public bool IsSuccess { get; set; }

		public string ErrorMessage { get; set; }

		public bool IsDeleteUserDataNow { get; set; }
	}
}
