namespace ZenviRo.Droid.Library.ORM
{
	/// <summary>Which application a photo sent to the back end comes from.</summary>
	public enum ApplicationType
	{
		TFS
	}
}
