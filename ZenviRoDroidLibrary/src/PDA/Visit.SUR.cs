namespace PDA
{
	public partial class Visit
	{
		public long? IdVisit { get; set; }
	}
}
