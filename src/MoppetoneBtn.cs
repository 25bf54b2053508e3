/*
 * Holds the image and text fields that MoppetView fills for one machine button.
 */
using UnityEngine;
using UnityEngine.UI;

//娃娃机按钮显示模块
public class MoppetoneBtn : MonoBehaviour
{
    //娃娃机的图片显示
    public RawImage rawImage;

    public Text wawaNametx;

    public Text BeanNumbertx;

    //娃娃机类型
    public Text wawanumbertx;
}
