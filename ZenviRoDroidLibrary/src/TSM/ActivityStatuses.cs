namespace TSM
{
	/// <summary>The ids of TSM_ACTIVITY_STATUS the code tells apart.</summary>
	public enum ActivityStatuses
	{
		/// <summary>Planned and open: it can still be worked on, edited or deleted.</summary>
		Active = 1,
		/// <summary>The status a new activity gets: it is active from its creation.</summary>
		Created = Active
	}
}
