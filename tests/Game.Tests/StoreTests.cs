using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class StoreTests : JobTests
{
    StoreInfo Open()
    {
        LogIn();
        DateManager.Instance.RechangeImage = Sprites(6);
        GameObject pack = Prefab("zuanshiitem");
        pack.AddComponent<Infos>();
        Ui<Text>(pack, "price");
        Ui<Text>(pack, "DiomandNumber");
        Ui<Image>(pack, "Image").gameObject.AddComponent<Button>();

        GameObject p = Scene.Panels[11];
        StoreInfo store = p.AddComponent<StoreInfo>();
        store.zuanshiitem = pack;
        store.parentTransForm = Ui(p, "Content").transform;
        store.CoinExchangeImage = Ui(p, "Tip");
        store.CtEXT = store.CoinExchangeImage.AddComponent<Text>();
        store.CoinExchangeImage.SetActive(false);

        // Turning the toggle on fills the list; one step lets the store run.
        ToggleEvent.Instance.RechargeToggle.isOn = true;
        EngineHost.Step();
        return StoreInfo.Instance;
    }

    static Text Field(Transform pack, string name) => pack.Find(name).GetComponent<Text>();

    [Fact]
    public void RechargeToggleShowsSixPacksAndThePaidCallbackAddsTheDiamonds()
    {
        StoreInfo store = Open();
        Assert.Equal(6, store.parentTransForm.childCount);
        Transform first = store.parentTransForm.GetChild(0), last = store.parentTransForm.GetChild(5);
        Assert.Equal("10", Field(first, "price").text);
        Assert.Equal("100", Field(first, "DiomandNumber").text);
        Assert.Equal("648", Field(last, "price").text);
        Assert.Equal("7680", Field(last, "DiomandNumber").text);
        Assert.Same(DateManager.Instance.RechangeImage[5], last.Find("Image").GetComponent<Image>().sprite);

        // The paid callback with "100" results in 100 diamonds and a bean total of 200.
        Object.FindObjectOfType<PayManager>().IpayCallback("100");
        Assert.True(StepUntil(() => DateManager.Jewel == 100));
        Assert.Equal(200, DateManager.bean);

        // A recharge reply shows the success tip, which hides again after about two seconds.
        MessageManager.Instance.MSG_C2S_Recharge(100);
        Assert.True(StepUntil(() => store.CoinExchangeImage.activeSelf));
        Assert.Equal("充值成功", store.CtEXT.text);
        Wait(2.1f);
        Assert.False(store.CoinExchangeImage.activeSelf);
    }

    [Fact]
    public void BuyReachesTheBillingWhichAnswersUnpaidSoNoCoinsCome()
    {
        StoreInfo store = Open();
        Transform pack = store.parentTransForm.GetChild(1);
        // Clicking pack 1 logs a billing call with that pack's price and amount.
        pack.Find("Image").GetComponent<Button>().OnPointerClick(null);

        Assert.True(Logged("[billing stand-in]") && Logged("pay(320, 30)"));
        Settle();
        // An unpaid answer leaves beans, diamonds and the tip unchanged.
        Assert.Equal(100, DateManager.bean);
        Assert.Equal(0, DateManager.Jewel);
        Assert.False(store.CoinExchangeImage.activeSelf);
    }
}
