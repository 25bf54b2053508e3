/*
 * Acts as the single gateway between the game screens and the game socket. Each request method
 * fills a protobuf message from its arguments, serializes it and passes the bytes to MMOGameSocket
 * under a matching client-to-server id. Each callback decodes a server reply and forwards the
 * object to a public Action field that a screen has assigned. Awake publishes the instance, starts
 * the connection through ConnectLoginServer and registers the callbacks with EventDDispatcher by
 * reply id, so nothing reaches a screen before Awake has run. OnApplicationQuit closes the socket.
 */
using UnityEngine;
using System;
using protobuf;
using ProtoBuf;
using UnityEngine.UI;
using DG.Tweening;

/// <summary>
/// Instance points at whichever MessageManager ran Awake last, and every instance registers its own
/// set of callbacks. Keeping one per scene avoids a second copy handling the same replies.
/// </summary>
public class MessageManager : MonoBehaviour
{
    public GameObject TipObject;
    public Text TipText;

    /// <summary>
    /// Subscription slot for login replies. It holds one delegate chain, so assigning with =
    /// replaces an earlier subscriber while += adds to it. If the slot is null when the reply
    /// arrives, MSG_S2C_LoginCallBack logs an error and the decoded reply is lost.
    /// </summary>
    public Action<protobuf.S2C_Login> Action_MSG_S2C_Login = null;
    /// <summary>
    /// Filled by MSG_S2C_CinfoCallBack. Unlike most slots, a missing subscriber here is logged with
    /// Debug.Log rather than as an error.
    /// </summary>
    public Action<protobuf.S2C_Cinfo> Action_MSG_S2C_Cinfo = null;
    /// <summary>
    /// No request method in this class sends a hall request. MSG_S2C_HallCallBack still fills this
    /// slot whenever a reply with that id arrives.
    /// </summary>
    public Action<protobuf.S2C_Hall> Action_MSG_S2C_Hall = null;
    /// <summary>
    /// Filled by MSG_S2C_JoinHallCallBack, which handles the Joinroom reply despite its name.
    /// </summary>
    public Action<protobuf.S2C_Joinroom> Action_MSG_S2C_Join = null;
    /// <summary>
    /// Filled by MSG_S2C_ExitHallCallBack with the reply to MSG_C2SExitroom.
    /// </summary>
    public Action<protobuf.S2C_Exitroom> Action_MSG_S2C_Exit = null;
    /// <summary>
    /// Receives the reply to MSG_C2SStartgame through MSG_S2C_StartgameCallBack.
    /// </summary>
    public Action<protobuf.S2C_Startgame> Action_MSG_S2C_Startgame = null;
    public Action<protobuf.S2C_IntegralStartgame> Action_MSG_S2C_IntegralStartgame = null;
    /// <summary>
    /// Receives the reply to MSG_C2S_Award, which is sent with the type of the prize that dropped.
    /// </summary>
    public Action<protobuf.S2C_Award> Action_MSG_S2C_Award = null;
    public Action<protobuf.S2C_SelectAward> Action_MSG_S2C_SelectAward = null;
    public Action<protobuf.S2C_Backstage> Action_MSG_S2C_Backstage = null;
    public Action<protobuf.S2C_QueryAddress> Action_MSG_S2C_QueryAddress = null;
    public Action<protobuf.S2C_Share> Action_MSG_S2C_Share = null;
    public Action<protobuf.S2C_Rank> Action_MSG_S2C_Rank = null;
    public Action<protobuf.S2C_integral> Action_MSG_S2C_integral = null;
    /// <summary>
    /// Receives UserSignIn replies through MSG_S2C_SignCallBack. This is the only sign-related
    /// reply id this class registers.
    /// </summary>
    public Action<protobuf.S2C_UserSignIn> Action_MSG_S2C_sign = null;

    //新的

    public Action<protobuf.S2C_Exchange> Action_MSG_S2C_Exchange = null;
    /// <summary>
    /// Receives remaining-life replies through MSG_S2C_HpCallBack. A missing subscriber is logged
    /// as a binding error.
    /// </summary>
    public Action<protobuf.S2C_Hp> Action_MSG_S2C_Hp = null;
    public Action<protobuf.S2C_TimeAward> Action_MSG_S2C_TimeAward = null;
    public Action<protobuf.S2C_Feedback> Action_MSG_S2C_Feedback = null;
    public Action<protobuf.S2C_Catchrecordsave> Action_MSG_S2C_Catchrecordsave = null;
    public Action<protobuf.S2C_Catchrecordquery> Action_MSG_S2C_Catchrecordquery = null;
    public Action<protobuf.S2C_Chargebobby> Action_MSG_S2C_Chargebobby = null;
    public Action<protobuf.S2C_Achievement> Action_MSG_S2C_Achievement = null;
    public Action<protobuf.S2C_GetAchieve> Action_MSG_S2C_GetAchieve = null;
    public Action<protobuf.S2C_Recharge> Action_MSG_S2C_Recharge = null;
    public Action<protobuf.S2C_DeleteAddress> Action_MSG_S2C_DeleteAddress = null;
    public Action<protobuf.S2C_FriendRank> Action_MSG_S2C_FriendRank = null;
    public Action<protobuf.S2C_RoomPlayerList> Action_MSG_S2C_RoomPlayerList = null;
    public Action<protobuf.S2C_Check> Action_MSG_S2C_Check = null;
    /// <summary>
    /// Unlike most slots, a null subscriber here makes MSG_S2C_LoginActivity drop the reply with no
    /// log line.
    /// </summary>
    public Action<protobuf.S2C_LoginActivity> Action_MSG_S2C_LoginActivity = null;

    /// <summary>
    /// A null subscriber here also drops the reply silently, so a screen that needs the bind result
    /// must subscribe before sending MSG_C2S_Invitecode.
    /// </summary>
    public Action<protobuf.S2C_Invitecode> Action_MSG_S2C_Invitecode = null;


    //单例模式
    static MessageManager m_Instance = null;

    /// <summary>
    /// Null until this component's Awake runs. Another script reading it from its own Awake can see
    /// null, depending on Unity's script execution order. Reading it from Start onwards is fine.
    /// </summary>
    public static MessageManager Instance { get { return m_Instance; } }

    /// <summary>
    /// Chooses the host that ConnectLoginServer dials. Localhost maps to a LAN address and Server
    /// to a public host name.
    /// </summary>
    public enum E_LoginIP
    {
        Localhost,
        Server
    }

    /// <summary>
    /// Set in the Inspector and read when ConnectLoginServer runs. Changing it later has no effect
    /// until ConnectLoginServer is called again.
    /// </summary>
    public E_LoginIP LoginIP;

    /// <summary>
    /// The host that LoginIP.Localhost dials, set in the Inspector.
    /// </summary>
    public string LocalhostIP = "192.168.1.149";

    /// <summary>
    /// Chooses the port that ConnectLoginServer dials. Each of the two values maps to its own fixed
    /// port number there.
    /// </summary>
    public enum E_loginPort
    {
        loginPort,
        tsetPort
    }

    /// <summary>
    /// Read together with LoginIP inside ConnectLoginServer, so both must be set before the scene
    /// starts.
    /// </summary>
    public E_loginPort LoginPort;

    public GameObject ExitTip = null;

    private string sUserId = "123";

    /// <summary>
    /// Does all the setup once per instance. Because Awake runs before any Start, other scripts can
    /// use Instance and the Action fields from their Start methods.
    /// </summary>
    void Awake()
    {
        // Caps rendering at 60 frames per second for the whole application, not only for this
        // object.
        Application.targetFrameRate = 60;
        // Published first so that scripts running after this Awake find the hub through Instance.
        m_Instance = this;
        // Starts the connection with the Inspector choices of LoginIP and LoginPort. The reply
        // listeners are added only after this call returns.
        ConnectLoginServer();

        // Keeps a mobile screen from dimming or locking while the game is open, including during
        // long waits for server replies.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;

        //新的监听
        EventDDispatcher.Instance.AddEventListener((short)MsgIDS.MSG_S2C_RoomPlayerList, MSG_S2C_RoomPlayerCallBack);
        // Each reply id is tied to exactly one handler. The ids are narrowed to short for the
        // dispatcher, so an id above 32767 would wrap. Requests cast their ids to int instead when
        // sending.
        EventDDispatcher.Instance.AddEventListener((short)MsgIDS.MSG_S2C_Login, MSG_S2C_LoginCallBack);
        EventDDispatcher.Instance.AddEventListener((short)MsgIDS.MSG_S2C_Cinfo, MSG_S2C_CinfoCallBack);
        EventDDispatcher.Instance.AddEventListener((short)MsgIDS.MSG_S2C_Hall, MSG_S2C_HallCallBack);
        EventDDispatcher.Instance.AddEventListener((short)MsgIDS.MSG_S2C_Joinroom, MSG_S2C_JoinHallCallBack);
        EventDDispatcher.Instance.AddEventListener((short)MsgIDS.MSG_S2C_Exitroom, MSG_S2C_ExitHallCallBack);
        EventDDispatcher.Instance.AddEventListener((short)MsgIDS.MSG_S2C_Startgame, MSG_S2C_StartgameCallBack);
        EventDDispatcher.Instance.AddEventListener((short)MsgIDS.MSG_S2C_Award, MSG_S2C_AwardCallBack);
        EventDDispatcher.Instance.AddEventListener((short)MsgIDS.MSG_S2C_SelectAward, MSG_S2C_SelectAwardCallBack);
        EventDDispatcher.Instance.AddEventListener((short)MsgIDS.MSG_S2C_Backstage, MSG_S2C_BackstageCallBack);
        EventDDispatcher.Instance.AddEventListener((short)MsgIDS.MSG_S2C_QueryAddress, MSG_S2C_QueryAddressCallBack);
        EventDDispatcher.Instance.AddEventListener((short)MsgIDS.MSG_S2C_UserSignIn, MSG_S2C_SignCallBack);


        // The handlers below follow the same shape. FriendRank, LoginActivity and Invitecode use
        // method names without the CallBack suffix, so match them by the id, not by a name
        // pattern.
        EventDDispatcher.Instance.AddEventListener((short)MsgIDS.MSG_S2C_Exchange, MSG_S2C_ExchangeCallBack);
        EventDDispatcher.Instance.AddEventListener((short)MsgIDS.MSG_S2C_Hp, MSG_S2C_HpCallBack);
        EventDDispatcher.Instance.AddEventListener((short)MsgIDS.MSG_S2C_Feedback, MSG_S2C_FeedbackCallBack);

        EventDDispatcher.Instance.AddEventListener((short)MsgIDS.MSG_S2C_Catchrecordsave, MSG_S2C_CatchrecordsaveCallBack);
        EventDDispatcher.Instance.AddEventListener((short)MsgIDS.MSG_S2C_Catchrecordquery, MSG_S2C_CatchrecordqueryCallBack);
        EventDDispatcher.Instance.AddEventListener((short)MsgIDS.MSG_S2C_Chargebobby, MSG_S2C_ChargebobbyCallBack);
        EventDDispatcher.Instance.AddEventListener((short)MsgIDS.MSG_S2C_Achievement, MSG_S2C_AchievementCallBack);
        EventDDispatcher.Instance.AddEventListener((short)MsgIDS.MSG_S2C_GetAchieve, MSG_S2C_GetAchieveCallBack);
        EventDDispatcher.Instance.AddEventListener((short)MsgIDS.MSG_S2C_Recharge, MSG_S2C_RechargeCallBack);
        EventDDispatcher.Instance.AddEventListener((short)MsgIDS.MSG_S2C_DeleteAddress, MSG_S2C_DeleteAddressCallBack);
        EventDDispatcher.Instance.AddEventListener((short)MsgIDS.MSG_S2C_FriendRank, MSG_S2C_FriendRank);

        EventDDispatcher.Instance.AddEventListener((short)MsgIDS.MSG_S2C_LoginActivity, MSG_S2C_LoginActivity);
        EventDDispatcher.Instance.AddEventListener((short)MsgIDS.MSG_S2C_Invitecode, MSG_S2C_Invitecode);
    }


    #region 问心结果号

    /// <summary>
    /// Sends a request with no fields. The player list comes back asynchronously through
    /// MSG_S2C_RoomPlayerCallBack into Action_MSG_S2C_RoomPlayerList, so a screen should subscribe
    /// before calling this.
    /// </summary>
    public void MSG_C2S_RoomPlayerList()
    {
        // ByteArray serves as the serialization target for this one message. It is disposed when
        // the block ends, which is why the bytes are copied out and sent inside the block.
        using (ByteArray Data = new ByteArray())
        {
            protobuf.C2S_RoomPlayerList c2s_RoomPlayerList = new protobuf.C2S_RoomPlayerList();
            // No fields are set on this message, so the id passed to SendMessage is what tells the
            // server which request this is.
            ProtoBuf.Serializer.Serialize(Data, c2s_RoomPlayerList);

            // The bytes sent are the serialized result taken here.
            Byte[] transData = Data.ToArray();


            RequestMsg msg = new RequestMsg();
            msg.Data = transData;
            // The send is fire-and-forget: nothing is returned here, and the only sign of a result
            // is the later reply that the dispatcher routes by id.
            MMOGameSocket.Instance.SendMessage((int)ProtoBuf.MsgIDS.MSG_C2S_RoomPlayerList, msg);
        }
    }


    /// <summary>
    /// Called by EventDDispatcher with the raw payload of a reply. msgID goes unread because each
    /// handler is registered for one id only.
    /// </summary>
    private void MSG_S2C_RoomPlayerCallBack(int msgID, byte[] buffer)
    {
        // The received buffer is wrapped in a stream that protobuf-net can read. The using block
        // disposes it after the subscriber returns, so subscribers get the decoded object, never
        // the stream.
        using (MemoryStream_LittleEndian Data = new MemoryStream_LittleEndian(buffer))
        {
            // Deserialize builds a fresh object. An empty buffer yields a message with every field
            // at its default, and a malformed one throws before any subscriber is called.
            protobuf.S2C_RoomPlayerList roomlist = Serializer.Deserialize<protobuf.S2C_RoomPlayerList>(Data);
            // The subscriber runs synchronously inside the using block, so an exception it throws
            // propagates back into the dispatcher, and the log line after it is skipped.
            if (Action_MSG_S2C_RoomPlayerList != null)
            {
                Action_MSG_S2C_RoomPlayerList(roomlist);
                Debug.Log("MSG_S2C_RoomPlayerListCallBack");
            }
            else Debug.LogError("调用错误的MSG_S2C_RoomPlayerListCallBack");
        }
    }
    #endregion


    #region 邀请码
    /// <summary>
    /// 请求绑定邀请码
    /// </summary>
    /// <param name="code">受邀清溪玛</param>
    public void MSG_C2S_Invitecode(string code)
    {
        // The code is copied into the message unchanged. protobuf-net omits null strings, so a
        // null code goes out with the field unset rather than empty.
        using (ByteArray Data = new ByteArray())
        {
            protobuf.C2S_Invitecode c2s_Invitecode = new protobuf.C2S_Invitecode();
            c2s_Invitecode.code = code;
            ProtoBuf.Serializer.Serialize(Data, c2s_Invitecode);

            Byte[] transData = Data.ToArray();


            RequestMsg msg = new RequestMsg();
            msg.Data = transData;
            MMOGameSocket.Instance.SendMessage((int)ProtoBuf.MsgIDS.MSG_C2S_Invitecode, msg);
        }
    }

    /// <summary>
    /// Handles the reply to MSG_C2S_Invitecode. With no subscriber the result is dropped without a
    /// log line, unlike most handlers here.
    /// </summary>
    private void MSG_S2C_Invitecode(int msgID, byte[] buffer)
    {
        using (MemoryStream_LittleEndian Data = new MemoryStream_LittleEndian(buffer))
        {
            protobuf.S2C_Invitecode S2C_Invitecode = Serializer.Deserialize<protobuf.S2C_Invitecode>(Data);
            if (Action_MSG_S2C_Invitecode != null)
            {
                Action_MSG_S2C_Invitecode(S2C_Invitecode);
            }
        }
    }
    #endregion



    #region 使用登陆活动时的问心
    /// <summary>
    /// 活动信息回调
    /// </summary>
    /// <param name="msgID"></param>
    /// <param name="buffer"></param>
    private void MSG_S2C_LoginActivity(int msgID, byte[] buffer)
    {
        using (MemoryStream_LittleEndian Data = new MemoryStream_LittleEndian(buffer))
        {
            // Uses the same decode-and-forward steps as the other handlers but forwards only to
            // Action_MSG_S2C_LoginActivity, which shares this method's name apart from its prefix.
            protobuf.S2C_LoginActivity LoginActivity = Serializer.Deserialize<protobuf.S2C_LoginActivity>(Data);
            if (Action_MSG_S2C_LoginActivity != null)
            {
                Action_MSG_S2C_LoginActivity(LoginActivity);
            }
        }
    }
    /// <summary>
    /// 请求活动信息
    /// </summary>
    public void MSG_C2S_LoginActivity()
    {
        // Sends a request with no fields. The activity data comes back through
        // MSG_S2C_LoginActivity, which Awake registered for the matching reply id.
        using (ByteArray Data = new ByteArray())
        {
            protobuf.C2S_LoginActivity c2s_LoginActivity = new protobuf.C2S_LoginActivity();
            ProtoBuf.Serializer.Serialize(Data, c2s_LoginActivity);

            Byte[] transData = Data.ToArray();


            RequestMsg msg = new RequestMsg();
            msg.Data = transData;
            MMOGameSocket.Instance.SendMessage((int)ProtoBuf.MsgIDS.MSG_C2S_LoginActivity, msg);
        }
    }


    #endregion
    #region 好友排行榜
    /// <summary>
    /// Registered in Awake under the FriendRank reply id. A null subscriber drops the ranking
    /// silently.
    /// </summary>
    private void MSG_S2C_FriendRank(int msgID, byte[] buffer)
    {
        using (MemoryStream_LittleEndian Data = new MemoryStream_LittleEndian(buffer))
        {
            protobuf.S2C_FriendRank FriendRank = Serializer.Deserialize<protobuf.S2C_FriendRank>(Data);
            if (Action_MSG_S2C_FriendRank != null)
            {
                Action_MSG_S2C_FriendRank(FriendRank);
            }
        }
    }

    /// <summary>
    /// 请求好友排行榜
    /// </summary>
    public void MSG_C2S_FriendRank()
    {
        // Sends a request with no fields, so the server alone decides which friends the ranking
        // contains. The result comes back through MSG_S2C_FriendRank.
        using (ByteArray Data = new ByteArray())
        {
            protobuf.C2S_FriendRank c2s_FriendRank = new protobuf.C2S_FriendRank();
            ProtoBuf.Serializer.Serialize(Data, c2s_FriendRank);

            Byte[] transData = Data.ToArray();


            RequestMsg msg = new RequestMsg();
            msg.Data = transData;
            MMOGameSocket.Instance.SendMessage((int)ProtoBuf.MsgIDS.MSG_C2S_FriendRank, msg);
        }
    }
    #endregion
    #region 删除
    private void MSG_S2C_DeleteAddressCallBack(int msgID, byte[] buffer)
    {
        using (MemoryStream_LittleEndian Data = new MemoryStream_LittleEndian(buffer))
        {
            protobuf.S2C_DeleteAddress DeleteAddress = Serializer.Deserialize<protobuf.S2C_DeleteAddress>(Data);
            if (Action_MSG_S2C_DeleteAddress != null)
            {
                Action_MSG_S2C_DeleteAddress(DeleteAddress);
                Debug.Log("MSG_S2C_DeleteAddressCallBack");
            }
            else Debug.LogError("调用错误的MSG_S2C_DeleteAddressCallBack");
        }
    }

    /// <summary>
    /// 删除收货地址
    /// </summary>
    /// <param name="AdressID">住手地址的id</param>
    public void MSG_C2S_DeleteAddress(int AdressID)
    {
        // AdressID is copied into the addressid field without checks, so zero or negative ids are
        // sent as given.
        using (ByteArray Data = new ByteArray())
        {
            protobuf.C2S_DeleteAddress c2s_DeleteAddress = new protobuf.C2S_DeleteAddress();
            c2s_DeleteAddress.addressid = AdressID;
            ProtoBuf.Serializer.Serialize(Data, c2s_DeleteAddress);

            Byte[] transData = Data.ToArray();


            RequestMsg msg = new RequestMsg();
            msg.Data = transData;
            MMOGameSocket.Instance.SendMessage((int)ProtoBuf.MsgIDS.MSG_C2S_DeleteAddress, msg);
        }
    }

    #endregion

    #region 充值
    /// <summary>
    /// ZSNum fills the money field with no range check, so a zero or negative amount reaches the
    /// server as given. The outcome comes back through MSG_S2C_RechargeCallBack into
    /// Action_MSG_S2C_Recharge.
    /// </summary>
    public void MSG_C2S_Recharge(int ZSNum)
    {
        using (ByteArray Data = new ByteArray())
        {
            protobuf.C2S_Recharge C2SRecharge = new protobuf.C2S_Recharge();
            C2SRecharge.money = ZSNum;
            ProtoBuf.Serializer.Serialize(Data, C2SRecharge);

            Byte[] transData = Data.ToArray();


            RequestMsg msg = new RequestMsg();
            msg.Data = transData;
            MMOGameSocket.Instance.SendMessage((int)ProtoBuf.MsgIDS.MSG_C2S_Recharge, msg);
        }
    }
    /// <summary>
    /// Public, but it expects a raw protobuf reply buffer like the one EventDDispatcher delivers.
    /// Calling it with other bytes makes Deserialize throw or yield a default message.
    /// </summary>
    public void MSG_S2C_RechargeCallBack(int msgID, byte[] buffer)
    {
        using (MemoryStream_LittleEndian Data = new MemoryStream_LittleEndian(buffer))
        {
            protobuf.S2C_Recharge S2CRecharge = Serializer.Deserialize<protobuf.S2C_Recharge>(Data);
            if (Action_MSG_S2C_Recharge != null)
            {
                Action_MSG_S2C_Recharge(S2CRecharge);
                Debug.Log("MSG_S2C_RechargeCallBack");
            }
            else Debug.LogError("调用错误的MSG_S2C_RechargeCallBack");
        }
    }

    #endregion

    #region 活动领取

    /// <summary>
    /// type is passed unchanged into the request's type field and tells the server which entry to
    /// claim. The result arrives through MSG_S2C_GetAchieveCallBack.
    /// </summary>
    public void MSG_C2S_GetAchieve(int type)
    {
        using (ByteArray Data = new ByteArray())
        {
            protobuf.C2S_GetAchieve C2SAchieve = new protobuf.C2S_GetAchieve();
            C2SAchieve.type = type;
            ProtoBuf.Serializer.Serialize(Data, C2SAchieve);

            Byte[] transData = Data.ToArray();


            RequestMsg msg = new RequestMsg();
            msg.Data = transData;
            MMOGameSocket.Instance.SendMessage((int)ProtoBuf.MsgIDS.MSG_C2S_GetAchieve, msg);
        }
    }
    /// <summary>
    /// Handles the reply to MSG_C2S_GetAchieve. With no subscriber it logs an error and drops the
    /// reply.
    /// </summary>
    public void MSG_S2C_GetAchieveCallBack(int msgID, byte[] buffer)
    {
        using (MemoryStream_LittleEndian Data = new MemoryStream_LittleEndian(buffer))
        {
            protobuf.S2C_GetAchieve S2CAchieve = Serializer.Deserialize<protobuf.S2C_GetAchieve>(Data);
            if (Action_MSG_S2C_GetAchieve != null)
            {
                Action_MSG_S2C_GetAchieve(S2CAchieve);
                Debug.Log("MSG_S2C_GetAchieveCallBack");
            }
            else Debug.LogError("调用错误的MSG_S2C_GetAchieveCallBack");
        }
    }


    #endregion

    #region 活动
    /// <summary>
    /// Sends a request with no fields. The list comes back through MSG_S2C_AchievementCallBack,
    /// which screens usually pair with MSG_C2S_GetAchieve to claim an entry.
    /// </summary>
    public void MSG_C2S_Achievement()
    {
        using (ByteArray Data = new ByteArray())
        {
            protobuf.C2S_Achievement c2s_Achievement = new protobuf.C2S_Achievement();
            ProtoBuf.Serializer.Serialize(Data, c2s_Achievement);

            Byte[] transData = Data.ToArray();


            RequestMsg msg = new RequestMsg();
            msg.Data = transData;
            MMOGameSocket.Instance.SendMessage((int)ProtoBuf.MsgIDS.MSG_C2S_Achievement, msg);
        }
    }
    /// <summary>
    /// Forwards the decoded list to Action_MSG_S2C_Achievement and logs after the subscriber
    /// returns.
    /// </summary>
    public void MSG_S2C_AchievementCallBack(int msgID, byte[] buffer)
    {
        using (MemoryStream_LittleEndian Data = new MemoryStream_LittleEndian(buffer))
        {
            protobuf.S2C_Achievement SAchievement = Serializer.Deserialize<protobuf.S2C_Achievement>(Data);
            if (Action_MSG_S2C_Achievement != null)
            {
                Action_MSG_S2C_Achievement(SAchievement);
                Debug.Log("MSG_S2C_AchievementCallBack");
            }
            else Debug.LogError("调用错误的MSG_S2C_AchievementCallBack");
        }
    }
    #endregion

    #region 首充屏蔽
    /// <summary>
    /// type is copied unchanged into the request. The server's answer comes back through
    /// MSG_S2C_ChargebobbyCallBack.
    /// </summary>
    public void MSG_C2S_Chargebobby(int type)
    {
        using (ByteArray Data = new ByteArray())
        {
            protobuf.C2S_Chargebobby chargebobby = new protobuf.C2S_Chargebobby();
            chargebobby.type = type;
            ProtoBuf.Serializer.Serialize(Data, chargebobby);

            Byte[] transData = Data.ToArray();


            RequestMsg msg = new RequestMsg();
            msg.Data = transData;
            MMOGameSocket.Instance.SendMessage((int)ProtoBuf.MsgIDS.MSG_C2S_Chargebobby, msg);
        }
    }
    /// <summary>
    /// Decodes the S2C_Chargebobby reply and forwards it. A missing subscriber is logged as an
    /// error.
    /// </summary>
    public void MSG_S2C_ChargebobbyCallBack(int msgID, byte[] buffer)
    {
        using (MemoryStream_LittleEndian Data = new MemoryStream_LittleEndian(buffer))
        {
            protobuf.S2C_Chargebobby Schargebobby = Serializer.Deserialize<protobuf.S2C_Chargebobby>(Data);
            if (Action_MSG_S2C_Chargebobby != null)
            {
                Action_MSG_S2C_Chargebobby(Schargebobby);
                Debug.Log("MSG_S2C_ChargebobbyCallBack");
            }
            else Debug.LogError("调用错误的MSG_S2C_ChargebobbyCallBack");
        }
    }
    #endregion

    #region 分享保存
    /// <summary>
    /// Reports one catch attempt as three ints. issuccess travels as an int, not a bool, so the
    /// caller passes whatever numeric values the server expects for success and failure.
    /// </summary>
    public void MSG_C2S_Catchrecordsave(int sceneid, int bobbytype, int issuccess)
    {
        using (ByteArray Data = new ByteArray())
        {
            protobuf.C2S_Catchrecordsave Catchrecordsave = new protobuf.C2S_Catchrecordsave();
            Catchrecordsave.sceneid = sceneid;
            Catchrecordsave.bobbytype = bobbytype;
            Catchrecordsave.issuccess = issuccess;
            ProtoBuf.Serializer.Serialize(Data, Catchrecordsave);

            Byte[] transData = Data.ToArray();


            RequestMsg msg = new RequestMsg();
            msg.Data = transData;
            MMOGameSocket.Instance.SendMessage((int)ProtoBuf.MsgIDS.MSG_C2S_Catchrecordsave, msg);
        }
    }
    /// <summary>
    /// Handles the server's acknowledgement of a saved catch record and passes it to
    /// Action_MSG_S2C_Catchrecordsave.
    /// </summary>
    public void MSG_S2C_CatchrecordsaveCallBack(int msgID, byte[] buffer)
    {
        using (MemoryStream_LittleEndian Data = new MemoryStream_LittleEndian(buffer))
        {
            protobuf.S2C_Catchrecordsave Scatchrecordsave = Serializer.Deserialize<protobuf.S2C_Catchrecordsave>(Data);
            if (Action_MSG_S2C_Catchrecordsave != null)
            {
                Action_MSG_S2C_Catchrecordsave(Scatchrecordsave);
                Debug.Log("MSG_S2C_CatchrecordsaveCallBack");
            }
            else Debug.LogError("调用错误的MSG_S2C_CatchrecordsaveCallBack");
        }
    }
    #endregion

    #region 查询分享保存
    /// <summary>
    /// Sends a request with no fields for the stored catch records. The records come back through
    /// MSG_S2C_CatchrecordqueryCallBack.
    /// </summary>
    public void MSG_C2S_Catchrecordquery()
    {
        using (ByteArray Data = new ByteArray())
        {
            protobuf.C2S_Catchrecordquery c2s_Catchrecordquery = new protobuf.C2S_Catchrecordquery();
            ProtoBuf.Serializer.Serialize(Data, c2s_Catchrecordquery);

            Byte[] transData = Data.ToArray();


            RequestMsg msg = new RequestMsg();
            msg.Data = transData;
            MMOGameSocket.Instance.SendMessage((int)ProtoBuf.MsgIDS.MSG_C2S_Catchrecordquery, msg);


        }
    }
    /// <summary>
    /// Forwards the decoded record list. If no screen has subscribed, it logs an error and discards
    /// the list.
    /// </summary>
    public void MSG_S2C_CatchrecordqueryCallBack(int msgID, byte[] buffer)
    {
        using (MemoryStream_LittleEndian Data = new MemoryStream_LittleEndian(buffer))
        {
            protobuf.S2C_Catchrecordquery Scatchrecordquery = Serializer.Deserialize<protobuf.S2C_Catchrecordquery>(Data);
            if (Action_MSG_S2C_Catchrecordquery != null)
            {
                Action_MSG_S2C_Catchrecordquery(Scatchrecordquery);
                Debug.Log("MSG_S2C_CatchrecordqueryCallBack");
            }
            else Debug.LogError("调用错误的MSG_S2C_CatchrecordqueryCallBack");
        }
    }

    #endregion


    #region 反馈
    /// <summary>
    /// Handles the reply to MSG_C2S_Feedback. A missing subscriber is logged as an error.
    /// </summary>
    private void MSG_S2C_FeedbackCallBack(int msgID, byte[] buffer)
    {
        using (MemoryStream_LittleEndian Data = new MemoryStream_LittleEndian(buffer))
        {
            protobuf.S2C_Feedback s2c_Feedback = Serializer.Deserialize<protobuf.S2C_Feedback>(Data);
            if (Action_MSG_S2C_Feedback != null)
            {
                Action_MSG_S2C_Feedback(s2c_Feedback);
            }
            else Debug.LogError("绑定错误的MSG_S2C_S2C_FeedbackCallBack");
        }
    }

    /// <summary>
    /// 反馈意见
    /// </summary>
    /// <param name="Advice">建议</param>
    /// <param name="QQ">QQ</param>
    /// <param name="TelephoneNumber">电话号码</param>
    public void MSG_C2S_Feedback(string Advice, string QQ, string TelephoneNumber)
    {
        using (ByteArray Data = new ByteArray())
        {
            // All three strings are sent as given. Empty contact fields go out as empty strings,
            // while null ones are omitted by protobuf-net.
            protobuf.C2S_Feedback C2S_Feedback = new protobuf.C2S_Feedback();
            C2S_Feedback.advice = Advice;
            C2S_Feedback.qq = QQ;
            C2S_Feedback.telnumber = TelephoneNumber;
            ProtoBuf.Serializer.Serialize(Data, C2S_Feedback);

            Byte[] transData = Data.ToArray();
            RequestMsg msg = new RequestMsg();
            msg.Data = transData;
            MMOGameSocket.Instance.SendMessage((int)ProtoBuf.MsgIDS.MSG_C2S_Feedback, msg);
        }
    }
    #endregion

    #region 生命值
    /// <summary>
    /// 请求剩余生命
    /// </summary>
    public void MSG_C2S_Hp()
    {
        using (ByteArray Data = new ByteArray())
        {
            protobuf.C2S_Hp c2s_Hp = new protobuf.C2S_Hp();
            ProtoBuf.Serializer.Serialize(Data, c2s_Hp);

            Byte[] transData = Data.ToArray();
            RequestMsg msg = new RequestMsg();
            msg.Data = transData;
            // Sent under the C2S_Hp id. The remaining-life reply is decoded by MSG_S2C_HpCallBack
            // as S2C_Hp.
            MMOGameSocket.Instance.SendMessage((int)ProtoBuf.MsgIDS.MSG_C2S_Hp, msg);
        }
    }

    /// <summary>
    /// Decodes the life count reply and forwards it to Action_MSG_S2C_Hp, logging each call.
    /// </summary>
    private void MSG_S2C_HpCallBack(int msgID, byte[] buffer)
    {
        using (MemoryStream_LittleEndian Data = new MemoryStream_LittleEndian(buffer))
        {
            protobuf.S2C_Hp S2C_Hp = Serializer.Deserialize<protobuf.S2C_Hp>(Data);
            if (Action_MSG_S2C_Hp != null)
            {
                Action_MSG_S2C_Hp(S2C_Hp);
                Debug.Log("调用MSG_S2C_HpCallBack");
            }
            else Debug.LogError("绑定错误的MSG_S2C_HpCallBack");
        }
    }

    #endregion

    #region 兑换
    /// <summary>
    /// Exchangemoney fills the money field unchanged. The result arrives through
    /// MSG_S2C_ExchangeCallBack.
    /// </summary>
    public void MSG_C2S_Exchange(int Exchangemoney)
    {
        using (ByteArray Data = new ByteArray())
        {
            protobuf.C2S_Exchange C2S_Exchange = new protobuf.C2S_Exchange();
            C2S_Exchange.money = Exchangemoney;
            ProtoBuf.Serializer.Serialize(Data, C2S_Exchange);

            Byte[] transData = Data.ToArray();
            RequestMsg msg = new RequestMsg();
            msg.Data = transData;
            MMOGameSocket.Instance.SendMessage((int)ProtoBuf.MsgIDS.MSG_C2S_Exchange, msg);
        }


    }

    /// <summary>
    /// Handles the exchange result and logs either the call or a binding error.
    /// </summary>
    private void MSG_S2C_ExchangeCallBack(int msgID, byte[] buffer)
    {
        using (MemoryStream_LittleEndian Data = new MemoryStream_LittleEndian(buffer))
        {
            protobuf.S2C_Exchange S2C_Exchange = Serializer.Deserialize<protobuf.S2C_Exchange>(Data);
            if (Action_MSG_S2C_Exchange != null)
            {
                Action_MSG_S2C_Exchange(S2C_Exchange);
                Debug.Log("调用MSG_S2C_ExchangeCallBack");
            }
            else Debug.LogError("绑定错误的MSG_S2C_ExchangeCallBack");
        }
    }
    #endregion

    #region 签到
    /// <summary>
    /// Handles the UserSignIn reply and forwards it to Action_MSG_S2C_sign, the only sign-related
    /// slot this class fills.
    /// </summary>
    public void MSG_S2C_SignCallBack(int msgID, byte[] buffer)
    {
        using (MemoryStream_LittleEndian Data = new MemoryStream_LittleEndian(buffer))
        {
            protobuf.S2C_UserSignIn S2C_UserSignIn = Serializer.Deserialize<protobuf.S2C_UserSignIn>(Data);
            if (Action_MSG_S2C_sign != null)
            {
                Action_MSG_S2C_sign(S2C_UserSignIn);
                Debug.Log("调用MSG_S2C_SignCallBack");
            }
            else Debug.LogError("绑定错误的MSG_S2C_SignCallBack");
        }
    }
    /// <summary>
    /// Sends a query with no fields under the QuerySignInday id. Screens only see the result if it
    /// arrives under an id that Awake registered.
    /// </summary>
    public void MSG_C2SQuerySign()
    {
        using (ByteArray Data = new ByteArray())
        {
            protobuf.C2S_QuerySignInday C2S_QuerySignInday = new protobuf.C2S_QuerySignInday();
            ProtoBuf.Serializer.Serialize(Data, C2S_QuerySignInday);

            Byte[] transData = Data.ToArray();
            RequestMsg msg = new RequestMsg();
            msg.Data = transData;
            MMOGameSocket.Instance.SendMessage((int)ProtoBuf.MsgIDS.MSG_C2S_QuerySignInday, msg);
        }
    }
    /// <summary>
    /// The sign-in request carries no fields, so no account or day is part of the message. The
    /// outcome comes back through MSG_S2C_SignCallBack.
    /// </summary>
    public void MSG_C2S_Sign()
    {
        using (ByteArray Data = new ByteArray())
        {
            protobuf.C2S_UserSignIn C2S_UserSignIn = new protobuf.C2S_UserSignIn();
            ProtoBuf.Serializer.Serialize(Data, C2S_UserSignIn);

            Byte[] transData = Data.ToArray();
            RequestMsg msg = new RequestMsg();
            msg.Data = transData;
            MMOGameSocket.Instance.SendMessage((int)ProtoBuf.MsgIDS.MSG_C2S_UserSignIn, msg);
        }
    }
    #endregion

    #region 余额刷新
    /// <summary>
    /// 余额刷新
    /// </summary>
    /// <param name="msgID"></param>
    /// <param name="buffer"></param>
    public void MSG_S2C_CinfoCallBack(int msgID, byte[] buffer)
    {
        using (MemoryStream_LittleEndian Data = new MemoryStream_LittleEndian(buffer))
        {
            // A null subscriber here is logged with Debug.Log, not LogError, so a missing balance
            // listener does not show up as an error.
            protobuf.S2C_Cinfo S2C_Cinfo = Serializer.Deserialize<protobuf.S2C_Cinfo>(Data);
            if (Action_MSG_S2C_Cinfo != null)
            {
                Action_MSG_S2C_Cinfo(S2C_Cinfo);
                Debug.Log("调用MSG_S2C_CinfoCallBack");
            }
            else Debug.Log("绑定错误的MSG_S2C_CinfoCallBack");
        }
    }
    /// <summary>
    /// 余额刷新
    /// </summary>
    /// <param name="account"></param>
    public void MSG_C2S_Cinfo(string account)
    {
        using (ByteArray Data = new ByteArray())
        {
            protobuf.C2S_Cinfo C2S_Cinfo = new protobuf.C2S_Cinfo();
            ProtoBuf.Serializer.Serialize(Data, C2S_Cinfo);

            Byte[] transData = Data.ToArray();
            RequestMsg msg = new RequestMsg();
            msg.Data = transData;
            // The refreshed balance returns through MSG_S2C_CinfoCallBack into
            // Action_MSG_S2C_Cinfo.
            MMOGameSocket.Instance.SendMessage((int)ProtoBuf.MsgIDS.MSG_C2S_Cinfo, msg);
        }
    }
    #endregion

    #region 登录
    /// <summary>
    /// 登录平台
    /// </summary>
    /// <param name="account"></param>
    /// <param name="password"></param>
    public void MSG_C2S_Login(string account, string password)
    {
        using (ByteArray Data = new ByteArray())
        {
            // Account and password are placed into the message as given. This class handles login
            // replies only under the MSG_S2C_Login id, through MSG_S2C_LoginCallBack.
            protobuf.C2S_Login login = new protobuf.C2S_Login();
            login.account = account;
            login.password = password;
            ProtoBuf.Serializer.Serialize(Data, login);

            Byte[] transData = Data.ToArray();


            RequestMsg msg = new RequestMsg();
            msg.Data = transData;
            MMOGameSocket.Instance.SendMessage((int)ProtoBuf.MsgIDS.MSG_C2S_Login, msg);
        }
    }

    /// <summary>
    /// Sends the account and password plus profile fields: nickname, sex as a string, the head
    /// image URL from hearedUrl and an integer channel, all unchanged. It uses its own request id,
    /// separate from MSG_C2S_Login.
    /// </summary>
    public void MSG_C2SWechatLogin(string account, string password, string nickname, string sex, string hearedUrl, int channel)
    {
        using (ByteArray Data = new ByteArray())
        {
            protobuf.C2S_WechatLogin login = new protobuf.C2S_WechatLogin();
            login.account = account;
            login.password = password;

            login.nickname = nickname;
            login.headurl = hearedUrl;
            login.sex = sex;
            login.channel = channel;
            ProtoBuf.Serializer.Serialize(Data, login);

            Byte[] transData = Data.ToArray();


            RequestMsg msg = new RequestMsg();
            msg.Data = transData;
            MMOGameSocket.Instance.SendMessage((int)ProtoBuf.MsgIDS.MSG_C2S_WechatLogin, msg);
        }
    }
    /// <summary>
    /// 登录回调
    /// </summary>
    /// <param name="msgID"></param>
    /// <param name="buffer"></param>
    public void MSG_S2C_LoginCallBack(int msgID, byte[] buffer)
    {
        using (MemoryStream_LittleEndian Data = new MemoryStream_LittleEndian(buffer))
        {
            // Forwards the decoded login result to Action_MSG_S2C_Login. A missing subscriber is
            // logged as a binding error.
            protobuf.S2C_Login login = Serializer.Deserialize<protobuf.S2C_Login>(Data);
            if (Action_MSG_S2C_Login != null)
            {
                Action_MSG_S2C_Login(login);
                Debug.Log("调用MSG_S2C_LoginCallBack");
            }
            else Debug.LogError("绑定错误的MSG_S2C_LoginCallBack");
        }
    }

    #endregion

    #region 进入大厅
    /// <summary>
    /// 进入大厅回调
    /// </summary>
    /// <param name="msgID"></param>
    /// <param name="buffer"></param>
    public void MSG_S2C_HallCallBack(int msgID, byte[] buffer)
    {
        using (MemoryStream_LittleEndian Data = new MemoryStream_LittleEndian(buffer))
        {
            // Forwards the hall data to Action_MSG_S2C_Hall, logging through the fully qualified
            // UnityEngine.Debug.
            protobuf.S2C_Hall hall = Serializer.Deserialize<protobuf.S2C_Hall>(Data);
            if (Action_MSG_S2C_Hall != null)
            {
                Action_MSG_S2C_Hall(hall);
                UnityEngine.Debug.Log("Action_MSG_S2C_Hall");
            }
            else UnityEngine.Debug.LogError("绑定错误的Action_MSG_S2C_Hall");
        }
    }

    #endregion

    #region 加入房间，输入房间号
    /// <summary>
    /// 加入房间
    /// </summary>
    /// <param name="roomid"></param>
    public void MSG_C2SJoinroom(int roomid)
    {
        // roomid is the number the player entered, passed unchecked. The server's verdict returns
        // through MSG_S2C_JoinHallCallBack.
        using (ByteArray Data = new ByteArray())
        {
            protobuf.C2S_Joinroom joinroom = new protobuf.C2S_Joinroom();
            joinroom.roomid = roomid;
            ProtoBuf.Serializer.Serialize(Data, joinroom);

            Byte[] transData = Data.ToArray();


            RequestMsg msg = new RequestMsg();
            msg.Data = transData;
            MMOGameSocket.Instance.SendMessage((int)ProtoBuf.MsgIDS.MSG_C2S_Joinroom, msg);
        }
    }

    /// <summary>
    /// 加入房间回调
    /// </summary>
    /// <param name="msgID"></param>
    /// <param name="buffer"></param>
    public void MSG_S2C_JoinHallCallBack(int msgID, byte[] buffer)
    {
        using (MemoryStream_LittleEndian Data = new MemoryStream_LittleEndian(buffer))
        {
            // Decodes the Joinroom reply and forwards it to Action_MSG_S2C_Join.
            protobuf.S2C_Joinroom joinroom = Serializer.Deserialize<protobuf.S2C_Joinroom>(Data);
            if (Action_MSG_S2C_Join != null)
            {
                Action_MSG_S2C_Join(joinroom);
                UnityEngine.Debug.Log("Action_MSG_S2C_Join");
            }
            else UnityEngine.Debug.LogError("绑定错误的Action_MSG_S2C_Join");
        }
    }

    #endregion

    #region 退出房间
    /// <summary>
    /// 请求退出房间
    /// </summary>
    /// <param name="roomid"></param>
    public void MSG_C2SExitroom(int roomid)
    {
        // roomid tells the server which room to leave. The confirmation returns through
        // MSG_S2C_ExitHallCallBack.
        using (ByteArray Data = new ByteArray())
        {
            protobuf.C2S_Exitroom exitroom = new protobuf.C2S_Exitroom();
            exitroom.roomid = roomid;
            ProtoBuf.Serializer.Serialize(Data, exitroom);

            Byte[] transData = Data.ToArray();


            RequestMsg msg = new RequestMsg();
            msg.Data = transData;
            MMOGameSocket.Instance.SendMessage((int)ProtoBuf.MsgIDS.MSG_C2S_Exitroom, msg);
        }
    }

    /// <summary>
    /// 退出房间回调
    /// </summary>
    /// <param name="msgID"></param>
    /// <param name="buffer"></param>
    private void MSG_S2C_ExitHallCallBack(int msgID, byte[] buffer)
    {
        using (MemoryStream_LittleEndian Data = new MemoryStream_LittleEndian(buffer))
        {
            // Forwards the exit confirmation. A missing subscriber is logged as a binding error.
            protobuf.S2C_Exitroom exitroom = Serializer.Deserialize<protobuf.S2C_Exitroom>(Data);
            if (Action_MSG_S2C_Exit != null)
            {
                Action_MSG_S2C_Exit(exitroom);
                UnityEngine.Debug.Log("Action_MSG_S2C_Exit");
            }
            else UnityEngine.Debug.LogError("绑定错误的Action_MSG_S2C_Exit");
        }
    }
    #endregion

    #region 娃娃掉落调用领取奖励接口，放回娃娃所在的Type

    /// <summary>
    /// 领奖
    /// </summary>
    /// <param name="Type">娃娃类型，反映到界面上</param>
    public void MSG_C2S_Award(int Type)
    {
        // Type identifies the prize that dropped and fills the award's type field. The result goes
        // to Action_MSG_S2C_Award.
        using (ByteArray Data = new ByteArray())
        {
            protobuf.C2S_Award award = new protobuf.C2S_Award();
            award.type = Type;
            ProtoBuf.Serializer.Serialize(Data, award);

            Byte[] transData = Data.ToArray();


            RequestMsg msg = new RequestMsg();
            msg.Data = transData;
            MMOGameSocket.Instance.SendMessage((int)ProtoBuf.MsgIDS.MSG_C2S_Award, msg);
        }
    }
    /// <summary>
    /// 奖励结果回调
    /// </summary>
    /// <param name="msgID"></param>
    /// <param name="buffer"></param>
    public void MSG_S2C_AwardCallBack(int msgID, byte[] buffer)
    {
        using (MemoryStream_LittleEndian Data = new MemoryStream_LittleEndian(buffer))
        {
            // Decodes the award result and forwards it, logging each call.
            protobuf.S2C_Award award = Serializer.Deserialize<protobuf.S2C_Award>(Data);
            if (Action_MSG_S2C_Award != null)
            {
                Action_MSG_S2C_Award(award);
                Debug.Log("调用MSG_S2C_AwardCallBack");
            }
            else Debug.LogError("绑定错误的MSG_S2C_AwardCallBack");
        }
    }

    #endregion

    #region 开始游戏后选择，选择替代奖励
    /// <summary>
    /// 请求替代奖励
    /// </summary>
    public void MSG_C2S_SelectAward()
    {
        // Sends a request with no fields for the alternative reward. The offer comes back through
        // MSG_S2C_SelectAwardCallBack.
        using (ByteArray Data = new ByteArray())
        {
            protobuf.C2S_SelectAward selectaward = new protobuf.C2S_SelectAward();
            ProtoBuf.Serializer.Serialize(Data, selectaward);

            Byte[] transData = Data.ToArray();
            RequestMsg msg = new RequestMsg();
            msg.Data = transData;
            MMOGameSocket.Instance.SendMessage((int)ProtoBuf.MsgIDS.MSG_C2S_SelectAward, msg);
        }
    }

    /// <summary>
    /// 选择替代奖励
    /// </summary>
    /// <param name="msgID"></param>
    /// <param name="buffer"></param>
    public void MSG_S2C_SelectAwardCallBack(int msgID, byte[] buffer)
    {
        using (MemoryStream_LittleEndian Data = new MemoryStream_LittleEndian(buffer))
        {
            // Decodes the alternative-reward reply and forwards it to Action_MSG_S2C_SelectAward.
            protobuf.S2C_SelectAward selectaward = Serializer.Deserialize<protobuf.S2C_SelectAward>(Data);
            if (Action_MSG_S2C_SelectAward != null)
            {
                Action_MSG_S2C_SelectAward(selectaward);
                Debug.LogError("调用MSG_S2C_SelectAwardCallBack");
            }
            else Debug.LogError("绑定错误的MSG_S2C_SelectAwardCallBack");
        }
    }

    #endregion

    #region 后台信息
    public void C2S_Backstage(int defaults, string name, string telnumber, string address, int MoppetType, int WaWaNumber)
    {
        using (ByteArray Data = new ByteArray())
        {
            protobuf.C2S_Backstage C2S_Backsta = new protobuf.C2S_Backstage();
            C2S_Backsta.@default = defaults;
            C2S_Backsta.name = name;
            C2S_Backsta.telnumber = telnumber;
            C2S_Backsta.address = address;
            C2S_Backsta.type = MoppetType;
            C2S_Backsta.number = WaWaNumber;
            ProtoBuf.Serializer.Serialize(Data, C2S_Backsta);

            Byte[] transData = Data.ToArray();
            RequestMsg msg = new RequestMsg();
            msg.Data = transData;
            MMOGameSocket.Instance.SendMessage((int)ProtoBuf.MsgIDS.MSG_C2S_Backstage, msg);
        }
    }

    private void MSG_S2C_BackstageCallBack(int msgID, byte[] buffer)
    {
        using (MemoryStream_LittleEndian Data = new MemoryStream_LittleEndian(buffer))
        {
            // Decodes the delivery reply and forwards it to Action_MSG_S2C_Backstage.
            protobuf.S2C_Backstage s2c_Backstage = Serializer.Deserialize<protobuf.S2C_Backstage>(Data);

            if (Action_MSG_S2C_Backstage != null)
            {
                Action_MSG_S2C_Backstage(s2c_Backstage);
                Debug.LogError("调用Action_MSG_S2C_Backstage");
            }
            else Debug.LogError("绑定错误的Action_MSG_S2C_Backstage");
        }
    }
    #endregion

    #region 查询地址
    public void C2S_QueryAddress()
    {
        using (ByteArray Data = new ByteArray())
        {
            // Sends a request with no fields. The saved addresses come back through
            // MSG_S2C_QueryAddressCallBack into Action_MSG_S2C_QueryAddress.
            protobuf.C2S_QueryAddress Query = new protobuf.C2S_QueryAddress();
            ProtoBuf.Serializer.Serialize(Data, Query);

            Byte[] transData = Data.ToArray();
            RequestMsg msg = new RequestMsg();
            msg.Data = transData;
            MMOGameSocket.Instance.SendMessage((int)ProtoBuf.MsgIDS.MSG_C2S_QueryAddress, msg);
        }
    }
    private void MSG_S2C_QueryAddressCallBack(int msgID, byte[] buffer)
    {
        using (MemoryStream_LittleEndian Data = new MemoryStream_LittleEndian(buffer))
        {
            // Decodes the address list and forwards it. If no screen has subscribed, the list is
            // discarded after logging.
            protobuf.S2C_QueryAddress s2c_Query = Serializer.Deserialize<protobuf.S2C_QueryAddress>(Data);

            if (Action_MSG_S2C_QueryAddress != null)
            {
                Action_MSG_S2C_QueryAddress(s2c_Query);
                Debug.LogError("调用Action_MSG_S2C_QueryAddress");
            }
            else Debug.LogError("绑定错误的Action_MSG_S2C_QueryAddress");
        }
    }
    #endregion

    #region 开始游戏
    public void MSG_C2SStartgame()
    {
        using (ByteArray Data = new ByteArray())
        {
            // Sends a request with no fields, so the room is not named here. The server's answer
            // returns through MSG_S2C_StartgameCallBack.
            protobuf.C2S_Startgame startgame = new protobuf.C2S_Startgame();
            ProtoBuf.Serializer.Serialize(Data, startgame);

            Byte[] transData = Data.ToArray();
            RequestMsg msg = new RequestMsg();
            msg.Data = transData;
            MMOGameSocket.Instance.SendMessage((int)ProtoBuf.MsgIDS.MSG_C2S_Startgame, msg);
        }
    }

    /// <summary>
    /// 开始游戏回调
    /// </summary>
    /// <param name="msgID"></param>
    /// <param name="buffer"></param>
    public void MSG_S2C_StartgameCallBack(int msgID, byte[] buffer)
    {
        using (MemoryStream_LittleEndian Data = new MemoryStream_LittleEndian(buffer))
        {
            // Forwards the start-game reply to Action_MSG_S2C_Startgame, logging a binding error
            // when no screen listens.
            protobuf.S2C_Startgame startgame = Serializer.Deserialize<protobuf.S2C_Startgame>(Data);
            if (Action_MSG_S2C_Startgame != null)
            {
                Action_MSG_S2C_Startgame(startgame);
                Debug.Log("调用MSG_S2C_StartgameCallBack");
            }
            else Debug.LogError("绑定错误的MSG_S2C_StartgameCallBack");
        }
    }
    #endregion

    /// <summary>
    /// Runs every frame, but only on Android, where the back button arrives as KeyCode.Escape.
    /// Pressing it quits at once without asking, and Unity then calls OnApplicationQuit.
    /// </summary>
    void Update()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                Application.Quit();
            }
        }
    }


    #region 连接
    /// <summary>
    /// 一上来先连接登陆服务器
    /// </summary>
    public void ConnectLoginServer()
    {
        // Picks the host from LoginIP and the port from LoginPort, then hands both to
        // MMOGameSocket.
        Debuger.Log("开始连接登陆服务器");

        string ip = string.Empty;

        switch (LoginIP)
        {
            case E_LoginIP.Localhost:
                ip = LocalhostIP;
                break;

            case E_LoginIP.Server:
                ip = "game.clawhall.example";
                break;

            default:
                break;
        }

        // 8081 is only a fallback for an enum value outside both cases. Each defined LoginPort
        // value overwrites it.
        int port = 8081;

        switch (LoginPort)
        {
            case E_loginPort.loginPort:
                port = 8001;
                break;

            case E_loginPort.tsetPort:
                port = 8002;
                break;

            default:
                break;
        }



        // Public, so it can be called again after changing the enums. Each call passes the host
        // and port chosen at that moment.
        MMOGameSocket.Instance.BeginConnectServer(ip, port);
    }
    #endregion

    #region 当游戏关闭时断开连接
    /// <summary>
    /// Closes the socket when Unity shuts the application down, including after the Android
    /// back-button quit in Update.
    /// </summary>
    void OnApplicationQuit()
    {
        MMOGameSocket.Instance.Disconnect();
    }
    #endregion



}
