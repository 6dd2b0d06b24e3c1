namespace ZenviRo.Droid.Library
{
	public enum ListItemType
	{
	}
}
