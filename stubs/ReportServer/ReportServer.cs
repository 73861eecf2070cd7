// Stand-in for the event-report server PReport uploads to: a loopback HTTP server on 127.0.0.1. The run points HTTP at it with the http_proxy setting, so requests for the report server's address arrive here.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

public class ReportServer : IDisposable
{
	readonly TcpListener m_Listener;
	readonly List<Dictionary<string, string>> m_Forms = new List<Dictionary<string, string>>();

	/// <summary>Listens on 127.0.0.1 at the port given, or on a free port chosen now for 0.</summary>
	public ReportServer(int port)
	{
		m_Listener = new TcpListener(IPAddress.Loopback, port);
		m_Listener.Start();
		new Thread(Accept) { IsBackground = true }.Start();
	}

	public int port
	{
		get { return ((IPEndPoint)m_Listener.LocalEndpoint).Port; }
	}

	/// <summary>When true, every request is answered 500 (the upload fails); otherwise 200.</summary>
	public volatile bool failing;

	/// <summary>The URL-encoded forms received so far, in order (answered or not).</summary>
	public List<Dictionary<string, string>> forms
	{
		get
		{
			lock (m_Forms)
			{
				return new List<Dictionary<string, string>>(m_Forms);
			}
		}
	}

	void Accept()
	{
		try
		{
			while (true)
			{
				TcpClient client = m_Listener.AcceptTcpClient();
				new Thread(() => Serve(client)) { IsBackground = true }.Start();
			}
		}
		catch (SocketException)
		{
		}
		catch (ObjectDisposedException)
		{
		}
	}

	void Serve(TcpClient client)
	{
		try
		{
			using (client)
			{
				NetworkStream stream = client.GetStream();
				int length = 0;
				string line;
				while ((line = ReadLine(stream)) != "")
				{
					if (line.StartsWith("Content-Length:", StringComparison.OrdinalIgnoreCase))
					{
						length = int.Parse(line.Substring(15).Trim());
					}
				}
				byte[] body = new byte[length];
				for (int read = 0; read < length;)
				{
					int n = stream.Read(body, read, length - read);
					if (n == 0)
					{
						return;
					}
					read += n;
				}
				Dictionary<string, string> form = new Dictionary<string, string>();
				foreach (string pair in Encoding.UTF8.GetString(body).Split('&', StringSplitOptions.RemoveEmptyEntries))
				{
					string[] kv = pair.Split('=', 2);
					form[Uri.UnescapeDataString(kv[0])] = kv.Length > 1 ? Uri.UnescapeDataString(kv[1].Replace('+', ' ')) : "";
				}
				lock (m_Forms)
				{
					m_Forms.Add(form);
				}
				string status = failing ? "500 Internal Server Error" : "200 OK";
				byte[] answer = Encoding.ASCII.GetBytes("HTTP/1.1 " + status + "\r\nContent-Length: 2\r\nConnection: close\r\n\r\nok");
				stream.Write(answer, 0, answer.Length);
			}
		}
		catch (IOException)
		{
		}
	}

	static string ReadLine(Stream stream)
	{
		StringBuilder sb = new StringBuilder();
		int b;
		while ((b = stream.ReadByte()) >= 0 && b != '\n')
		{
			if (b != '\r')
			{
				sb.Append((char)b);
			}
		}
		if (b < 0 && sb.Length == 0)
		{
			throw new IOException("connection closed");
		}
		return sb.ToString();
	}

	public void Dispose()
	{
		m_Listener.Stop();
	}
}
