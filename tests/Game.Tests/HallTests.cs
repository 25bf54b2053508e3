/*
 * Tests how hall data reaches HallManager, RoomFieryManager and the main panel. The first test
 * waits for eight room popularity entries after login. It then joins room 108 and requests its
 * player list, which brings the list to sixteen, and finally builds a MainPanelFeily that shows
 * three popularity values. The second test dispatches a hand-built S2C_Hall message directly
 * through EventDDispatcher. The third triggers another hall reply and checks that the lists were
 * replaced rather than grown.
 */
using System.IO;
using System.Linq;
using protobuf;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class HallTests : SceneTest
{
    [Fact]
    public void TheHallAndTheRoomPopularityFillTheManagersAndTheMainPanel()
    {
        LogIn();
        // Eight popularity entries is the readiness signal; by then the hall lists must already be
        // filled.
        Assert.True(StepUntil(() => RoomFieryManager.Instance.RoomFielyNumber.Count == 8));
        HallManager hall = HallManager.Instance;

        Assert.Equal(new[] { 101, 102, 103, 104, 105, 106, 107, 108 }, hall.Rooms);
        Assert.Equal(new[] { 20, 30, 20, 30, 20, 40, 50, 30 }, hall.RoomDou);
        Assert.Equal(Enumerable.Range(0, 8), hall.WAWAType);
        Assert.Equal(Enumerable.Range(0, 16), hall.WAWALEIXING);
        Assert.Equal(new[] { 30, 75, 50, 65, 40, 100, 120, 85 }, hall.WaWaValue.Take(8));
        Assert.Equal(Enumerable.Range(0, 8), RoomFieryManager.Instance.FielyId);

        MessageManager.Instance.MSG_C2SJoinroom(108);
        MessageManager.Instance.MSG_C2S_RoomPlayerList();
        Assert.True(StepUntil(() => RoomFieryManager.Instance.RoomFielyNumber.Count == 16));
        // The second batch brings the total to sixteen, and its last entry is 1.
        Assert.Equal(1, RoomFieryManager.Instance.RoomFielyNumber[15]);

        GameObject panel = new GameObject("MainPanelFeily");
        // Kept inactive while its fields are set, so Awake and OnEnable run only on
        // SetActive(true), after every list and text is assigned.
        panel.SetActive(false);
        MainPanelFeily feily = panel.AddComponent<MainPanelFeily>();
        for (int i = 0; i < 8; i++)
        {
            feily.RoomFeilyList.Add(panel.AddComponent<Image>());
            feily.RoomFeilyList[i].sprite = new Sprite { name = "s" + i };
        }
        // All three RoomFeily fields share one Image, so only the sprite assigned last can be
        // checked, and it must be s6 or s7.
        feily.RoomFeily0 = feily.RoomFeily1 = feily.RoomFeily2 = panel.AddComponent<Image>();
        feily.Text0 = panel.AddComponent<Text>();
        feily.Text1 = panel.AddComponent<Text>();
        feily.Text2 = panel.AddComponent<Text>();
        panel.SetActive(true);
        EngineHost.Step();

        // Each shown popularity must parse as an integer from 51 to 200.
        Assert.All(new[] { feily.Text0, feily.Text1, feily.Text2 }, t => Assert.InRange(int.Parse(t.text), 51, 200));
        Assert.Contains(feily.RoomFeily2.sprite.name, new[] { "s6", "s7" });
    }

    [Fact]
    public void TheFirstRoomsTypesMapEachRoomToItsPrizeType()
    {
        StartScene();
        S2C_Hall hall = new S2C_Hall { roomnum = 3 };
        // Eleven types for three rooms. Only the first three map to rooms, so the trailing 9s must
        // not appear in WAWAType.
        int[] types = { 5, 3, 1, 9, 9, 9, 9, 9, 9, 9, 9 };
        foreach (int id in new[] { 201, 202, 203 })
        {
            hall.roomid.Add(new number { id = id });
            // Bean cost is id - 190, so rooms 201, 202 and 203 cost 11, 12 and 13, as asserted
            // below.
            hall.roommoney.Add(new bean { rbean = id - 190 });
        }
        foreach (int t in types)
        {
            hall.Barbietype.Add(new type { rtype = t });
        }
        MemoryStream body = new MemoryStream();
        ProtoBuf.Serializer.Serialize(body, hall);

        EventDDispatcher.Instance.Dispatch((short)ProtoBuf.MsgIDS.MSG_S2C_Hall, body.ToArray());
        // With room 202 chosen, RoomPlayerType sets the player's prize type to that room's entry,
        // 3.
        Player.PlayerRoomTemp = 202;
        HallManager.Instance.RoomPlayerType();

        Assert.Equal(new[] { 5, 3, 1 }, HallManager.Instance.WAWAType);
        Assert.Equal(new[] { 5, 3, 1 }, new[] { 201, 202, 203 }.Select(r => HallManager.Instance.FielyDic[r]));
        Assert.Equal(new[] { 11, 12, 13 }, HallManager.Instance.RoomDou);
        Assert.Equal(3, Player.PlayerWaWaType);
    }

    [Fact]
    public void ASecondHallMessageReplacesTheFirst()
    {
        LogIn();
        // Clearing InviteCode makes its return to non-null the sign that the reply to pressing
        // Return was handled.
        DateManager.Instance.InviteCode = null;
        Press(KeyCode.Return);
        Assert.True(StepUntil(() => DateManager.Instance.InviteCode != null));
        HallManager hall = HallManager.Instance;

        // These are the same values and counts as after a single login (8, 16, 16 and 8), so a
        // second message must not append to the first.
        Assert.Equal(Enumerable.Range(0, 8), hall.WAWAType);
        Assert.Equal(Enumerable.Range(0, 16), hall.WAWALEIXING);
        Assert.Equal(new[] { 20, 30, 20, 30, 20, 40, 50, 30 }, hall.RoomDou);
        Assert.Equal(16, hall.WaWaValue.Count);
        Assert.Equal(8, hall.FielyDic.Count);
    }
}
