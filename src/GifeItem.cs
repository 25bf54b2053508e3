/*
 * Holds UI references for one doll list entry: name, number and image.
 */
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// 获取娃娃名称和编号。
/// </summary>
public class GifeItem : MonoBehaviour
{
    public Text InputName;
    public Text InputWaWaNumber;
    public Image WaWaImage;

}
