namespace TSM
{
	public enum TaskExecutionStatusses
	{
	}
}
