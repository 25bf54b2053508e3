using UnityEngine;
using Xunit;

public class LoginTests : SceneTest
{
    [Fact]
    public void EnterOnTheLoginButtonLogsInAndFillsThePlayerAndTheHall()
    {
        LogIn();

        Assert.Equal(2, LoginTextManager.Instance.issuccess);
        Assert.Equal(90, DateManager.Instance.hl);
        Assert.True(Scene.Canvas.transform.Find("LeftPanel").gameObject.activeSelf);
        Assert.True(ToggleEvent.Instance.SignPanel.activeSelf);
        Assert.Equal(100, DateManager.bean);
        Assert.Equal("100", IntergralAppear.Instance.MainBeanText.text);
    }
}
