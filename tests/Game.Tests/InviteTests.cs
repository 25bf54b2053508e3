/*
 * Tests the invite code panel. Prepare logs in, keeps the player's own invite code and the login
 * tip text, and adds an InviteFriendP with its code entry and record sub-panels hidden. Submit
 * sets the entered code, clears the tip and waits for the expected tip text. LogInAgain switches
 * players: "friend" enters the first player's code, and null returns to the first player to read
 * the invitation record.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class InviteTests : JobTests
{
    InviteFriendP panel;
    Text tip;
    string ownCode;

    void Prepare()
    {
        LogIn();
        ownCode = DateManager.Instance.InviteCode;
        tip = Object.FindObjectOfType<LoginActivityManger>().TipText;
        panel = Add<InviteFriendP>(Scene.Canvas, "InviteFriendP", p =>
        {
            p.mycode = Ui<Text>(p.gameObject, "MyCode");
            p.getCode = Ui<Text>(p.gameObject, "GetCode");
            p.InputCodeP = Ui(p.gameObject, "InputCodeP");
            p.InviteRecordP = Ui(p.gameObject, "InviteRecordP");
            p.InviteMoney = Ui<Text>(p.InviteRecordP, "InviteMoney");
            p.InviteEnum = Ui<Text>(p.InviteRecordP, "InviteEnum");
            p.shareBtn = Ui(p.gameObject, "ShareBtn");
            p.InputCodeP.SetActive(false);
            p.InviteRecordP.SetActive(false);
        });
        EngineHost.Step();
    }

    void Submit(string code, string expected)
    {
        panel.getCode.text = code;
        // Clearing the tip first means StepUntil can only match the reply to this submission, not
        // text left over from an earlier one.
        tip.text = "";
        panel.Submit();
        Assert.True(StepUntil(() => tip.text == expected));
    }

    [Fact]
    public void FriendEntersTheOwnCodeAndTheRecordCountsTheInvitation()
    {
        Prepare();
        Assert.Equal(ownCode, panel.mycode.text);
        panel.Copy();
        Assert.Equal(ownCode, GUIUtility.systemCopyBuffer);
        panel.Share();
        EngineHost.Step();
        Assert.False(panel.shareBtn.activeSelf);
        Assert.False(Thrown);

        LogInAgain("friend");
        panel.EnterYourCode();
        Assert.True(panel.InputCodeP.activeSelf);
        Submit(ownCode, "邀请成功");

        LogInAgain(null);
        panel.CheckRecord();
        Assert.True(panel.InviteRecordP.activeSelf);
        // The inviter's record shows one invitation and 10 as the invite money.
        Assert.Equal("10", panel.InviteMoney.text);
        Assert.Equal("1", panel.InviteEnum.text);
    }

    [Fact]
    public void UnknownCodeIsToldAndTheEntryStaysClosedOnceInvited()
    {
        Prepare();
        LogInAgain("friend");
        // An unknown code leaves the friend uninvited, so the real code is still accepted right
        // after.
        Submit("0000", "邀请码不存在");
        Submit(ownCode, "邀请成功");

        LogInAgain("friend");
        // After logging in again the friend's isinvite is 1, and EnterYourCode no longer opens the
        // entry panel.
        Assert.Equal(1, DateManager.Instance.isinvite);
        panel.EnterYourCode();
        Assert.False(panel.InputCodeP.activeSelf);
    }
}
