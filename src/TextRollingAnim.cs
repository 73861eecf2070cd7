/*
 * Rolls a displayed integer from its old value to a new one over AnimTime seconds. SetNumber, or
 * SetNumber1 which also sets the duration, stores the difference and the start time. Update then
 * interpolates each frame and writes the value into Text. Both setters ignore calls until IsReady
 * is true and ignore an unchanged value.
 */
using UnityEngine;
using UnityEngine.UI;

[SLua.CustomLuaClass]
public class TextRollingAnim : MonoBehaviour
{
    public Text Text;
    public float AnimTime;
    public bool IsReady;
    public int CurNum;
    private int AddNum;
    public bool IsAnimPlaying;
    private float CurAnimTime;
    private float StartAnimTime;
    private int CurAddNum;

    public void SetNumber(int rNum)
    {
        if (!IsReady)
        {
            return;
        }
        if (rNum == CurNum)
        {
            return;
        }
        // AddNum is old minus new, so CurNum + AddNum rebuilds the old value. Going from 40 to 10
        // stores 30.
        AddNum = CurNum - rNum;
        CurNum = rNum;
        CurAnimTime=Time.time;
        StartAnimTime = Time.time;
        IsAnimPlaying = true;
        CurAddNum = 0;
    }

    public void SetNumber1(int rNum, float rAnimTime)
    {
        if (!IsReady)
        {
            return;
        }
        if (rNum == CurNum)
        {
            return;
        }
        AddNum = CurNum - rNum;
        AnimTime = rAnimTime;
        CurNum = rNum;
        CurAnimTime = Time.time;
        StartAnimTime = Time.time;
        IsAnimPlaying = true;
        CurAddNum = 0;
    }

    /// <summary>
    /// Returns false when the current value is 0 or already equals rNum.
    /// </summary>
    public bool NeedPlayAnim(int rNum)
    {
        if (CurNum == 0)
        {
            return false;
        }
        if (CurNum == rNum)
        {
            return false;
        }
        return true;
    }

    void Update()
    {
        if (!IsAnimPlaying)
        {
            return;
        }
        // Stop still lets this frame draw. InverseLerp clamps t to 1, so the last text is exactly
        // CurNum (a zero AnimTime shows it at once). Rolling 100 to 150 shows 125 at t 0.5.
        if (CurAnimTime > (StartAnimTime + AnimTime))
        {
            Stop();
        }
        var t = AnimTime > 0 ? Mathf.InverseLerp(StartAnimTime, StartAnimTime + AnimTime, CurAnimTime) : 1f;
        // The cast truncates toward zero, so 112.7 shows 112.
        var num = (int)Mathf.Lerp(CurNum + AddNum, CurNum, t);
        if (Text != null)
        {
            Text.text = num.ToString();
        }
        // CurAnimTime is sampled after drawing, so each frame shows the previous frame's time, and
        // the first frame after a set shows the old value.
        CurAnimTime = Time.time;
    }

    void OnDestroy()
    {
        Text = null;
    }

    void Stop()
    {
        IsAnimPlaying = false;
    }       
}
