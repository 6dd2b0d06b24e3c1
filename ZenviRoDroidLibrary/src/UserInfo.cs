namespace ZenviRo.Droid.Library
{
	/// <summary>
	/// Who is working and what is under way: the logged-in user, the user's agent (route, dealer) and
	/// the customer visit in progress. The logging library reads it as AppCache.UserInfo.
	/// </summary>
	public class UserInfo
	{
		public SEC.User User { get; private set; }

		public CUS.Agent Agent { get; private set; }

		/// <summary>The customer visit in progress; null when none is.</summary>
		public PDA.Visit ActiveVisit { get; private set; }

		/// <summary>Reads the user, the user's agent and the visit left unfinished from the local data.</summary>
		public void Fill(long? idUser)
		{
			User = SEC.User.GetInstance(idUser);
			Agent = CUS.Agent.RetrieveByIdUser(idUser);
			ActiveVisit = new TSM.Visit().RetrieveUnfinishedVisit();
		}

		public void ReloadAgent() => Agent = CUS.Agent.RetrieveByIdUser(User?.IdUser);

		public void SetActiveVisit(PDA.Visit visit) => ActiveVisit = visit;

		/// <summary>Makes the customer's unfinished visit of the activity day the visit in progress.</summary>
		public void SetActiveVisit(long? idActivity, long? idActivityDate, long? idCustomer) =>
			ActiveVisit = PDA.Visit.RetrieveByActivity(idActivity, idActivityDate).Find(v => v.IdCustomer == idCustomer && v.DtVisitEnd == null);
	}
}
