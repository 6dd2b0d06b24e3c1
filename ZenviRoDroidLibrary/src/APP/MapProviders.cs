namespace APP
{
	/// <summary>
	/// Map providers (Global.Parameters.IdMapProvider); any other id means Yandex.
	/// </summary>
	public enum MapProviders
	{
		Google = 1
	}
}
