using UnityEngine;
using UnityEngine.UI;
using SLua;

/// <summary>
/// Types the Text's text out: whenever the text is set, it is shown again from nothing, gaining
/// charsPerSecond characters a second. A rich-text tag appears whole in one step. onFinished is
/// called with no arguments once the whole text shows.
/// </summary>
[CustomLuaClass]
[RequireComponent(typeof(Text))]
public class TypewriterEffect : MonoBehaviour
{
    public float charsPerSecond = 20f;
    public LuaFunction onFinished;

    Text label;
    string fullText;
    string shown;
    int count;
    float elapsed;

    void Awake()
    {
        label = GetComponent<Text>();
    }

    void Update()
    {
        if (label.text != shown)
        {
            // New text from outside: start over.
            fullText = label.text;
            count = 0;
            elapsed = 0f;
        }
        else if (count >= fullText.Length)
        {
            return;
        }
        elapsed += Time.deltaTime;
        while (count < fullText.Length && elapsed >= 1f / charsPerSecond)
        {
            elapsed -= 1f / charsPerSecond;
            int close = fullText[count] == '<' ? fullText.IndexOf('>', count) : -1;
            count = close >= 0 ? close + 1 : count + 1;
        }
        shown = fullText.Substring(0, count);
        label.text = shown;
        if (count >= fullText.Length && onFinished != null)
            onFinished.call();
    }

    public void OnDestroy()
    {
        if (onFinished != null)
            onFinished.Dispose();
        onFinished = null;
    }
}
