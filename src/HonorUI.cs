/*
 * Honor panel view that registers itself as Instance in Awake. In Start, it shows the honor value
 * and picks the medal and title sprites by indexing its two lists with the current honor level, so
 * each list needs an entry for that level. These values are read once and not refreshed.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class HonorUI : MonoBehaviour
{
    private static HonorUI m_Instance;
    public Text honorNameTxt;
    public Text honorValueTxt;
    public Image medalimage;
    public Image titleimagehonor;
    public List<Image> honorImagelist = new List<Image>();
    public List<Image> honorNameImagelist = new List<Image>();

    /// <summary>
    /// 地图界面点击左上角荣誉进入荣誉界面实现对象
    /// </summary>
    public static HonorUI Instance
    {
        get
        {
            return m_Instance;
        }
    }
    /// <summary>
    /// 初始化
    /// </summary>
    void Start()
    {
        honorValueTxt.text = DateManager.honorMvalue.ToString();
        medalimage.sprite = honorImagelist[DateManager.honorMlevel].sprite;
        titleimagehonor.sprite = honorNameImagelist[DateManager.honorMlevel].sprite;
    }
    private void Awake()
    {
        m_Instance = this;
    }
}
