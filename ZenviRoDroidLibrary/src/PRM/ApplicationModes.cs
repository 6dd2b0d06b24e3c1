namespace PRM
{
	public enum ApplicationModes
	{
	}
}
