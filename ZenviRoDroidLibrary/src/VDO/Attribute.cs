using System.Collections.Generic;
using ZenviRo.Droid.Library.ORM;

namespace VDO
{
	/// <summary>
	/// A question of a kind of visit document (VDO_ATTRIBUTE). Attributes without a dealer are asked of every
	/// dealer's documents, the others only of their dealer's.
	/// </summary>
	public partial class Attribute : DbObject<Attribute>
	{
		public long? IdAttribute { get; set; }
		public long? IdDocumentType { get; set; }
		public long? IdDealer { get; set; }
		public string DsAttribute { get; set; }
		public bool? FlMandatory { get; set; }
		/// <summary>DataTypes.</summary>
		public long? IdDataType { get; set; }

		public DataType DataType => DataType.GetInstance(IdDataType);

		public List<AttributeValue> AttributeValues => AttributeValue.Retrieve("ID_ATTRIBUTE = @p0 ORDER BY ID_ATTRIBUTE_VALUE", IdAttribute);

		/// <summary>The attributes of the kind of document that every dealer's documents and the dealer's own have.</summary>
		public static List<Attribute> RetrieveByIdDocumentType(long? idDocumentType, long? idDealer)
		{
			return Retrieve("ID_DOCUMENT_TYPE = @p0 AND (ID_DEALER IS NULL OR ID_DEALER = @p1) ORDER BY ID_ATTRIBUTE", idDocumentType, idDealer);
		}
	}
}
