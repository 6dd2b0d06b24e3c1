namespace ZenviRo.Droid.Library.Transfer
{
	public enum TransferPhotoTypes
	{
		ResultDetailPhoto,
		AepPlanogramPhoto,
		AEPPlanogram
	}
}
