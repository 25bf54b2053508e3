/*
 * Handles the server's reply to an exchange request. On success it stores the new xiongbi balance,
 * refreshes the balance label and requests the award list again. In both cases it shows the
 * ExchangeVictory panel with a message, and DisAppeare hides it two seconds later. The handler is
 * subscribed in Start and removed in OnDestroy.
 */
using protobuf;
using UnityEngine;

public class DollExchangeManager : MonoBehaviour {

    private static DollExchangeManager m_Instance;

    public static DollExchangeManager Instance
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
	// Use this for initialization
	void Start () {
        MessageManager.Instance.Action_MSG_S2C_Chargebobby += MSG_DollExcharge;
    }

    void MSG_DollExcharge(S2C_Chargebobby obj)
    {
        int isSuccess = obj.ChargebobbyResult.issuccess;
        string errorMsg = obj.ChargebobbyResult.errormessage;
        if (isSuccess == 1)
        {
            DateManager.XiongBiNum = obj.xiongbi;
            ExchangeInfo.Instance.ExchangeVictory.SetActive(true);
            Message("兑换成功");
            // The award-list reply is the one InquiryManager stores in MopptGet, so the exchanged
            // items show up there.
            MessageManager.Instance.MSG_C2S_SelectAward();
            ExchangeInfo.Instance.BearCoinValue.text = DateManager.XiongBiNum.ToString();

        }
        else
        {
            ExchangeInfo.Instance.ExchangeVictory.SetActive(true);
            Message("熊币不足");
        }
        // This runs after both branches, so the panel closes two seconds after either outcome.
        Invoke("DisAppeare", 2);
    }




    void OnDestroy()
    {
        MessageManager.Instance.Action_MSG_S2C_Chargebobby -= MSG_DollExcharge;
    }

    //显示警告框
    void Message(string WaWaText)
    {
        ExchangeInfo.Instance.ExchangeText.text = WaWaText;

    }

    //警告框消失
    void DisAppeare()
    {
        ExchangeInfo.Instance.ExchangeVictory.SetActive(false);

    }
}
