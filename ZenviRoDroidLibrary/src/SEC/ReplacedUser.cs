using System.Collections.Generic;
using System.Linq;
using ZenviRo.Droid.Library;
using ZenviRo.Droid.Library.ORM;

namespace SEC
{
	/// <summary>
	/// A user the logged-in user stands in for (SEC_REPLACED_USER), with the role taken over from them.
	/// </summary>
	public partial class ReplacedUser : DbObject<ReplacedUser>
	{
		public long? IdReplacedUser { get; set; }
		/// <summary>The user who stands in.</summary>
		public long? IdUser { get; set; }
		/// <summary>The user stood in for.</summary>
		public long? IdUserReplaced { get; set; }
		public long? IdUserRole { get; set; }

		/// <summary>The logged-in user's own role and the roles of the users they stand in for.</summary>
		public static List<UserRoles> AllUserRoles
		{
			get
			{
				var roles = new List<UserRoles>();
				if (Global.User?.IdUserRole != null)
					roles.Add((UserRoles)Global.User.IdUserRole.Value);
				roles.AddRange(Retrieve("ID_USER = @p0 AND ID_USER_ROLE IS NOT NULL", Global.User?.IdUser).Select(r => (UserRoles)r.IdUserRole.Value));
				return roles.Distinct().ToList();
			}
		}
	}
}
