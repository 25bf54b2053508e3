/*
 * Caches the result of an address query. Each reply clears five lists and refills them from the
 * reply's addresses, one field per list, so index i in every list describes the same address, and
 * SqlRequest keeps the count. GreatAdressItem builds its rows from these lists and then clears
 * them, and WriteAdsView checks ORAdressCount before saving a new address.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 获取地址的数据传到Instance中的list
/// </summary>
public class Ordermanagement : MonoBehaviour {
    private static Ordermanagement m_Instance;
    public List<string> ORNameCount = new List<string>();
    public List<string> ORPhoneCount = new List<string>();
    public List<string> ORAdressCount = new List<string>();
    public List<int> ORDefeatCount = new List<int>();
    public List<int> AdressId = new List<int>();
    public static Ordermanagement Instance
    {
        get
        {
            return Ordermanagement.m_Instance;
        }
    }

    /// <summary>
    /// Number of addresses in the last reply; unlike the lists, it is not reset when
    /// GreatAdressItem clears them.
    /// </summary>
    public int SqlRequest { get; set; }

    private void Awake()
    {
        Ordermanagement.m_Instance = this;
    }
    void OnEnable()
    {
        MessageManager.Instance.Action_MSG_S2C_QueryAddress += this.OrderManggs;
        
    }
    private void OrderManggs(protobuf.S2C_QueryAddress dingdanguanli)
    {
        int issuccess = dingdanguanli.QueryAddressResult.issuccess;
        string ErrorMessage = dingdanguanli.QueryAddressResult.errormessage;
        ORNameCount.Clear();
        ORPhoneCount.Clear();
        ORAdressCount.Clear();
        ORDefeatCount.Clear();
        AdressId.Clear();
        // Five separate passes over the same reply keep every list the same length and order.
        for (int i = 0; i < dingdanguanli.AddressInfoResult.Count; i++)
        {
            ORNameCount.Add(dingdanguanli.AddressInfoResult[i].name);
        }
        for (int i = 0; i < dingdanguanli.AddressInfoResult.Count; i++)
        {
            ORPhoneCount.Add(dingdanguanli.AddressInfoResult[i].telnumber);
        }
        for (int i = 0; i < dingdanguanli.AddressInfoResult.Count; i++)
        {
            ORAdressCount.Add(dingdanguanli.AddressInfoResult[i].address);
        }
        for (int i = 0; i < dingdanguanli.AddressInfoResult.Count; i++)
        {
            ORDefeatCount.Add(dingdanguanli.AddressInfoResult[i].@default);
        }
        for (int i = 0; i < dingdanguanli.AddressInfoResult.Count; i++)
        {
            AdressId.Add(dingdanguanli.AddressInfoResult[i].addressid);
        }
        List<protobuf.AddressInfo> Adress = dingdanguanli.AddressInfoResult;
        SqlRequest = Adress.Count;
        // The lists are refilled before this check, so they reflect the reply even when it reports
        // failure; on failure only the error text is logged.
        if (issuccess == 1)
        {
      
        }
        else
        {
            Debug.LogError(ErrorMessage);
        }
    }
    void OnDisable()
    {
        MessageManager.Instance.Action_MSG_S2C_QueryAddress -= this.OrderManggs;
    }
}
