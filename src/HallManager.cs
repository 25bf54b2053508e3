/*
 * Caches the hall listing from the server so other scripts can read it through the static
 * Instance. OnEnable subscribes MSG_S2C_Hall. Each message first clears every list and the
 * dictionary, then refills them, so only the latest message's data is kept. RoomPlayerType reads
 * that data to set the player's type for the current room.
 */
using System.Collections.Generic;
using UnityEngine;
using protobuf;

public class HallManager : MonoBehaviour {

    private static HallManager m_Instance;
    public static HallManager Instance { get { return m_Instance; } }

    public void Awake()
    {
        m_Instance = this;
    }

    public List<int> Rooms = new List<int>();
    public List<int> WAWAType = new List<int>();
    public List<int> RoomDou = new List<int>();
    public List<int> WaWaValue = new List<int>();
    /// <summary>
    /// Maps a room id to its type. Entries are paired by index, the same way as WAWAType.
    /// RoomFieryManager reads this map.
    /// </summary>
    public Dictionary<int, int> FielyDic = new Dictionary<int, int>();
    public List<int> WAWALEIXING = new List<int>();


    // Use this for initialization
    void OnEnable()
    {
        MessageManager.Instance.Action_MSG_S2C_Hall += MSG_S2C_Hall;
    }

    private void MSG_S2C_Hall(S2C_Hall HallMess)
    {
        Rooms.Clear();
        WAWAType.Clear();
        RoomDou.Clear();
        WaWaValue.Clear();
        FielyDic.Clear();
        WAWALEIXING.Clear();
        int RoomNum = HallMess.roomnum;
        List<number> roomidList = HallMess.roomid;
        for (int i = 0; i < roomidList.Count; i++)
        {
            Rooms.Add(roomidList[i].id);
        }

        List<type> wawaType = HallMess.Barbietype;
        // The loop stops eight entries short of the end, so the last eight types go only into
        // WAWALEIXING. For example, 20 types fill indexes 0 to 11. Rooms must already hold at
        // least that many ids, and Dictionary.Add throws if a room id repeats.
        for (int i = 0; i < wawaType.Count - 8; i++)
        {
            WAWAType.Add(wawaType[i].rtype);
            FielyDic.Add(Rooms[i], wawaType[i].rtype);
        }
        for (int i = 0; i < wawaType.Count; i++)
        {
            WAWALEIXING.Add(wawaType[i].rtype);
        }

        List<bean> roomdouList = HallMess.roommoney;
        for (int i = 0; i < roomdouList.Count; i++)
        {
            RoomDou.Add(roomdouList[i].rbean);
        }

        List<bean> wawaValue = HallMess.Barbievalue;
        for (int i = 0; i < wawaValue.Count; i++)
        {
            WaWaValue.Add(wawaValue[i].rbean);
        }




    }

    public void RoomPlayerType()
    {
        for (int i = 0; i < Rooms.Count; i++)
        {
            // If the room is not listed, PlayerWaWaType keeps its previous value.
            if (Player.PlayerRoomTemp == Rooms[i])
            {
                Player.PlayerWaWaType = WAWAType[i];
            }
        }
    }

    private void OnDisable()
    {
        MessageManager.Instance.Action_MSG_S2C_Hall -= MSG_S2C_Hall;
    }
    //开始游戏按钮
    public void StartgameonClick()
    {
        MessageManager.Instance.MSG_C2SStartgame();
    }
}
