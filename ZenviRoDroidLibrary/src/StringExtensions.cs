namespace ZenviRo.Droid
{
	/// <summary>
	/// In the app's root namespace, so every app file sees it before the stdlib's copy that two files
	/// import with <c>using static</c>; both are the same call.
	/// </summary>
	public static class LibraryStringExtensions
	{
		public static string With(this string format, params object[] args)
		{
			return meltenex.pep.stdlib.Extension.With(format, args);
		}
	}
}
