using UnityEngine;
using UnityEngine.UI;
using System;

[RequireComponent(typeof(TText))]
[SLua.CustomLuaClass]
public class TTypeWriterEffect : MonoBehaviour {
    TText lb;
    bool isPlaying;
    string toShowText;
    int index;
    float gap;
    float startTime;
	// Use this for initialization
	void Awake () {
        lb = GetComponent<TText>();
	}
	public void Play(string text,float time)
    {
        lb.text = string.Empty;
        toShowText = text;
        // Update steps index before it checks for a '<', so a text that opens with a tag starts
        // one before it.
        index = text.Length > 0 && text[0] == '<' ? -1 : 0;
        // Seconds per character, so 2 s over 40 characters gives 0.05 (an empty text takes the
        // whole time). Real time is used, so it also runs while timeScale is 0.
        gap = time / Mathf.Max(1, text.Length);
        startTime = Time.realtimeSinceStartup;
        isPlaying = true;
    }

    public Action onFinish;
    public void Stop()
    {
        isPlaying = false;
        UpdateText(toShowText);
        if (onFinish != null)
        {
            onFinish();
        }
    }
	
	// Update is called once per frame
	void Update () {
	    if(isPlaying)
        {
            if(Time.realtimeSinceStartup - startTime < gap)
            {
                return;
            }
            index++;
            if(index >= toShowText.Length)
            {
                Stop();
            }else
            {
                char c = toShowText[index];
                // Jumps past the second '>' after this '<', so a span like <b>hi</b> appears in
                // one step. A '<' without two '>' after it is typed as it is.
                if(c=='<')
                {
                    int begin = toShowText.IndexOf('>', index + 1);
                    int end = toShowText.IndexOf('>',begin+1);
                    if(begin >= 0 && end >= 0) index = end + 1;
                }

                UpdateText(toShowText.Substring(0,index));
            }
            startTime = Time.realtimeSinceStartup;
        }
	}
    void UpdateText(string text)
    {
        lb.text = text;

        //移动文本
        var panel = (RectTransform)transform.parent;
        if(panel!=null){
            float curHeight = lb.preferredHeight;
            var offset = curHeight - panel.sizeDelta.y;
            var self = (RectTransform)transform;
            // When the text outgrows the parent, it is lifted by the overflow plus 5 so the newest
            // line stays in view.
            if(offset > 0){
                var pos = self.anchoredPosition;
                pos.y = offset + 5;
                self.anchoredPosition = pos;
            }else{
                var pos = self.anchoredPosition;
                pos.y = 0;
                self.anchoredPosition = pos;
            }
        }
    }
}
