using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using ZenviRo.Droid.ControlLibrary;
using ZenviRo.Droid.Library.Reporting.Reports.PhotoReporting;

namespace ZenviRo.Droid.Library.Transfer
{
	/// <summary>
	/// The client of the back end: each call is a POST to the call's name under the web-service URL,
	/// with the session's token in the Token header.
	/// </summary>
	public static partial class DataTransferService
	{
		static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };

		/// <summary>
		/// The back end refused the session's token; the argument says whether the user must log in
		/// again.
		/// </summary>
		public static event EventHandler<bool> WrongTokenRecieved;

		internal static Uri CallUri(string webServiceUrl, string call) => new Uri(new Uri(webServiceUrl.TrimEnd('/') + "/"), call);

		/// <summary>
		/// Posts the request as JSON to the call at the web-service URL and reads the call's result.
		/// A back end that cannot be reached is a WebException; a refused token raises
		/// WrongTokenRecieved and fails the call.
		/// </summary>
		internal static async Task<TResult> Call<TResult>(string call, object request)
		{
			string webServiceUrl = Global.Parameters.WebServiceUrl;
			if (string.IsNullOrWhiteSpace(webServiceUrl))
				throw new InvalidOperationException("The web service URL is not set.");

			using (var message = new HttpRequestMessage(HttpMethod.Post, CallUri(webServiceUrl, call)))
			{
				message.Content = new StringContent(JsonConvert.SerializeObject(request), Encoding.UTF8, "application/json");
				if (!string.IsNullOrEmpty(Global.Parameters.LoggedInToken))
					message.Headers.Add("Token", Global.Parameters.LoggedInToken);

				HttpResponseMessage response;
				try
				{
					response = await client.SendAsync(message).ConfigureAwait(false);
				}
				catch (HttpRequestException ex)
				{
					throw new WebException(ex.Message, ex, WebExceptionStatus.ConnectFailure, null);
				}

				using (response)
				{
					if (response.StatusCode == HttpStatusCode.Unauthorized)
					{
						WrongTokenRecieved?.Invoke(null, true);
						throw new UnauthorizedAccessException("The back end refused the session; log in again.");
					}
					response.EnsureSuccessStatusCode();
					return JsonConvert.DeserializeObject<TResult>(await response.Content.ReadAsStringAsync().ConfigureAwait(false));
				}
			}
		}

		/// <summary>
		/// True when the back end at the address answers; an address that is not a URL, or no answer,
		/// gives false.
		/// </summary>
		public static async Task<bool> IsServiceAlive(string webServiceUrl)
		{
			if (!Uri.TryCreate(webServiceUrl, UriKind.Absolute, out Uri address) || (address.Scheme != Uri.UriSchemeHttp && address.Scheme != Uri.UriSchemeHttps))
				return false;

			try
			{
				using (var content = new StringContent(string.Empty))
				using (HttpResponseMessage response = await client.PostAsync(CallUri(webServiceUrl, nameof(IsServiceAlive)), content).ConfigureAwait(false))
					return response.IsSuccessStatusCode;
			}
			catch (HttpRequestException)
			{
				return false;
			}
			catch (TaskCanceledException)
			{
				return false;
			}
		}

		/// <summary>The user's data set, computed by the back end for the logged-in user.</summary>
		public static Task<TransferToMobileDeviceResult> TransferToMobileDevice() =>
			Call<TransferToMobileDeviceResult>(nameof(TransferToMobileDevice), new TransferToMobileDeviceRequest { IdUser = UserSettings.LastEnteredUserId, AppVersion = ControlUtils.GetAppVersion() });

		/// <summary>
		/// Sends every row not yet sent (VR_FL_SENT = 0) of every table; the answer has one result per
		/// row. The rows are marked as sent later, with UpdateSentData.
		/// </summary>
		public static async Task<List<TransferToBackEndResult>> TransferToBackEnd()
		{
			Dictionary<string, List<Dictionary<string, object>>> tables = await Task.Run(() => DataManager.GetUnsentData()).ConfigureAwait(false);
			if (tables.Count == 0)
				return new List<TransferToBackEndResult>();
			return await Call<List<TransferToBackEndResult>>(nameof(TransferToBackEnd), new TransferToBackEndRequest { Tables = tables }).ConfigureAwait(false);
		}

		/// <summary>The back end's current time, as it writes it.</summary>
		public static Task<string> GetServerTime() => Call<string>(nameof(GetServerTime), new object());

		/// <summary>Uploads one photo; the result names the photo's table so that UpdateSentData marks it.</summary>
		public static async Task<TransferToBackEndResult> TransferPhotoToBackEnd(TransferPhotoToBackEndRequest request)
		{
			TransferToBackEndResult result = await Call<TransferToBackEndResult>(nameof(TransferPhotoToBackEnd), request).ConfigureAwait(false);
			result.TableName = DataManager.PhotoTableOf(request.PhotoType);
			return result;
		}

		/// <summary>Downloads the photo the back end keeps under the key into the photo's file.</summary>
		public static async Task TransferPhotoToMobileDevice(string uniqueKey, TransferPhotoTypes photoType)
		{
			TransferPhotoToMobileDeviceResult result = await Call<TransferPhotoToMobileDeviceResult>(nameof(TransferPhotoToMobileDevice),
				new TransferPhotoToMobileDeviceRequest { UniqueKey = uniqueKey, PhotoType = photoType }).ConfigureAwait(false);
			if (result.Photo == null)
				throw new FileNotFoundException(result.ErrorMessage, uniqueKey);
			FileUtils.CreateDirectory(FileUtils.PhotosFolderFullPath);
			File.WriteAllBytes(Utils.GetPhotoFilePath(photoType, uniqueKey), result.Photo);
		}

		public static Task<NewVersionInfo> GetNewVersionInfo() => Call<NewVersionInfo>(nameof(GetNewVersionInfo), new object());

		/// <summary>
		/// Sends the local databases, zipped under the file name, with the user's note; true when the
		/// back end stored them.
		/// </summary>
		public static async Task<bool> UploadDataFile(string note, string fileName)
		{
			byte[] data = await Task.Run(() => FileUtils.ZipDatabases()).ConfigureAwait(false);
			return await Call<bool>(nameof(UploadDataFile), new UploadDataFileRequest { Note = note, FileName = fileName, Data = data }).ConfigureAwait(false);
		}

		public static Task<List<CustomerStockUpdateResponse>> GetCustomerStockUpdate(CustomerStockUpdateRequest request) =>
			Call<List<CustomerStockUpdateResponse>>(nameof(GetCustomerStockUpdate), request);

		public static Task<List<PhotoReportItem>> GetOnlinePhotoReportingReport(PhotoReportCriteria criteria) =>
			Call<List<PhotoReportItem>>(nameof(GetOnlinePhotoReportingReport), criteria);
	}
}
