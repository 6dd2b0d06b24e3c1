using System;
using System.Globalization;
using System.Threading.Tasks;
using ZenviRo.Droid.ControlLibrary;
using ZenviRo.Droid.Library;
using ZenviRo.Droid.Library.Transfer;

namespace SEC
{
	public static class UserManager
	{
		/// <summary>
		/// Logs in at the back end. A good login keeps the session's token and sends the log there
		/// from now on; from the login screen (saveAsLastEnteredUser) it also remembers the user.
		/// </summary>
		public static async Task<LoginResult> Login(string username, string password, bool saveAsLastEnteredUser)
		{
			var request = new LoginRequest { Username = username, Password = password, AppVersion = ControlUtils.GetAppVersion() };
			LoginResult result = await DataTransferService.Call<LoginResult>("Login", request);

			if (result.IsLoginSucceeded)
			{
				Global.Parameters.LoggedInToken = result.Token;
				Common.Http.LogUrl = DataTransferService.CallUri(Global.Parameters.WebServiceUrl, "UploadLog").ToString();
				UserSettings.LastLoginDate = DateTime.Now.ToString("o", CultureInfo.InvariantCulture);

				if (saveAsLastEnteredUser)
				{
					UserSettings.LastEnteredUsername = username;
					UserSettings.LastEnteredUserId = result.IdUser;
					UserSettings.LastEnteredUserDescription = result.DsUserDescription;
					UserSettings.LastEnteredUserCulture = result.Culture;
				}
			}

			return result;
		}

		/// <summary>
		/// Changes the user's password at the back end; the old password authenticates the change.
		/// </summary>
		public static Task<ChangePasswordResult> ChangePassword(string username, string oldPassword, string newPassword, string confirmPassword)
		{
			if (newPassword != confirmPassword)
				throw new ArgumentException("The new password and its confirmation differ.", nameof(confirmPassword));

			return DataTransferService.Call<ChangePasswordResult>("ChangePassword", new ChangePasswordRequest { Username = username, OldPassword = oldPassword, NewPassword = newPassword });
		}
	}
}
