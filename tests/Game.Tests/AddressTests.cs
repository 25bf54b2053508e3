/*
 * Exercises the address form, the saved-address list and the edit panel against the test server.
 * Prepare builds the WriteAdsView form with its hidden tip, and registers the row, list panel and
 * edit panel prefabs in Resources. Save fills the form and returns the tip text. Query reopens the
 * order view and waits for the server's count to arrive in Ordermanagement.SqlRequest. OpenList
 * spawns the list panel. The tests chain these helpers to check saving, validation, listing,
 * editing and deletion.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class AddressTests : JobTests
{
    WriteAdsView form;
    GameObject editParent;

    void Prepare()
    {
        // Registers the form prefab with its fields and hidden tip, the row, list panel and edit
        // panel prefabs, and the parent for the edit panel.
        LogIn();
        form = Add<WriteAdsView>(Scene.Canvas, "WriteAdsPanel", w =>
        {
            w.ResevceInputField = Ui<InputField>(w.gameObject, "Name");
            w.PhoneInputField = Ui<InputField>(w.gameObject, "Phone");
            w.CityInputField = Ui<InputField>(w.gameObject, "City");
            w.AddressToggle = Ui<Toggle>(w.gameObject, "Default");
            w.AdressImage = Ui(w.gameObject, "Tip");
            w.AderssText = w.AdressImage.AddComponent<Text>();
            w.AdressImage.SetActive(false);
        });

        GameObject row = Prefab("OldAdress");
        AddAdress a = row.AddComponent<AddAdress>();
        a.NameText = Ui<Text>(row, "Name");
        a.PhoneText = Ui<Text>(row, "Phone");
        a.AddressText = Ui<Text>(row, "Address");
        a.AdressId = Ui<Text>(row, "Id");
        a.MorenToggle = Ui<Toggle>(row, "Default");
        Resources.Add("Prefab/OldAdress", row);
        GameObject list = Prefab("AddAddressPanel");
        list.AddComponent<GreatAdressItem>().AddressContent = Ui(list, "Content").transform;
        Resources.Add("Prefab/AddAddressPanel", list);
        GameObject edit = Prefab("AdressAppear");
        AddAdressAppear e = edit.AddComponent<AddAdressAppear>();
        e.NameT = Ui<Text>(edit, "Name");
        e.PhoneT = Ui<Text>(edit, "Phone");
        e.AdressT = Ui<Text>(edit, "Address");
        Resources.Add("Prefab/AdressAppear", edit);
        editParent = Ui(Scene.Canvas, "AddAdressGameObject");
    }

    /// <summary>
    /// Fills the three fields and clicks save. The form must show its tip on every attempt, whether
    /// it succeeds or not, and the returned text is that tip's message.
    /// </summary>
    string Save(string name, string phone, string city)
    {
        form.ResevceInputField.text = name;
        form.PhoneInputField.text = phone;
        form.CityInputField.text = city;
        form.SSSSOnClick();
        Assert.True(form.AdressImage.activeSelf);
        return form.AderssText.text;
    }

    void Query(int expected)
    {
        // The -1 sentinel keeps the wait from passing on a count left over from an earlier query.
        // In these tests, expected equals the number of saved addresses.
        Ordermanagement.Instance.SqlRequest = -1;
        Add<AddNewAdsView>(Scene.Canvas, "AddNewAdsPanel", v => { }).BackOnClick();
        Assert.True(StepUntil(() => Ordermanagement.Instance.SqlRequest == expected));
    }

    Transform OpenList()
    {
        // One step lets the spawned panel run its setup before its content is read.
        Tools.CreatUIPanel(PanelType.AddAddressPanel);
        EngineHost.Step();
        return GreatAdressItem.Instance.AddressContent;
    }

    [Fact]
    public void SavedAddressIsListedAndCanBeTakenForEditing()
    {
        Prepare();
        // With the default toggle on, the saved address comes back with MorenToggle set.
        form.AddressToggle.isOn = true;
        Assert.Equal("保存成功", Save("张三", "13800000000", "北京市"));
        Assert.True(StepUntil(() => OrderManager.Instance.OrderImage.activeSelf));
        // One query after one save gives a count of 1. ORNameCount is still empty at this point.
        Query(1);
        Assert.Equal(new[] { 1 }, Ordermanagement.Instance.ORDefeatCount);

        Transform rows = OpenList();
        Assert.Equal(1, rows.childCount);
        AddAdress row = rows.GetChild(0).GetComponent<AddAdress>();
        Assert.Equal("张三", row.NameText.text);
        Assert.Equal("13800000000", row.PhoneText.text);
        Assert.True(row.MorenToggle.isOn);
        Assert.Empty(Ordermanagement.Instance.ORNameCount);

        // Picking a row copies its city into Player.TempAdress, closes the list panel and fills
        // the edit panel under editParent.
        row.TempMessage();
        EngineHost.Step();
        Assert.Equal("北京市", Player.TempAdress);
        Assert.Null(GameObject.Find("AddAddressPanel(Clone)"));
        Assert.Equal("张三", editParent.GetComponentInChildren<AddAdressAppear>().NameT.text);
        // The tip hides itself after about three seconds.
        Wait(3.1f);
        Assert.False(form.AdressImage.activeSelf);
    }

    [Fact]
    public void FormRefusesEmptyFieldsBadPhonesAndKnownAddressesAndDeleteRemovesOne()
    {
        Prepare();
        // An empty phone is refused first. A number starting with 12 fails the format check.
        Assert.Equal("当前账号为空", Save("张三", "", "北京市"));
        Assert.Equal("手机号码或地址格式错误", Save("张三", "12800000000", "北京市"));
        Assert.Equal("保存成功", Save("张三", "13800000000", "北京市"));
        Query(1);
        // The same city under a different recipient counts as a known address and is refused.
        Assert.Equal("当前地址已经存在", Save("李四", "13900000000", "北京市"));

        bool deleted = false;
        // The delete reply is awaited through this event, together with the row disappearing.
        // Afterwards the query count drops to 0.
        MessageManager.Instance.Action_MSG_S2C_DeleteAddress += d => deleted = true;
        Transform rows = OpenList();
        rows.GetChild(0).GetComponent<AddAdress>().DeleteGame();
        Assert.True(StepUntil(() => deleted && rows.childCount == 0));
        Query(0);
    }

    [Fact]
    public void RepliesAfterAReopenReplaceTheListAndAKnownRecipientCanAddAnotherAddress()
    {
        Prepare();
        Assert.Equal("保存成功", Save("张三", "13800000000", "北京市"));
        Query(1);
        // A second query replaces the lists instead of appending, so ORNameCount holds the one
        // recipient once.
        Query(1);
        Assert.Equal(new[] { "张三" }, Ordermanagement.Instance.ORNameCount);
        // Waiting lets the earlier tip hide, so the next Save's check sees a fresh tip.
        Wait(3.1f);

        // Deactivating and reactivating the order view reopens it before the next save.
        OrderManager.Instance.gameObject.SetActive(false);
        OrderManager.Instance.gameObject.SetActive(true);
        // The same recipient with a new city is accepted. Both cities are then listed in save
        // order.
        Assert.Equal("保存成功", Save("张三", "13800000000", "上海市"));
        Assert.True(StepUntil(() => OrderManager.Instance.OrderImage.activeSelf));
        Query(2);
        Assert.Equal(new[] { "北京市", "上海市" }, Ordermanagement.Instance.ORAdressCount);
    }
}
