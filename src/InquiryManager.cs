/*
 * Holds the latest award counts from the server in MopptGet, replacing them on each successful
 * reply; GetAward reads and then clears them. Baby stores the selected doll type for other code.
 */
using protobuf;
using System.Collections.Generic;
using UnityEngine;

public class InquiryManager : MonoBehaviour {

    private static InquiryManager m_Instance;


    public List<int> MopptGet = new List<int>();
    

    //玩家选中的娃娃类型
    public int Baby
    {
        get;
        set;
    }



    public static InquiryManager Instance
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



    void OnEnable()
    {
        MessageManager.Instance.Action_MSG_S2C_SelectAward += MSG_SelectAward;
    }





    #region 接受查询奖励信息
    public void MSG_SelectAward(S2C_SelectAward InquiryIss)
    {

        int issue = InquiryIss.SelectAwardResult.issuccess;
        string error = InquiryIss.SelectAwardResult.errormessage;

        if (issue == 1)
        {
            // Clearing first makes each reply replace the list instead of appending to it.
            // Position i holds the babynum of the i-th entry, so the order the server sends
            // matters.
            MopptGet.Clear();
            
            List<baby> list = InquiryIss.Awardnum;
            for (int i = 0; i < list.Count; i++)
            {
                MopptGet.Add(list[i].babynum);
            }

        }
        else
        {
            Debug.LogError(error);
        }
    }

    #endregion




    void OnDisable()
    {
        MessageManager.Instance.Action_MSG_S2C_SelectAward -= MSG_SelectAward;
    }

}
