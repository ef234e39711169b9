// Stand-in for UnityEngine.WWW: a real HTTP request made with System.Net.Http, finished inside the constructor
// so that runs are deterministic. The proxy comes from the standard http_proxy/https_proxy settings.
using System;
using System.Net.Http;

namespace UnityEngine
{
	public sealed class WWW
	{
		// One client for every request; a default handler uses HttpClient.DefaultProxy (the environment's proxy).
		private static readonly HttpClient client = new HttpClient(new HttpClientHandler()) { Timeout = TimeSpan.FromSeconds(15) };

		private readonly string responseText = "";
		private readonly string errorText;

		// Posts the form's fields as application/x-www-form-urlencoded; with no form, a GET.
		public WWW(string _url, WWWForm _form)
		{
			try
			{
				HttpRequestMessage request;
				if (_form == null)
				{
					request = new HttpRequestMessage(HttpMethod.Get, _url);
				}
				else
				{
					request = new HttpRequestMessage(HttpMethod.Post, _url);
					request.Content = new FormUrlEncodedContent(_form.fields);
				}
				using (request)
				using (HttpResponseMessage response = client.Send(request))
				{
					using (System.IO.StreamReader reader = new System.IO.StreamReader(response.Content.ReadAsStream()))
					{
						responseText = reader.ReadToEnd();
					}
					if (!response.IsSuccessStatusCode)
					{
						errorText = (int)response.StatusCode + " " + response.ReasonPhrase;
					}
				}
			}
			catch (HttpRequestException e)
			{
				errorText = e.Message;
			}
			catch (OperationCanceledException e)
			{
				// The timeout.
				errorText = e.Message;
			}
			catch (System.IO.IOException e)
			{
				errorText = e.Message;
			}
		}

		public bool isDone
		{
			get { return true; }
		}

		public string text
		{
			get { return responseText; }
		}

		public string error
		{
			get { return errorText; }
		}
	}
}
