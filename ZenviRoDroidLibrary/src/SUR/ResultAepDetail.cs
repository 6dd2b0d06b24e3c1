using System;
using ZenviRo.Droid.Library.ORM;

namespace SUR
{
	/// <summary>
	/// One answer of an AEP execution: for a product of the AEP, to an AEP question type (quantity, distribution type,
	/// out of communication, promotion price) or to a survey question of the AEP. An answer left empty is stored as
	/// sent, so it is not sent.
	/// </summary>
	public partial class ResultAepDetail : DbObject<ResultAepDetail>
	{
		public long? IdResultAepDetail { get; set; }

		public long? IdResultAep { get; set; }

		public long? IdAep { get; set; }

		public long? IdProduct { get; set; }

		public long? IdQuestion { get; set; }

		public long? IdAnswer { get; set; }

		public string DsAnswer { get; set; }

		public DateTime? DtAnswer { get; set; }

		public bool? FlAnswer { get; set; }

		public decimal? MtAnswer { get; set; }

		public string DsUniqueKey { get; set; }

		public bool VrFlSent { get; set; }
	}
}
