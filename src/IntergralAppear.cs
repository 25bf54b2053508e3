/*
 * Mirrors the shared XiongBiNum and bean values into two texts, once in Start and again every
 * frame in Update. It can also spawn an activity panel when the DateManager and Player flags
 * allow.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using protobuf;

public class IntergralAppear : MonoBehaviour {
    public Text MainIntealText;
    public Text MainBeanText;
    int detalViewLevel;
    private static IntergralAppear m_Instance;

    public static IntergralAppear Instance { get { return m_Instance; } }
    public bool isTipActivityP = true;
    // Use this for initialization
    void Start()
    {
        MainIntegral();
    }

    private void Update()
    {
        MainIntealText.text = DateManager.XiongBiNum.ToString();
        MainBeanText.text = DateManager.bean.ToString();
    }

    void Awake ()
    {
        m_Instance = this;
    }
    /// <summary>
    /// 属性变化
    /// </summary>
    public void MainIntegral()
    {
        MainBeanText.text = DateManager.bean.ToString();
        MainIntealText.text = DateManager.XiongBiNum.ToString();
        // detalViewLevel is a snapshot of honorMlevel, taken only when this method runs.
        detalViewLevel = DateManager.honorMlevel;
    }
    //活动弹出
    public void MakeActivityP()
    {
        // Spawns PanelAll[1] only when IsActivityP is 2, isTipActivityP is set and
        // IsNetGetActivity is false; passing false keeps the panel's local layout under UIParent.
        if (DateManager.Instance.IsActivityP == 2 && isTipActivityP && Player.IsNetGetActivity == false)
        {
            GameObject ConformPanle = Instantiate(PanelAllManager.Instance.PanelAll[1]);
            ConformPanle.transform.SetParent(Tools.UIParent, false);
        }
    }
}
