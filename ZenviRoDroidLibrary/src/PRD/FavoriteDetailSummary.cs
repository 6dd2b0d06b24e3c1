using System.Collections.Generic;
using ZenviRo.Droid.Library.ORM;

namespace PRD
{
	/// <summary>
	/// A favourite product of a customer with the quantity and unit usually ordered.
	/// </summary>
	public partial class FavoriteDetailSummary : DbObject<FavoriteDetailSummary>
	{
		public long? IdFavoriteDetailSummary { get; set; }
		public long? IdCustomer { get; set; }
		public long? IdProduct { get; set; }
		public long? IdUnit { get; set; }
		public decimal? MtQuantity { get; set; }

		public static List<FavoriteDetailSummary> RetrieveByCustomer(long? idCustomer) => Retrieve("ID_CUSTOMER = @p0", idCustomer);
	}
}
