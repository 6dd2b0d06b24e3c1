namespace PDA
{
	public enum PhotoTimeTypes
	{
	}
}
