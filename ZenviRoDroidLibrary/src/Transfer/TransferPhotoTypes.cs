namespace ZenviRo.Droid.Library.Transfer
{
	/// <summary>
	/// What a photo belongs to; the transfer of a photo names it.
	/// </summary>
	public enum TransferPhotoTypes
	{
		Common,
		Photo,
		PHOTO,
		Task,
		TaskCustomer,
		TaskCustomerPhoto,
		ActivityDetail,
		SurveyResultDetail,
		ResultDetailPhoto,
		AEP,
		AEPPlanogram,
		AepPlanogramPhoto
	}
}
