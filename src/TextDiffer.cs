/*
 * Shows the welcome hint text, with green rich-text highlights, once at Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class TextDiffer : MonoBehaviour
{
    public Text TextDiffers;
    void Start()
    {
        TextDiffers.text = "　　欢迎来到《溜溜抓》的世界，点击选择场景按钮,<color=#00FF01FF>3步</color>即可<color=#00FF01FF>开始游戏</color>哦，请点击<color=#00FF01FF>OK键</color>。\n";
    }
}
