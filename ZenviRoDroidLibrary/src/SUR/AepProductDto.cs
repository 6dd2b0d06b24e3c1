namespace SUR
{
	/// <summary>
	/// A product one of the customer's AEPs lists, for the trade-item list; Product is read on first use.
	/// </summary>
	public partial class AepProductDto
	{
		PRD.Product product;

		public long? IdAep { get; set; }

		public long? IdProduct { get; set; }

		public AssortmentListTypes? AssortmentListTypeEnum { get; set; }

		public bool FlTradeItemBasedQuestion { get; set; }

		public PRD.Product Product => product ?? (product = PRD.Product.GetInstance(IdProduct));
	}
}
