/*
 * Turns the server's room player list into two lists. FielyId holds, for each listed room, the
 * type HallManager recorded for it, and RoomFielyNumber holds the player counts. It subscribes in
 * Start and unsubscribes in OnDestroy, so it keeps listening while disabled. Neither list is
 * cleared, so each reply appends.
 */
using System.Collections.Generic;
using UnityEngine;
using protobuf;
public class RoomFieryManager : MonoBehaviour
{
    private static RoomFieryManager m_Instance;
    public static RoomFieryManager Instance { get { return m_Instance; } }
    void Awake()
    {
        m_Instance = this;
    }
    public List<int> FielyId = new List<int>();
    public List<int> RoomFielyNumber = new List<int>();
    public int FielyWaWaType;
    // Use this for initialization
    void Start()
    {
        MessageManager.Instance.Action_MSG_S2C_RoomPlayerList += MSG_RoomFiely;
    }

    private void MSG_RoomFiely(S2C_RoomPlayerList RoomFielyObj)
    {
        int RoomFielyIsSuccess = RoomFielyObj.RoomResult.issuccess;
        string RoomFielyError = RoomFielyObj.RoomResult.errormessage;
        if (RoomFielyIsSuccess == 1)
        {     
            List<number> RoomFilyeIDList = RoomFielyObj.roomid;
            List<roomplayer> RoomFielyeNumberList = RoomFielyObj.roomplayernum;
            for (int i = 0; i < RoomFilyeIDList.Count; i++)
            {
                // TryGetValue writes 0 into FielyWaWaType when the room id is unknown, so such a
                // room is listed with type 0.
                HallManager.Instance.FielyDic.TryGetValue(RoomFilyeIDList[i].id, out FielyWaWaType);
                FielyId.Add(FielyWaWaType);
            }
            for (int i=0;i<RoomFielyeNumberList.Count;i++)
            {
                RoomFielyNumber.Add(RoomFielyeNumberList[i].roomnums);
            }
        }
    }
    private void OnDestroy()
    {
        MessageManager.Instance.Action_MSG_S2C_RoomPlayerList -= MSG_RoomFiely;
    }
}
