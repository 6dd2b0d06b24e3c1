using System.ComponentModel.DataAnnotations;
using ZenviRo.Droid.Library.ORM;

namespace ORD
{
	/// <summary>
	/// A value the rep can choose for group code (order attribute) NrGroupCode of a title.
	/// </summary>
	public partial class GroupCodeValue : DbObject<GroupCodeValue>
	{
		[Key]
		public long? IdCodeValue { get; set; }
		public long? IdGroupCodeTitle { get; set; }
		public int? NrGroupCode { get; set; }
		public string DsValue { get; set; }
	}
}
