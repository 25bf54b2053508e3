/*
 * Singleton that copies the honor level and value from DateManager once, in Start, so later
 * changes there are not reflected here. It also holds six honor title strings.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class HonorManager : MonoBehaviour
{
    private static HonorManager m_Instance;

    //初始化荣誉等级
    public int honerLevel;
    //初始化荣誉经验值
    public int honerValue;
    //荣誉称号
    public List<string> honerName = new List<string>()
    {
        "抓抓小达人",
        "娃娃收割机",
        "小小收藏家",
        "娃娃杀手",
        "娃娃的梦魇",
        "魔术大师"
    };
    public static HonorManager Instance
    {
        get
        {
            return m_Instance;
        }
    }

    /// <summary>
    ///  创建荣誉实例化对象
    /// </summary>
    private void Awake()
    {
        m_Instance = this;
    }

    // Use this for initialization
    void Start()
    {
        honerValue = DateManager.honorMvalue;
        honerLevel = DateManager.honorMlevel;
    }

}
