// Stand-in for the Unity engine (not the engine itself): WWW posts a form over HTTP.
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class WWWForm
	{
		internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
		public void AddField(string fieldName, string value) => fields.Add(new KeyValuePair<string, string>(fieldName, value));
		public void AddField(string fieldName, int i) => AddField(fieldName, i.ToString());
	}

	/// <summary>Posts the form (application/x-www-form-urlencoded); `yield return www` waits for the answer.</summary>
	public class WWW
	{
		/// <summary>
		/// Posts give up after ten seconds, unlike Unity's WWW, which sets no timeout.
		/// </summary>
		static readonly HttpClient client = new HttpClient { Timeout = System.TimeSpan.FromSeconds(10) };
		readonly Task<(string text, string error)> request;

		public WWW(string url, WWWForm form) { request = Send(url, form); }

		static async Task<(string, string)> Send(string url, WWWForm form)
		{
			try
			{
				HttpResponseMessage r = await client.PostAsync(url, new FormUrlEncodedContent(form.fields));
				string body = await r.Content.ReadAsStringAsync();
				return r.IsSuccessStatusCode ? (body, null) : (body, ((int)r.StatusCode) + " " + r.ReasonPhrase);
			}
			catch (System.Exception e)
			{
				return ("", e.Message);
			}
		}

		public bool isDone => request.IsCompleted;
		internal void Wait() => request.Wait();
		public string text { get { Wait(); return request.Result.text; } }
		public string error { get { Wait(); return request.Result.error; } }
	}
}
