// Stand-in for the game server WarNet talks to: a loopback TCP server on 127.0.0.1 that answers every packet it reads with the same packet.
// A packet on the wire: a 4-byte big-endian length of what follows, a 4-byte big-endian command, then the body.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

public class GameServer : IDisposable
{
	readonly TcpListener m_Listener;
	readonly List<TcpClient> m_Clients = new List<TcpClient>();
	int m_Accepted;

	/// <summary>Listens on 127.0.0.1 at the port given, or on a free port chosen now for 0.</summary>
	public GameServer(int port = 0)
	{
		m_Listener = new TcpListener(IPAddress.Loopback, port);
		m_Listener.Start();
		new Thread(Accept) { IsBackground = true }.Start();
	}

	public int port
	{
		get { return ((IPEndPoint)m_Listener.LocalEndpoint).Port; }
	}

	/// <summary>The connections accepted so far.</summary>
	public int accepted
	{
		get { return Volatile.Read(ref m_Accepted); }
	}

	void Accept()
	{
		try
		{
			while (true)
			{
				TcpClient client = m_Listener.AcceptTcpClient();
				lock (m_Clients)
				{
					m_Clients.Add(client);
				}
				Interlocked.Increment(ref m_Accepted);
				new Thread(() => Serve(client)) { IsBackground = true }.Start();
			}
		}
		catch (SocketException)
		{
		}
		catch (ObjectDisposedException)
		{
		}
		catch (InvalidOperationException)
		{
			// Stopped before this thread first accepted.
		}
	}

	static void Serve(TcpClient client)
	{
		try
		{
			using (client)
			{
				NetworkStream stream = client.GetStream();
				byte[] head = new byte[4];
				while (ReadFully(stream, head))
				{
					int length = IPAddress.NetworkToHostOrder(BitConverter.ToInt32(head, 0));
					byte[] rest = new byte[length];
					if (!ReadFully(stream, rest))
					{
						break;
					}
					stream.Write(head, 0, 4);
					stream.Write(rest, 0, length);
				}
			}
		}
		catch (IOException)
		{
		}
		catch (ObjectDisposedException)
		{
		}
	}

	static bool ReadFully(Stream stream, byte[] buffer)
	{
		int read = 0;
		while (read < buffer.Length)
		{
			int n = stream.Read(buffer, read, buffer.Length - read);
			if (n == 0)
			{
				return false;
			}
			read += n;
		}
		return true;
	}

	/// <summary>The server ends every open connection (it keeps listening).</summary>
	public void CloseConnections()
	{
		lock (m_Clients)
		{
			foreach (TcpClient c in m_Clients)
			{
				c.Close();
			}
			m_Clients.Clear();
		}
	}

	public void Dispose()
	{
		m_Listener.Stop();
		CloseConnections();
	}
}
