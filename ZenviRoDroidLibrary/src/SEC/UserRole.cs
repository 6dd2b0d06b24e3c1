using ZenviRo.Droid.Library.ORM;

namespace SEC
{
	/// <summary>
	/// A role users can have (SEC_USER_ROLE).
	/// </summary>
	public partial class UserRole : DbObject<UserRole>
	{
		public long? IdUserRole { get; set; }
		public string DsUserRole { get; set; }

		public UserRoles UserRoleEnum => (UserRoles)IdUserRole.GetValueOrDefault();
	}
}
