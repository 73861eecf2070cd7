using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class UPanelGray : MonoBehaviour
{
    //构造灰度图的贴图
    public static Material imageMat;

    bool _isGray;

    //需要替换成灰度图的组件
    public List<Graphic> _listRend = new List<Graphic>();
    List<Material> _listMat = new List<Material>();

    //需要还原的颜色组件
    public List<KeyValuePair<Graphic, Color>> _listColorRend = new List<KeyValuePair<Graphic, Color>>();


    void OnDestroy()
    {
        _listRend.Clear();
        _listRend = null;
        _listMat.Clear();
        _listMat = null;
        _listColorRend.Clear();
        _listColorRend = null;
    }


    /// <summary>
    /// 根据目标生成UI列表，自动收集其相关图片组件及深度.
    /// </summary>
    /// <param name="_target">Target.</param>
    public virtual void UpdateGraphics(GameObject _target)
    {

        _listRend.Clear();
        _listMat.Clear();
        InitUIList(_target);
        if (_isGray) { _isGray = false; SetGray(true); }
    }

    public void AddGraphic(Graphic rend)
    {
        _listRend.Add(rend);

        rend.material = new Material(rend.material);
        Material _gray = new Material(imageMat);
        _listMat.Add(_gray);

        if (_isGray)
        {
            rend.material.shader = imageMat.shader;
#if UNITY_5 || UNITY_2017
            rend.material.CopyPropertiesFromMaterial(_gray);
#endif

        }
    }
    public void AddGraphic(Graphic rend, Color color)
    {
        KeyValuePair<Graphic, Color> pair = new KeyValuePair<Graphic, Color>(rend, color);
        _listColorRend.Add(pair);

        AddGraphic(rend);
    }

    public int RemoveGraphic(Graphic rend)
    {
        if (_listRend != null && _listRend.Contains(rend))
        {
            int index = _listRend.IndexOf(rend);
            _listRend.Remove(rend);
            _listMat.RemoveAt(index);
            return index;
        }
        return -1;
    }


    //remove the missing image
    public void RemoveMissImg()
    {
        for (int i = 0; i < _listRend.Count; i++)
        {
            if (_listRend[i] == null)
            {
                _listMat.RemoveAt(i);
                _listRend.Remove(_listRend[i]);
                i--;
            }
        }
    }

    public void SetGray(bool isGray)
    {

        if (isGray != _isGray)
        {
            _isGray = isGray;
            int imgCount = _listRend.Count;

            List<Graphic> _removeMissImg = new List<Graphic>();
            for (int i = 0; i < _listRend.Count; i++)
            {
                if (_listRend[i] == null)
                {
                    _removeMissImg.Add(_listRend[i]);
                }
            }

            for (int i = 0; i < _removeMissImg.Count; i++)
            { _listMat.RemoveAt(_listRend.IndexOf(_removeMissImg[i])); _listRend.Remove(_removeMissImg[i]); }




            imgCount = _listRend.Count;
            for (int i = 0; i < imgCount; ++i)
            {
                if (isGray)
                {
                    _listRend[i].material.shader = imageMat.shader;
#if UNITY_5 || UNITY_2017
                    _listRend[i].material.CopyPropertiesFromMaterial(_listMat[i]);
#endif
                }
                else
                {

                    _listRend[i].material.shader = Shader.Find("UI/Default"); ;
                    _listRend[i].material.color = Color.white;
                }
            }

            for (int i = 0; i < _listColorRend.Count; i++)
            {
                if (isGray)
                {
                    _listColorRend[i].Key.color = _listColorRend[i].Value * 0.65f;
                }
                else
                {
                    _listColorRend[i].Key.color = _listColorRend[i].Value;
                }
            }
        }
    }

    public bool isGray
    {
        get { return _isGray; }
        set { SetGray(value); }
    }

    void InitUIList(GameObject _target)
    {
        Graphic[] _uiList = _target.GetComponentsInChildren<Graphic>();
        _listRend.AddRange(_uiList);

        if (null == imageMat)
        {
#if UNITY_EDITOR
            string temppath = "Assets/Res/Shader/UIGrayscale.mat";
            imageMat = UnityEditor.AssetDatabase.LoadAssetAtPath(temppath, typeof(Material)) as Material;
#endif
        }

        int uiCount = _listRend.Count;
        for (int i = 0; i < uiCount; ++i)
        {
            _listRend[i].material = new Material(_listRend[i].material);
            Material _grayMat = new Material(imageMat);
            _listMat.Add(_grayMat);
        }
    }
}
