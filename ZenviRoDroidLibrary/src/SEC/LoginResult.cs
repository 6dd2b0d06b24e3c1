namespace SEC
{
	/// <summary>
	/// The back end's answer to a login: whether it succeeded, and if not, why.
	/// </summary>
	public class LoginResult
	{
		public bool IsLoginSucceeded { get; set; }
		public bool IsPasswordCorrect { get; set; }
		public bool IsPasswordChangeRequired { get; set; }
		public bool IsUserBlocked { get; set; }
		/// <summary>The back end asks the device to delete the user's local data.</summary>
		public bool IsDeleteUserDataNow { get; set; }
		public string[] ErrorMessages { get; set; } = new string[0];
		public string Token { get; set; }
		public long? IdUser { get; set; }
		public string DsUserDescription { get; set; }
		public string Culture { get; set; }
	}
}
