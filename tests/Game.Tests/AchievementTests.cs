/*
 * Drives the achievements panel end to end. Prepare builds the task row prefab, the achievements
 * panel, the honour panel and the level-up popup, and registers the prefab so the manager can
 * spawn one row per task. Open switches the achievements toggle on and waits for the 13 rows.
 * Claim simulates a confirm press on a row's state button. State reads that button's sprite; the
 * tests compare it with BtnImage entries to tell not-done (0), claimable (1) and claimed (2) rows
 * apart. Each test first records wins with Win, then checks progress text, beans and honour value
 * and level.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

public class AchievementTests : JobTests
{
    /// <summary>
    /// Builds the object graph the achievement code looks up. The row prefab goes under
    /// "Prefab/AchieveItem" in Resources, the manager and HonorManager share the first scene panel,
    /// and GetHonorUI sits on the fifth panel.
    /// </summary>
    void Prepare()
    {
        LogInReturning();
        Add<AchieventCallBackManager>(null, "AchieventCallBackManager", a => a.GameRoot = Scene.Canvas.transform);

        GameObject item = Prefab("AchieveItem");
        AchievementItem ai = item.AddComponent<AchievementItem>();
        ai.IndexText = Ui<Text>(item, "Index");
        ai.TaskText = Ui<Text>(item, "Task");
        ai.NumText = Ui<Text>(item, "Num");
        ai.StateBtn = Ui<Button>(item, "Uncompletebtn");
        // State reads the sprite from this Image, so the button needs one.
        ai.StateBtn.gameObject.AddComponent<Image>();
        Resources.Add("Prefab/AchieveItem", item);

        GameObject p = Scene.Panels[0];
        AchievementManager m = p.AddComponent<AchievementManager>();
        p.AddComponent<HonorManager>();
        m.Moppetcontent = Ui(p, "Content").transform;
        m.MedalPamel = Ui<Image>(p, "Medal");
        m.titleImageHonorA = Ui<Image>(p, "Title");
        m.AchieveCount = Ui<Text>(p, "AchieveCount");
        m.TextCount = Ui<Text>(p, "TextCount");
        m.BtnImage = Sprites(3).ToList();
        m.Temphonor = Images(p, 6).ToList();
        m.TemphonorNameImagelist = Images(p, 6).ToList();
        m.honUI = Ui(p, "HonorUI");
        // The honour panel starts hidden and is only opened through EnterHonorPanel.
        m.honUI.SetActive(false);
        HonorUI h = m.honUI.AddComponent<HonorUI>();
        h.honorNameTxt = Ui<Text>(m.honUI, "Name");
        h.honorValueTxt = Ui<Text>(m.honUI, "Value");
        h.medalimage = Ui<Image>(m.honUI, "Medal");
        h.titleimagehonor = Ui<Image>(m.honUI, "Title");
        h.honorImagelist = Images(m.honUI, 6).ToList();
        h.honorNameImagelist = Images(m.honUI, 6).ToList();

        GetHonorUI g = Scene.Panels[4].AddComponent<GetHonorUI>();
        g.minhonoricon = Ui<Image>(g.gameObject, "MinIcon");
        g.maxhonoricon = Ui<Image>(g.gameObject, "MaxIcon");
        g.minhonorText = Ui<Image>(g.gameObject, "MinText");
        g.maxhonorText = Ui<Image>(g.gameObject, "MaxText");
        g.GethonorImagelist = Images(g.gameObject, 6).ToList();
        g.GethonorNameImagelist = Images(g.gameObject, 6).ToList();
    }

    /// <summary>
    /// Turning the toggle on requests the list. StepUntil fails the test unless all 13 rows arrive.
    /// The returned list is the manager's own object, not a copy.
    /// </summary>
    List<AchievementItem> Open()
    {
        ToggleEvent.Instance.AchieveToggle.isOn = true;
        Assert.True(StepUntil(() => AchievementManager.Instance.achievmentitemlist.Count == 13));
        return AchievementManager.Instance.achievmentitemlist;
    }

    /// <summary>
    /// Selects the row's button and holds the joystick confirm key for exactly one engine step, so
    /// the press registers once.
    /// </summary>
    static void Claim(AchievementItem item)
    {
        EventSystem.current.SetSelectedGameObject(item.StateBtn.gameObject);
        Input.SetKey(KeyCode.Joystick1Button0, true);
        EngineHost.Step();
        Input.SetKey(KeyCode.Joystick1Button0, false);
    }

    static Sprite State(AchievementItem item) => item.StateBtn.GetComponent<Image>().sprite;

    [Fact]
    public void AchieveToggleListsTheTasksAndClaimingTwoRaisesTheHonourLevel()
    {
        Prepare();
        // A single Win(0) leaves the progress shown below. Row 8 at "1/1" is claimable (btn[1])
        // and row 9 at "1/5" is not (btn[0]).
        Win(0);
        List<AchievementItem> items = Open();
        List<Sprite> btn = AchievementManager.Instance.BtnImage;
        Assert.Equal(13, AchievementManager.Instance.Moppetcontent.childCount);
        Assert.Equal(GameInfo.TaskList[8], items[8].TaskText.text);
        Assert.Equal(new[] { "1/2", "0/2", "1/1", "1/5", "1/1", "1/3" }, new[] { 0, 1, 8, 9, 11, 12 }.Select(i => items[i].NumText.text));
        Assert.Same(btn[1], State(items[8]));
        Assert.Same(btn[0], State(items[9]));

        // The first claim brings the honour value to 5 and the beans to 90. It raises no level, so
        // no GetHonorUI popup is spawned.
        Claim(items[8]);
        Assert.True(StepUntil(() => DateManager.honorMvalue == 5));
        Assert.Equal(90, DateManager.bean);
        Assert.Null(GameObject.Find("GetHonorUI(Clone)"));
        // The second claim brings the value to 10 and the beans to 100 and reaches level 2. The
        // popup's max icon and text then use index 2 of its image lists.
        Claim(items[11]);
        Assert.True(StepUntil(() => DateManager.honorMvalue == 10));
        Assert.Equal(2, DateManager.honorMlevel);
        Assert.Equal(100, DateManager.bean);
        GetHonorUI up = GameObject.Find("GetHonorUI(Clone)").GetComponent<GetHonorUI>();
        Assert.Same(up.GethonorImagelist[2].sprite, up.maxhonoricon.sprite);
        Assert.Same(up.GethonorNameImagelist[2].sprite, up.maxhonorText.sprite);
        Assert.Same(btn[2], State(items[11]));

        // The honour panel shows the value 10 and uses medal sprite 2 for level 2.
        AchievementManager.Instance.EnterHonorPanel();
        EngineHost.Step();
        Assert.Equal("10", HonorUI.Instance.honorValueTxt.text);
        Assert.Same(HonorUI.Instance.honorImagelist[2].sprite, HonorUI.Instance.medalimage.sprite);
        Assert.False(Thrown);

        // Switching to the sign-in toggle and back reopens the panel. Row 12 keeps its "1/3", and
        // row 8 comes back already claimed.
        ToggleEvent.Instance.SignInToggle.isOn = true;
        EngineHost.Step();
        items = Open();
        Assert.Equal("1/3", items[12].NumText.text);
        Assert.Same(AchievementManager.Instance.BtnImage[2], State(items[8]));

        // After another reopen, the two counters show 2 claimed tasks and the honour value 10.
        ToggleEvent.Instance.SignInToggle.isOn = true;
        EngineHost.Step();
        Open();
        EngineHost.Step();
        Assert.Equal(new[] { "2", "10" }, new[] { AchievementManager.Instance.AchieveCount.text, AchievementManager.Instance.TextCount.text });
    }

    [Fact]
    public void ProgressCountsCatchesPerTypeAndTasksNotDoneCannotBeClaimed()
    {
        Prepare();
        // Two wins of type 0 and one of type 2 give per-type progress: row 0 reaches "2/2" and
        // becomes claimable, and row 9 counts all three wins as "3/5".
        Win(0);
        Win(0);
        Win(2);
        List<AchievementItem> items = Open();
        Assert.Equal(new[] { "2/2", "0/2", "1/2", "3/5", "1/1", "3/3" }, new[] { 0, 1, 2, 9, 11, 12 }.Select(i => items[i].NumText.text));
        Assert.Same(AchievementManager.Instance.BtnImage[1], State(items[0]));

        // Row 1 is still "0/2". Neither the button press nor a direct MSG_C2S_GetAchieve(2)
        // request changes its sprite, the honour value or the beans.
        Claim(items[1]);
        MessageManager.Instance.MSG_C2S_GetAchieve(2);
        Settle();
        Assert.Same(AchievementManager.Instance.BtnImage[0], State(items[1]));
        Assert.Equal(0, DateManager.honorMvalue);
        Assert.Equal(40, DateManager.bean);
    }

    [Fact]
    public void ASecondListReplyReplacesTheItemsThatClaimsLookUp()
    {
        Prepare();
        Win(0);
        // ToList copies the first rows, because the manager clears and refills its list object in
        // place.
        List<AchievementItem> first = Open().ToList();
        Claim(first[8]);
        Assert.True(StepUntil(() => DateManager.honorMvalue == 5));

        // A second list request rebuilds the rows. items is the same list object, polled until the
        // old row 8 leaves it.
        MessageManager.Instance.MSG_C2S_Achievement();
        List<AchievementItem> items = AchievementManager.Instance.achievmentitemlist;
        Assert.True(StepUntil(() => !items.Contains(first[8])));
        EngineHost.Step();
        Assert.Equal(13, items.Count);
        Assert.Equal(13, AchievementManager.Instance.Moppetcontent.childCount);
        // The reply records row 8 as claimed and 11 tasks as not yet done. The content still holds
        // exactly 13 children, so the old rows were removed.
        Assert.Equal(new[] { 8 }, AchievementManager.Instance.AchieveGeti);
        Assert.Equal(11, AchievementManager.Instance.AchieveNoti.Count);
        // A claim on a row from the new list must work, which shows that claims look up the
        // replaced items.
        Claim(items[11]);
        Assert.True(StepUntil(() => DateManager.honorMvalue == 10));
        Assert.Same(AchievementManager.Instance.BtnImage[2], State(items[11]));
    }
}
