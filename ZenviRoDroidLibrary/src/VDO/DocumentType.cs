using ZenviRo.Droid.Library.ORM;

namespace VDO
{
	/// <summary>
	/// A kind of visit document (VDO_DOCUMENT_TYPE); FlRequiresSku tells whether it lists products.
	/// </summary>
	public partial class DocumentType : DbObject<DocumentType>
	{
		public long? IdDocumentType { get; set; }
		public string DsDocumentType { get; set; }
		public bool? FlRequiresSku { get; set; }
	}
}
