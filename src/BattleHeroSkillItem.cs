/*
 * Shows a hero name and a skill label chosen by index from a fixed table of eleven strings.
 */
using UnityEngine;
using UnityEngine.UI;

public class BattleHeroSkillItem : MonoBehaviour
{
    public Text nameLabel;
    public Text label;
    public Image head;
    string[] funny = new string[]{
        "白蛇吐芯",
        "亢龙有悔",
        "二龙戏珠",
        "青龙摆尾",
        "黯然销魂掌",
        "万岳朝宗",
        "联动!!!!凌波微步",
        "葵花点穴手",
        "叠翠清青",
        "天马流星拳",
        "圣光女神的宽恕"
    };

    /// <summary>
    /// type must be 0 to 10, or indexing funny throws IndexOutOfRangeException.
    /// </summary>
    public void ShowLabel(string heroName,int type)
    {
        label.text = funny[type];
        nameLabel.text = heroName;
    }
}
