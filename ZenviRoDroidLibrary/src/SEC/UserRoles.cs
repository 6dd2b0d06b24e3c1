namespace SEC
{
	/// <summary>
	/// Roles of users; the value is SEC_USER_ROLE.ID_USER_ROLE.
	/// </summary>
	public enum UserRoles
	{
		ManagerChief = 1,
		SMR = 2,
		TSM = 3,
		RSM = 4,
		Manager = 9
	}
}
