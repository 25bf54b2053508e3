/*
 * Keeps the player's coin total in DateManager.XiongBiNum in step with two server replies: a
 * successful award adds its amount, and a successful charge replaces the total with the figure the
 * server sends. Handlers are attached in OnEnable and detached in OnDisable, so replies arriving
 * while the component is disabled are not applied.
 */
using UnityEngine;
using protobuf;

/// <summary>
/// 抓到的所有娃娃消息发送
/// </summary>
public class AwardManager : MonoBehaviour
{
    private static AwardManager m_Instance;

    public static AwardManager Instance
    {
        get
        {
            return m_Instance;
        }
    }
    /// <summary>
    /// Amount from the latest successful award only, not a running total.
    /// </summary>
    public static int XiongBi;

    private void Awake()
    {
        m_Instance = this;
    }

    private void OnEnable()
    {
        MessageManager.Instance.Action_MSG_S2C_Award += this.S2C_GetAward;
        MessageManager.Instance.Action_MSG_S2C_Chargebobby += this.S2C_CHARGEBODY;
    }

    private void S2C_CHARGEBODY(S2C_Chargebobby Bobyobj)
    {
        int issuccess = Bobyobj.ChargebobbyResult.issuccess;
        string ErrorMessage = Bobyobj.ChargebobbyResult.errormessage;
        if (issuccess == 1)
        {
            DateManager.XiongBiNum = Bobyobj.xiongbi;
        }
    }

    private void S2C_GetAward(S2C_Award objs)
    {
        int issuccess = objs.AwardResult.issuccess;
        string ErrorMessage = objs.AwardResult.errormessage;
        if (issuccess == 1)
        {
            XiongBi = objs.xiongbi;
            // Adds rather than assigns: a total of 100 and an award of 20 give 120.
            DateManager.XiongBiNum += XiongBi;
            Debug.LogError("获取熊币数量" + objs.xiongbi);
        }
        else
        {
            Debug.LogError("发生错误" + ErrorMessage);
        }
    }
    private void OnDisable()
    {
        MessageManager.Instance.Action_MSG_S2C_Award -= this.S2C_GetAward;
        MessageManager.Instance.Action_MSG_S2C_Chargebobby -= this.S2C_CHARGEBODY;
    }

    public void CoinDisappear() {
        StoreInfo.Instance.CoinExchangeImage.SetActive(false);
    }
}
