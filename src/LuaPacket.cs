using SLua;

/// <summary>
/// A packet as the script sees it: the command and the body as text (UTF-8 on the wire). WarNet
/// sends it as an XNet.Packet and hands each packet it receives to luaNetHandler as one.
/// </summary>
[CustomLuaClass]
public class LuaPacket
{
    public int cmd;
    public string body;

    public LuaPacket(int cmd, string body)
    {
        this.cmd = cmd;
        this.body = body;
    }
}
