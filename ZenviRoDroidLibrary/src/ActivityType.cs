namespace ZenviRo.Droid.Library
{
	/// <summary>
	/// The supervisor activities a customer list is opened for; the value is the activity type id the
	/// screens pass as "IdActivityTypeLong".
	/// </summary>
	public enum ActivityType
	{
		WorkWithActivity = 1,
		AuditActivity = 2,
		CertificationActivity = 3
	}
}
