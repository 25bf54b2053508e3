/*
 * Handles the Backstage reply. The addresses it carries are copied into four parallel lists
 * whether or not the call succeeded. On success, a tip is shown for three seconds and a request
 * for the claimed dolls is sent. The handler is attached in OnEnable and detached in OnDisable.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class OrderManager : MonoBehaviour
{
    private static OrderManager m_Instance;
    public List<int> DefeatCount = new List<int>();
    public List<string> NameCount = new List<string>();
    public List<string> PhoneCount = new List<string>();
    public List<string> AdressCount = new List<string>();
    public static OrderManager Instance
    {
        get
        {
            return OrderManager.m_Instance;
        }
    }
    public GameObject OrderImage;
    public Text OrderText;
    private void Awake()
    {
        OrderManager.m_Instance = this;
    }
    void OnEnable()
    {
        MessageManager.Instance.Action_MSG_S2C_Backstage += this.MSG_SendOrder;  
    }
    private void MSG_SendOrder(protobuf.S2C_Backstage OrderMessage)
    {
        int issuccess = OrderMessage.BackstageResult.issuccess;
        string ErrorMessage = OrderMessage.BackstageResult.errormessage;
        List<protobuf.AddressInfo> result = OrderMessage.AddressInfoResult;
        // The lists are cleared first so each reply replaces, rather than appends to, the previous
        // one; entry i in each list comes from the same address.
        DefeatCount.Clear();
        NameCount.Clear();
        PhoneCount.Clear();
        AdressCount.Clear();
        for (int i = 0; i < result.Count; i++)
        {
            DefeatCount.Add(result[i].@default);
            NameCount.Add(result[i].name);
            PhoneCount.Add(result[i].telnumber);
            AdressCount.Add(result[i].address);
        }
        if (issuccess == 1)
        {
            OrderImage.SetActive(true);//打开提示
            OrderText.text = "邮寄成功11111111111111111";
            Debug.LogError("发送邮寄的娃娃");
            // Invoke finds DisAppear by name, so renaming that method silently stops the tip from
            // hiding.
            Invoke("DisAppear", 3);
            MessageManager.Instance.MSG_C2S_SelectAward();//选择已有的地址，传送已经领取的娃娃
        }
        else
        {
            Debug.LogError(ErrorMessage);
        }
    }
    private void DisAppear() {
        OrderImage.SetActive(false);
    }
    void OnDisable()
    {
        MessageManager.Instance.Action_MSG_S2C_Backstage -= this.MSG_SendOrder;
    }


}
