namespace ZenviRo.Droid.Library
{
	/// <summary>
	/// Photos kept in the app's photo database are shown through image URIs of the form
	/// "cyrivexdb://PhotoType/id".
	/// </summary>
	public static class PhotoHelper
	{
		public const string CyrivexDbUriPrefix = "cyrivexdb://";

		public enum PhotoType
		{
			Customer
		}
	}
}
