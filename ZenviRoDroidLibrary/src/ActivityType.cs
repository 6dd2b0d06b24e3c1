namespace ZenviRo.Droid.Library
{
	public enum ActivityType
	{
	}
}
