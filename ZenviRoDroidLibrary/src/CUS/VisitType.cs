using System.Collections.Generic;
using ZenviRo.Droid.Library.ORM;

namespace CUS
{
	/// <summary>
	/// A type of visit (CUS_VISIT_TYPE), offered per route channel type and face-call kind.
	/// </summary>
	public partial class VisitType : DbObject<VisitType>
	{
		public long? IdVisitType { get; set; }
		public string DsVisitType { get; set; }
		public long? IdRouteChannelType { get; set; }
		public long? IdFaceCall { get; set; }
		/// <summary>The type a visit gets unless the rep picks another.</summary>
		public bool FlDefault { get; set; }
		public bool FlOrderMandatory { get; set; }
		public bool FlAuditVisit { get; set; }
		public bool FlCertificationVisit { get; set; }
		public bool FlWorkwithVisit { get; set; }

		/// <summary>The stored type with the id; without an id, a new, empty one.</summary>
		public static new VisitType GetInstance(object id) => id == null ? new VisitType() : DbObject<VisitType>.GetInstance(id);

		const string ForRoute = "(ID_ROUTE_CHANNEL_TYPE IS NULL OR ID_ROUTE_CHANNEL_TYPE = @p0) AND (ID_FACE_CALL IS NULL OR ID_FACE_CALL = @p1)";

		/// <summary>The visit types of a route's channel type and face-call kind.</summary>
		public static List<VisitType> RetrieveAll(long? idRouteChannelType, long? idFaceCall)
		{
			return Retrieve(ForRoute + " ORDER BY DS_VISIT_TYPE", idRouteChannelType, idFaceCall);
		}

		public static VisitType RetrieveDefaultVisitType(long? idRouteChannelType, long? idFaceCall)
		{
			return RetrieveFirst(ForRoute + " AND FL_DEFAULT = 1 ORDER BY ID_ROUTE_CHANNEL_TYPE IS NULL, ID_FACE_CALL IS NULL", idRouteChannelType, idFaceCall);
		}
	}
}
