/*
 * Shows the three scene names as a green-highlighted hint when the component starts.
 */
using UnityEngine;
using UnityEngine.UI;

public class TextDiffer1 : MonoBehaviour
{
    public Text TextDiffers;
    void Start()
    {
        TextDiffers.text = "　　溜溜抓拥有3个场景,分别是<color=#00FF01FF>普通抓娃娃,</color><color=#00FF01FF>海底世界,</color><color=#00FF01FF>城堡之夜,</color>请点击<color=#00FF01FF>OK键</color>开始游戏。\n";
    }
}
