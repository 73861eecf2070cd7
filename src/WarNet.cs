using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using SLua;
using UnityEngine;
using XNet;

/// <summary>
/// The game server connection, a TCP client. A worker thread reads the packets; the frame loop
/// hands them to luaNetHandler(net, packet). A connection that cannot be made, that the server
/// closes or that breaks reaches onConnectionCloseFn(net); Close ends it without a call.
/// </summary>
[CustomLuaClass]
public class WarNet : MonoBehaviour
{
    /// <summary>
    /// A connection event, passed on to the script by NetEvent in the frame loop.
    /// </summary>
    const int EVENT_CLOSED = 1;
    const int EVENT_INTERVAL = 2;

    /// <summary>
    /// The first WarNet made; the game's connection.
    /// </summary>
    public static WarNet main { get; private set; }

    /// <summary>
    /// Seconds between onIntervalFn calls while connected (the script's heartbeat); 0 for none.
    /// </summary>
    public float pingDelay = 5f;
    public int timeoutMilliSeconds = 5000;
    /// <summary>
    /// How long Receive may hand packets to luaNetHandler in one frame; the rest wait for the next.
    /// </summary>
    public int netHandlerTimeoutMilliSeconds = 20;
    public int receiveTimeout = 0;
    public int sendTimeout = 5000;
    /// <summary>
    /// With isCheck, the seconds without a packet from the server after which the connection
    /// counts as broken: pingGateMaxTime once logged in, pingGateWaitMaxTime before; 0 for no limit.
    /// </summary>
    public float pingGateMaxTime = 0f;
    public float pingGateWaitMaxTime = 0f;
    public bool isLogin;
    /// <summary>
    /// The name the host was looked up under, kept for the script.
    /// </summary>
    public string dnsHost;

    public LuaFunction onAppErrorFn;
    public LuaFunction onConnectionCloseFn;
    public LuaFunction luaNetHandler;
    public LuaFunction onIntervalFn;

    public string Host { get; private set; }
    public string Host2 { get; private set; }
    public int Port { get; private set; }

    public bool IsConnected
    {
        get { return connection != null && !connection.ended; }
    }

    class Connection
    {
        public TcpClient client;
        public NetworkStream stream;
        public ConcurrentQueue<Packet> packets = new ConcurrentQueue<Packet>();
        public volatile bool ended;
        public float lastReceive;
    }

    Connection connection;
    bool isCheck;
    float lastInterval;

    public static WarNet New()
    {
        var go = new GameObject("WarNet");
        DontDestroyOnLoad(go);
        return go.AddComponent<WarNet>();
    }

    void Awake()
    {
        if (main == null)
            main = this;
    }

    void OnDestroy()
    {
        Close();
        if (main == this)
            main = null;
    }

    void Update()
    {
        Receive();
        Connection c = connection;
        if (c == null)
            return;
        float now = Time.realtimeSinceStartup;
        float limit = isLogin ? pingGateMaxTime : pingGateWaitMaxTime;
        if (isCheck && limit > 0 && now - c.lastReceive > limit)
        {
            NetEvent(EVENT_CLOSED);
            return;
        }
        if (pingDelay > 0 && now - lastInterval >= pingDelay)
        {
            lastInterval = now;
            NetEvent(EVENT_INTERVAL);
        }
    }

    /// <summary>
    /// Connects to host, or to host2 when host cannot be reached, each within timeoutMilliSeconds.
    /// isCheck: the server's silence is watched (pingGateMaxTime, pingGateWaitMaxTime).
    /// </summary>
    public void Connect(string host, string host2, int port, bool isCheck)
    {
        Close();
        Host = host;
        Host2 = host2;
        Port = port;
        this.isCheck = isCheck;
        TcpClient client = Open(host);
        if (client == null && !string.IsNullOrEmpty(host2))
            client = Open(host2);
        if (client == null)
        {
            NetEvent(EVENT_CLOSED);
            return;
        }
        Connection c = new Connection();
        c.client = client;
        c.stream = client.GetStream();
        c.lastReceive = lastInterval = Time.realtimeSinceStartup;
        connection = c;
        new Thread(() => Read(c)) { IsBackground = true }.Start();
    }

    TcpClient Open(string host)
    {
        TcpClient client = new TcpClient();
        client.ReceiveTimeout = receiveTimeout;
        client.SendTimeout = sendTimeout;
        try
        {
            if (client.ConnectAsync(host, Port).Wait(timeoutMilliSeconds))
                return client;
            UnityEngine.Debug.LogWarningFormat("WarNet: connecting to {0}:{1} timed out", host, Port);
        }
        catch (AggregateException e)
        {
            UnityEngine.Debug.LogWarningFormat("WarNet: cannot connect to {0}:{1}: {2}", host, Port, e.InnerException.Message);
        }
        client.Close();
        return null;
    }

    static void Read(Connection c)
    {
        try
        {
            Packet packet;
            while ((packet = Packet.Read(c.stream)) != null)
                c.packets.Enqueue(packet);
        }
        catch (IOException)
        {
        }
        catch (ObjectDisposedException)
        {
        }
        c.ended = true;
    }

    public void ReConnect()
    {
        Connect(Host, Host2, Port, isCheck);
    }

    public void Close()
    {
        Connection c = connection;
        connection = null;
        if (c != null)
            c.client.Close();
    }

    public void Send(Packet packet)
    {
        if (connection == null)
            throw new InvalidOperationException("WarNet is not connected");
        byte[] bytes = packet.ToBytes();
        try
        {
            connection.stream.Write(bytes, 0, bytes.Length);
        }
        catch (IOException)
        {
            NetEvent(EVENT_CLOSED);
        }
    }

    public void Send(LuaPacket packet)
    {
        Send(new Packet(packet.cmd, Encoding.UTF8.GetBytes(packet.body ?? string.Empty)));
    }

    /// <summary>
    /// Hands the packets received to luaNetHandler, for netHandlerTimeoutMilliSeconds at most;
    /// once all are handed on, a connection that has ended is reported.
    /// </summary>
    public void Receive()
    {
        Connection c = connection;
        if (c == null)
            return;
        Stopwatch watch = Stopwatch.StartNew();
        Packet packet;
        while (c.packets.TryDequeue(out packet))
        {
            c.lastReceive = Time.realtimeSinceStartup;
            if (luaNetHandler != null)
            {
                try
                {
                    luaNetHandler.call(this, new LuaPacket(packet.cmd, Encoding.UTF8.GetString(packet.body)));
                }
                catch (LuaException e)
                {
                    SendErro("luaNetHandler", e.Message);
                }
            }
            if (connection != c || watch.ElapsedMilliseconds >= netHandlerTimeoutMilliSeconds)
                return;
        }
        if (c.ended)
            NetEvent(EVENT_CLOSED);
    }

    /// <summary>
    /// Passes a connection event to the script: 1 closed (the connection is closed, then
    /// onConnectionCloseFn), 2 interval (onIntervalFn).
    /// </summary>
    public void NetEvent(int evt)
    {
        if (evt == EVENT_CLOSED)
        {
            Close();
            if (onConnectionCloseFn != null)
                onConnectionCloseFn.call(this);
        }
        else if (evt == EVENT_INTERVAL)
        {
            if (onIntervalFn != null)
                onIntervalFn.call(this);
        }
    }

    /// <summary>
    /// Reports an error to the script's onAppErrorFn(net, type, message).
    /// </summary>
    public void SendErro(string type, string message)
    {
        UnityEngine.Debug.LogError(type + ": " + message);
        if (onAppErrorFn != null)
            onAppErrorFn.call(this, type, message);
    }
}
