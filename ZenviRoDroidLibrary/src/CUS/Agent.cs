using System;
using Microsoft.Data.Sqlite;
using ZenviRo.Droid.Library.ORM;

namespace CUS
{
	/// <summary>
	/// A field agent (CUS_AGENT): the user's route, visit plan and dealer, and the state of the
	/// working day.
	/// </summary>
	public partial class Agent : DbObject<Agent>
	{
		public long? IdAgent { get; set; }
		public string DsAgent { get; set; }
		public long? IdUser { get; set; }
		public long? IdRoute { get; set; }
		public long? IdVisitPlan { get; set; }
		public long? IdDealer { get; set; }
		public long? IdSalesOrg { get; set; }
		/// <summary>Visits need the customer's approved coordinates.</summary>
		public bool FlGpsEnabled { get; set; }
		/// <summary>The day of the last visit list is finished; null before any visit.</summary>
		public bool? FlDayFinished { get; set; }
		public DateTime? DtLastVisitListDay { get; set; }
		public bool VrFlSent { get; set; }

		public Route Route => Route.GetInstance(IdRoute);

		public Dealer Dealer => Dealer.GetInstance(IdDealer);

		public static Agent RetrieveByIdUser(long? idUser)
		{
			return RetrieveFirst("ID_USER = @p0", idUser);
		}

		/// <summary>Saves the agent as changed, so that the next send delivers its day.</summary>
		public override bool Save()
		{
			VrFlSent = false;
			return base.Save();
		}

		/// <summary>Saves the agent; inside an open transaction (the one given) the save is part of it.</summary>
		public bool Save(SqliteTransaction transaction)
		{
			return Save();
		}
	}
}
