/*
 * Builds the coin-exchange panel and keeps its coin balance on screen. Start fills WaWacontent
 * with 16 rows made from the ExchangeInfoItem prefab, each taking its name, image, cost and index
 * from GameInfo and DateManager tables. Update copies DateManager.XiongBiNum into BearCoinValue
 * every frame. The button handlers close the panel, and one of them also opens the prize list
 * panel and requests its data.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

//获取兑换界面中物品信息，以及选择信息
public class ExchangeInfo : MonoBehaviour
{
    public Transform WaWacontent;
    public Text BearCoinValue;
    public GameObject ExchangeVictory;
    public Text ExchangeText;
    private static ExchangeInfo m_Instance;
    private ExchangeInfoItem exchangeInfoItem;
    public List<Image> ExhibitionList = new List<Image>();
    public static ExchangeInfo Instance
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

    void Start()
    {
        GetMoppetList();//获取所有娃娃的种类
        UndateBearCoin();
    }
    public void GetMoppetList()
    {
        GameObject itemPrefab = Resources.Load<GameObject>("Prefab/ExchangeInfoItem");
        // Loops a fixed 16 times, so GameInfo.wawaName, GameInfo.ChargeMoney and EmailAwardImage
        // each need at least 16 entries.
        for (int i = 0; i < 16; i++)
        {
            GameObject exchange = Instantiate(itemPrefab);
            exchange.transform.SetParent(WaWacontent, false);
            exchangeInfoItem = exchange.GetComponent<ExchangeInfoItem>();
            exchangeInfoItem.WaWaName.text = GameInfo.wawaName[i];
            exchangeInfoItem.WaWa.sprite = DateManager.Instance.EmailAwardImage[i];
            exchangeInfoItem.BearValueText.text = GameInfo.ChargeMoney[i].ToString();
            // Each row keeps its index as text in WAWAID; row 3, for example, holds "3".
            exchangeInfoItem.WAWAID.text = i.ToString();
        }
    }
    public void ExchangeWawABack()   //退出兑换界面
    {
        Destroy(this.gameObject);
        AudioManager.Instance.GetAudioClip("Exit", AudioManager.audioSouce);
    }
    void Update()
    {
        BearCoinValue.text = DateManager.XiongBiNum.ToString();
    }
    public void HUOQUXIONGBI()
    {
        AudioManager.Instance.GetAudioClip("Enter", AudioManager.audioSouce);
        Debug.LogError("获取熊币途径");
    }
    public void EnterAwardPanelClick()//进入奖品界面
    {
        // Destroy takes effect at the end of the frame, so the panel creation, request and sound
        // below still run.
        Destroy(this.gameObject);
        Tools.CreatUIPanel(PanelType.MoppetListPanel);
        MessageManager.Instance.MSG_C2S_SelectAward();
        GetAward.Instance.GetMoppetListFromSQL();
        AudioManager.Instance.GetAudioClip("Enter", AudioManager.audioSouce);
    }
    public void UndateBearCoin()
    {
        BearCoinValue.text = DateManager.XiongBiNum.ToString();
    }
}
