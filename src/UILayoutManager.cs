/*
 * Acts as the shared layout switcher. SetGroup activates one group's objects and deactivates every
 * other entry in allObjects. The special background is shown with SetBg. HideBg clears it only
 * when passed the texture currently shown, so one view cannot hide another's background. The title
 * is set from a key through the Lua lookup or cleared.
 */
using UnityEngine;
using UnityEngine.UI;
[ExecuteInEditMode]
public class UILayoutManager : MonoBehaviour {

	[System.Serializable]
	public class GroupItem
	{
		public GameObject[] showObjs;
	}

	public GameObject[] allObjects;

	public GroupItem[] groups;

	public Text title;

	public TRawImage rimgSpecialBG;


	static UILayoutManager _instance;
	public static UILayoutManager Instance
	{
		get { return _instance; }
	}
	void Awake()
	{
		// The last instance to run Awake becomes Instance, and everything starts hidden before any
		// view picks a group.
		_instance = this;
		HideAll();
	}
    void OnDisable()
    {
        if (null != rimgSpecialBG)
            HideBg(rimgSpecialBG.texture);
    }
    public void HideAll()
	{
		for (int i = 0, n = allObjects.Length; i < n; i++) {
			allObjects[i].SetActive(false);
		}
	}
	public void SetGroup (int index)
	{
		if (0 > index || index >= groups.Length) {
			Debug.LogError ("Please set right index of layout!");
			return;
		}
		// Shown objects are collected so the second pass skips them. An object in showObjs but
		// missing from allObjects is activated and never hidden by later calls.
		BetterList<GameObject> objs = new BetterList<GameObject>();
		GameObject[] showObjs = groups [index].showObjs;
		for (int i = 0; i < showObjs.Length; i++) {
			showObjs [i].SetActive (true);
			objs.Add (showObjs [i]);
		}
		for (int j = 0, n = allObjects.Length; j < n; j++) {
			if (!objs.Contains (allObjects [j])) {
				allObjects [j].SetActive (false);
			}
		}
	}

	public void HideBg(Texture _bg)
	{
		if (null != rimgSpecialBG && _bg == rimgSpecialBG.texture)
		{
			rimgSpecialBG.texture = null;
			rimgSpecialBG.gameObject.SetActive(false);
			// The alpha is zeroed so that a later SetBg either plays the animation or sets it back
			// to 1.
			rimgSpecialBG.GetComponent<CanvasGroup>().alpha = 0;
		}
	}
	public void SetBg(Texture bg)
	{
		if (null != rimgSpecialBG)
        {
			// This is computed before the texture is replaced. The AlphaAnimation plays only when
			// the texture changes in play mode; otherwise alpha is set straight to 1.
			bool isNeedAnimation = (rimgSpecialBG.texture != bg && Application.isPlaying);
			rimgSpecialBG.texture = bg;
			if (null != bg) {
				if(!rimgSpecialBG.gameObject.activeSelf)
					rimgSpecialBG.gameObject.SetActive(true);
				rimgSpecialBG.gameObject.SetActive(true);
				if (isNeedAnimation) {
					AlphaAnimation anim = rimgSpecialBG.GetComponent<AlphaAnimation>();
					anim.Play(0);
				} else {
					rimgSpecialBG.GetComponent<CanvasGroup>().alpha = 1;
				}
			} else {
				// A null bg hides the background: the texture was just set to null, so HideBg's
				// match holds.
				HideBg(bg);
			}
		}
	}

	public void SetTitleName(string key)
	{
		if (string.IsNullOrEmpty(key))
			return;
		if (null != title)
        {
            // Without the Lua lookup, the raw key is shown as the title.
            if(null != Localization.fnGetvalue)
                title.text = (string)Localization.fnGetvalue.call(key);
            else
                title.text = key;
        }
    }
	public void ClearTitleUIName()
	{
		if (null != title)
			title.text = string.Empty;
	}
}
