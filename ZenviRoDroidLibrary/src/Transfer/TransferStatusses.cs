namespace ZenviRo.Droid.Library.Transfer
{
	public enum TransferStatusses
	{
		/// <summary>
		/// Completed is first, so it is 0 and the default of an unset status.
		/// </summary>
		Completed,
		Started,
		Sent,
		WaitForConfirm,
		CompletedWithError,
		Failed
	}
}
