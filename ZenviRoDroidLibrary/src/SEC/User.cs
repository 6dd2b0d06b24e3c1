using System;
using ZenviRo.Droid.Library.ORM;

namespace SEC
{
	/// <summary>
	/// A user of the app (SEC_USER): the logged-in user (Global.User) and the team members a
	/// supervisor works with.
	/// </summary>
	public partial class User : DbObject<User>
	{
		public long? IdUser { get; set; }
		public string DsUser { get; set; }
		public string DsUserDescription { get; set; }
		public string DsGpid { get; set; }
		public long? IdCompany { get; set; }
		public long? IdPhotoQuality { get; set; }
		public long? IdHierarchy { get; set; }
		/// <summary>Whether the user takes part in the sales hierarchy (can be picked as a team member).</summary>
		public bool FlHierarchy { get; set; }
		public long? IdUserRole { get; set; }
		/// <summary>A visit may start only with the real (GPS or server) time.</summary>
		public bool FlBlockVisitRealTime { get; set; }
		/// <summary>Comments of audited customers are locked unless the user has a GPID.</summary>
		public bool FlLockComment { get; set; }
		public long? MtMinPhoto { get; set; }
		public long? MtMaxPhoto { get; set; }
		/// <summary>JPEG quality (percent) of the photos the user takes.</summary>
		public decimal? MtPhotoCompressRatio { get; set; }
		/// <summary>Days a photo file is kept on the device.</summary>
		public int? MtPhotoStoragePeriod { get; set; }

		public CUS.Companies Company => (CUS.Companies)IdCompany.GetValueOrDefault();

		/// <summary>The user's place in the sales hierarchy; an empty one when the user has none.</summary>
		public ORG.Hierarchy Hierarchy => ORG.Hierarchy.GetInstance(IdHierarchy) ?? new ORG.Hierarchy();

		public UserRole UserRole => UserRole.GetInstance(IdUserRole) ?? new UserRole { IdUserRole = IdUserRole };
	}
}
