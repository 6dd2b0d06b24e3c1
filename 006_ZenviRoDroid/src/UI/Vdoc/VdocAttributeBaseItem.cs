/*
 * View-model items for the attribute list: group headers carry a title, and attribute rows pair an
 * attribute with its transaction value. Each item also carries a data type.
 */
namespace ZenviRo.Droid.UI.Vdoc
{
    public abstract class VdocAttributeBaseItem
    {
        public VDO.DataTypes DataType { get; set; }
    }

    /// <summary>
    /// Заголовок группы аттрибутов 
    /// </summary>
    public class VdocAttributeGroupItem : VdocAttributeBaseItem
    {
        public string Title { get; set; }
    }

    public class VdocAttributeItem : VdocAttributeBaseItem
    {
        public int Order { get; set; }

        public long? IdTransaction { get; set; }

        public VDO.TransactionAttribute TransactionAttribute { get; set; }

        public VDO.Attribute Attribute { get; set; }
    }
}
