namespace SEC
{
	public enum UserRoles
	{
	}
}
