using System.Collections.Generic;
using System.Linq;
using ZenviRo.Droid.Library.ORM;

namespace CUS
{
	/// <summary>
	/// A valid combination of the four channel levels of customers (CUS_CHANNEL_MATRIX), with the names
	/// of the levels.
	/// </summary>
	public partial class ChannelMatrix : DbObject<ChannelMatrix>
	{
		public long? IdChannelMatrix { get; set; }
		public long? IdChannel1 { get; set; }
		public long? IdChannel2 { get; set; }
		public long? IdChannel3 { get; set; }
		public long? IdChannel4 { get; set; }
		public string DsChannel1 { get; set; }
		public string DsChannel2 { get; set; }
		public string DsChannel3 { get; set; }
		public string DsChannel4 { get; set; }

		/// <summary>The names of the levels, "Channel 1 / Channel 2 / ...", empty levels left out.</summary>
		public string DsAllChannelDescription => string.Join(" / ", new[] { DsChannel1, DsChannel2, DsChannel3, DsChannel4 }.Where(d => !string.IsNullOrEmpty(d)));

		/// <summary>The combinations under the first level.</summary>
		public static List<ChannelMatrix> RetrieveAllWithAllChannelDescription(long? idChannel1)
		{
			return Retrieve("ID_CHANNEL1 = @p0 ORDER BY DS_CHANNEL1, DS_CHANNEL2, DS_CHANNEL3, DS_CHANNEL4", idChannel1);
		}
	}
}
