namespace PDA
{
	public enum NoGpsReasons
	{
	}
}
