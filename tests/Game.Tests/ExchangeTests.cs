/*
 * Tests the prize exchange panel. Open builds the exchange row prefab from named UI children and
 * registers it under Prefab/ExchangeInfoItem. It then wires the exchange fields on the third scene
 * panel, turns the exchange toggle on and steps the engine once so the panel can fill itself. Both
 * tests call LogIn and Win before Open. They then check the listed rows, the bear coin balance,
 * and the success or shortfall message after an exchange.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ExchangeTests : JobTests
{
    ExchangeInfo Open()
    {
        // Sixteen prize sprites, one for each of the sixteen rows the first test expects.
        DateManager.Instance.EmailAwardImage = Sprites(16);
        GameObject row = Prefab("ExchangeInfoItem");
        ExchangeInfoItem item = row.AddComponent<ExchangeInfoItem>();
        item.WaWaName = Ui<Text>(row, "Name");
        item.WaWa = Ui<Image>(row, "Image");
        item.BearValueText = Ui<Text>(row, "Cost");
        item.WAWAID = Ui<Text>(row, "Id");
        item.ExchangeBtn = Ui<Button>(row, "Exchange");
        // The SpoilMoppetList on the row is given the same id Text as the ExchangeInfoItem, so
        // both components refer to one id field.
        row.AddComponent<SpoilMoppetList>().IDText = item.WAWAID;
        Resources.Add("Prefab/ExchangeInfoItem", row);

        GameObject p = Scene.Panels[2];
        ExchangeInfo info = p.AddComponent<ExchangeInfo>();
        p.AddComponent<DollExchangeManager>();
        info.WaWacontent = Ui(p, "Content").transform;
        info.BearCoinValue = Ui<Text>(p, "BearCoin");
        info.ExchangeVictory = Ui(p, "Victory");
        info.ExchangeText = info.ExchangeVictory.AddComponent<Text>();
        // Starts hidden, so the tests can wait for it to become active as the sign that an
        // exchange reply arrived.
        info.ExchangeVictory.SetActive(false);
        GameObject show = Ui<SetActiveWaWa>(p, "Exhibition").gameObject;
        info.ExhibitionList = Images(show, 16).ToList();
        Ui<DollExchangeOK>(p, "ExchangeOK");

        // The returned panel is read from ExchangeInfo.Instance after the step, not from the
        // component added above.
        ToggleEvent.Instance.ExchangeToggle.isOn = true;
        EngineHost.Step();
        return ExchangeInfo.Instance;
    }

    [Fact]
    public void ExchangeListsTheSixteenPrizesAndBuysOneWithBearCoins()
    {
        LogIn();
        Win(6);
        ExchangeInfo info = Open();
        Assert.Equal(16, info.WaWacontent.childCount);
        // Row 13 costs 60 and row 6 costs 1410. With a balance of 120 only the cheaper one is
        // affordable: 120 - 60 leaves the 60 asserted at the end.
        ExchangeInfoItem row = info.WaWacontent.GetChild(13).GetComponent<ExchangeInfoItem>();
        Assert.Equal(GameInfo.wawaName[13], row.WaWaName.text);
        Assert.Equal("60", row.BearValueText.text);
        Assert.Equal("1410", info.WaWacontent.GetChild(6).GetComponent<ExchangeInfoItem>().BearValueText.text);
        Assert.Equal("120", info.BearCoinValue.text);

        row.GetComponent<SpoilMoppetList>().SpoilExchangeClick();

        // Polls until the result panel shows, the owned-prize list has sixteen entries, and the
        // entry at index 13 is 1.
        Assert.True(StepUntil(() => info.ExchangeVictory.activeSelf && InquiryManager.Instance.MopptGet.Count == 16 && InquiryManager.Instance.MopptGet[13] == 1));
        Assert.Equal("兑换成功", info.ExchangeText.text);
        Assert.Equal(60, DateManager.XiongBiNum);
        Assert.Equal("60", info.BearCoinValue.text);
    }

    [Fact]
    public void TooFewBearCoinsBuysNothing()
    {
        LogIn();
        Win(0);
        ExchangeInfo info = Open();
        // Showing row 0 turns on exhibition image 0 and leaves image 1 off.
        info.WaWacontent.GetChild(0).GetComponent<SpoilMoppetList>().ExhibitionClick();
        Assert.True(info.ExhibitionList[0].gameObject.activeSelf);
        Assert.False(info.ExhibitionList[1].gameObject.activeSelf);

        // The confirm runs with the balance of 30 left by Win(0). The shortfall message appears
        // and the balance stays 30.
        Object.FindObjectOfType<DollExchangeOK>().ExchangeVictoryClick();

        Assert.True(StepUntil(() => info.ExchangeVictory.activeSelf));
        Assert.Equal("熊币不足", info.ExchangeText.text);
        Settle();
        Assert.Equal(30, DateManager.XiongBiNum);
        // Waiting just over two seconds lets the message panel hide itself again.
        Wait(2.1f);
        Assert.False(info.ExchangeVictory.activeSelf);
    }
}
