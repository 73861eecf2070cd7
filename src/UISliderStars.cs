/*
 * Shows a rating as a row of star objects, each a ReferGameObjects holding a front image, a fill
 * image and an optional ScaleAnimation. SetStarCount first rebuilds the list to the requested
 * length from starTemplate, then clamps curStar to that count and calls Refresh. Refresh turns on
 * the front images for indices 0 through the whole part of curStar and sets the fill of the star
 * at that index to the fractional part, or flashes that star when autoFlash is set.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using Hugula;
using SLua;

[CustomLuaClass]
public class UISliderStars : MonoBehaviour 
{
    public GameObject starTemplate;
    public List<ReferGameObjects> starList;
    public int starCount;

    public float curStar = 0;

    public bool autoFlash = false;

    void Awake()
    {
        if (starTemplate != null)
        {
            // Hidden so the template itself never shows as a star; clones are also created
            // inactive.
            starTemplate.SetActive(false);
        }
    }


    void OnDestroy()
    {
        if (starList != null)
        {
            for (int i = 0; i < starList.Count; i++)
            {
                if(starList[i] != null)
                    starList[i].Destroy();

                if(starList[i] != null)
                    UnityEngine.Object.Destroy(starList[i].gameObject);
            }

            starList.Clear();
        }

        if (starTemplate != null)
            UnityEngine.Object.Destroy(starTemplate);

        starTemplate = null;
    }


    public void SetStarCount(float fCurStar, int nStarCount)
    {
        RefreshStars(nStarCount);
        curStar = Mathf.Clamp(fCurStar, 0, starCount);
        Refresh();
    }

    void SetStarProgress(int nStarIndex, float fProgress)
    {
        if (nStarIndex < 0 || nStarIndex >= starCount)
            return;


        // The entry at position 1 of the star's references is the object whose Image fill shows
        // partial progress.
        GameObject go = starList[nStarIndex].Get(1) as GameObject;
        if (go != null)
        {
            UnityEngine.UI.Image img = go.GetComponent<UnityEngine.UI.Image>();
            img.fillAmount = fProgress;
        }
    }

    public void Refresh()
    {
        //刷新星星
        if (starList == null)
            return;

        // Example: curStar 2.4 gives nIntStar 2 and fFloatStar 0.4, so stars 0 to 2 get their
        // front image and star 2's fill is 0.4.
        int nIntStar = Mathf.FloorToInt(curStar);
        float fFloatStar = curStar - nIntStar;

        for (int i = 0; i < starList.Count; i++)
        {
            starList[i].gameObject.SetActive(i < starCount);
            GameObject go = starList[i].Get("img_start_front") as GameObject;

            UnityEngine.Object anim = starList[i].Get("anim");
            if (anim != null)
                (anim as ScaleAnimation).Stop();

            if (go != null)
                go.SetActive(i <= nIntStar);
        }

        // With autoFlash, a partial star is drawn full and its animation plays; the index check
        // stops a whole curStar equal to the list length from indexing past the end.
        if (autoFlash && nIntStar < starList.Count && fFloatStar > 0)
        {
            fFloatStar = 1;
            (starList[nIntStar].Get("img_start_front") as GameObject).SetActive(true);
            UnityEngine.Object anim = starList[nIntStar].Get("anim");
            if (anim != null)
                (anim as ScaleAnimation).Play();
        }

        SetStarProgress(nIntStar, fFloatStar);
    }

    void RefreshStars(int nStarCount)
    {
        // Null entries are dropped first so starCount counts real stars; SetStarProgress checks
        // against starCount, which is why it is set before every remaining star's fill is reset to
        // 1.
        starList.RemoveAll(rItem => rItem == null);

        starCount = starList.Count;

        for (int i = 0; i < starList.Count; i++)
            SetStarProgress(i, 1);

        if (nStarCount == starCount)
            return;

        if (nStarCount > starCount)
        {
            for (int i = starCount; i < nStarCount; i++)
                starList.Add(CreateOne(i));
        }
        else
        {
            // Removed from back to front so the indices of the entries still to visit do not
            // shift.
            for (int i = starCount - 1; i >= nStarCount; i--)
            {
                if (starList[i] != null)
                    starList[i].Destroy();

                UnityEngine.Object.DestroyImmediate(starList[i].gameObject);
                starList.RemoveAt(i);
            }
        }

        starCount = nStarCount;
    }

    ReferGameObjects CreateOne(int nIndex)
    {
        GameObject rGameObject = GameObject.Instantiate(starTemplate);
        rGameObject.transform.SetParent(transform);
        // SetParent keeps the world transform by default, so z and scale are reset to sit flat in
        // this object's local space.
        rGameObject.transform.localPosition = new Vector3(rGameObject.transform.localPosition.x, rGameObject.transform.localPosition.y, 0);
        rGameObject.transform.localScale = Vector3.one;
        rGameObject.name = "star_" + nIndex;
        rGameObject.SetActive(false);
        return rGameObject.GetComponent<ReferGameObjects>();
    }
}
