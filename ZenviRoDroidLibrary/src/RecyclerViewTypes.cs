namespace ZenviRo.Droid.Library
{
	public enum RecyclerViewTypes
	{
	}
}
