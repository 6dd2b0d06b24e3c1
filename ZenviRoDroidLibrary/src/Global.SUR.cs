namespace ZenviRo.Droid.Library
{
	public static partial class Global
	{
		/// <summary>The customer visit in progress; null when none is.</summary>
		public static PDA.Visit Visit { get; set; }
	}
}
