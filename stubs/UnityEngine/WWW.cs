// Stand-in for UnityEngine.WWW and WWWForm (Unity is not rebuilt here). The HTTP request is made for
// real. Setting: when the environment variable WWW_SERVER is set (for example
// http://127.0.0.1:8765), every request goes to that server instead, path and query kept.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class WWW : IDisposable
	{
		static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds (30) };
		readonly Task request;

		// Null when the request succeeded, else why it failed.
		public string error { get; private set; }

		public string text { get; private set; } = string.Empty;

		public bool isDone
		{
			get { return request.IsCompleted; }
		}

		public WWW (string url)
		{
			request = Send (url, null);
		}

		public WWW (string url, byte[] postData)
		{
			ByteArrayContent body = new ByteArrayContent (postData);
			body.Headers.ContentType = new MediaTypeHeaderValue ("application/x-www-form-urlencoded");
			request = Send (url, body);
		}

		public WWW (string url, WWWForm form)
		{
			request = Send (url, new FormUrlEncodedContent (form.fields));
		}

		async Task Send (string url, HttpContent body)
		{
			try {
				string server = Environment.GetEnvironmentVariable ("WWW_SERVER");
				if (!string.IsNullOrEmpty (server)) {
					url = server.TrimEnd ('/') + new Uri (url).PathAndQuery;
				}
				HttpResponseMessage response = body == null ? await client.GetAsync (url) : await client.PostAsync (url, body);
				text = await response.Content.ReadAsStringAsync ();
				if (!response.IsSuccessStatusCode) {
					error = (int)response.StatusCode + " " + response.ReasonPhrase;
				}
			} catch (Exception e) {
				error = e.Message;
			}
		}

		// Unity frees the request's native buffers here; this one holds none.
		public void Dispose ()
		{
		}

		public static string EscapeURL (string s)
		{
			return WebUtility.UrlEncode (s);
		}
	}

	// Fields posted as a form.
	public class WWWForm
	{
		internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>> ();

		public void AddField (string fieldName, string value)
		{
			fields.Add (new KeyValuePair<string, string> (fieldName, value));
		}
	}
}
