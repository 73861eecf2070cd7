/*
 * Packs two 16-bit cell coordinates into one uint key, with x in the high half and y in the low
 * half, and measures Manhattan distance between cells.
 */
using UnityEngine;

public struct BoxIndex
{
    public ushort x;
    public ushort y;

    public uint Key()
    {
        return (uint)x << 16 | (uint)y;
    }

    public int distance(BoxIndex i)
    {
        return Mathf.Abs(i.x - x) + Mathf.Abs(i.y - y);
    }

    public bool Equal(BoxIndex bi)
    {
        return (this.x == bi.x && this.y == bi.y);
    }
    public override string ToString()
    {
        return "x:" + x + ",y:" + y;
    }
    public static uint GetKey(ushort x, ushort y)
    {
        return (uint)x << 16 | (uint)y;
    }
}
