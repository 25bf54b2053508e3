/*
 * Stand-in for the game server, written for this project; not the real server. This file holds
 * the fixed hall and one account's state, with the rules that only read or count that state
 * (bag, achievements, login-reward day). Every number here is this stand-in's own choice, made to
 * agree with what the client shows (GameInfo, ActivityP, AchievementManager).
 */
using System;
using System.Collections.Generic;
using protobuf;

namespace GameServerStandIn
{
    /// <summary>
    /// The hall: 8 rooms, room i holds prize type i (HallManager maps room to type, and the client
    /// picks a room as Rooms[type]). Prize types 8-15 are in no machine; they are only bought
    /// through the exchange.
    /// </summary>
    public static class Hall
    {
        public const int PrizeTypes = 16;
        public static readonly int[] RoomIds = { 101, 102, 103, 104, 105, 106, 107, 108 };
        /// <summary>Beans one game costs in each room.</summary>
        public static readonly int[] RoomCost = { 20, 30, 20, 30, 20, 40, 50, 30 };
        /// <summary>Bear coins a caught prize pays: the prices the win panel shows (GameInfo.wawanamesMoney).</summary>
        public static readonly int[] CatchValue = { 30, 75, 50, 65, 40, 100, 120, 85 };
        /// <summary>Bear coins each of the 16 prizes costs in the exchange (as ExchangeInfo lists them).</summary>
        public static readonly int[] ExchangeCost = { 550, 850, 750, 760, 720, 1150, 1410, 900, 350, 300, 300, 200, 200, 60, 60, 60 };
        /// <summary>Beans of the login reward on login day 1..7 (ActivityP.coinCount).</summary>
        public static readonly int[] LoginReward = { 100, 90, 80, 70, 60, 50, 50 };
        public const int SignInReward = 20;
        public const int InviteReward = 10;
        public const int AchieveBeans = 10;
        public const int AchieveMedal = 5;
        public const int MaxHp = 90;
        public const int HpPerRequest = 30;
        public const int Achievements = 13;

        public static int RoomIndex(int roomId)
        {
            return Array.IndexOf(RoomIds, roomId);
        }

        /// <summary>
        /// Barbietype and Barbievalue list the 8 rooms' prizes in room order, then the 8 prizes
        /// in no machine (HallManager takes the first Count - 8 as the rooms' types).
        /// </summary>
        public static S2C_Hall Message()
        {
            S2C_Hall hall = new S2C_Hall { roomnum = RoomIds.Length };
            for (int i = 0; i < RoomIds.Length; i++)
            {
                hall.roomid.Add(new number { id = RoomIds[i] });
                hall.roommoney.Add(new bean { rbean = RoomCost[i] });
            }
            for (int t = 0; t < PrizeTypes; t++)
            {
                hall.Barbietype.Add(new type { rtype = t });
                hall.Barbievalue.Add(new bean { rbean = t < CatchValue.Length ? CatchValue[t] : ExchangeCost[t] });
            }
            return hall;
        }
    }

    public class CatchRecord
    {
        public int Scene, Type, Money, Success;
        public string Time;
    }

    public class Account
    {
        public string Name, Password, Nickname, HeadUrl, InviteCode;
        public int Money = 100, Integral, Jewel, Level = 1, Medal, GameTotal;
        public int InviteMoney, InviteNum, IsInvite, Hp = Hall.MaxHp;
        public int LoginDays, SignCount, Room, LastCost, Online;
        public DateTime LastLogin = DateTime.MinValue, LastSignIn = DateTime.MinValue, LastReward = DateTime.MinValue;
        public int[] Caught = new int[Hall.PrizeTypes], Bought = new int[Hall.PrizeTypes], Shipped = new int[Hall.PrizeTypes];
        public bool[] Claimed = new bool[Hall.Achievements];
        public List<CatchRecord> Records = new List<CatchRecord>();
        public List<AddressInfo> Addresses = new List<AddressInfo>();
        public List<string> Shipments = new List<string>();
        public List<C2S_Feedback> Feedback = new List<C2S_Feedback>();

        /// <summary>Prizes of a type in the bag: caught and bought, less those shipped.</summary>
        public int Owned(int type)
        {
            return Caught[type] + Bought[type] - Shipped[type];
        }

        /// <summary>Successful catches of a type (-1: of any type), counted from the records as
        /// RecordManager counts them for the progress texts.</summary>
        public int Wins(int type)
        {
            int n = 0;
            foreach (CatchRecord r in Records)
            {
                if (r.Success == 1 && (type < 0 || r.Type == type))
                {
                    n++;
                }
            }
            return n;
        }

        /// <summary>
        /// The 13 tasks of GameInfo.TaskList, as AchievementManager's progress texts count them:
        /// 0-7 catch prize type i twice, 8/9/10 play 1/5/10 games, 11/12 catch 1/3 prizes.
        /// </summary>
        public bool Done(int i)
        {
            if (i < 8)
            {
                return Wins(i) >= 2;
            }
            switch (i)
            {
                case 8: return GameTotal >= 1;
                case 9: return GameTotal >= 5;
                case 10: return GameTotal >= 10;
                case 11: return Wins(-1) >= 1;
                default: return Wins(-1) >= 3;
            }
        }

        /// <summary>0 not done, 1 done and claimable, 2 claimed.</summary>
        public int AchieveState(int i)
        {
            return Claimed[i] ? 2 : Done(i) ? 1 : 0;
        }

        public achresult Achievements()
        {
            int[] s = new int[Hall.Achievements];
            for (int i = 0; i < s.Length; i++)
            {
                s[i] = AchieveState(i);
            }
            return new achresult
            {
                achone = s[0], achtwo = s[1], achthree = s[2], achfour = s[3], achfive = s[4],
                achsix = s[5], achsenven = s[6], acheight = s[7], achnine = s[8], achten = s[9],
                acheleven = s[10], achtwelve = s[11], achthriteen = s[12]
            };
        }

        /// <summary>Honour level from the medal value: 1 to start, one more per 10 medal, at most 5.</summary>
        public int LevelFor(int medal)
        {
            return Math.Min(5, 1 + medal / 10);
        }

        /// <summary>Position of today in the 7-day login reward cycle, 1..7.</summary>
        public int RewardDay()
        {
            return (Math.Max(LoginDays, 1) - 1) % 7 + 1;
        }

        /// <summary>
        /// The days value ActivityP reads: today's reward day before it is claimed, one more after
        /// (ActivityP shows coinCount[days - 1] when unclaimed, coinCount[days - 2] when claimed).
        /// </summary>
        public int DaysValue(DateTime today)
        {
            return RewardDay() + (LastReward.Date == today ? 1 : 0);
        }

        /// <summary>Sign-in flags of the 7-day card: the first (SignCount mod 7, 7 at a full week) days.</summary>
        public SignInYetDay SignInDays()
        {
            int k = SignCount == 0 ? 0 : (SignCount - 1) % 7 + 1;
            return new SignInYetDay
            {
                FirstDay = k >= 1 ? 1 : 0, SecondDay = k >= 2 ? 1 : 0, ThirdDay = k >= 3 ? 1 : 0,
                FourthDay = k >= 4 ? 1 : 0, FifthDay = k >= 5 ? 1 : 0, SixthDay = k >= 6 ? 1 : 0,
                SeventhDay = k >= 7 ? 1 : 0
            };
        }
    }
}
