// Stand-in for the Unity engine (UnityEngine): WWW over local files and System.Net.Http, and WWWForm.
//
// WWW: a "file://" URL, or a string with no "scheme://" (taken as a local path), is read at once
// (isDone is true after the constructor). "http://" and "https://" URLs are fetched with
// System.Net.Http on a background task; isDone turns true when it finishes, and error is set when
// it fails (including a status code outside 2xx). A WWW made with a WWWForm POSTs form.data.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class WWW : CustomYieldInstruction, IDisposable
	{
		static readonly HttpClient s_Client = new HttpClient();

		readonly object m_Lock = new object();
		readonly CancellationTokenSource m_Cancel = new CancellationTokenSource();
		byte[] m_Bytes = new byte[0];
		string m_Error;
		volatile bool m_Done;

		public WWW(string url) : this(url, null)
		{
		}

		public WWW(string url, WWWForm form)
		{
			this.url = url;
			if (url == null)
			{
				Finish(null, "URL is null");
				return;
			}
			int scheme = url.IndexOf("://", StringComparison.Ordinal);
			if (url.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || url.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
			{
				Task.Run(() => Fetch(url, form));
			}
			else if (scheme < 0 || url.StartsWith("file://", StringComparison.OrdinalIgnoreCase))
			{
				string path = scheme < 0 ? url : Uri.UnescapeDataString(url.Substring(scheme + 3));
				ReadFile(path);
			}
			else
			{
				Finish(null, "Unsupported URL: " + url);
			}
		}

		void ReadFile(string path)
		{
			try
			{
				Finish(File.ReadAllBytes(path), null);
			}
			catch (Exception e)
			{
				Finish(null, "Couldn't open file " + path + ": " + e.Message);
			}
		}

		async Task Fetch(string address, WWWForm form)
		{
			try
			{
				HttpResponseMessage response;
				if (form == null)
				{
					response = await s_Client.GetAsync(address, m_Cancel.Token).ConfigureAwait(false);
				}
				else
				{
					ByteArrayContent content = new ByteArrayContent(form.data);
					content.Headers.TryAddWithoutValidation("Content-Type", form.headers["Content-Type"]);
					response = await s_Client.PostAsync(address, content, m_Cancel.Token).ConfigureAwait(false);
				}
				using (response)
				{
					byte[] body = await response.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
					int code = (int)response.StatusCode;
					Finish(body, code >= 200 && code < 300 ? null : code + " " + response.ReasonPhrase);
				}
			}
			catch (Exception e)
			{
				Finish(null, e.Message);
			}
		}

		void Finish(byte[] body, string error)
		{
			lock (m_Lock)
			{
				m_Bytes = body ?? new byte[0];
				m_Error = error;
			}
			m_Done = true;
		}

		public string url { get; private set; }

		public bool isDone
		{
			get { return m_Done; }
		}

		public float progress
		{
			get { return m_Done ? 1f : 0f; }
		}

		/// <summary>Null while loading and on success; the failure's message otherwise.</summary>
		public string error
		{
			get
			{
				lock (m_Lock)
				{
					return m_Error;
				}
			}
		}

		/// <summary>The body received (empty while loading or on failure).</summary>
		public byte[] bytes
		{
			get
			{
				lock (m_Lock)
				{
					return m_Bytes;
				}
			}
		}

		/// <summary>The body as UTF-8 text (a leading byte-order mark is dropped).</summary>
		public string text
		{
			get
			{
				byte[] b = bytes;
				int skip = b.Length >= 3 && b[0] == 0xEF && b[1] == 0xBB && b[2] == 0xBF ? 3 : 0;
				return Encoding.UTF8.GetString(b, skip, b.Length - skip);
			}
		}

		public override bool keepWaiting
		{
			get { return !m_Done; }
		}

		/// <summary>Cancels a request still running.</summary>
		public void Dispose()
		{
			if (!m_Done)
			{
				m_Cancel.Cancel();
			}
		}
	}

	/// <summary>
	/// Form fields for a POST. data is URL-encoded (application/x-www-form-urlencoded) when there
	/// are only text fields, and multipart/form-data once binary data was added.
	/// </summary>
	public class WWWForm
	{
		readonly List<string> m_Names = new List<string>();
		readonly List<byte[]> m_Values = new List<byte[]>();
		readonly List<string> m_FileNames = new List<string>();
		readonly List<string> m_Types = new List<string>();
		readonly string m_Boundary = "----UnityFormBoundary" + Guid.NewGuid().ToString("N");
		bool m_Multipart;

		public void AddField(string fieldName, string value)
		{
			m_Names.Add(fieldName);
			m_Values.Add(Encoding.UTF8.GetBytes(value ?? string.Empty));
			m_FileNames.Add(null);
			m_Types.Add("text/plain; charset=\"utf-8\"");
		}

		public void AddField(string fieldName, int i)
		{
			AddField(fieldName, i.ToString(System.Globalization.CultureInfo.InvariantCulture));
		}

		public void AddBinaryData(string fieldName, byte[] contents, string fileName = null, string mimeType = null)
		{
			m_Names.Add(fieldName);
			m_Values.Add(contents ?? new byte[0]);
			m_FileNames.Add(fileName ?? fieldName + ".dat");
			m_Types.Add(mimeType ?? "application/octet-stream");
			m_Multipart = true;
		}

		public Dictionary<string, string> headers
		{
			get
			{
				Dictionary<string, string> h = new Dictionary<string, string>();
				h["Content-Type"] = m_Multipart
					? "multipart/form-data; boundary=\"" + m_Boundary + "\""
					: "application/x-www-form-urlencoded";
				return h;
			}
		}

		public byte[] data
		{
			get
			{
				if (!m_Multipart)
				{
					StringBuilder sb = new StringBuilder();
					for (int i = 0; i < m_Names.Count; i++)
					{
						if (i > 0)
						{
							sb.Append('&');
						}
						sb.Append(Uri.EscapeDataString(m_Names[i]));
						sb.Append('=');
						sb.Append(Uri.EscapeDataString(Encoding.UTF8.GetString(m_Values[i])));
					}
					return Encoding.UTF8.GetBytes(sb.ToString());
				}
				MemoryStream ms = new MemoryStream();
				for (int i = 0; i < m_Names.Count; i++)
				{
					StringBuilder part = new StringBuilder();
					part.Append("--").Append(m_Boundary).Append("\r\n");
					part.Append("Content-Disposition: form-data; name=\"").Append(m_Names[i]).Append('"');
					if (m_FileNames[i] != null)
					{
						part.Append("; filename=\"").Append(m_FileNames[i]).Append('"');
					}
					part.Append("\r\nContent-Type: ").Append(m_Types[i]).Append("\r\n\r\n");
					byte[] head = Encoding.UTF8.GetBytes(part.ToString());
					ms.Write(head, 0, head.Length);
					ms.Write(m_Values[i], 0, m_Values[i].Length);
					ms.Write(new byte[] { 13, 10 }, 0, 2);
				}
				byte[] end = Encoding.UTF8.GetBytes("--" + m_Boundary + "--\r\n");
				ms.Write(end, 0, end.Length);
				return ms.ToArray();
			}
		}
	}
}
