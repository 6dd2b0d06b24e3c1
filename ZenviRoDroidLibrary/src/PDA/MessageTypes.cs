namespace PDA
{
	public enum MessageTypes
	{
	}
}
