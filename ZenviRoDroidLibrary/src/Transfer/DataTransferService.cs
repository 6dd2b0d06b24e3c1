using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace ZenviRo.Droid.Library.Transfer
{
	/// <summary>
	/// The client of the back end: each call is a POST to the call's name under the web-service URL.
	/// </summary>
	public static partial class DataTransferService
	{
		static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };

		internal static Uri CallUri(string webServiceUrl, string call) => new Uri(new Uri(webServiceUrl.TrimEnd('/') + "/"), call);

		/// <summary>
		/// Posts the request as JSON to the call at the web-service URL and reads the call's result.
		/// </summary>
		internal static async Task<TResult> Call<TResult>(string call, object request)
		{
			string webServiceUrl = Global.Parameters.WebServiceUrl;
			if (string.IsNullOrWhiteSpace(webServiceUrl))
				throw new InvalidOperationException("The web service URL is not set.");

			using (var content = new StringContent(JsonConvert.SerializeObject(request), Encoding.UTF8, "application/json"))
			using (HttpResponseMessage response = await client.PostAsync(CallUri(webServiceUrl, call), content).ConfigureAwait(false))
			{
				response.EnsureSuccessStatusCode();
				return JsonConvert.DeserializeObject<TResult>(await response.Content.ReadAsStringAsync().ConfigureAwait(false));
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
	}
}
