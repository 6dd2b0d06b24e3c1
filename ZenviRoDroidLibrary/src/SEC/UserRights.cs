namespace SEC
{
	public enum UserRights
	{
	}
}
