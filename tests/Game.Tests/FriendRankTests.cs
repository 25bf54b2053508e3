/*
 * Sends the friend ranking request after login and waits for the Action_MSG_S2C_FriendRank event
 * to deliver a reply whose RankResult.issuccess is 1.
 */
using protobuf;
using Xunit;

public class FriendRankTests : SceneTest
{
    [Fact]
    public void TheFriendRankingReplyReachesItsSlot()
    {
        LogIn();
        S2C_FriendRank rank = null;
        MessageManager.Instance.Action_MSG_S2C_FriendRank += r => rank = r;
        MessageManager.Instance.MSG_C2S_FriendRank();
        Assert.True(StepUntil(() => rank != null));
        Assert.Equal(1, rank.RankResult.issuccess);
    }
}
