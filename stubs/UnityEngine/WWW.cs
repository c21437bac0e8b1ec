/*
 * Plain stand-in for the Unity 4 engine, not the engine: WWW and WWWForm. Requests are real HTTP
 * through HttpClient (a form makes a url-encoded POST, else a GET). The http_proxy environment
 * variable is honoured: it is the setting that points the game's fixed web hosts at the stand-in
 * server on this machine. A coroutine that yields a WWW resumes once the request is done.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
	public sealed class WWWForm
	{
		internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();

		public void AddField(string fieldName, string value)
		{
			fields.Add(new KeyValuePair<string, string>(fieldName, value));
		}

		public void AddField(string fieldName, int i)
		{
			AddField(fieldName, i.ToString());
		}
	}

	public sealed class WWW
	{
		private readonly Task request;
		private byte[] body = new byte[0];
		private string failure;

		public WWW(string url) : this(url, null)
		{
		}

		public WWW(string url, WWWForm form)
		{
			request = Task.Run(() => Fetch(url, form));
		}

		private async Task Fetch(string url, WWWForm form)
		{
			string proxy = Environment.GetEnvironmentVariable("http_proxy") ?? Environment.GetEnvironmentVariable("HTTP_PROXY");
			HttpClientHandler handler = new HttpClientHandler();
			handler.UseProxy = !string.IsNullOrEmpty(proxy);
			if (handler.UseProxy) handler.Proxy = new WebProxy(proxy);
			try
			{
				using (HttpClient client = new HttpClient(handler) { Timeout = TimeSpan.FromSeconds(20) })
				{
					HttpResponseMessage response = form == null
						? await client.GetAsync(url)
						: await client.PostAsync(url, new FormUrlEncodedContent(form.fields));
					body = await response.Content.ReadAsByteArrayAsync();
					if (!response.IsSuccessStatusCode) failure = (int)response.StatusCode + " " + response.ReasonPhrase;
				}
			}
			catch (Exception e)
			{
				failure = e.Message;
			}
		}

		internal void Wait()
		{
			request.Wait(TimeSpan.FromSeconds(30));
		}

		public bool isDone
		{
			get { return request.IsCompleted; }
		}

		public string error
		{
			get { return isDone ? failure : null; }
		}

		public string text
		{
			get { return isDone ? Encoding.UTF8.GetString(body) : string.Empty; }
		}

		public byte[] bytes
		{
			get { return isDone ? body : new byte[0]; }
		}

		// Takes the image's size from a PNG header; the pixels are not decoded (no renderer).
		public void LoadImageIntoTexture(Texture2D tex)
		{
			byte[] b = bytes;
			if (b.Length < 24 || b[1] != 'P' || b[2] != 'N' || b[3] != 'G') return;
			tex.width = b[16] << 24 | b[17] << 16 | b[18] << 8 | b[19];
			tex.height = b[20] << 24 | b[21] << 16 | b[22] << 8 | b[23];
			Player.Log("image", tex.name + " " + tex.width + "x" + tex.height);
		}
	}
}
