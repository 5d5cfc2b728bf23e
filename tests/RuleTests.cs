// The rules and branches the jobs rest on.
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

public class RuleTests : GameTest
{
    /// <summary>
    /// Runs ClearToStageSelect, then ToStage(next), then plays a one-second wait and a click on
    /// PushDown_R, so each caller starts the next stage with the same input.
    /// </summary>
    void ClearAndGoTo(int next)
    {
        ClearToStageSelect();
        ToStage(next);
        Play("wait 1", "click ImputManager PushDown_R");
    }

    [Fact]
    public void Coin_reward_follows_the_stage_table()
    {
        Begin(1);
        ClearAndGoTo(5);
        // Each clear adds ten times the last reward: clearing stage 1 gives 10, clearing stage 5
        // gives 100 (total 110), and clearing stage 50 gives 1000 (total 1110).
        Assert.Equal(10, Saved("COIN"));
        ClearAndGoTo(50);
        Assert.Equal(110, Saved("COIN"));
        ClearToStageSelect();
        Assert.Equal(1110, Saved("COIN"));
        Take();
        Play("click SingletonManager COIN_Plus", "wait 0.1");
        Assert.Equal(1110, At("SingletonManager").GetComponent<Coin>().Coin_Count);
        Assert.Empty(Take());
    }

    [Fact]
    public void Clearing_an_earlier_stage_keeps_the_progress()
    {
        ToStageSelect();
        // All_Open is clicked before stage 2 is cleared, and Progress must stay at 50 with no
        // prefs write.
        Play("click SaveLoad All_Open");
        Take();
        ToStage(2);
        Play("wait 1", "click ImputManager PushDown_R", "touch UIManager/Player/RightMoveFoot GoalBlock");
        Assert.DoesNotContain(Take(), l => l.StartsWith("prefs Progress"));
        Assert.Equal(50, Saved("Progress"));
    }

    [Fact]
    public void Ads_give_lives_only_when_finished_at_none_left()
    {
        Begin(1);
        Die();
        Retry();
        Die();
        Take();
        Play("click Canvas/GameOverMenu/Advertise_Topic ShowRewardedAd", "wait 0.1");
        Assert.Equal(new[] { "ad rewardedVideo Finished" }, Take());
        Retry();
        Die();
        // Only a Finished result restores a life, so the Retry button must stay disabled after a
        // Skipped ad.
        Advertisement.Result = ShowResult.Skipped;
        Take();
        Play("click Canvas/GameOverMenu/Advertise_Topic ShowRewardedAd", "wait 0.1");
        Assert.Equal(new[] { "ad rewardedVideo Skipped" }, Take());
        Assert.False(On<Button>("Canvas/GameOverMenu/Retry_Button").interactable);
    }

    [Fact]
    public void A_wide_screen_gets_bars_at_the_sides()
    {
        Screen.width = 1920;
        Screen.height = 1080;
        ToStageSelect();
        Rect view = On<Camera>("Main Camera").rect;
        Assert.Equal((0f, 1f), (view.y, view.height));
        // A width of 0.316 and x of 0.342 leave equal side bars (0.342 + 0.316 + 0.342 = 1), and
        // 0.316 × 1920 / 1080 ≈ 0.56, about a 9:16 view.
        Near(0.316f, view.width);
        Near(0.342f, view.x);
    }

    [Fact]
    public void Both_walk_buttons_held_push_no_side()
    {
        Begin(1);
        // Pressing both walk buttons must leave the RightMoveFoot and LeftMoveArm velocities at
        // zero after half a second.
        Play("click ImputManager PushDown_R", "click ImputManager PushDown_L", "wait 0.5");
        Assert.Equal(Vector3.zero, Velocity("UIManager/Player/RightMoveFoot"));
        Assert.Equal(Vector3.zero, Velocity("UIManager/Player/LeftMoveArm"));
    }
}
