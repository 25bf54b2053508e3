/*
 * Tests the prize bag panel. PrepareBag logs in, sets sixteen prize sprites, builds and registers
 * the MoppetList prize row and RecordList record row prefabs, and wires GetAward on panel 8.
 * OpenBag turns on sign-in and then the package toggle, and waits until the given number of record
 * rows exist. Row finds a prize row by its clone name with the prize type appended. The tests
 * record catches with Win, then check prize rows, record rows and RecordManager's per-type counts.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The prize bag panel with its prize rows (GetToggleMgr on each) and record rows.</summary>
public abstract class BagTests : JobTests
{
    protected void PrepareBag()
    {
        LogIn();
        DateManager.Instance.EmailAwardImage = Sprites(16);

        GameObject row = Prefab("MoppetList");
        PrefAbsView v = row.AddComponent<PrefAbsView>();
        v.WaWaType = Ui<Text>(row, "WaWaType");
        Ui<Image>(row, "Moppet");
        Ui<Text>(row, "MoppetName");
        GetToggleMgr g = row.AddComponent<GetToggleMgr>();
        g.MoppetToggle = Ui<Toggle>(row, "Toggle");
        g.WaNumber = Ui<Text>(row, "MoppetCount");
        g.WaValue = Ui<Text>(row, "Value");
        g.EmailCount = Ui<Text>(row, "EmailCount");
        g.EmailCount.text = "0";
        // The toggle manager and the view share one WaWaType text.
        g.WaWaType = v.WaWaType;
        Resources.Add("Prefab/MoppetList", row);

        GameObject record = Prefab("RecordList");
        RecordList r = record.AddComponent<RecordList>();
        r.SceneName = Ui<Image>(record, "Scene");
        r.MoppetName = Ui<Text>(record, "Name");
        r.GetTime = Ui<Text>(record, "Time");
        r.MoppetValue = Ui<Text>(record, "Value");
        r.GetRecord = Ui<Image>(record, "Result");
        Resources.Add("Prefab/RecordList", record);

        GameObject p = Scene.Panels[8];
        GetAward a = p.AddComponent<GetAward>();
        a.WawaListImage = Ui(p, "WawaListImage");
        a.RecordImage = Ui(p, "RecordImage");
        a.MoppetBG = Ui(p, "MoppetBG");
        a.RecordBG = Ui(p, "RecordBG");
        a.ScenceImage = Images(p, 3).ToList();
        a.WinORLoseImage = Images(p, 2).ToList();
        a.Moppetcontent = Ui(a.MoppetBG, "Content").transform;
        a.Recordcontent = Ui(a.RecordBG, "Content").transform;
        Ui<Text>(Ui(p, "BG"), "ThingNumber");
    }

    /// <summary>Opens the bag with the package toggle until the records are listed.</summary>
    protected GetAward OpenBag(int records)
    {
        // Sign-in first means the package toggle changes state on every call, so the second test
        // can open the bag twice.
        ToggleEvent.Instance.SignInToggle.isOn = true;
        EngineHost.Step();
        ToggleEvent.Instance.PackageToggle.isOn = true;
        Assert.True(StepUntil(() => GetAward.Instance.Recordcontent.childCount == records));
        return GetAward.Instance;
    }

    /// <summary>
    /// Prize rows are found by the clone name plus type, so type 3 is looked up as
    /// "MoppetList(Clone)3".
    /// </summary>
    protected static Transform Row(GetAward bag, int type) => bag.Moppetcontent.Find("MoppetList(Clone)" + type);
}

public class PrizeBagTests : BagTests
{
    [Fact]
    public void PackageToggleListsThePrizesCaughtAndTheCatchRecords()
    {
        PrepareBag();
        Win(1);
        Win(3);
        GetAward bag = OpenBag(2);

        // Two different prize types were caught, so there are two prize rows.
        Assert.Equal(2, bag.Moppetcontent.childCount);
        Transform one = Row(bag, 1);
        Assert.Equal("米妮", one.Find("MoppetName").GetComponent<Text>().text);
        Assert.Equal("1", one.Find("MoppetCount").GetComponent<Text>().text);
        Assert.Same(DateManager.Instance.EmailAwardImage[3], Row(bag, 3).Find("Moppet").GetComponent<Image>().sprite);
        // The first record row matches the type 1 catch: name 米妮, value -30, win/lose image 1 and
        // scene image 0.
        RecordList first = bag.Recordcontent.GetChild(0).GetComponent<RecordList>();
        Assert.Equal("米妮", first.MoppetName.text);
        Assert.Equal("-30", first.MoppetValue.text);
        Assert.Same(bag.WinORLoseImage[1].sprite, first.GetRecord.sprite);
        Assert.Same(bag.ScenceImage[0].sprite, first.SceneName.sprite);
        Assert.False(Thrown);
    }

    [Fact]
    public void RecordsAreCountedPerPrizeTypeAndOnlyWhenCaught()
    {
        PrepareBag();
        Win(0);
        // Win(0, false) adds a failed attempt, giving four records but no extra prize count.
        Win(0, false);
        Win(0);
        Win(2);
        OpenBag(4);

        // BobyType counts caught prizes per type: two of type 0 and one of type 2. WINorLose holds
        // 1 for each catch and 0 for the failed try, in order.
        Assert.Equal(new[] { 2, 0, 1, 0, 0, 0, 0, 0 }, RecordManager.Instance.BobyType);
        Assert.Equal(new[] { 0, 0, 2 }, RecordManager.Instance.AchieveWaWa);
        Assert.Equal(new[] { 1, 0, 1, 1 }, RecordManager.Instance.WINorLose);
        ToggleEvent.Instance.AchieveToggle.isOn = true;
        // Opening the achievement toggle must not count the records again. BobyType[0] stays 2,
        // AchieveWaWa is unchanged, and there are still four win/lose entries.
        Assert.True(StepUntil(() => RecordManager.Instance.BobyType[0] == 2));
        Assert.Equal(new[] { 0, 0, 2 }, RecordManager.Instance.AchieveWaWa);
        Assert.Equal(4, RecordManager.Instance.WINorLose.Count);
        GetAward bag = OpenBag(4);
        Assert.Equal("2", Row(bag, 0).Find("MoppetCount").GetComponent<Text>().text);
        // Record row 1 is the failed try, so it shows win/lose image 0 instead of image 1 used for
        // catches.
        Assert.Same(bag.WinORLoseImage[0].sprite, bag.Recordcontent.GetChild(1).GetComponent<RecordList>().GetRecord.sprite);
    }
}
