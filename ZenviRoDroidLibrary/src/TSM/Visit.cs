namespace TSM
{
	/// <summary>Looks up the customer visits of the device (PDA_VISIT).</summary>
	public partial class Visit
	{
		/// <summary>The latest visit that was started and not finished; null when there is none.</summary>
		public PDA.Visit RetrieveUnfinishedVisit()
		{
			return PDA.Visit.RetrieveFirst("DT_VISIT_END IS NULL ORDER BY ID_VISIT DESC");
		}
	}
}
