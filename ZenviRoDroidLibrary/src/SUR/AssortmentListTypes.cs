namespace SUR
{
	/// <summary>
	/// The assortment list of an AEP product (SUR_AEP_PRODUCT.ID_ASSORTMENT_LIST_TYPE); Trebuie ("must") marks the
	/// focus products.
	/// </summary>
	public enum AssortmentListTypes
	{
		Trebuie = 1
	}
}
