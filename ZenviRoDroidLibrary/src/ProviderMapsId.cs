namespace ZenviRo.Droid.Library
{
	public enum ProviderMapsId
	{
	}
}
