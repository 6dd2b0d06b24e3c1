namespace ZenviRo.Droid.Library
{
	public static partial class Global
	{
		/// <summary>The logged-in user.</summary>
		public static SEC.User User { get; set; }

		/// <summary>The agent (route, visit plan, dealer) of the logged-in user; null for a user without one.</summary>
		public static CUS.Agent Agent { get; set; }
	}
}
