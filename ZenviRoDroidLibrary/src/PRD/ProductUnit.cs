using ZenviRo.Droid.Library.ORM;

namespace PRD
{
	/// <summary>
	/// One unit a product comes in, with its size in the product's small unit and its weights.
	/// </summary>
	public partial class ProductUnit : DbObject<ProductUnit>
	{
		public long? IdProductUnit { get; set; }
		public long? IdProduct { get; set; }
		public long? IdUnit { get; set; }
		/// <summary>Small units in one of this unit: 1 for the piece, 10 for a case of ten.</summary>
		public decimal? MtMultiplier { get; set; }
		public decimal? MtWeightNet { get; set; }
		public decimal? MtWeightGross { get; set; }

		public Units UnitEnum => (Units)IdUnit.GetValueOrDefault();

		public Unit Unit => Unit.GetInstance(IdUnit);
	}
}
