namespace PRD
{
	public enum Units
	{
	}
}
