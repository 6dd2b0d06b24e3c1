namespace VDO
{
	/// <summary>
	/// How an attribute is answered (ids of VDO_DATA_TYPE); Header marks the group rows of the attribute list.
	/// </summary>
	public enum DataTypes
	{
		Header = 0,
		PlainText = 1,
		MultilineText = 2,
		Number = 3,
		Date = 4,
		Pricing = 5
	}
}
