// One test a job of shared/jobs.md, J1 to J33, played as a player plays them.
using System.IO;
using System.Linq;
using SocialConnector;
using StandIn;
using UnityEngine;
using UnityEngine.PostProcessing;
using UnityEngine.UI;
using Xunit;

public class JobTests : GameTest
{
    /// <summary>
    /// Prefix for the player's parts, joined straight to a part name such as "RightMoveFoot".
    /// </summary>
    const string Body = "UIManager/Player/";

    [Fact]
    public void J01_Title_press_fades_to_stage_select()
    {
        // Drops whatever start-up printed, so Saw sees only the press.
        Take();
        Play("click TitleManager Title_Fadeout");
        Saw("sound Title 0.6", "particles TitleParticle play", "anim Title TitleEnter=True", "anim Canvas/Fade FadeOut=True");
        // The load must not come by 1.9 s but must come by 2.1 s after the press, which is the
        // wait ToStageSelect uses.
        Play("wait 1.9");
        Assert.DoesNotContain(Take(), l => l.StartsWith("scene"));
        Play("wait 0.2");
        Saw("scene 02-StageSelect 51");
    }

    [Fact]
    public void J02_Stage_button_loads_its_build_index()
    {
        ToStageSelect();
        // Stage 7 loads build index 7, so the button number and the index match.
        Play("click StageSelectManager Stage_007");
        Saw("sound SS_StageSelect 0.6", "anim Canvas/Stages/Stage007 select=True", "anim Canvas/Fade_Screen FadeOut=True");
        Play("wait 1.6");
        Saw("scene Stage07 7");
    }

    [Fact]
    public void J03_Home_custom_and_back()
    {
        ToStageSelect();
        Play("click StageSelectManager Custom");
        Saw("sound Retrybutton 0.6", "anim Canvas/Fade_Screen FadeOut_button=True");
        // The Custom fade takes 0.6 s. Each return trip first waits 0.1 s in the newly loaded
        // scene, then clicks and waits another 0.6 s.
        Play("wait 0.6");
        Saw("scene 03-Custom 52");
        Play("wait 0.1", "click CustomManager stageselect", "wait 0.6");
        Saw("anim Canvas/Fade_Screen FadeOut_button=True", "scene 02-StageSelect 51");
        Play("wait 0.1", "click StageSelectManager Home", "wait 0.6");
        Saw("scene 01-Title 0");
    }

    [Fact]
    public void J04_Credit_and_option_panels()
    {
        ToStageSelect();
        // Discards the stage-select load lines so only the panel steps are checked.
        Take();
        Play("click StageSelectManager Credit_IN");
        Saw("sound Retrybutton 0.6", "anim Canvas/Fade_Screen Credit=True");
        // The URL button prints the address, and closing the credit panel sets Credit back to
        // False.
        Play("click StageSelectManager Credit_URL", "click StageSelectManager Credit_OUT");
        Saw("url http://studio.example", "anim Canvas/Fade_Screen Credit=False");
        Play("click StageSelectManager Option_IN", "click StageSelectManager Option_OUT");
        Saw("anim Canvas/Fade_Screen Option=True", "anim Canvas/Fade_Screen Option=False");
    }

    [Fact]
    public void J05_Cleared_stage_shows_its_flag_and_opens_the_next()
    {
        Begin(1);
        ClearToStageSelect();
        // After clearing stage 1, its flag shows. Stage 2 is open (rock hidden) but still has no
        // flag, and stage 3 stays locked behind its rock.
        Assert.True(On<Image>("Canvas/Stages/Stage001/Flag").enabled);
        Assert.False(At("Canvas/Stages/Stage002/Rock").activeSelf);
        Assert.False(On<Image>("Canvas/Stages/Stage002/Flag").enabled);
        Assert.True(At("Canvas/Stages/Stage003/Rock").activeSelf);
    }

    [Fact]
    public void J06_Coin_total_shows_on_stage_select_and_custom()
    {
        ToStageSelect();
        // From no coins, one COIN_Plus shows "1000". The 0.1 s wait lets the text update.
        Play("click SaveLoad COIN_Plus", "wait 0.1");
        Assert.Equal("1000", On<TMPro.TextMeshProUGUI>("Canvas/COIN/COINText").text);
        Play("click StageSelectManager Custom", "wait 0.7");
        // The Custom scene prints the same total when it loads.
        Saw("scene 03-Custom 52", "text Canvas/COIN/COINText 1000");
    }

    [Fact]
    public void J07_PETAM_sounds_and_spins_while_pressed()
    {
        ToStageSelect();
        Take();
        // The tap alone plays its sound at 0.8.
        Play("click PETAM Petam_Click");
        Saw("sound Petam_Click 0.8");
        Play("click PETAM PushDown", "wait 0.5", "click PETAM PushUp", "wait 0.5");
        // Half a second pressed and half a second released ends at 45 degrees on y.
        Near(45, At("PETAM").transform.eulerAngles.y);
    }

    [Fact]
    public void J08_Options_are_saved_shown_and_applied()
    {
        ToStageSelect();
        Play("click Canvas/Fade_Screen/OPTION BGM_OFF_Push", "click Canvas/Fade_Screen/OPTION SE_OFF_Push",
            "click Canvas/Fade_Screen/OPTION GRA_HIGH_Push", "wait 0.1");
        // Each toggle is saved as its own prefs line, and turning BGM and SE off mutes both audio
        // managers.
        Saw("prefs BGM=0", "prefs SE=0", "prefs GRA=1", "mute BGMManager True", "mute AudioManager True");
        // The round trip through Custom reloads stage select, so the animator flags below show the
        // settings as read back after a scene load.
        Play("click StageSelectManager Custom", "wait 0.7", "click CustomManager stageselect", "wait 0.7");
        Assert.False(On<Animator>("Canvas/Fade_Screen/OPTION").GetBool("BGMFLG"));
        Assert.False(On<Animator>("Canvas/Fade_Screen/OPTION/SE").GetBool("SEFLG"));
        Assert.True(On<Animator>("Canvas/Fade_Screen/OPTION/Graphics").GetBool("GRAFLG"));
        Assert.True(On<AudioSource>("BGMManager").mute);
        // Turning SE on saves 1 and unmutes AudioManager. The Retrybutton sound follows, so it is
        // heard at 0.6.
        Play("click Canvas/Fade_Screen/OPTION SE_ON_Push", "wait 0.2");
        Saw("prefs SE=1", "mute AudioManager False", "sound Retrybutton 0.6");
    }

    [Fact]
    public void J09_Graphics_setting_turns_post_processing_on_and_off()
    {
        ToStageSelect();
        // The high setting is chosen before the stage loads, so the stage's Main Camera starts
        // with post-processing on.
        Play("click Canvas/Fade_Screen/OPTION GRA_HIGH_Push");
        ToStage(1);
        Assert.True(On<PostProcessingBehaviour>("Main Camera").enabled);
        // The stage is left by its StageSelect button (1.1 s) before the low setting is chosen and
        // the stage is entered again.
        Play("wait 1", "click UIManager StageSelect_UI", "wait 1.1", "click Canvas/Fade_Screen/OPTION GRA_LOW_Push");
        ToStage(1);
        Assert.False(On<PostProcessingBehaviour>("Main Camera").enabled);
    }

    [Fact]
    public void J10_Save_menu_changes_what_loads_next_time()
    {
        ToStageSelect();
        // Coins go 1000, 2000, then back to 1000. All_Open saves Progress 50, and ItemBuy_ALLOPEN
        // marks items 001 to 015 bought.
        Play("click SaveLoad COIN_Plus", "click SaveLoad COIN_Plus", "click SaveLoad COIN_Minus", "click SaveLoad All_Open",
            "click SingletonManager ItemBuy_ALLOPEN");
        Saw("prefs COIN=2000", "prefs COIN=1000", "prefs Progress=50", "prefs Buy001=1", "prefs Buy015=1");
        // Restart keeps the same data folder, so the new run reads the saved file.
        Restart();
        ToStageSelect();
        Assert.Equal("1000", On<TMPro.TextMeshProUGUI>("Canvas/COIN/COINText").text);
        // Progress 50 shows stage 50's flag, and item 007, never bought one by one, loads as
        // bought.
        Assert.True(On<Image>("Canvas/Stages/Stage050/Flag").enabled);
        Assert.Equal(1, At("SingletonManager").GetComponent<Custom_saveload>().Buy_007);
        // ALLCLOSE saves each item as unbought. Save_Reset then deletes every key, so the next run
        // starts with 0 coins and no cleared stage.
        Play("click SingletonManager ItemBuy_ALLCLOSE", "click SaveLoad Save_Reset");
        Saw("prefs Buy007=0", "prefs deleted");
        Restart();
        ToStageSelect();
        Assert.Equal("0", On<TMPro.TextMeshProUGUI>("Canvas/COIN/COINText").text);
        Assert.False(On<Image>("Canvas/Stages/Stage001/Flag").enabled);
    }

    [Fact]
    public void J11_Buying_takes_the_price_and_hides_the_buy_button()
    {
        ToStageSelect();
        // One COIN_Plus gives 1000 before Custom opens.
        Play("click SaveLoad COIN_Plus", "click StageSelectManager Custom", "wait 0.7");
        Take();
        // Item 003 costs 300: 1000 becomes 700, and both its buy button and its shadow hide.
        Play("click CustomManager ItemBuy_003", "wait 0.1");
        Saw("sound Custom_Buy 0.6", "prefs Buy003=1", "prefs COIN=700", "text Canvas/COIN/COINText 700",
            "active Canvas/Items/Item003/BuyButton False", "active Canvas/Items/Item003/Shadow False");
        Play("click CustomManager ItemBuy_015", "wait 0.1");
        // With 700 left, item 015 is refused. The refusal sound is the only line printed, and
        // Buy_015 stays 0.
        Assert.Equal(new[] { "sound Custom_NotBuy 0.6" }, Take());
        Assert.Equal(0, At("SingletonManager").GetComponent<Custom_saveload>().Buy_015);
    }

    [Fact]
    public void J12_Equipping_shows_that_item_alone()
    {
        ToStageSelect();
        // Equipping item 5 shows the rabbit part and its icon.
        Play("click StageSelectManager Custom", "wait 0.7", "click CustomManager ItemEquip_005", "wait 0.1");
        Assert.True(At("Player/Custom/Custom-rabbit").activeSelf);
        Assert.True(At("Canvas/Icons/Icon005").activeSelf);
        // Equipping item 2 hides item 5's part and icon and saves Equip002 as 1 and Equip005 as 0.
        Play("click CustomManager ItemEquip_002", "wait 0.1");
        Assert.True(At("Player/Custom/Custom-PBoymini02").activeSelf);
        Assert.False(At("Player/Custom/Custom-rabbit").activeSelf);
        Assert.False(At("Canvas/Icons/Icon005").activeSelf);
        Assert.Equal((1, 0), (Saved("Equip002"), Saved("Equip005")));
        // Item 000 takes item 2 off and saves Equip002 as 0.
        Play("click CustomManager ItemEquip_000", "wait 0.1");
        Assert.False(At("Player/Custom/Custom-PBoymini02").activeSelf);
        Assert.Equal(0, Saved("Equip002"));
    }

    [Fact]
    public void J13_Holding_a_turn_button_turns_the_preview()
    {
        ToStageSelect();
        // Holding R for 0.5 s and then waiting 0.5 s ends at 315, which is -45 wrapped into [0,
        // 360).
        Play("click StageSelectManager Custom", "wait 0.7", "click Player Custom_pushDown_R", "wait 0.5", "click Player Custom_pushUp_R", "wait 0.5");
        Near(315, At("Player").transform.eulerAngles.y);
        // Holding L for 1 s turns 90 the other way: 315 + 90 = 405, which wraps to 45.
        Play("click Player Custom_pushDown_L", "wait 1", "click Player Custom_pushUp_L");
        Near(45, At("Player").transform.eulerAngles.y);
    }

    [Fact]
    public void J14_The_player_wears_the_equipped_item_in_a_stage()
    {
        ToStageSelect();
        // Item 4 is equipped in Custom before returning, so the stage's player shows it.
        Play("click StageSelectManager Custom", "wait 0.7", "click CustomManager ItemEquip_004", "click CustomManager stageselect", "wait 0.7");
        ToStage(2);
        Assert.True(At(Body + "Custom/Custom-PBoymini04E").activeSelf);
        // Exactly one of the listed item parts is active under the stage player.
        Assert.Equal(1, Scenes.Items.Count(item => At(Body + "Custom/" + item).activeSelf));
    }

    [Fact]
    public void J15_Stage_is_held_until_the_first_move()
    {
        ToStageSelect();
        ToStage(1);
        // On load, the stage fades in and starts its music at 0.5.
        Saw("anim Canvas/Scene_Fade/Scene_Fade_In Scene_Fade=True", "music Stage 0.5");
        Play("wait 1");
        Saw("anim Canvas/StartUI Start_UI_start=True", "anim Canvas/MoveButton Move_Button_Slide_In=True");
        // For 0.5 s after the start UI appears, the bottom part does not move at all; the check
        // uses exact equality.
        Vector3 held = Pos(Body + "RightMoveBottom");
        Play("wait 0.5");
        Assert.Equal(held, Pos(Body + "RightMoveBottom"));
        // The first key press ends the start UI, plays GameStart and slides in the pause button.
        // The bottom then rises and the right foot moves rightwards.
        Play("key D down", "wait 0.1");
        Saw("anim Canvas/StartUI Start_UI_end=True", "sound GameStart 1", "anim Canvas/PauseButton Menu_Button_Slide_In=True");
        Assert.True(Pos(Body + "RightMoveBottom").y > held.y);
        Assert.True(Velocity(Body + "RightMoveFoot").x > 0);
    }

    [Fact]
    public void J16_Walking_pushes_arm_and_foot_within_maxspeed()
    {
        Begin(1);
        Play("key A down", "wait 0.1");
        // Read in the first frame, the key pushes in the next two: L_XPowar -30 x 2/30 s, though
        // a frame at 30 a second is longer than the physics step.
        Near(-2, Velocity(Body + "LeftMoveFoot").x);
        Assert.True(Velocity(Body + "LeftMoveArm").y > 0);
        // After A is released, the left arm's upward speed does not change over the next 0.2 s.
        Play("key A up", "wait 0.1");
        float arm = Velocity(Body + "LeftMoveArm").y;
        Play("wait 0.2");
        Assert.Equal(arm, Velocity(Body + "LeftMoveArm").y);
        // Holding R for 2 s brings each right part to a speed of 5.
        Play("click ImputManager PushDown_R", "wait 2");
        Assert.True(Velocity(Body + "RightMoveArm").y > 0);
        foreach (string part in new[] { "RightMoveFoot", "RightMoveArm", "RightMoveBottom" })
            Near(5, Velocity(Body + part).magnitude);
        // The left bottom ends 10/30 above the others, about 5.33.
        Near(5 + 10f / 30, Velocity(Body + "LeftMoveBottom").magnitude);
    }

    [Fact]
    public void J17_Pause_holds_everything_and_resume_gives_it_back()
    {
        Begin(1);
        // The player's body touching FallBlock starts its animation, so there is an animator speed
        // for the pause to hold.
        Play("touch FallBlock UIManager/Player/P-Body", "click ImputManager PushDown_R", "wait 0.2");
        Vector3 speed = Velocity(Body + "RightMoveFoot");
        Take();
        // The pause dims BGM to 0.1, pauses the particles, sets the player and FallBlock animator
        // speeds to 0 and slides the menu in, all within 0.6 s.
        Play("click ImputManager PushDown_Pause", "wait 0.6");
        Saw("sound pausebutton 0.6", "volume BGMManager 0.1", "particles StageParticle1 pause", "speed UIManager/Player 0",
            "speed FallBlock 0", "anim Canvas/Background Fadein=True", "anim Canvas/PauseMenu Menu_Button_Slide_In=True");
        // A held foot keeps its exact position for 0.5 s.
        Vector3 held = Pos(Body + "RightMoveFoot");
        Play("wait 0.5");
        Assert.Equal(held, Pos(Body + "RightMoveFoot"));
        Assert.Equal(0, On<Animator>("FallBlock").speed);
        // Resume puts the volume back to 0.5 and the speeds back to 1.
        Play("click ImputManager PushDown_Resume", "wait 0.6");
        Saw("sound Resumebutton 0.6", "volume BGMManager 0.5", "particles StageParticle1 play", "speed UIManager/Player 1",
            "speed FallBlock 1", "anim Canvas/PauseMenu Menu_Button_Slide_Out=True");
        // The foot's velocity is given back rather than reset, so it is at least its speed before
        // the pause, and the foot moves on.
        Assert.True(Velocity(Body + "RightMoveFoot").x >= speed.x);
        Assert.True(Pos(Body + "RightMoveFoot").x > held.x);
    }

    [Fact]
    public void J18_Retry_restarts_at_the_furthest_checkpoint()
    {
        Begin(1);
        // Two checkpoints are touched before dying.
        Play("touch UIManager/Player/RightMoveFoot Checkpoint01", "touch UIManager/Player/RightMoveFoot Checkpoint02");
        Die();
        Retry();
        Saw("sound Retrybutton 0.6", "scene Stage01 1");
        // The retry places the player at (40, 1, 0), the x of Checkpoint02 in the minimap below,
        // so the later checkpoint wins.
        Assert.Equal(new Vector3(40, 1, 0), Pos("UIManager/Player"));
        // Checkpoint03 still counts after the retry.
        Play("touch UIManager/Player/RightMoveFoot Checkpoint03");
        Saw("sound Checkpoint 0.8");
    }

    [Fact]
    public void J19_Each_checkpoint_counts_once()
    {
        Begin(1);
        Play("touch UIManager/Player/RightMoveFoot Checkpoint02");
        Saw("sound Checkpoint 0.8");
        // The same checkpoint touched by the other foot prints nothing.
        Play("touch UIManager/Player/LeftMoveFoot Checkpoint02");
        SawNothing();
        // An earlier checkpoint touched after a later one still sounds, so each one counts once on
        // its own.
        Play("touch UIManager/Player/RightMoveFoot Checkpoint01");
        Saw("sound Checkpoint 0.8");
        Play("touch UIManager/Player/RightMoveFoot Checkpoint03");
        Saw("sound Checkpoint 0.8");
    }

    [Fact]
    public void J20_Death_ends_the_run_once()
    {
        Begin(1);
        // The death sounds, the dimmed music, the message and the hidden pause button all come at
        // the touch itself.
        Play("touch UIManager/Player/RightMoveFoot Hole");
        Saw("sound playerdead 0.8", "sound GameOver 1", "volume BGMManager 0.1", "anim Canvas/Message Message_Over_FLG=True",
            "anim Canvas/PauseButton Menu_Button_Slide_Out=True");
        // After 1.1 s, the menu slides in, LIFE03 empties and both shoulder hinge joints are
        // destroyed.
        Play("wait 1.1");
        Saw("anim Canvas/GameOverMenu Menu_Button_Slide_In=True", "anim Canvas/Upper_UI/LIFE_BAR/LIFE03 Life_empty=True",
            "destroy UIManager/Player/R_shoulder HingeJoint", "destroy UIManager/Player/L_shoulder HingeJoint");
        // The body's constraints are freed to None, so it can fall loose.
        Assert.Equal(RigidbodyConstraints.None, On<Rigidbody>(Body + "P-Body").constraints);
        // After death, no further touch or wait prints anything.
        Play("touch UIManager/Player/LeftMoveFoot Hole", "touch UIManager/Player/LeftMoveFoot GoalBlock",
            "touch UIManager/Player/LeftMoveFoot Checkpoint01", "wait 1.1");
        SawNothing();
    }

    [Fact]
    public void J21_No_lives_left_disables_retry_and_brings_the_ad()
    {
        Begin(1);
        Die();
        Retry();
        Die();
        // The lines from both deaths count here: the second death empties LIFE02, and retry still
        // works.
        Saw("anim Canvas/Upper_UI/LIFE_BAR/LIFE02 Life_empty=True", "anim Canvas/GameOverMenu Menu_Button_Slide_In=True");
        Assert.True(On<Button>("Canvas/GameOverMenu/Retry_Button").interactable);
        Retry();
        Die();
        // The third death empties LIFE01, disables retry and slides in the ad offer.
        Saw("anim Canvas/Upper_UI/LIFE_BAR/LIFE01 Life_empty=True", "interactable Canvas/GameOverMenu/Retry_Button False",
            "anim Canvas/GameOverMenu/Advertise_Topic Advertise_In=True");
    }

    [Fact]
    public void J22_A_finished_ad_gives_three_lives_back()
    {
        Begin(1);
        Die();
        Retry();
        Die();
        Retry();
        Die();
        // The stub ad ends Finished unless a test sets another result.
        Play("click Canvas/GameOverMenu/Advertise_Topic ShowRewardedAd", "wait 0.1");
        // A finished ad refills LIFE01 through LIFE03, enables retry again and hides the offer.
        Saw("ad rewardedVideo Finished", "anim Canvas/Upper_UI/LIFE_BAR/LIFE01 Life_empty=False",
            "anim Canvas/Upper_UI/LIFE_BAR/LIFE03 Life_empty=False", "interactable Canvas/GameOverMenu/Retry_Button True",
            "anim Canvas/GameOverMenu/Advertise_Topic Advertise_In=False");
    }

    [Fact]
    public void J23_Clear_saves_progress_and_coins_once()
    {
        Begin(1);
        Play("touch UIManager/Player/RightMoveFoot Checkpoint01");
        Play("touch UIManager/Player/RightMoveFoot GoalBlock");
        // Clearing stage 1 from no coins saves Progress 1 and COIN 10.
        Saw("particles ClearParticle1 play", "particles ClearParticle3 play", "sound GameClear 1", "volume BGMManager 0.1",
            "prefs Progress=1", "prefs COIN=10", "anim Canvas/Message Message_Clear_FLG=True", "anim GoalBlock Clear_anime=True");
        // The clear also resets the checkpoint that was reached.
        Assert.False(Field<bool>(At("SingletonManager").GetComponent<CheckpointManager>(), "Checkpoint01"));
        Play("wait 1.1");
        Saw("anim Canvas/GameClearMenu Menu_Button_Slide_In=True");
        // Once cleared, death, a second goal and waiting print nothing, and the coin count stays
        // 10.
        Play("touch UIManager/Player/LeftMoveFoot Hole", "touch UIManager/Player/LeftMoveFoot GoalBlock", "wait 1.1");
        SawNothing();
        Assert.Equal(10, Saved("COIN"));
    }

    [Fact]
    public void J24_Next_stage_and_stage_select_refill_lives_and_clear_checkpoints()
    {
        Begin(3);
        Play("touch UIManager/Player/RightMoveFoot Checkpoint01");
        Die();
        Play("click UIManager NextStage_UI", "wait 1.1");
        // NextStage from stage 3 fades out to the right and loads Stage04, build index 4.
        Saw("sound Retrybutton 0.6", "anim Canvas/Scene_Fade/Scene_Fade_Out_Right Scene_Fade_Out=True", "scene Stage04 4");
        Play("wait 0.1");
        // The new stage has all its lives and starts at (0, 1, 0), so stage 3's checkpoint is not
        // carried over.
        Assert.False(On<Animator>("Canvas/Upper_UI/LIFE_BAR/LIFE03").GetBool("Life_empty"));
        Assert.Equal(new Vector3(0, 1, 0), Pos("UIManager/Player"));
        Play("wait 1", "click ImputManager PushDown_R", "touch UIManager/Player/RightMoveFoot Checkpoint02");
        Die();
        Play("click UIManager StageSelect_UI", "wait 1.1");
        // Stage select fades out to the left. It also refills lives to 3 and clears the checkpoint
        // reached in stage 4.
        Saw("anim Canvas/Scene_Fade/Scene_Fade_Out_Left Scene_Fade_Out=True", "scene 02-StageSelect 51");
        Assert.Equal(3, Field<int>(At("SingletonManager").GetComponent<LifeManager>(), "Life_point"));
        Assert.False(Field<bool>(At("SingletonManager").GetComponent<CheckpointManager>(), "Checkpoint02"));
    }

    [Fact]
    public void J25_Share_on_clear_sends_a_screenshot_to_the_share_sheet()
    {
        Begin(1);
        Play("touch UIManager/Player/RightMoveFoot GoalBlock", "wait 1.1");
        Take();
        // The share button saves PETANPER.png in the data folder and passes that file's path to
        // the share sheet.
        Play("click UIManager Share", "wait 1.1");
        string image = Path.Combine(Data, "PETANPER.png");
        Saw("screenshot PETANPER.png", $"share ステージをクリアしました！ | http://studio.example/ | {Data}/PETANPER.png");
        Assert.True(File.Exists(image));
        // The clear menu's own share button sends the same image with a different text.
        Play("click Canvas/GameClearMenu/Share Share", "wait 1.1");
        Saw($"share クリアしました！ | http://studio.example/ | {Data}/PETANPER.png");
    }

    [Fact]
    public void J26_Steps_and_stomps_sound_only_after_a_lift()
    {
        Begin(1);
        // The first floor touch after the start is silent, because the foot has not been lifted
        // yet.
        Play("touch UIManager/Player/RightMoveFoot Floor");
        SawNothing();
        Play("touch UIManager/Player/RightMoveFoot Floor exit", "touch UIManager/Player/RightMoveFoot Floor");
        // After a lift, a step sounds and a step effect appears at the foot's position.
        Saw("sound house01 0.8", "active StepEffect(Clone) True");
        Assert.Equal(Pos(Body + "RightMoveFoot"), Pos("StepEffect(Clone)"));
        // Staying on the floor, or touching an enemy without a lift, stays silent.
        Play("touch UIManager/Player/RightMoveFoot Floor stay", "touch UIManager/Player/RightMoveFoot Enemy");
        SawNothing();
        // After one lift, the foot sounds on both Enemy and Enemy2.
        Play("touch UIManager/Player/RightMoveFoot Floor exit", "touch UIManager/Player/RightMoveFoot Enemy",
            "touch UIManager/Player/RightMoveFoot Enemy2");
        Saw("sound monster_attack 0.8", "sound monster_attack2 0.8");
        Play("touch UIManager/Player/R_hand Enemy");
        SawNothing();
        // The hand follows the same rule: silent at first, then a kick sound after it has left an
        // enemy.
        Play("touch UIManager/Player/R_hand Enemy exit", "touch UIManager/Player/R_hand Enemy2");
        Saw("sound monster_kick 0.8");
    }

    [Fact]
    public void J27_Camera_is_letterboxed_and_follows_rightwards()
    {
        // The camera is read before any stage starts. It spans the full width and leaves 10% bars
        // above and below.
        Rect view = On<Camera>("Main Camera").rect;
        Assert.Equal((0f, 1f), (view.x, view.width));
        Near(0.1f, view.y);
        Near(0.8f, view.height);
        Begin(1);
        // After 1 s moving right at 3, the camera sits at the body's x, 3 up and 10 back.
        On<Rigidbody>(Body + "P-Body").velocity = new Vector3(3, 0, 0);
        Play("wait 1");
        Vector3 body = Pos(Body + "P-Body");
        Assert.Equal(new Vector3(body.x, 3, -10), Pos("Main Camera"));
        // Half a second moving left leaves the camera's x where it was, so the camera follows only
        // rightwards.
        On<Rigidbody>(Body + "P-Body").velocity = new Vector3(-3, 0, 0);
        Play("wait 0.5");
        Assert.Equal(body.x, Pos("Main Camera").x);
    }

    [Fact]
    public void J28_Minimap_shadow_and_arm_lines_follow()
    {
        Begin(1);
        // Minimap markers sit at the goal's x of 80 and Checkpoint02's x of 40.
        Assert.Equal(new Vector3(80, 0, 0), Pos("Canvas/MiniMap/Goal"));
        Assert.Equal(new Vector3(40, 0, 0), Pos("Canvas/MiniMap/Checkpoint02"));
        On<Rigidbody>(Body + "P-Body").velocity = new Vector3(6, 0, 0);
        // The hand and elbow are moved by hand. After 0.5 s, the arm lines must end exactly on
        // them.
        At(Body + "R_hand").transform.position = new Vector3(1, 2, 3);
        At(Body + "L_elbow").transform.position = new Vector3(-1, 2, 0);
        Play("wait 0.5");
        Vector3 body = Pos(Body + "P-Body");
        // The minimap player takes the body's x at height 1, and the shadow sits 1 below the body.
        Assert.Equal(new Vector3(body.x, 1, 0), Pos("Canvas/MiniMap/Player"));
        Assert.Equal(body + new Vector3(0, -1, 0), Pos("Shadow"));
        LineRenderer right = On<LineRenderer>(Body + "linerenderer"), left = On<LineRenderer>(Body + "linerenderer_L");
        // The right line runs from the shoulder (index 0) to the hand (index 2); the left line's
        // middle point is the elbow.
        Assert.Equal((Pos(Body + "R_shoulder"), new Vector3(1, 2, 3)), (right.GetPosition(0), right.GetPosition(2)));
        Assert.Equal(new Vector3(-1, 2, 0), left.GetPosition(1));
    }

    [Fact]
    public void J29_Moving_parts_turn_hop_and_fall()
    {
        At("Main Camera").transform.position = new Vector3(0, 0, -10);
        float light = At("Light").transform.eulerAngles.y, logo = At("Logo").transform.eulerAngles.z;
        Play("wait 1");
        // On the title, one second turns Light 30 degrees on y and Logo 10 on z, and TitleChara
        // faces 180.
        Near(light + 30, At("Light").transform.eulerAngles.y);
        Near(logo + 10, At("Logo").transform.eulerAngles.z);
        Near(180, At("TitleChara").transform.eulerAngles.y);
        Begin(1);
        // MoveBlock's x is sampled every 0.5 s for 3 s and rounded to 2 places. It only ever takes
        // the values 0 and 0.1.
        var hops = new System.Collections.Generic.SortedSet<double>();
        for (int i = 0; i < 6; i++)
        {
            Play("wait 0.5");
            hops.Add(System.Math.Round(Pos("MoveBlock").x, 2));
        }
        Assert.Equal(new[] { 0, 0.1 }, hops);
        // An enemy touching FallBlock does nothing; only the player's body sets fallflag.
        Play("touch FallBlock Enemy");
        SawNothing();
        Play("touch FallBlock UIManager/Player/P-Body");
        Saw("anim FallBlock fallflag=True");
    }

    [Fact]
    public void J30_Thirty_frames_a_second_and_one_singleton()
    {
        // The game sets 30 frames a second at start, against the stub's default of -1.
        Assert.Equal(30, Application.targetFrameRate);
        GameObject singleton = At("SingletonManager");
        ToStageSelect();
        Play("click StageSelectManager Home", "wait 0.6");
        // Going back to the title destroys the SingletonManager that the title brings, so the
        // first one survives as the only Singleton.
        Saw("scene 01-Title 0", "destroy SingletonManager");
        Assert.Same(singleton, At("SingletonManager"));
        Assert.Single(Object.FindObjectsOfType<Singleton>());
    }

    [Fact]
    public void J31_Sounds_play_at_their_group_volume_and_music_dims()
    {
        Take();
        Play("click AudioManager floor_hit", "click AudioManager Title_push", "click AudioManager gamestart", "click AudioManager gameover");
        // Each group plays at its own volume: floor hits at 0.8, the title at 0.6, start and game
        // over at 1.
        Assert.Equal(new[] { "sound house01 0.8", "sound Title 0.6", "sound GameStart 1", "sound GameOver 1" }, Take());
        Begin(1);
        Assert.True(On<AudioSource>("BGMManager").loop);
        Play("click BGMManager pause", "click BGMManager resume", "click BGMManager gameclear");
        // BGM dims to 0.1 on pause and on clear and returns to 0.5 on resume.
        Assert.Equal(new[] { "volume BGMManager 0.1", "volume BGMManager 0.5", "volume BGMManager 0.1" }, Take());
    }

    [Fact]
    public void J32_MaterialFactory_makes_each_material_once()
    {
        var factory = new MaterialFactory();
        Material bloom = factory.Get("Hidden/Post FX/Bloom");
        // The name takes the part after the last '/', so "Hidden/Post FX/Bloom" gives "PostFX -
        // Bloom", and the material is marked DontSave.
        Assert.Equal(("PostFX - Bloom", HideFlags.DontSave), (bloom.name, bloom.hideFlags));
        Assert.Same(bloom, factory.Get("Hidden/Post FX/Bloom"));
        Material plain = factory.Get("Blit");
        Assert.Equal("PostFX - Blit", plain.name);
        // An empty shader name throws ArgumentException.
        Assert.Throws<System.ArgumentException>(() => factory.Get(""));
        factory.Dispose();
        // Dispose only queues the destroys, so a frame runs before both materials compare equal to
        // null.
        Engine.Frame();
        Assert.True(bloom == null && plain == null);
        // After Dispose, Get makes a new material instead of returning the destroyed one.
        Assert.NotSame(bloom, factory.Get("Hidden/Post FX/Bloom"));
    }

    [Fact]
    public void J33_Wheel_spin_reaches_the_motion_material_clamped()
    {
        // A wheel is built by hand on the title screen, with its motion renderer and an
        // acceleration of 30.
        var wheel = new GameObject("Wheel");
        Rigidbody body = wheel.AddComponent<Rigidbody>();
        Renderer motion = wheel.AddComponent<Renderer>();
        motion.material = new Material(Shader.Find("Motion"));
        ExampleWheelController controller = wheel.AddComponent<ExampleWheelController>();
        controller.acceleration = 30;
        controller.motionVectorRenderer = motion;
        int id = Shader.PropertyToID("_MotionAmount");
        Play("key UpArrow down", "wait 0.5");
        // Half a second of UpArrow gives 0.15. Two more seconds reach the 0.25 cap, and 4 s of
        // DownArrow reach the -0.25 floor.
        Near(0.15f, motion.material.GetFloat(id));
        Play("wait 2");
        Near(0.25f, motion.material.GetFloat(id));
        Play("key UpArrow up", "key DownArrow down", "wait 4");
        Near(-0.25f, motion.material.GetFloat(id));
        // The controller raises the body's maximum angular velocity to 100.
        Assert.Equal(100, body.maxAngularVelocity);
    }
}
