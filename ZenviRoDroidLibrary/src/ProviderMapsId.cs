namespace ZenviRo.Droid.Library
{
	/// <summary>
	/// The map providers the parameter IdMapProvider names; any other value means Google Maps.
	/// </summary>
	public static class ProviderMapsId
	{
		public const long Yandex = 3;
	}
}
