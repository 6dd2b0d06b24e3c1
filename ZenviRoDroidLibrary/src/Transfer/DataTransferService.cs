using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace ZenviRo.Droid.Library.Transfer
{
	/// <summary>
	/// The client of the back end: each call is a POST to the call's name under the web-service URL.
	/// </summary>
	public static partial class DataTransferService
	{
		static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };

		static Uri CallUri(string webServiceUrl, string call) => new Uri(new Uri(webServiceUrl.TrimEnd('/') + "/"), call);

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
