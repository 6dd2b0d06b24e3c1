namespace TSM
{
	/// <summary>The ids of TSM_CERTIFICATION_TYPE the code tells apart.</summary>
	public enum CertificationTypes
	{
		/// <summary>Certifies a sales representative (a user without a hierarchy).</summary>
		CertificationA = 1,
		/// <summary>Certifies a supervisor below the certifying user's level.</summary>
		CertificationB = 2
	}
}
