using ZenviRo.Droid.Library.ORM;

namespace MEM
{
	/// <summary>
	/// A type of equipment models (MEM_MODEL_TYPE).
	/// </summary>
	public partial class ModelType : DbObject<ModelType>
	{
		public long? IdModelType { get; set; }
		public string DsModelType { get; set; }
	}
}
