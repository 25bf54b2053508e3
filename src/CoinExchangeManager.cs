/*
 * Applies the server's coin-exchange reply to the shared DateManager balances. The handler is
 * attached to MessageManager's exchange event while this component is enabled and removed when it
 * is disabled, so each enable adds exactly one subscription. Instance points at whichever copy ran
 * Awake last.
 */
using protobuf;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using UnityEngine.EventSystems;

public class CoinExchangeManager : MonoBehaviour
{
    private static CoinExchangeManager m_Instance;
    public static CoinExchangeManager Instance { get { return m_Instance; } }
    private void Awake()
    {
        m_Instance = this;
    }
    // Use this for initialization
    void OnEnable()
    {
        MessageManager.Instance.Action_MSG_S2C_Exchange += GoldCoinExchange;
    }


    //兑换 
    void GoldCoinExchange(S2C_Exchange CExcahange)
    {
        int issuccess = CExcahange.ExchangeResult.issuccess;
        string errormessage = CExcahange.ExchangeResult.errormessage;
        // Only a result of 1 counts as success; any other value leaves both balances untouched.
        if (issuccess == 1)
        {
            DateManager.bean = CExcahange.money;
            Debug.LogError(DateManager.bean);
            DateManager.Jewel = CExcahange.jewel;
            Debug.LogError(DateManager.Jewel);
        }
        else
        {
            Debug.LogError("金币兑换失败");
        }

    }

    private void OnDisable()
    {
        MessageManager.Instance.Action_MSG_S2C_Exchange -= GoldCoinExchange;
    }

    void CoinExchangeDisAppear()
    {

    }


}
