namespace TSM
{
	public enum ActivityStatuses
	{
	}
}
