/*
 * Tests the feedback form. Prepare logs in, adds a FeedbackManager with a hidden tip panel, and
 * builds an advisePanel with three input fields under panel 10. It then instantiates a copy of
 * panel 10 under Tools.UIParent and uses the FeedBackPanel in that copy, with QQ and phone
 * prefilled. Sending advice should show the tip, close and clear the form, and hide the tip after
 * about three seconds. Sending empty advice should change nothing.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class FeedbackTests : JobTests
{
    FeedbackManager manager;
    FeedBackPanel panel;

    void Prepare()
    {
        LogIn();
        manager = Add<FeedbackManager>(null, "FeedbackManager", f =>
        {
            f.TipsAdvicePanel = Ui(Scene.Canvas, "TipsAdvicePanel");
            f.AdviceText = f.TipsAdvicePanel.AddComponent<Text>();
            f.TipsAdvicePanel.SetActive(false);
        });
        GameObject advise = Ui(Scene.Panels[10], "advisePanel");
        FeedBackPanel p = advise.AddComponent<FeedBackPanel>();
        p.advisePanel = advise;
        p.AdviceInputField = Ui<InputField>(advise, "Advice");
        p.QQInputField = Ui<InputField>(advise, "QQ");
        p.TelephoneInputField = Ui<InputField>(advise, "Phone");
        // Instantiate remaps references inside the copied hierarchy, so the copied FeedBackPanel
        // points at the copied input fields that the tests fill.
        GameObject select = Object.Instantiate(Scene.Panels[10]);
        select.transform.SetParent(Tools.UIParent, false);
        panel = select.GetComponentInChildren<FeedBackPanel>();
        panel.QQInputField.text = "12345";
        panel.TelephoneInputField.text = "13800000000";
    }

    [Fact]
    public void SentAdviceClosesAndClearsThePanelWithATip()
    {
        Prepare();
        panel.AdviceInputField.text = "更多娃娃";
        panel.SendFeedbackMessage();

        Assert.True(StepUntil(() => manager.TipsAdvicePanel.activeSelf));
        Assert.Equal("发送成功", manager.AdviceText.text);
        Assert.False(panel.gameObject.activeSelf);
        Assert.Equal("", panel.AdviceInputField.text);
        Assert.Equal("", panel.QQInputField.text);
        Wait(3.1f);
        Assert.False(manager.TipsAdvicePanel.activeSelf);
    }

    [Fact]
    public void EmptyAdviceSendsNothing()
    {
        Prepare();
        panel.SendFeedbackMessage();
        // Settle gives any reply time to arrive before the unchanged state is checked.
        Settle();

        Assert.False(manager.TipsAdvicePanel.activeSelf);
        Assert.True(panel.gameObject.activeSelf);
        Assert.Equal("12345", panel.QQInputField.text);
        // No such server error line may appear, so empty advice must not produce a rejected round
        // trip.
        Assert.False(Logged("服务器没有接收到建议反馈"));
    }
}
