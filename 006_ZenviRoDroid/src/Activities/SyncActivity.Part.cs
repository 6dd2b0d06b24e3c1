namespace ZenviRo.Droid.Activities
{
	public partial class SyncActivity
	{
		/// <summary>
		/// The extra (bool) that asks the screen to send the data at once; the key OnCreate reads.
		/// </summary>
		public const string ActivityInputParam_ForceDataSend = ForceDataSendOperation;
	}
}
