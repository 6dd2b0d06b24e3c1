using ZenviRo.Droid.Library.ORM;

namespace CUS
{
	/// <summary>
	/// A customer field that can be requested to change (CUS_REQUEST_ATTRIBUTE), with the approvals a
	/// change of it needs.
	/// </summary>
	public partial class RequestAttribute : DbObject<RequestAttribute>
	{
		public long? IdRequestAttribute { get; set; }
		public string DsRequestAttribute { get; set; }
		public bool FlTsmApprovalNeed { get; set; }
		public bool FlRsmApprovalNeed { get; set; }

		public RequestAttributes RequestAttributeEnum => (RequestAttributes)IdRequestAttribute.GetValueOrDefault();
	}
}
