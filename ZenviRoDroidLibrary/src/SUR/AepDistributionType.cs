using ZenviRo.Droid.Library.ORM;

namespace SUR
{
	public partial class AepDistributionType : DbObject<AepDistributionType>
	{
		public long? IdAepDistributionType { get; set; }

		public string DsAepDistributionType { get; set; }

		/// <summary>
		/// The cast is unchecked, so an unknown id still yields a value. A null id stays null.
		/// </summary>
		public AepDistributionTypes? AepDistributionTypeEnum => (AepDistributionTypes?)IdAepDistributionType;
	}
}
