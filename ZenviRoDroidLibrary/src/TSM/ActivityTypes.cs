namespace TSM
{
	public enum ActivityTypes
	{
	}
}
