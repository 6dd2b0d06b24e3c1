namespace ORG
{
	/// <summary>
	/// Levels of the sales hierarchy (ORG_HIERARCHY.ID_LEVEL of S hierarchies); a higher level is a
	/// lower rank.
	/// </summary>
	public enum SHierarchyLevels
	{
		Promoter = 4
	}
}
