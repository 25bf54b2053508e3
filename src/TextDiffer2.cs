/*
 * Shows the per-grab cost of 20 coins as a hint at Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class TextDiffer2 : MonoBehaviour {
    public Text TextDiffers;
    void Start()
    {
        TextDiffers.text = "　　每次抓取娃娃需<color=#00FF01FF>20金币,</color>点击按钮直接扣除金币开始抓取娃娃。\n";
    }
}
