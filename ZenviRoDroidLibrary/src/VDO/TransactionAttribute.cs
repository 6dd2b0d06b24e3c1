using System;
using System.Collections.Generic;
using ZenviRo.Droid.Library.ORM;

namespace VDO
{
	/// <summary>
	/// The answer to an attribute in a visit document (VDO_TRANSACTION_ATTRIBUTE): a text, an amount, a date or a
	/// chosen value, by the attribute's data type.
	/// </summary>
	public partial class TransactionAttribute : DbObject<TransactionAttribute>
	{
		public long? IdTransactionAttribute { get; set; }
		public long? IdTransaction { get; set; }
		public long? IdAttribute { get; set; }
		public string DsUniqueKey { get; set; }
		public string DsAnswer { get; set; }
		public decimal? MtAnswer { get; set; }
		public DateTime? DtAnswer { get; set; }
		/// <summary>The chosen AttributeValue.</summary>
		public long? IdValue { get; set; }
		/// <summary>Whether the attribute is answered.</summary>
		public new bool? Valid { get; set; }

		public static List<TransactionAttribute> RetrieveByIdTransaction(long? idTransaction)
		{
			return Retrieve("ID_TRANSACTION = @p0", idTransaction);
		}
	}
}
