using ZenviRo.Droid.Library.ORM;

namespace MEM
{
	/// <summary>
	/// A category of equipment models (MEM_MODEL_CATEGORY); FlScan tells whether its equipment must be scanned at an audit.
	/// </summary>
	public partial class ModelCategory : DbObject<ModelCategory>
	{
		public long? IdModelCategory { get; set; }
		public string DsModelCategory { get; set; }
		public string DsModelCategoryLong { get; set; }
		public bool FlScan { get; set; }
	}
}
