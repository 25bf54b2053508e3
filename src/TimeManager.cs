/*
 * Counts a 60-second round down once StartManager.Istartgame is true and shows the whole seconds
 * on its own Text. At zero it clamps the time, starts ScrollCircle's WaitAppearEffect, raises
 * isTiming and isTimeGet, and clears IsCanMove.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 时间管理器
/// </summary>
public class TimeManager : MonoBehaviour
{
    public float timeT;   //60秒倒计时
    
    private static TimeManager m_Instance = null;
    public static TimeManager Instance
    {
        get
        {
            return m_Instance;
        }
    }
    private Text text;  //时间显示的文本
    public static bool isTiming;
    public bool IsCanMove = true;   //时间结束玩家不能操作
    public static bool isTimeGet;
    private GameObject hpob;

    void Awake()
    {
        m_Instance = this;  //把类的引用赋值给静态变量
    }
    void Start()
    {
        timeT = 60;
        text = gameObject.GetComponent<Text>();
    }
    void Update()
    {
        
        //进行游戏倒计时
        text.text = ((int)timeT).ToString();     //倒计时的显示
        // The display above truncates, so 59.7 shows as 59; before the start it stays at 60.
        if (StartManager.Istartgame == true)
        {
            isTiming = false;
            timeT -= Time.deltaTime;
            //判断运算
            if (timeT <= 0)
            {
                timeT = 0;
                // Because timeT is held at 0, this branch runs again every frame while Istartgame
                // stays true, starting a new WaitAppearEffect each time.
                StartCoroutine(ScrollCircle.Instance.WaitAppearEffect());
                isTiming = true;
                isTimeGet = true;
                IsCanMove = false;
            }
        }
    }
}
