namespace TSM
{
	/// <summary>One day of an activity as the calendar shows it: the activity and the day.</summary>
	public partial class ActivityApplication
	{
		public Activity TsmActivity { get; set; }

		public ActivityDate TsmActivityDate { get; set; }
	}
}
