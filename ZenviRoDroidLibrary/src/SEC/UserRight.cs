using System.Collections.Generic;
using System.Linq;
using ZenviRo.Droid.Library;
using ZenviRo.Droid.Library.ORM;

namespace SEC
{
	/// <summary>
	/// The rights of users (SEC_USER_RIGHT: ID_USER, ID_RIGHT).
	/// </summary>
	public static partial class UserRight
	{
		/// <summary>The rights of the logged-in user.</summary>
		public static List<UserRights> RetrieveRightsAsEnum()
		{
			return DbMapper.Ids("SELECT DISTINCT ID_RIGHT FROM SEC_USER_RIGHT WHERE ID_USER = @p0 AND ID_RIGHT IS NOT NULL", Global.User?.IdUser)
				.Select(id => (UserRights)id.Value)
				.ToList();
		}
	}
}
