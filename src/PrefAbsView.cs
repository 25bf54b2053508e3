/*
 * Holds fields showing a caught doll's name, image, price, catch count and machine type.
 */
using UnityEngine;
using UnityEngine.UI;

public class PrefAbsView : MonoBehaviour
{
    //抓到的娃娃的名字
    public Text nametext;

    //抓到的娃娃的图片
    public Image wawaimage;

    //抓到的娃娃的价格
    public Text valuetext;

    //抓到娃娃的总次数
    public Text wawacount;

    //抓到娃娃的娃娃机类型
    public Text WaWaType;
}
