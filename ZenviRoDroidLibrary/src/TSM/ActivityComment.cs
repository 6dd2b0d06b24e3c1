using System.Collections.Generic;
using System.Data.Common;
using ZenviRo.Droid.Library.ORM;

namespace TSM
{
	/// <summary>
	/// A supervisor's comment on an activity day (TSM_ACTIVITY_COMMENT), about a team member
	/// (IdCommentType 1, IdCommentTarget the user) or a customer (type 2, target the customer).
	/// A cleared comment stays stored with Valid false.
	/// </summary>
	public partial class ActivityComment : DbObject<ActivityComment>
	{
		public long? IdActivityComment { get; set; }
		public long? IdActivity { get; set; }
		public long? IdActivityDate { get; set; }
		public long? IdCommentTarget { get; set; }
		public long? IdCommentType { get; set; }
		public string DsComment { get; set; }
		public string DsUniqueKey { get; set; }
		public string DsActivityUniqueKey { get; set; }
		public string DsActivityDateUniqueKey { get; set; }
		public bool VrFlSent { get; set; }

		/// <summary>Saves the comment as changed, so it is sent to the back end again.</summary>
		public override bool Save()
		{
			VrFlSent = false;
			return base.Save();
		}

		/// <summary>Saves the comment within the open transaction of SfaDb.</summary>
		public bool Save(DbTransaction transaction) => Save();

		/// <summary>The valid comments of the activity.</summary>
		public static List<ActivityComment> RetriveByActivity(long? idActivity)
		{
			return Retrieve("ID_ACTIVITY = @p0 AND VALID = 1 ORDER BY ID_ACTIVITY_COMMENT", idActivity);
		}
	}
}
