/*
 * Tests mailing caught prizes. Prepare clears the bag lists and Player's static Type…Count
 * selection counters, wins the given prize types, opens the bag and fills in a shipping address.
 * Each row's GetToggleMgr chooses how many of a type to send, and Send wakes a ConfirmDate and
 * submits the request. Owned polls InquiryManager's 16-entry owned list for the server's new
 * counts.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ShippingTests : BagTests
{
    GetAward bag;

    void Prepare(params int[] caught)
    {
        PrepareBag();
        GameInfo.WaWaTypwList.Clear();
        // Zeroes every public static Player field named Type…Count by reflection, so selections
        // from an earlier test do not carry over.
        foreach (var f in typeof(Player).GetFields().Where(f => f.Name.StartsWith("Type") && f.Name.EndsWith("Count")))
        {
            f.SetValue(null, 0);
        }
        foreach (int type in caught)
        {
            Win(type);
        }
        bag = OpenBag(caught.Length);
        Player.TempName = "张三";
        Player.TempPhone = "13800000000";
        Player.TempAdress = "北京市";
    }

    GetToggleMgr Counter(int type) => Row(bag, type).GetComponent<GetToggleMgr>();

    /// <summary>
    /// Steps one frame so the total shown in BG/ThingNumber is refreshed, then reads it.
    /// </summary>
    static string Chosen()
    {
        EngineHost.Step();
        return GameObject.Find("BG/ThingNumber").GetComponent<Text>().text;
    }

    void Send()
    {
        ConfirmDate confirm = Add<ConfirmDate>(Scene.Canvas, "ConfirmPanel", c => { });
        EngineHost.Step();
        confirm.SendEmailMessage();
    }

    /// <summary>
    /// True only once the owned list holds all 16 types and the given type has n.
    /// </summary>
    static bool Owned(int type, int n) => InquiryManager.Instance.MopptGet.Count == 16 && InquiryManager.Instance.MopptGet[type] == n;

    [Fact]
    public void ChosenPrizesAreShippedToTheAddressAndLeaveTheBag()
    {
        Prepare(0, 0);
        GetToggleMgr zero = Counter(0);
        zero.MoppetToggle.isOn = true;
        // Adding only counts while the row's toggle is on; Player.TypeZeroCount follows the row's
        // count.
        zero.EmailAdd();
        Assert.Equal("1", zero.EmailCount.text);
        Assert.Equal(1, Player.TypeZeroCount);
        Assert.Equal("1", Chosen());

        Send();

        // Sending clears the selection count before the reply arrives.
        Assert.Equal(0, Player.TypeZeroCount);
        Assert.True(StepUntil(() => OrderManager.Instance.OrderImage.activeSelf && Owned(0, 1)));
        Assert.StartsWith("邮寄成功", OrderManager.Instance.OrderText.text);
        // The order tip hides itself about three seconds after showing.
        Wait(3.1f);
        Assert.False(OrderManager.Instance.OrderImage.activeSelf);
    }

    [Fact]
    public void CountsAreBoundedByWhatIsOwnedAndResetAfterSendingOneRequestPerType()
    {
        Prepare(0, 2);
        GetToggleMgr zero = Counter(0), two = Counter(2);
        // With the toggle off, adding leaves the count at 0.
        zero.EmailAdd();
        Assert.Equal("0", zero.EmailCount.text);
        zero.MoppetToggle.isOn = true;
        zero.EmailAdd();
        // The second add is refused because only one type-0 prize is owned.
        zero.EmailAdd();
        Assert.Equal(1, Player.TypeZeroCount);
        zero.EmailDelet();
        // Removing twice from 1 stops at 0 rather than going negative.
        zero.EmailDelet();
        Assert.Equal("0", zero.EmailCount.text);
        zero.EmailAdd();
        two.MoppetToggle.isOn = true;
        two.EmailAdd();
        Assert.Equal("2", Chosen());

        Send();

        Assert.Equal("0", Chosen());
        Assert.True(StepUntil(() => Owned(0, 0) && Owned(2, 0)));

        // A new win and send shows the counters were reset; a stale count would have asked for
        // more than owned and logged a shortage.
        Win(0);
        bag = OpenBag(3);
        Counter(0).MoppetToggle.isOn = true;
        Counter(0).EmailAdd();
        Send();
        Assert.True(StepUntil(() => Owned(0, 0)));
        Settle();
        Assert.False(Logged("娃娃数量不足"));
    }
}
