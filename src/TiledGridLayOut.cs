/*
 * Arranges active child RectTransforms into a grid and resizes itself to fit them. Children are
 * grouped in child order into lines of lineCount items. In Horizontal mode each line is a column
 * stacked downward and columns advance to the right. In Vertical mode each line is a row laid left
 * to right and rows advance downward. The per-line helpers place the items and return the line's
 * extent, while the outer pass sums line sizes along one axis and takes the largest extent on the
 * other. Reposition runs both calculate methods, but only the one matching direction does work; it
 * is triggered by enable, start, child changes and reparenting.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

[ExecuteInEditMode]
[DisallowMultipleComponent]
/// <summary>
/// used to align child items in width or height. automatically calculate the width or height 
/// </summary>
public class TiledGridLayOut : UIBehaviour, ILayoutElement, ILayoutGroup, ILayoutController
{

    /// <summary>
    /// Horizontal grows the grid to the right with one column per line; Vertical grows it downward
    /// with one row per line.
    /// </summary>
    public enum TileDirection//Tile的排序方向
    {
        Horizontal,
        Vertical
    }

    /// <summary>
    /// the space between items
    /// </summary>
    public Vector2 offset; // the space between items
    /// <summary>
    /// padding inside the border
    /// </summary>
    public RectOffset padding;//tile的填充
    /// <summary>
    /// the number of items in one line.
    /// </summary>
    public int lineCount = 1; // the number of items in one line.

    /// <summary>
    /// 横向还是纵向布局
    /// </summary>
    public TileDirection direction;//Tile的排序方向

    /// <summary>
    /// During a pass these hold the running inset of the next line, which the per-line helpers read
    /// as that line's start. Afterwards they hold the final size.
    /// </summary>
    private float newHeight; //compute height
    private float newWidth; //compute width

    [Tooltip("是否使单行item保持在一条线上")]
    public bool bKeepLine = true;
    [Tooltip("是否根据子物体的size设置本物体宽")]
    public bool bSetWithChildWidth = true;
    [Tooltip("是否根据子物体的size设置本物体高")]
    public bool bSetWithChildHeight = true;

#pragma warning disable 0109
    /// <summary>
    /// Size computed by the last pass that did work; zero until a pass has run.
    /// </summary>
    new public float height
#pragma warning restore 0109
    {
        get
        {
            return newHeight;
        }
    }


#pragma warning disable 0109
    new public float width
#pragma warning restore 0109
    {
        get
        {
            return newWidth;
        }
    }

    /// <summary>
    /// A value of -1 tells the Unity layout system this element has no flexible size. The preferred
    /// values are filled in by the calculate methods when the matching bSetWithChild flag is on.
    /// </summary>
    private float _flexibleHeight = -1;
    private float _flexibleWidth = -1;
    private int _layoutPriority = 1;
    private float _minHeight;
    private float _minWidth;
    private float _preferredHeight;
    private float _preferredWidth;

    /// <summary>
    /// Gets or sets the <see cref="T:TiledGridLayOut"/> flexible height.
    /// </summary>
    public float flexibleHeight
    {
        get
        {
            return _flexibleHeight;
        }
        private set
        {
            _flexibleHeight = value;
        }

    }
    /// <summary>
    /// Gets the width of the flexible.
    /// </summary>
    /// <value>The width of the flexible.</value>
    public float flexibleWidth
    {
        get
        {
            return _flexibleWidth;
        }
        private set
        {
            _flexibleWidth = value;
        }
    }
    /// <summary>
    /// Gets the layout priority.
    /// </summary>
    /// <value>The layout priority.</value>
    public int layoutPriority
    {
        get
        {
            return _layoutPriority;
        }
        private set
        {
            _layoutPriority = value;
        }
    }
    /// <summary>
    /// Gets the min height.
    /// </summary>
    /// <value>The min height.</value>
    public float minHeight
    {
        get
        {
            return _minHeight;
        }
        private set
        {
            _minHeight = value;
        }

    }
    /// <summary>
    /// Gets the min width.
    /// </summary>
    /// <value>The min width.</value>
    public float minWidth
    {
        get
        {
            return _minWidth;
        }
        private set
        {
            _minWidth = value;
        }
    }
    /// <summary>
    /// Gets the height of the preferred.
    /// </summary>
    /// <value>The height of the preferred.</value>
    public float preferredHeight
    {
        get
        {
            return _preferredHeight;
        }
        private set
        {
            _preferredHeight = value;
        }

    }
    /// <summary>
    /// Gets the width of the preferred.
    /// </summary>
    /// <value>The width of the preferred.</value>
    public float preferredWidth
    {
        get
        {
            return _preferredWidth;
        }
        private set
        {
            _preferredWidth = value;
        }
    }
    #region ILayoutGroup interface

    /// <summary>
    /// Calculates the horizontals this instance.
    /// </summary>
    /// <returns>The horizontal.</returns>
    public void SetLayoutHorizontal()
    {
    }

    /// <summary>
    /// Calculates the vertical.
    /// </summary>
    /// <returns>The vertical.</returns>
    public void SetLayoutVertical()
    {
    }
    #endregion

    #region ILayoutElement interface

    /// <summary>
    /// Lays children out in columns of lineCount, left to right. Example with padding 5, offset.x
    /// 10 and columns 100 and 80 wide: newWidth goes 5, 115, 205, and the closing step gives 205 +
    /// 5 - 10 = 200.
    /// </summary>
    public virtual void CalculateLayoutInputHorizontal()
    {
        if (direction == TileDirection.Vertical) return;

        BetterList<RectTransform> lines = new BetterList<RectTransform>();
        BetterList<float> othersMaxHeight = new BetterList<float>();
        newWidth = padding.left;
        RectTransform trans;


        // maxIndex is the position of the widest child within the current line. It is captured
        // before Add, so it equals that child's index in lines; the strict comparison keeps the
        // first of several equal widths.
        int maxIndex = 0;
        float width = 0;
        for (int i = 0, max = transform.childCount; i < max; i++)
        {
            trans = transform.GetChild(i) as RectTransform;
            if (null != trans && trans.gameObject.activeSelf)
            {
                float sTemp = trans.rect.width;
                if (width < sTemp)
                {
                    maxIndex = lines.size;
                    width = sTemp;
                }
                lines.Add(trans);//it keeps a list.  //保存一行
                // A line closes when it holds lineCount items or the last child index is reached.
                if (lines.size >= lineCount || (i + 1 >= max))//有限循环方式
                {
                    // Places this column at the current newWidth inset and returns its full
                    // height, padding included.
                    float tempH = SetListVertical(lines, maxIndex);
                    othersMaxHeight.Add(tempH);
                    // Advances by the widest child plus spacing; the spacing after the last column
                    // is removed once the loop ends.
                    newWidth += width + offset.x;
                    width = 0;
                    maxIndex = 0;
                    lines.Clear();
                }
            }
        }

        //把不满lineCount的剩余物体也计算了
        if (lines.size > 0)
        {
            // Reached when the last children are inactive, so the final partial line never met the
            // closing test inside the loop.
            float tempH = SetListVertical(lines, maxIndex);
            othersMaxHeight.Add(tempH);
            newWidth += width + offset.x;
            width = 0;
            maxIndex = 0;
            lines.Clear();
        }
        // Grid height is the tallest column.
        newHeight = 0;
        for (int i = 0, max = othersMaxHeight.size; i < max; i++)
        {
            if (newHeight < othersMaxHeight[i])
            {
                newHeight = othersMaxHeight[i];
            }
        }
        // Adds the right padding and cancels the spacing added after the last column.
        newWidth += padding.right - offset.x;
        // Resizing the own rect and publishing the preferred value lets a parent layout read the
        // new size.
        if (bSetWithChildWidth)
        {
            (transform as RectTransform).SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, newWidth);
            preferredWidth = newWidth;
        }
        if (bSetWithChildHeight)
        {
            (transform as RectTransform).SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, newHeight);
            preferredHeight = newHeight;
        }

    }

    /// <summary>
    /// Mirror of the horizontal pass: rows of lineCount children stacked top to bottom, with
    /// newHeight as the running top inset and the grid width taken from the widest row.
    /// </summary>
    public void CalculateLayoutInputVertical()
    {
        if (direction == TileDirection.Horizontal) return;

        BetterList<RectTransform> lines = new BetterList<RectTransform>();
        BetterList<float> othersMaxWidth = new BetterList<float>();
        newHeight = padding.top;
        RectTransform trans;

        int maxIndex = 0;
        float height = 0;
        for (int i = 0, max = transform.childCount; i < max; i++)
        {
            trans = transform.GetChild(i) as RectTransform;
            if (null != trans && trans.gameObject.activeSelf)
            {
                float sTemp = trans.rect.height;
                if (height < sTemp)
                {
                    maxIndex = lines.size;
                    height = sTemp;
                }
                lines.Add(trans);//it keeps a list.  //保存一行
                if (lines.size >= lineCount || (i + 1 >= max))//有限循环方式
                {
                    float tempW = SetListHorizontal(lines, maxIndex);
                    othersMaxWidth.Add(tempW);
                    newHeight += height + offset.y;
                    height = 0;
                    maxIndex = 0;
                    lines.Clear();
                }
            }
        }

        //把不满lineCount的剩余物体也计算了
        if (lines.size > 0)
        {
            // Closes a partial last row whose remaining children were inactive.
            float tempW = SetListHorizontal(lines, maxIndex);
            othersMaxWidth.Add(tempW);
            newHeight += height + offset.y;
            height = 0;
            maxIndex = 0;
            lines.Clear();
        }
        newWidth = 0;
        for (int i = 0, max = othersMaxWidth.size; i < max; i++)
        {
            if (newWidth < othersMaxWidth[i])
            {
                newWidth = othersMaxWidth[i];
            }
        }
        // Adds the bottom padding and drops the spacing after the last row.
        newHeight += padding.bottom - offset.y;
        if (bSetWithChildHeight)
        {
            (transform as RectTransform).SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, newHeight);
            preferredHeight = newHeight;
        }
        if (bSetWithChildWidth)
        {
            (transform as RectTransform).SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, newWidth);
            preferredWidth = newWidth;
        }
    }

    /// <summary>
    /// set a line items and return line's height.
    /// </summary>
    /// <param name="list"></param>
    /// <param name="maxIndex"></param>
    private float SetListVertical(BetterList<RectTransform> list, int maxIndex)
    {
        // Keeps maxIndex inside the list before it is used as an index.
        if (maxIndex >= list.size)
        {
            maxIndex = 0;
        }

        // The widest item is placed first at the column's left inset, and its resulting x becomes
        // the shared x for the whole column.
        list[maxIndex].SetInsetAndSizeFromParentEdge(RectTransform.Edge.Left, newWidth, list[maxIndex].rect.width);
        float lineX = list[maxIndex].localPosition.x;//一行同水位。
        float py = padding.top;
        for (int j = 0, maxJ = list.size; j < maxJ; j++)
        {
            // Each item is stacked down from the top padding and keeps its own height.
            list[j].SetInsetAndSizeFromParentEdge(RectTransform.Edge.Top, py, list[j].rect.height);//set line
            // With bKeepLine every item takes the widest item's x, so their pivots line up.
            // Otherwise each item is inset from the left edge at the column start.
            if (bKeepLine)
            {
                Vector3 pos = list[j].localPosition;
                pos.x = lineX;
                list[j].localPosition = pos;
            }
            else
            {
                list[j].SetInsetAndSizeFromParentEdge(RectTransform.Edge.Left, newWidth, list[j].rect.width);
            }
            py += list[j].rect.height + offset.y;
        }

        // The result is top padding, item heights, spacing between items and bottom padding.
        // Example: padding 5, offset.y 10 and items 40 and 30 give py 5, 55, 95, then 95 + 5 - 10
        // = 90.
        py += padding.bottom - offset.y;
        return py;
    }


    /// <summary>
    ///set a line items and return line's width
    /// </summary>
    /// <param name="list"></param>
    /// <param name="maxIndex"></param>
    private float SetListHorizontal(BetterList<RectTransform> list, int maxIndex)
    {
        if (maxIndex >= list.size)
        {
            maxIndex = 0;
        }

        // Mirror of SetListVertical: the tallest item is placed at the current newHeight inset,
        // and its y becomes the row's shared y.
        list[maxIndex].SetInsetAndSizeFromParentEdge(RectTransform.Edge.Top, newHeight, list[maxIndex].rect.height);
        float lineY = list[maxIndex].localPosition.y;//一行同水位。
        float pw = padding.left;
        for (int j = 0, maxJ = list.size; j < maxJ; j++)
        {
            list[j].SetInsetAndSizeFromParentEdge(RectTransform.Edge.Left, pw, list[j].rect.width);//set line
            if (bKeepLine)
            {
                Vector3 pos = list[j].localPosition;
                pos.y = lineY;
                list[j].localPosition = pos;
            }
            else
            {
                list[j].SetInsetAndSizeFromParentEdge(RectTransform.Edge.Top, newHeight, list[j].rect.height);
            }
            pw += list[j].rect.width + offset.x;
        }
        // Adds the right padding and removes the spacing after the last item to give the row
        // width.
        pw += padding.right - offset.x;
        return pw;
    }
    #endregion

    #region Behaviour


    protected override void Awake()
    {
        if (null == padding)
        {
            // A missing padding falls back to 5 on every side, the same margins TileScrollTable
            // sets when it adds this component.
            padding = new RectOffset(5, 5, 5, 5);
        }

        // A lineCount below 1 is raised to 1.
        if (lineCount < 1)
        {
            lineCount = 1;
        }
    }

    protected override void Start()
    {
        base.Start();
        Reposition();
    }

    /// <summary>
    /// Recomputes the layout when the parent is about to change.
    /// </summary>
    protected override void OnBeforeTransformParentChanged()
    {
        Reposition();
    }

    /// <summary>
    /// reset layout't.
    /// </summary>
    /// 
    public virtual void Reposition()
    {
        // Both passes run, and the one that does not match direction returns at once.
        CalculateLayoutInputHorizontal();
        CalculateLayoutInputVertical();
    }

#pragma warning disable 109
    /// <summary>
    /// Rearranges the grid when the list of children changes.
    /// </summary>
    new void OnTransformChildrenChanged()
#pragma warning restore 109
    {
        Reposition();
    }

    /// <summary>
    /// Rearranges the grid whenever the component is enabled, in edit mode too.
    /// </summary>
    void OnEnable()
    {
        Reposition();
    }


    #endregion
}
