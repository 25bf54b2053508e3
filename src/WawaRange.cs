/*
 * Keeps per-doll catch counts in GameInfo and a shared bonus. The bonus is added to each doll's
 * base range, which MainView uses as the upper bound of its random roll.
 */
using UnityEngine;

/// <summary>
/// 娃娃概率控制脚本
/// </summary>
public class WawaRange : MonoBehaviour
{
    private static WawaRange m_Instance;

    /// <summary>
    /// 保底累计概率
    /// </summary>
    private int dijinrange;

    public static WawaRange Instance
    {
        get
        {
            return m_Instance;
        }
    }

    void Awake()
    {
        m_Instance = this;
    }

    public int FirstCatchWawaRange(int waID)
    {
        return GameInfo.wawaRangeInitlist[waID] + dijinrange;
    }


    //保底
    /// <summary>
    /// 记录当前抓到的娃娃的次数
    /// </summary>
    /// <param name="waID"></param>
    /// <returns></returns>
    public int RecordCatchWawaNum(int waID)
    {
        GameInfo.wawaCurrentJushulist[waID]++;
        return GameInfo.wawaCurrentJushulist[waID];
    }


    /// <summary>
    /// 抓取娃娃保底概率控制
    /// </summary>
    /// <param name="waID">不同娃娃的id</param>
    public float HaveCatchWawaRange(int waID)
    {
        // Example: a base of 10 and a count of 3 add 7, so the next FirstCatchWawaRange returns 17
        // for that doll. The bonus keeps adding across calls and across all doll IDs.
        dijinrange += GameInfo.wawaRangeInitlist[waID] - GameInfo.wawaCurrentJushulist[waID];
        return dijinrange;
    }
}
