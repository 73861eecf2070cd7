/*
 * Each frame, in edit mode as well, this RectTransform's width is set to the child's width times
 * its X scale plus offsetWidth, with minWidth as the floor. The height is read first and written
 * back after the width change.
 */
using UnityEngine;

namespace Assets.PeldaVex.Scripts.UILayout
{
    [ExecuteInEditMode]
    public class UISyncChildWidth : MonoBehaviour
    {
        public RectTransform childNode;
        public int offsetWidth;
        public int minWidth;

        private RectTransform mMainNode;

        void Awake()
        {
            mMainNode = GetComponent<RectTransform>();
            Update();
        }

        void Update()
        {
            if (childNode == null || mMainNode == null)
            {
                return;
            }

            float _h = mMainNode.rect.height;
            // The cast truncates toward zero. For example, a child 100 wide at scale 1.5 with
            // offsetWidth 20 gives 170, which is then raised to minWidth if minWidth is larger.
            int _w = (int)(childNode.rect.width * childNode.localScale.x + offsetWidth);
            if (_w < minWidth)
            {
                _w = minWidth;
            }

            mMainNode.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, _w);
            mMainNode.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, _h);
        }
    }
}
