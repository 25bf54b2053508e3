/*
 * Collects the catch history and achievement flags from two server replies and keeps them in
 * parallel lists. RecordQuery appends each record's fields to its list, counts wins per prize type
 * in BobyType, and then asks GetAward to refresh if it exists. MSGRecordSave appends the thirteen
 * achievement flags of a save reply. Neither handler clears its lists first, so each reply adds to
 * what earlier replies left.
 */
using System.Collections.Generic;
using UnityEngine;
using protobuf;
public class RecordManager : MonoBehaviour
{
    private static RecordManager m_Instance;
    public static RecordManager Instance { get { return m_Instance; } }
    public List<int> ScenceType = new List<int>();
    public List<int> BABYTYPE = new List<int>();
    public List<int> AchieveWaWa = new List<int>();
    public List<int> Money = new List<int>();
    public List<string> CatchTime = new List<string>();
    public List<int> WINorLose = new List<int>();
    public List<int> isShowAchievement = new List<int>();
    /// <summary>
    /// Win count per prize type for types 0 to 7, created in Start as eight zeros.
    /// </summary>
    public List<int> BobyType;
    void Awake()
    {
        m_Instance = this;
    }
    void OnEnable()
    {
        MessageManager.Instance.Action_MSG_S2C_Catchrecordsave += MSGRecordSave;
        MessageManager.Instance.Action_MSG_S2C_Catchrecordquery += RecordQuery;
    }
    void Start()
    {
        BobyType = new List<int>() {0,0,0,0,0,0,0,0 };


    }
    void MSGRecordSave(S2C_Catchrecordsave Saveobj)
    {
        int RecordIsSuccess = Saveobj.RecordsaveResult.issuccess;
        string RecordErrorInfo = Saveobj.RecordsaveResult.errormessage;
        if (RecordIsSuccess == 1)
        {
            // The thirteen flags arrive in a fixed order. A second save reply appends its flags at
            // indexes 13 to 25.
            isShowAchievement.Add(Saveobj.achieve.achone);
            isShowAchievement.Add(Saveobj.achieve.achtwo);
            isShowAchievement.Add(Saveobj.achieve.achthree);
            isShowAchievement.Add(Saveobj.achieve.achfour);
            isShowAchievement.Add(Saveobj.achieve.achfive);
            isShowAchievement.Add(Saveobj.achieve.achsix);
            isShowAchievement.Add(Saveobj.achieve.achsenven);
            isShowAchievement.Add(Saveobj.achieve.acheight);
            isShowAchievement.Add(Saveobj.achieve.achnine);
            isShowAchievement.Add(Saveobj.achieve.achten);
            isShowAchievement.Add(Saveobj.achieve.acheleven);
            isShowAchievement.Add(Saveobj.achieve.achtwelve);
            isShowAchievement.Add(Saveobj.achieve.achthriteen);
        }
        else
        {
            Debug.LogError("错误信息"+RecordErrorInfo);
        }
    }
    private void RecordQuery(S2C_Catchrecordquery Record)
    {
        int QueryIsSuccess = Record.RecordqueryResult.issuccess;
        string QueryErrorInfo = Record.RecordqueryResult.errormessage;
        if (QueryIsSuccess == 1)
        {
            List<sceneids> multisceneid = Record.sceneid;

            List<bobbytypes> bobbytype = Record.bobbytype;

            List<moneys> moneys = Record.money;

            List<catchtimes> catchtime = Record.catchtime;

            List<issuccesss> WINorLosess = Record.issuccess;
            // The reply lists are parallel: entry i of each list belongs to the same catch record.
            for (int i = 0; i < multisceneid.Count; i++)
            {
                ScenceType.Add(multisceneid[i].sid);
            }
            for (int i = 0; i < bobbytype.Count; i++)
            {
                BABYTYPE.Add(bobbytype[i].btype);
                // Reads the issuccess list at the same index, so that list must be at least as
                // long as bobbytype.
                if (WINorLosess[i].suceess == 1)
                {
                    AchieveWaWa.Add(bobbytype[i].btype);
                    //成就系统
                    for (int j = 0; j < BobyType.Count; j++)
                    {
                        // The loop finds the index equal to the type, so type 3 adds one to
                        // BobyType[3]. A type outside 0 to 7 is not counted.
                        if (bobbytype[i].btype == j)
                        {
                            BobyType[j] += 1;
                            break;
                        }
                    }
                }
            }
            for (int i = 0; i < moneys.Count; i++)
            {
                Money.Add(moneys[i].money);
            }
            for (int i = 0; i < catchtime.Count; i++)
            {
                CatchTime.Add(catchtime[i].catchtime);
            }
            for (int i = 0; i < WINorLosess.Count; i++)
            {
                WINorLose.Add(WINorLosess[i].suceess);
            }
            // GetAward may be absent from the scene. When present, it rebuilds from the lists just
            // filled.
            if (GetAward.Instance != null)
            {
                GetAward.Instance.GetRecord();
            }
        }
        else
        {
            Debug.LogError(QueryErrorInfo);
        }
    }
    void OnDisable()
    {
        MessageManager.Instance.Action_MSG_S2C_Catchrecordsave -= MSGRecordSave;
        MessageManager.Instance.Action_MSG_S2C_Catchrecordquery -= RecordQuery;
    }
}
