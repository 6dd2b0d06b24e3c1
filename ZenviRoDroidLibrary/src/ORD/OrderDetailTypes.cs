namespace ORD
{
	/// <summary>
	/// The kind of an order line. A line the rep enters (ordered quantity going in to the customer)
	/// is one value under the names the screens use for it: NORMAL, Product, InQty and Working.
	/// Free goods likewise: FREE and FreeProduct.
	/// </summary>
	public enum OrderDetailTypes
	{
		NORMAL = 1,
		Product = NORMAL,
		InQty = NORMAL,
		Working = NORMAL,
		FREE = 2,
		FreeProduct = FREE,
		Promo = 3,
		OutQty = 4,
		Invoice = 5
	}
}
