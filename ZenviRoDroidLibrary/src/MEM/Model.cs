using ZenviRo.Droid.Library.ORM;

namespace MEM
{
	/// <summary>
	/// An equipment model (MEM_MODEL), with its category and type.
	/// </summary>
	public partial class Model : DbObject<Model>
	{
		public long? IdModel { get; set; }
		public string DsModel { get; set; }
		public long? IdModelCategory { get; set; }
		public long? IdModelType { get; set; }

		public ModelCategory ModelCategory => ModelCategory.GetInstance(IdModelCategory);

		public ModelType ModelType => ModelType.GetInstance(IdModelType);
	}
}
