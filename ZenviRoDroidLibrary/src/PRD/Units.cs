namespace PRD
{
	/// <summary>
	/// Ids of the units (PRD_UNIT) the code names. The big unit is the case, in which the large-unit
	/// (MTU) quantities are counted.
	/// </summary>
	public enum Units
	{
		Piece = 4,
		Big = 14,
		MTU = Big,
		Pallet = 21
	}
}
