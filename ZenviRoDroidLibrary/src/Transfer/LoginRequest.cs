namespace ZenviRo.Droid.Library.Transfer
{
	public class LoginRequest
	{
		public string Username { get; set; }
		public string Password { get; set; }
		public string AppVersion { get; set; }
	}

	public class ChangePasswordRequest
	{
		public string Username { get; set; }
		public string OldPassword { get; set; }
		public string NewPassword { get; set; }
	}

	public class ChangePasswordResult
	{
		public bool IsChangePasswordSucceeded { get; set; }
		/// <summary>
		/// Defaults to an empty array, so a result that never assigns this can be iterated without
		/// a null check.
		/// </summary>
		public string[] ErrorMessages { get; set; } = new string[0];
	}
}
