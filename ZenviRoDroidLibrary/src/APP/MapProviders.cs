namespace APP
{
	public enum MapProviders
	{
	}
}
