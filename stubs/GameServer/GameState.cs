/*
 * Stand-in for the game server, written for this project; not the real server. This file holds
 * the accounts in memory and answers each request the client's MessageManager sends with the
 * reply its managers read, under the request's id + 1000 (the WeChat login, 103, under the login
 * reply 1102). One lock guards all state.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using ProtoBuf;
using ProtoBuf.Meta;
using protobuf;
using Proto;

namespace GameServerStandIn
{
    public class GameState
    {
        const string CodeChars = "ABCDEFGHJKLMNPQRSTUVWXYZ23456789";
        const int MaxRecordsListed = 100;

        readonly object sync = new object();
        readonly Dictionary<string, Account> accounts = new Dictionary<string, Account>();
        readonly Dictionary<string, Account> byCode = new Dictionary<string, Account>();
        readonly Random random = new Random();
        int nextAddressId = 1;

        public Func<DateTime> Clock = () => DateTime.Now;
        public bool Log = true;

        DateTime Today
        {
            get { return Clock().Date; }
        }

        static S2C_Result Ok()
        {
            return new S2C_Result { issuccess = 1 };
        }

        static S2C_Result Fail(string message)
        {
            return new S2C_Result { issuccess = 0, errormessage = message };
        }

        static T Read<T>(byte[] body)
        {
            using (MemoryStream ms = new MemoryStream(body))
            {
                return Serializer.Deserialize<T>(ms);
            }
        }

        static byte[] Bytes(object message)
        {
            if (message == null)
            {
                return new byte[0];
            }
            using (MemoryStream ms = new MemoryStream())
            {
                RuntimeTypeModel.Default.Serialize(ms, message);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Answers one request: the (id, body) frames to send back, in order.
        /// </summary>
        public List<KeyValuePair<int, byte[]>> Handle(Session session, int id, byte[] body)
        {
            List<KeyValuePair<int, byte[]>> replies = new List<KeyValuePair<int, byte[]>>();
            ProtocolEnum request = (ProtocolEnum)id;
            lock (sync)
            {
                Account a = null;
                if (session.Account != null)
                {
                    accounts.TryGetValue(session.Account, out a);
                }
                if (Log)
                {
                    Console.WriteLine("[server] request " + id + " (" + request + ") account " + (a != null ? a.Name : "-"));
                }
                bool login = request == ProtocolEnum.C2S_Login || request == ProtocolEnum.C2S_WechatLogin;
                int replyId = login ? (int)ProtocolEnum.S2C_Login : id + 1000;
                object reply;
                try
                {
                    if (request == ProtocolEnum.C2S_UserPing)
                    {
                        replies.Add(new KeyValuePair<int, byte[]>((int)ProtocolEnum.S2C_UserPing, new byte[0]));
                        return replies;
                    }
                    reply = login ? Login(session, request, body) : a == null ? Refusal(request, "请先登录") : Answer(a, request, body);
                }
                catch (Exception e)
                {
                    Console.WriteLine("[server] request " + id + " failed: " + e.GetType().Name + ": " + e.Message);
                    reply = Refusal(request, "bad request");
                }
                if (reply == null && !Answered(request))
                {
                    Console.WriteLine("[server] request " + id + " not handled, no reply");
                    return replies;
                }
                replies.Add(new KeyValuePair<int, byte[]>(replyId, Bytes(reply)));
                if (login && ((S2C_Login)reply).LoginResult.issuccess != 0)
                {
                    replies.Add(new KeyValuePair<int, byte[]>((int)ProtocolEnum.S2C_Hall, Bytes(Hall.Message())));
                }
            }
            return replies;
        }

        /// <summary>
        /// Requests answered even though their reply has no fields: QuerySignInday (125, nothing
        /// in the client reads 1125) and DeleteAddress (S2C_DeleteAddress has no result field).
        /// </summary>
        static bool Answered(ProtocolEnum request)
        {
            return request == ProtocolEnum.C2S_lastSignIn || request == ProtocolEnum.C2S_DeleteAddress;
        }

        /// <summary>
        /// A refusal in the reply class of the request (null where that class has no result).
        /// </summary>
        static object Refusal(ProtocolEnum request, string message)
        {
            S2C_Result r = Fail(message);
            switch (request)
            {
                case ProtocolEnum.C2S_Login: return new S2C_Login { LoginResult = r };
                case ProtocolEnum.C2S_WechatLogin: return new S2C_Login { LoginResult = r };
                case ProtocolEnum.C2S_Cinfo: return new S2C_Cinfo { CinfoResult = r };
                case ProtocolEnum.C2S_Joinroom: return new S2C_Joinroom { JoinResult = r };
                case ProtocolEnum.C2S_Exitroom: return new S2C_Exitroom { ExitResult = r };
                case ProtocolEnum.C2S_Startgame: return new S2C_Startgame { StartgameResult = r };
                case ProtocolEnum.C2S_Award: return new S2C_Award { AwardResult = r };
                case ProtocolEnum.C2S_SelectAward: return new S2C_SelectAward { SelectAwardResult = r };
                case ProtocolEnum.C2S_Backstage: return new S2C_Backstage { BackstageResult = r };
                case ProtocolEnum.C2S_QueryAddress: return new S2C_QueryAddress { QueryAddressResult = r };
                case ProtocolEnum.C2S_Exchange: return new S2C_Exchange { ExchangeResult = r };
                case ProtocolEnum.C2S_Recharge: return new S2C_Recharge { RechargeResult = r };
                case ProtocolEnum.C2S_Hp: return new S2C_Hp { HpResult = r };
                case ProtocolEnum.C2S_Feedback: return new S2C_Feedback { feedbackResult = r };
                case ProtocolEnum.C2S_Catchrecordsave: return new S2C_Catchrecordsave { RecordsaveResult = r, achieve = new achresult() };
                case ProtocolEnum.C2S_Catchrecordquery: return new S2C_Catchrecordquery { RecordqueryResult = r };
                case ProtocolEnum.C2S_Achievement: return new S2C_Achievement { AchievementResult = r, achieve = new achresult() };
                case ProtocolEnum.C2S_GetAchieve: return new S2C_GetAchieve { AchieveResult = r };
                case ProtocolEnum.C2S_Chargebobby: return new S2C_Chargebobby { ChargebobbyResult = r };
                case ProtocolEnum.C2S_RoomPlayer: return new S2C_RoomPlayerList { RoomResult = r };
                case ProtocolEnum.C2S_FriendRank: return new S2C_FriendRank { RankResult = r };
                case ProtocolEnum.C2S_LoginActivity: return new S2C_LoginActivity { ActivityResult = r };
                case ProtocolEnum.C2S_Invitecode: return new S2C_Invitecode { InviteResult = r };
                case ProtocolEnum.C2S_SignIn: return new S2C_UserSignIn { SignInResult = r, signinday = new SignInYetDay() };
                default: return null;
            }
        }

        object Answer(Account a, ProtocolEnum request, byte[] body)
        {
            switch (request)
            {
                case ProtocolEnum.C2S_Cinfo: return Cinfo(a);
                case ProtocolEnum.C2S_RoomPlayer: return RoomPlayers();
                case ProtocolEnum.C2S_Joinroom: return JoinRoom(a, Read<C2S_Joinroom>(body).roomid);
                case ProtocolEnum.C2S_Exitroom: return ExitRoom(a, Read<C2S_Exitroom>(body).roomid);
                case ProtocolEnum.C2S_Startgame: return StartGame(a);
                case ProtocolEnum.C2S_Award: return Award(a, Read<C2S_Award>(body).type);
                case ProtocolEnum.C2S_SelectAward: return SelectAward(a);
                case ProtocolEnum.C2S_Catchrecordsave: return SaveRecord(a, Read<C2S_Catchrecordsave>(body));
                case ProtocolEnum.C2S_Catchrecordquery: return QueryRecords(a);
                case ProtocolEnum.C2S_Achievement: return new S2C_Achievement { AchievementResult = Ok(), achieve = a.Achievements() };
                case ProtocolEnum.C2S_GetAchieve: return GetAchieve(a, Read<C2S_GetAchieve>(body).type);
                case ProtocolEnum.C2S_Backstage: return Backstage(a, Read<C2S_Backstage>(body));
                case ProtocolEnum.C2S_QueryAddress: return QueryAddress(a);
                case ProtocolEnum.C2S_DeleteAddress: return DeleteAddress(a, Read<C2S_DeleteAddress>(body).addressid);
                case ProtocolEnum.C2S_SignIn: return SignIn(a);
                case ProtocolEnum.C2S_lastSignIn: return null;
                case ProtocolEnum.C2S_LoginActivity: return LoginReward(a);
                case ProtocolEnum.C2S_Invitecode: return Invite(a, Read<C2S_Invitecode>(body).code);
                case ProtocolEnum.C2S_Feedback: return Feedback(a, Read<C2S_Feedback>(body));
                case ProtocolEnum.C2S_Chargebobby: return ExchangePrize(a, Read<C2S_Chargebobby>(body).type);
                case ProtocolEnum.C2S_Exchange: return PaidCoins(a, Read<C2S_Exchange>(body).money);
                case ProtocolEnum.C2S_Recharge: return new S2C_Recharge { RechargeResult = Ok() };
                case ProtocolEnum.C2S_Hp: return Hp(a);
                case ProtocolEnum.C2S_FriendRank: return new S2C_FriendRank { RankResult = Ok(), outrank = 0 };
                default: return null;
            }
        }

        /// <summary>
        /// Plain login (102) or WeChat login (103). Result 2: a new account was made; 1: a
        /// returning account. The connection is bound to the account and its login day counted.
        /// </summary>
        S2C_Login Login(Session session, ProtocolEnum request, byte[] body)
        {
            string name, password, nickname = null, headUrl = null;
            if (request == ProtocolEnum.C2S_Login)
            {
                C2S_Login m = Read<C2S_Login>(body);
                name = m.account;
                password = m.password;
            }
            else
            {
                C2S_WechatLogin m = Read<C2S_WechatLogin>(body);
                name = m.account;
                password = null;
                nickname = m.nickname;
                headUrl = m.headurl;
            }
            if (string.IsNullOrEmpty(name))
            {
                return new S2C_Login { LoginResult = Fail("账号不能为空") };
            }
            Account a;
            bool isNew = !accounts.TryGetValue(name, out a);
            if (isNew)
            {
                a = new Account { Name = name, Password = password, Nickname = "玩家" + name, HeadUrl = "", InviteCode = NewCode() };
                accounts.Add(name, a);
                byCode.Add(a.InviteCode, a);
            }
            else if (request == ProtocolEnum.C2S_Login && !string.IsNullOrEmpty(a.Password) && a.Password != password)
            {
                return new S2C_Login { LoginResult = Fail("密码错误") };
            }
            if (!string.IsNullOrEmpty(nickname))
            {
                a.Nickname = nickname;
            }
            if (!string.IsNullOrEmpty(headUrl))
            {
                a.HeadUrl = headUrl;
            }
            if (a.LastLogin.Date != Today)
            {
                a.LoginDays++;
            }
            a.LastLogin = Clock();
            Unbind(session);
            session.Account = name;
            a.Online++;
            return new S2C_Login { LoginResult = new S2C_Result { issuccess = isNew ? 2 : 1 } };
        }

        string NewCode()
        {
            while (true)
            {
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < 6; i++)
                {
                    sb.Append(CodeChars[random.Next(CodeChars.Length)]);
                }
                if (!byCode.ContainsKey(sb.ToString()))
                {
                    return sb.ToString();
                }
            }
        }

        void Unbind(Session session)
        {
            Account a;
            if (session.Account != null && accounts.TryGetValue(session.Account, out a))
            {
                a.Online--;
                if (a.Online <= 0)
                {
                    a.Online = 0;
                    a.Room = 0;
                }
            }
            session.Account = null;
        }

        /// <summary>
        /// A closed connection: its account leaves its room when no other connection uses it.
        /// </summary>
        public void Disconnected(Session session)
        {
            lock (sync)
            {
                Unbind(session);
            }
        }

        /// <summary>
        /// The player's info. CinfoResult.issuccess is the client's activity flag
        /// (DateManager.IsActivityP): 1 when today's login reward is claimed, 2 when it is not
        /// (IntergralAppear.MakeActivityP opens the reward panel on 2).
        /// </summary>
        S2C_Cinfo Cinfo(Account a)
        {
            bool claimed = a.LastReward.Date == Today;
            return new S2C_Cinfo
            {
                CinfoResult = new S2C_Result { issuccess = claimed ? 1 : 2 },
                money = a.Money, integral = a.Integral, gametotal = a.GameTotal, jewel = a.Jewel,
                level = a.Level, medalvalue = a.Medal, days = a.DaysValue(Today),
                invitemoney = a.InviteMoney, isinvite = a.IsInvite, invitenum = a.InviteNum,
                headurl = a.HeadUrl, nickname = a.Nickname, invitecode = a.InviteCode
            };
        }

        S2C_RoomPlayerList RoomPlayers()
        {
            S2C_RoomPlayerList list = new S2C_RoomPlayerList { RoomResult = Ok() };
            foreach (int id in Hall.RoomIds)
            {
                int n = 0;
                foreach (Account other in accounts.Values)
                {
                    if (other.Room == id)
                    {
                        n++;
                    }
                }
                list.roomid.Add(new number { id = id });
                list.roomplayernum.Add(new roomplayer { roomnums = n });
            }
            return list;
        }

        S2C_Joinroom JoinRoom(Account a, int roomId)
        {
            if (Hall.RoomIndex(roomId) < 0)
            {
                return new S2C_Joinroom { JoinResult = Fail("房间不存在") };
            }
            a.Room = roomId;
            a.Hp = Hall.MaxHp;
            return new S2C_Joinroom { JoinResult = Ok() };
        }

        S2C_Exitroom ExitRoom(Account a, int roomId)
        {
            if (a.Room == 0 || a.Room != roomId)
            {
                return new S2C_Exitroom { ExitResult = Fail("不在该房间") };
            }
            a.Room = 0;
            return new S2C_Exitroom { ExitResult = Ok() };
        }

        /// <summary>
        /// Charges the cost of the room the account is in and counts the game; the reply carries
        /// the beans and game count after the charge (or unchanged on a refusal).
        /// </summary>
        S2C_Startgame StartGame(Account a)
        {
            S2C_Startgame reply = new S2C_Startgame { StartgameResult = Ok() };
            int room = Hall.RoomIndex(a.Room);
            if (room < 0)
            {
                reply.StartgameResult = Fail("请先进入房间");
            }
            else if (a.Money < Hall.RoomCost[room])
            {
                reply.StartgameResult = Fail("娃娃币不足");
            }
            else
            {
                a.Money -= Hall.RoomCost[room];
                a.LastCost = Hall.RoomCost[room];
                a.GameTotal++;
                a.Hp = Hall.MaxHp;
            }
            reply.money = a.Money;
            reply.gametotal = a.GameTotal;
            return reply;
        }

        /// <summary>
        /// A prize of a machine (types 0-7) fell: its bear coins are added and one prize of the
        /// type goes to the bag. xiongbi is the amount won: AwardManager adds it to its total.
        /// </summary>
        S2C_Award Award(Account a, int prize)
        {
            if (prize < 0 || prize >= Hall.CatchValue.Length)
            {
                return new S2C_Award { AwardResult = Fail("奖品不存在") };
            }
            a.Integral += Hall.CatchValue[prize];
            a.Caught[prize]++;
            return new S2C_Award { AwardResult = Ok(), xiongbi = Hall.CatchValue[prize] };
        }

        /// <summary>The bag: one entry per prize type 0-15 (GetAward reads index = type).</summary>
        S2C_SelectAward SelectAward(Account a)
        {
            S2C_SelectAward reply = new S2C_SelectAward { SelectAwardResult = Ok() };
            for (int t = 0; t < Hall.PrizeTypes; t++)
            {
                reply.Awardnum.Add(new baby { babynum = a.Owned(t) });
            }
            return reply;
        }

        S2C_Catchrecordsave SaveRecord(Account a, C2S_Catchrecordsave m)
        {
            if (m.bobbytype < 0 || m.bobbytype >= Hall.PrizeTypes || (m.issuccess != 0 && m.issuccess != 1))
            {
                return new S2C_Catchrecordsave { RecordsaveResult = Fail("记录无效"), achieve = a.Achievements() };
            }
            a.Records.Add(new CatchRecord
            {
                Scene = m.sceneid, Type = m.bobbytype, Success = m.issuccess, Money = a.LastCost,
                Time = Clock().ToString("yyyy-MM-dd HH:mm:ss")
            });
            return new S2C_Catchrecordsave { RecordsaveResult = Ok(), achieve = a.Achievements() };
        }

        /// <summary>The records in five parallel lists, oldest first, at most the last 100 (the
        /// client's frame length is an int16).</summary>
        S2C_Catchrecordquery QueryRecords(Account a)
        {
            S2C_Catchrecordquery reply = new S2C_Catchrecordquery { RecordqueryResult = Ok() };
            for (int i = Math.Max(0, a.Records.Count - MaxRecordsListed); i < a.Records.Count; i++)
            {
                CatchRecord r = a.Records[i];
                reply.sceneid.Add(new sceneids { sid = r.Scene });
                reply.bobbytype.Add(new bobbytypes { btype = r.Type });
                reply.money.Add(new moneys { money = r.Money });
                reply.catchtime.Add(new catchtimes { catchtime = r.Time });
                reply.issuccess.Add(new issuccesss { suceess = r.Success });
            }
            return reply;
        }

        /// <summary>
        /// Claims achievement i (0-12) when it is claimable: beans and medal value are added and
        /// the honour level follows the medal value. The reply carries the new totals.
        /// </summary>
        S2C_GetAchieve GetAchieve(Account a, int i)
        {
            S2C_GetAchieve reply = new S2C_GetAchieve { AchieveResult = Ok() };
            if (i < 0 || i >= Hall.Achievements)
            {
                reply.AchieveResult = Fail("成就不存在");
            }
            else if (a.AchieveState(i) == 0)
            {
                reply.AchieveResult = Fail("成就未完成");
            }
            else if (a.AchieveState(i) == 2)
            {
                reply.AchieveResult = Fail("成就已领取");
            }
            else
            {
                a.Claimed[i] = true;
                a.Money += Hall.AchieveBeans;
                a.Medal += Hall.AchieveMedal;
                a.Level = a.LevelFor(a.Medal);
            }
            reply.level = a.Level;
            reply.money = a.Money;
            reply.medalvalue = a.Medal;
            return reply;
        }

        /// <summary>
        /// type -1 saves an address (WriteAdsView); type 0-15 ships number prizes of that type to
        /// the address given (ConfirmDate). The reply lists the saved addresses.
        /// </summary>
        S2C_Backstage Backstage(Account a, C2S_Backstage m)
        {
            S2C_Backstage reply = new S2C_Backstage { BackstageResult = Ok() };
            if (string.IsNullOrEmpty(m.name) || string.IsNullOrEmpty(m.telnumber) || string.IsNullOrEmpty(m.address))
            {
                reply.BackstageResult = Fail("地址信息不完整");
            }
            else if (m.type == -1)
            {
                if (m.@default == 1)
                {
                    foreach (AddressInfo other in a.Addresses)
                    {
                        other.@default = 0;
                    }
                }
                a.Addresses.Add(new AddressInfo
                {
                    @default = m.@default == 1 ? 1 : 0, name = m.name, telnumber = m.telnumber,
                    address = m.address, addressid = nextAddressId++
                });
            }
            else if (m.type < 0 || m.type >= Hall.PrizeTypes)
            {
                reply.BackstageResult = Fail("奖品不存在");
            }
            else if (m.number <= 0 || m.number > a.Owned(m.type))
            {
                reply.BackstageResult = Fail("娃娃数量不足");
            }
            else
            {
                a.Shipped[m.type] += m.number;
                a.Shipments.Add(Clock().ToString("yyyy-MM-dd HH:mm:ss") + " " + m.number + " x " + m.type + " -> " + m.name + " " + m.telnumber + " " + m.address);
            }
            reply.AddressInfoResult.AddRange(a.Addresses);
            return reply;
        }

        S2C_QueryAddress QueryAddress(Account a)
        {
            S2C_QueryAddress reply = new S2C_QueryAddress { QueryAddressResult = Ok() };
            reply.AddressInfoResult.AddRange(a.Addresses);
            return reply;
        }

        /// <summary>S2C_DeleteAddress has no fields: the reply body is empty either way.</summary>
        S2C_DeleteAddress DeleteAddress(Account a, int addressId)
        {
            int removed = a.Addresses.RemoveAll(x => x.addressid == addressId);
            if (removed == 0 && Log)
            {
                Console.WriteLine("[server] no address " + addressId + " to delete");
            }
            return new S2C_DeleteAddress();
        }

        /// <summary>
        /// Once per calendar day: a sign-in adds beans and marks the next day of the 7-day card.
        /// The reply carries the card and the beans in both cases.
        /// </summary>
        S2C_UserSignIn SignIn(Account a)
        {
            S2C_UserSignIn reply = new S2C_UserSignIn { SignInResult = Ok() };
            if (a.LastSignIn.Date == Today)
            {
                reply.SignInResult = Fail("今日已签到");
            }
            else
            {
                a.LastSignIn = Clock();
                a.SignCount++;
                a.Money += Hall.SignInReward;
            }
            reply.signinday = a.SignInDays();
            reply.money = a.Money;
            return reply;
        }

        /// <summary>Once per calendar day: the login reward of today's day in the 7-day cycle.</summary>
        S2C_LoginActivity LoginReward(Account a)
        {
            if (a.LastReward.Date == Today)
            {
                return new S2C_LoginActivity { ActivityResult = Fail("今日奖励已领取"), money = a.Money };
            }
            a.LastReward = Clock();
            a.Money += Hall.LoginReward[a.RewardDay() - 1];
            return new S2C_LoginActivity { ActivityResult = Ok(), money = a.Money };
        }

        /// <summary>
        /// Binds this account to the inviter whose code is given: the inviter's invite money and
        /// count go up. Refused for an unknown code, the own code, or a second invitation.
        /// </summary>
        S2C_Invitecode Invite(Account a, string code)
        {
            Account inviter;
            code = (code ?? "").Trim().ToUpperInvariant();
            if (a.IsInvite == 1)
            {
                return new S2C_Invitecode { InviteResult = Fail("已经填写过邀请码") };
            }
            if (!byCode.TryGetValue(code, out inviter))
            {
                return new S2C_Invitecode { InviteResult = Fail("邀请码不存在") };
            }
            if (inviter == a)
            {
                return new S2C_Invitecode { InviteResult = Fail("不能填写自己的邀请码") };
            }
            a.IsInvite = 1;
            inviter.InviteNum++;
            inviter.InviteMoney += Hall.InviteReward;
            return new S2C_Invitecode { InviteResult = Ok() };
        }

        S2C_Feedback Feedback(Account a, C2S_Feedback m)
        {
            if (string.IsNullOrEmpty(m.advice))
            {
                return new S2C_Feedback { feedbackResult = Fail("反馈内容为空") };
            }
            a.Feedback.Add(m);
            return new S2C_Feedback { feedbackResult = Ok() };
        }

        /// <summary>
        /// Buys prize type 0-15 with bear coins at its exchange price; the prize goes to the bag.
        /// xiongbi is the new bear coin total (DollExchangeManager sets it).
        /// </summary>
        S2C_Chargebobby ExchangePrize(Account a, int prize)
        {
            S2C_Chargebobby reply = new S2C_Chargebobby { ChargebobbyResult = Ok() };
            if (prize < 0 || prize >= Hall.PrizeTypes)
            {
                reply.ChargebobbyResult = Fail("奖品不存在");
            }
            else if (a.Integral < Hall.ExchangeCost[prize])
            {
                reply.ChargebobbyResult = Fail("熊币不足");
            }
            else
            {
                a.Integral -= Hall.ExchangeCost[prize];
                a.Bought[prize]++;
            }
            reply.xiongbi = a.Integral;
            return reply;
        }

        /// <summary>
        /// The paid callback (PayManager.IpayCallback): the diamonds of the pack are added to the
        /// jewel count and as beans. The reply carries both totals.
        /// </summary>
        S2C_Exchange PaidCoins(Account a, int amount)
        {
            if (amount <= 0)
            {
                return new S2C_Exchange { ExchangeResult = Fail("兑换数量无效"), money = a.Money, jewel = a.Jewel };
            }
            a.Money += amount;
            a.Jewel += amount;
            return new S2C_Exchange { ExchangeResult = Ok(), money = a.Money, jewel = a.Jewel };
        }

        /// <summary>HP: 90 on joining a room or starting a game, 30 less per request, never below 0.</summary>
        S2C_Hp Hp(Account a)
        {
            a.Hp = Math.Max(0, a.Hp - Hall.HpPerRequest);
            return new S2C_Hp { HpResult = Ok(), remain = a.Hp };
        }
    }
}
