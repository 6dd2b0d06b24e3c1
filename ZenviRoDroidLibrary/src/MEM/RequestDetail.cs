using ZenviRo.Droid.Library.ORM;

namespace MEM
{
	/// <summary>
	/// An equipment of an equipment request (MEM_REQUEST_DETAIL), linked to its request by IdPkHeader.
	/// </summary>
	public partial class RequestDetail : DbObject<RequestDetail>
	{
		public long? IdRequestDetail { get; set; }
		public long? IdPkHeader { get; set; }
		public string DsBarcode { get; set; }
		public string DsModel { get; set; }
		public string DsClass { get; set; }
		public string DsCategory { get; set; }
		public string DsLogoType { get; set; }
	}
}
