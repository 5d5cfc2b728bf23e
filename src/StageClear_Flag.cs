/*
 * Keeps one stage-progress number and stores it in PlayerPrefs under the key Progress.
 * Stage_Progress_Load reads the saved value into Progress_Stage, using 0 when none exists.
 * Clear_Check raises the value to the current scene's build index when that index is 1 to 50 and
 * above the stored value, and saves it each time. Flag_Check sends flag_001 up to flag_P to the
 * object named Clear_Flag. Progress_Stage starts at 0 and is filled from disk only by
 * Stage_Progress_Load, so that call must come first for the other two to see saved progress.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class StageClear_Flag : MonoBehaviour
{

    /// <summary>
    /// Overwritten on every Clear_Check call with the active scene's build index, and read only
    /// inside that call.
    /// </summary>
    int Scene_number;
    /// <summary>
    /// Highest stage counted as cleared, from 0 for none up to 50. Clear_Check only raises it and
    /// Stage_AllOpen sets it to 50. Of the methods shown, only Stage_Progress_Load can lower it, by
    /// replacing it with the stored value.
    /// </summary>
    int Progress_Stage;
    /// <summary>
    /// PlayerPrefs key shared by save, load and Stage_AllOpen. Changing it means earlier saved
    /// progress is no longer found, and load then falls back to 0.
    /// </summary>
    const string Progress_Savedata = "Progress";
    /// <summary>
    /// Looked up again by GameObject.Find on each Flag_Check call instead of being cached, so the
    /// Clear_Flag object of whatever scene is current is used each time.
    /// </summary>
    GameObject Clear_Flag;


    // Start is called before the first frame update
    void Start()
    {


    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// For build index N from 1 to 50, sets progress to N only when the stored value is below N,
    /// then saves. Example: with progress 3 and scene index 4, the test 3 &lt;= 3 holds, so
    /// progress becomes 4 and is written. Replaying index 2 later leaves it at 4, because 4 &lt;= 1
    /// fails.
    /// </summary>
    public void Clear_Check()
    {
        // Build index follows the order of the scene list in the build settings, so reordering
        // scenes changes which progress value each scene records.
        Scene_number = SceneManager.GetActiveScene().buildIndex; // 現シーンのビルドナンバーをScene_numberに記録する


        // The two menu scenes are excluded by name, not by index. If either sits at an index from
        // 1 to 50, this test is what stops it from writing progress.
        if ((SceneManager.GetActiveScene().name != "02-StageSelect") && (SceneManager.GetActiveScene().name != "01-Title"))
        {//除くシーンで動作すると動作しない

            // Each block tests one exact index, so at most one block matches per call. Index 0 and
            // indexes above 50 match none, and nothing is saved. Every threshold is one less than
            // its index, which amounts to progress < index.
            if (Scene_number == 1)
            {
                // The test passes when progress is still 0, or negative if the stored data held
                // that. Clearing index 1 from progress 0 gives 1.
                if (Progress_Stage <= 0)
                {
                    Progress_Stage = 1;
                    Stage_Progress_Save();
                }
            }

            // Index 2 saves from progress 0 or 1. From 0 it skips past 1 and stores 2 directly.
            if (Scene_number == 2)
            {
                if (Progress_Stage <= 1)
                {
                    Progress_Stage = 2;
                    Stage_Progress_Save();
                }
            }

            if (Scene_number == 3)
            {
                // Progress can jump ahead. With progress 1 and index 3, 1 <= 2 holds, so progress
                // becomes 3 and stage 2 counts as cleared too, because Flag_Check marks every
                // stage up to the stored number.
                if (Progress_Stage <= 2)
                {
                    Progress_Stage = 3;
                    Stage_Progress_Save();
                }
            }


            if (Scene_number == 4)
            {
                if (Progress_Stage <= 3)
                {
                    Progress_Stage = 4;
                    Stage_Progress_Save();
                }
            }
            if (Scene_number == 5)
            {
                if (Progress_Stage <= 4)
                {
                    Progress_Stage = 5;
                    Stage_Progress_Save();
                }
            }
            if (Scene_number == 6)
            {
                if (Progress_Stage <= 5)
                {
                    Progress_Stage = 6;
                    Stage_Progress_Save();
                }
            }
            if (Scene_number == 7)
            {
                if (Progress_Stage <= 6)
                {
                    Progress_Stage = 7;
                    Stage_Progress_Save();
                }
            }
            if (Scene_number == 8)
            {
                if (Progress_Stage <= 7)
                {
                    Progress_Stage = 8;
                    Stage_Progress_Save();
                }
            }
            if (Scene_number == 9)
            {
                if (Progress_Stage <= 8)
                {
                    Progress_Stage = 9;
                    Stage_Progress_Save();
                }
            }
            // From here the pattern repeats unchanged: at most one save per call, made from inside
            // the single matching block.
            if (Scene_number == 10)
            {
                if (Progress_Stage <= 9)
                {
                    Progress_Stage = 10;
                    Stage_Progress_Save();
                }
            }

            if (Scene_number == 11)
            {
                if (Progress_Stage <= 10)
                {
                    Progress_Stage = 11;
                    Stage_Progress_Save();
                }
            }

            if (Scene_number == 12)
            {
                if (Progress_Stage <= 11)
                {
                    Progress_Stage = 12;
                    Stage_Progress_Save();
                }
            }

            if (Scene_number == 13)
            {
                if (Progress_Stage <= 12)
                {
                    Progress_Stage = 13;
                    Stage_Progress_Save();
                }
            }


            // The blocks are separate if statements, not else-if. After one sets progress to 14,
            // the later blocks still test the index, and fail because Scene_number does not change
            // during the call.
            if (Scene_number == 14)
            {
                if (Progress_Stage <= 13)
                {
                    Progress_Stage = 14;
                    Stage_Progress_Save();
                }
            }
            if (Scene_number == 15)
            {
                if (Progress_Stage <= 14)
                {
                    Progress_Stage = 15;
                    Stage_Progress_Save();
                }
            }
            if (Scene_number == 16)
            {
                if (Progress_Stage <= 15)
                {
                    Progress_Stage = 16;
                    Stage_Progress_Save();
                }
            }
            if (Scene_number == 17)
            {
                if (Progress_Stage <= 16)
                {
                    Progress_Stage = 17;
                    Stage_Progress_Save();
                }
            }
            if (Scene_number == 18)
            {
                if (Progress_Stage <= 17)
                {
                    Progress_Stage = 18;
                    Stage_Progress_Save();
                }
            }
            if (Scene_number == 19)
            {
                if (Progress_Stage <= 18)
                {
                    Progress_Stage = 19;
                    Stage_Progress_Save();
                }
            }
            if (Scene_number == 20)
            {
                if (Progress_Stage <= 19)
                {
                    Progress_Stage = 20;
                    Stage_Progress_Save();
                }
            }

            if (Scene_number == 21)
            {
                if (Progress_Stage <= 20)
                {
                    Progress_Stage = 21;
                    Stage_Progress_Save();
                }
            }

            if (Scene_number == 22)
            {
                if (Progress_Stage <= 21)
                {
                    Progress_Stage = 22;
                    Stage_Progress_Save();
                }
            }

            if (Scene_number == 23)
            {
                if (Progress_Stage <= 22)
                {
                    Progress_Stage = 23;
                    Stage_Progress_Save();
                }
            }


            if (Scene_number == 24)
            {
                if (Progress_Stage <= 23)
                {
                    Progress_Stage = 24;
                    Stage_Progress_Save();
                }
            }
            if (Scene_number == 25)
            {
                if (Progress_Stage <= 24)
                {
                    Progress_Stage = 25;
                    Stage_Progress_Save();
                }
            }
            if (Scene_number == 26)
            {
                if (Progress_Stage <= 25)
                {
                    Progress_Stage = 26;
                    Stage_Progress_Save();
                }
            }
            if (Scene_number == 27)
            {
                if (Progress_Stage <= 26)
                {
                    Progress_Stage = 27;
                    Stage_Progress_Save();
                }
            }
            if (Scene_number == 28)
            {
                if (Progress_Stage <= 27)
                {
                    Progress_Stage = 28;
                    Stage_Progress_Save();
                }
            }
            if (Scene_number == 29)
            {
                if (Progress_Stage <= 28)
                {
                    Progress_Stage = 29;
                    Stage_Progress_Save();
                }
            }
            if (Scene_number == 30)
            {
                if (Progress_Stage <= 29)
                {
                    Progress_Stage = 30;
                    Stage_Progress_Save();
                }
            }

            if (Scene_number == 31)
            {
                if (Progress_Stage <= 30)
                {
                    Progress_Stage = 31;
                    Stage_Progress_Save();
                }
            }

            if (Scene_number == 32)
            {
                if (Progress_Stage <= 31)
                {
                    Progress_Stage = 32;
                    Stage_Progress_Save();
                }
            }

            if (Scene_number == 33)
            {
                if (Progress_Stage <= 32)
                {
                    Progress_Stage = 33;
                    Stage_Progress_Save();
                }
            }


            if (Scene_number == 34)
            {
                if (Progress_Stage <= 33)
                {
                    Progress_Stage = 34;
                    Stage_Progress_Save();
                }
            }
            if (Scene_number == 35)
            {
                if (Progress_Stage <= 34)
                {
                    Progress_Stage = 35;
                    Stage_Progress_Save();
                }
            }
            if (Scene_number == 36)
            {
                if (Progress_Stage <= 35)
                {
                    Progress_Stage = 36;
                    Stage_Progress_Save();
                }
            }
            if (Scene_number == 37)
            {
                if (Progress_Stage <= 36)
                {
                    Progress_Stage = 37;
                    Stage_Progress_Save();
                }
            }
            if (Scene_number == 38)
            {
                if (Progress_Stage <= 37)
                {
                    Progress_Stage = 38;
                    Stage_Progress_Save();
                }
            }
            if (Scene_number == 39)
            {
                if (Progress_Stage <= 38)
                {
                    Progress_Stage = 39;
                    Stage_Progress_Save();
                }
            }
            if (Scene_number == 40)
            {
                if (Progress_Stage <= 39)
                {
                    Progress_Stage = 40;
                    Stage_Progress_Save();
                }
            }

            if (Scene_number == 41)
            {
                if (Progress_Stage <= 40)
                {
                    Progress_Stage = 41;
                    Stage_Progress_Save();
                }
            }

            if (Scene_number == 42)
            {
                if (Progress_Stage <= 41)
                {
                    Progress_Stage = 42;
                    Stage_Progress_Save();
                }
            }

            if (Scene_number == 43)
            {
                if (Progress_Stage <= 42)
                {
                    Progress_Stage = 43;
                    Stage_Progress_Save();
                }
            }


            if (Scene_number == 44)
            {
                if (Progress_Stage <= 43)
                {
                    Progress_Stage = 44;
                    Stage_Progress_Save();
                }
            }
            if (Scene_number == 45)
            {
                if (Progress_Stage <= 44)
                {
                    Progress_Stage = 45;
                    Stage_Progress_Save();
                }
            }
            if (Scene_number == 46)
            {
                if (Progress_Stage <= 45)
                {
                    Progress_Stage = 46;
                    Stage_Progress_Save();
                }
            }
            if (Scene_number == 47)
            {
                if (Progress_Stage <= 46)
                {
                    Progress_Stage = 47;
                    Stage_Progress_Save();
                }
            }
            if (Scene_number == 48)
            {
                if (Progress_Stage <= 47)
                {
                    Progress_Stage = 48;
                    Stage_Progress_Save();
                }
            }
            if (Scene_number == 49)
            {
                if (Progress_Stage <= 48)
                {
                    Progress_Stage = 49;
                    Stage_Progress_Save();
                }
            }
            // Highest index handled. Reaching it sets progress to 50, the same value Stage_AllOpen
            // writes.
            if (Scene_number == 50)
            {
                if (Progress_Stage <= 49)
                {
                    Progress_Stage = 50;
                    Stage_Progress_Save();
                }
            }
        }
    }




    /****
     * このスクリプトはDontDestoroyに配置するので、Flag_Checkは
     * 各シーンにおいて、別スクリプトで実行する
     * ****/
    public void Flag_Check()
    {

        // Clear_Flag must be present and active in the current scene whenever progress is 1 or
        // more, because the result is used once for each stage up to that value. With progress 0
        // the lookup still runs, but no message is sent.
        Clear_Flag = GameObject.Find("Clear_Flag");

        // The tests are cumulative, not exclusive: progress P passes every test from 1 to P, so P
        // messages go out in ascending order. Example: P = 2 sends flag_001, then flag_002, and 2
        // >= 3 fails for the rest.
        if (Progress_Stage >= 1)
        {
            Clear_Flag.SendMessage("flag_001");
        }

        if (Progress_Stage >= 2)
        {
            Clear_Flag.SendMessage("flag_002");
        }

        if (Progress_Stage >= 3)
        {
            Clear_Flag.SendMessage("flag_003");
        }

        if (Progress_Stage >= 4)
        {
            Clear_Flag.SendMessage("flag_004");
        }

        if (Progress_Stage >= 5)
        {
            Clear_Flag.SendMessage("flag_005");
        }
        if (Progress_Stage >= 6)
        {
            Clear_Flag.SendMessage("flag_006");
        }
        if (Progress_Stage >= 7)
        {
            Clear_Flag.SendMessage("flag_007");
        }
        if (Progress_Stage >= 8)
        {
            Clear_Flag.SendMessage("flag_008");
        }
        if (Progress_Stage >= 9)
        {
            Clear_Flag.SendMessage("flag_009");
        }
        if (Progress_Stage >= 10)
        {
            Clear_Flag.SendMessage("flag_010");
        }




        // SendMessage is synchronous, so each flag_N handler finishes before the next test runs.
        if (Progress_Stage >= 11)
        {
            Clear_Flag.SendMessage("flag_011");
        }

        if (Progress_Stage >= 12)
        {
            Clear_Flag.SendMessage("flag_012");
        }

        if (Progress_Stage >= 13)
        {
            Clear_Flag.SendMessage("flag_013");
        }

        if (Progress_Stage >= 14)
        {
            Clear_Flag.SendMessage("flag_014");
        }

        if (Progress_Stage >= 15)
        {
            Clear_Flag.SendMessage("flag_015");
        }
        if (Progress_Stage >= 16)
        {
            Clear_Flag.SendMessage("flag_016");
        }
        if (Progress_Stage >= 17)
        {
            Clear_Flag.SendMessage("flag_017");
        }
        if (Progress_Stage >= 18)
        {
            Clear_Flag.SendMessage("flag_018");
        }
        if (Progress_Stage >= 19)
        {
            Clear_Flag.SendMessage("flag_019");
        }
        if (Progress_Stage >= 20)
        {
            Clear_Flag.SendMessage("flag_020");
        }



        // Each message reaches every component on Clear_Flag that has a method of that name, so a
        // second such component on the same object would receive these calls too.
        if (Progress_Stage >= 21)
        {
            Clear_Flag.SendMessage("flag_021");
        }

        if (Progress_Stage >= 22)
        {
            Clear_Flag.SendMessage("flag_022");
        }

        if (Progress_Stage >= 23)
        {
            Clear_Flag.SendMessage("flag_023");
        }

        if (Progress_Stage >= 24)
        {
            Clear_Flag.SendMessage("flag_024");
        }

        if (Progress_Stage >= 25)
        {
            Clear_Flag.SendMessage("flag_025");
        }
        if (Progress_Stage >= 26)
        {
            Clear_Flag.SendMessage("flag_026");
        }
        if (Progress_Stage >= 27)
        {
            Clear_Flag.SendMessage("flag_027");
        }
        if (Progress_Stage >= 28)
        {
            Clear_Flag.SendMessage("flag_028");
        }
        if (Progress_Stage >= 29)
        {
            Clear_Flag.SendMessage("flag_029");
        }
        if (Progress_Stage >= 30)
        {
            Clear_Flag.SendMessage("flag_030");
        }



        if (Progress_Stage >= 31)
        {
            Clear_Flag.SendMessage("flag_031");
        }

        if (Progress_Stage >= 32)
        {
            Clear_Flag.SendMessage("flag_032");
        }

        if (Progress_Stage >= 33)
        {
            Clear_Flag.SendMessage("flag_033");
        }

        if (Progress_Stage >= 34)
        {
            Clear_Flag.SendMessage("flag_034");
        }

        if (Progress_Stage >= 35)
        {
            Clear_Flag.SendMessage("flag_035");
        }
        if (Progress_Stage >= 36)
        {
            Clear_Flag.SendMessage("flag_036");
        }
        if (Progress_Stage >= 37)
        {
            Clear_Flag.SendMessage("flag_037");
        }
        if (Progress_Stage >= 38)
        {
            Clear_Flag.SendMessage("flag_038");
        }
        if (Progress_Stage >= 39)
        {
            Clear_Flag.SendMessage("flag_039");
        }
        if (Progress_Stage >= 40)
        {
            Clear_Flag.SendMessage("flag_040");
        }


        // With progress 45, the tests up to 45 pass and the last five fail, so 45 messages go out
        // and flag_046 to flag_050 are not called.
        if (Progress_Stage >= 41)
        {
            Clear_Flag.SendMessage("flag_041");
        }

        if (Progress_Stage >= 42)
        {
            Clear_Flag.SendMessage("flag_042");
        }

        if (Progress_Stage >= 43)
        {
            Clear_Flag.SendMessage("flag_043");
        }

        if (Progress_Stage >= 44)
        {
            Clear_Flag.SendMessage("flag_044");
        }

        if (Progress_Stage >= 45)
        {
            Clear_Flag.SendMessage("flag_045");
        }
        if (Progress_Stage >= 46)
        {
            Clear_Flag.SendMessage("flag_046");
        }
        if (Progress_Stage >= 47)
        {
            Clear_Flag.SendMessage("flag_047");
        }
        if (Progress_Stage >= 48)
        {
            Clear_Flag.SendMessage("flag_048");
        }
        if (Progress_Stage >= 49)
        {
            Clear_Flag.SendMessage("flag_049");
        }
        // A stored value above 50 still sends only these 50 messages, since no test goes beyond
        // 50.
        if (Progress_Stage >= 50)
        {
            Clear_Flag.SendMessage("flag_050");
        }



    }




    /// <summary>
    /// Writes the current Progress_Stage as it is, with no range check, and saves prefs to disk
    /// right away. Clear_Check calls it just after raising the value.
    /// </summary>
    public void Stage_Progress_Save()
    {
        PlayerPrefs.SetInt(Progress_Savedata, Progress_Stage); // 任意のデータ名でint型を保存する
        PlayerPrefs.Save(); // データを保存する
    }

    /// <summary>
    /// Replaces the in-memory value with the stored one. Nothing else in this class reads
    /// PlayerPrefs, so Flag_Check and Clear_Check use 0 until this has run.
    /// </summary>
    public void Stage_Progress_Load()
    {
        // データ名と無かった時の値を指定して読み込むのを推奨 
        Progress_Stage = PlayerPrefs.GetInt(Progress_Savedata, 0); // データが無かった時は値は0

    }


    /* オプションメニューから実行するコード */

    public void Stage_AllOpen()
    {

        // Sets the highest value the class handles, so a later Flag_Check sends all 50 messages.
        // This method does not call Flag_Check itself, so the current screen stays as it is until
        // that runs.
        Progress_Stage = 50;
        PlayerPrefs.SetInt(Progress_Savedata, Progress_Stage); // 任意のデータ名でint型を保存する
        PlayerPrefs.Save(); // データを保存する
    }










}
