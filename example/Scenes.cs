/*
 * The build list of shared/scenes.md, each scene built in code with what the scripts find by name,
 * are handed in fields, or get with GetComponent. Objects are made in the order listed there.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SocialConnector;
using TMPro;
using UnityEngine;
using UnityEngine.PostProcessing;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>
    /// Order matters: Custom_manager's Item001 to Item015 take Items[n - 1], so Item003 is
    /// "Custom-PBoymini03". The 15 entries match the loops to 15 in the custom scene.
    /// </summary>
    public static readonly string[] Items =
    {
        "Custom-PBoymini01", "Custom-PBoymini02", "Custom-PBoymini03", "Custom-PBoymini04E", "Custom-rabbit",
        "Custom-chikin", "Custom-PBoy01", "Custom-PBoy02", "Custom-PBoy03", "Custom-PBoy04E", "Custom-PBoypack",
        "Custom-boy", "Custom-girl", "Custom-boy2", "Custom-girl2",
    };

    /// <summary>
    /// Path prefix of the player's parts in a stage scene.
    /// </summary>
    const string P = "UIManager/Player/";

    // The objects of the scene being built, by path.
    static readonly Dictionary<string, GameObject> built = new Dictionary<string, GameObject>();

    /// <summary>
    /// Index 0 is the title and indexes 1 to 50 all share the Stage builder, named Stage01 to
    /// Stage50 ({n:00} pads, so n = 7 gives Stage07). Stage select and custom take 51 and 52.
    /// </summary>
    public static void Register()
    {
        SceneManager.Register(0, "01-Title", Title);
        for (int n = 1; n <= 50; n++) SceneManager.Register(n, $"Stage{n:00}", Stage);
        SceneManager.Register(51, "02-StageSelect", StageSelect);
        SceneManager.Register(52, "03-Custom", Custom);
    }

    static void Title()
    {
        // Common comes first in every builder because it empties the path cache. An object made
        // before it would be dropped from the cache, and a later Obj on its path would make a
        // second object.
        Common();
        // The scripts on one object wake in the order they are added here, because the engine
        // sorts behaviours by their object's creation and keeps insertion order within one object.
        GameObject singleton = Obj("SingletonManager");
        singleton.AddComponent<Singleton>();
        singleton.AddComponent<Coin>();
        singleton.AddComponent<Custom_saveload>();
        singleton.AddComponent<Option>();
        singleton.AddComponent<StageClear_Flag>();
        singleton.AddComponent<LifeManager>();
        singleton.AddComponent<CheckpointManager>();
        singleton.AddComponent<FrameRate>();
        Music("Title");
        Add<Animator>("Title");
        Add<Animator>("Canvas/Fade");
        Add<ParticleSystem>("TitleParticle");
        // Get only finds components already added, so the Animators and the ParticleSystem above
        // must be added before this script's fields are filled.
        Add<TitleManager>("TitleManager", t =>
        {
            t.FadeTime = 2;
            t.Title_anime = Get<Animator>("Title");
            t.Fade_anime = Get<Animator>("Canvas/Fade");
            t.Title_particle = Get<ParticleSystem>("TitleParticle");
        });
        Add<RotateLight>("Light", r => r.RotatePowerY = 30);
        Add<UpDown>("Logo", u => u.RotatePowerZ = 10);
        // The path is cached, so Obj returns the camera made by Common rather than a new object.
        Add<TargetLook>("TitleChara", t => t.target = Obj("Main Camera").transform);
    }

    static void StageSelect()
    {
        Common();
        Music("StageSelect");
        Add<Animator>("Canvas/Fade_Screen");
        Add<Animator>("Canvas/Fade_Screen/OPTION");
        Add<SS_Option>("Canvas/Fade_Screen/OPTION");
        Add<Animator>("Canvas/Fade_Screen/OPTION/SE");
        Add<Animator>("Canvas/Fade_Screen/OPTION/Graphics");
        Add<TextMeshProUGUI>("Canvas/COIN/COINText");
        // Stage objects take three digits (n = 12 gives Stage012), unlike the two-digit scene
        // names. Stage 1 gets no Rock, which matches the Rock fields being filled from 2.
        for (int n = 1; n <= 50; n++)
        {
            Add<Animator>($"Canvas/Stages/Stage{n:000}");
            // Each clear flag starts hidden.
            Add<Image>($"Canvas/Stages/Stage{n:000}/Flag", i => i.enabled = false);
            if (n >= 2) Obj($"Canvas/Stages/Stage{n:000}/Rock");
        }
        Add<SaveLoad>("SaveLoad");
        Add<SS_Clear_Check>("Clear_Flag", c =>
        {
            // Fills flag001 to flag050 with the flag Images and Rock002 to Rock050 with the rock
            // objects.
            Number(c, "flag", 1, 50, n => Get<Image>($"Canvas/Stages/Stage{n:000}/Flag"));
            Number(c, "Rock", 2, 50, n => Obj($"Canvas/Stages/Stage{n:000}/Rock"));
        });
        Add<SS_stageselectManager>("StageSelectManager", m =>
        {
            m.WaitTime = 1.5f;
            m.WaitTime_button = 0.5f;
            m.Fade_anime = Get<Animator>("Canvas/Fade_Screen");
            Number(m, "stage", 1, 50, n => Get<Animator>($"Canvas/Stages/Stage{n:000}"));
        });
        Add<SS_PETAM_Click>("PETAM");
        Add<rotateBox>("PETAM", r => r.RotatePowerY = 90);
    }

    static void Custom()
    {
        Common();
        Music("Custom");
        Add<Animator>("Canvas/Fade_Screen");
        Add<TextMeshProUGUI>("Canvas/COIN/COINText");
        Add<Custom_rotate>("Player", r => r.rotY = 3);
        // Every item model and every icon starts inactive. The shadow and buy button of each item
        // start active.
        foreach (string item in Items) Obj($"Player/Custom/{item}", false);
        for (int n = 1; n <= 15; n++)
        {
            Obj($"Canvas/Icons/Icon{n:000}", false);
            Obj($"Canvas/Items/Item{n:000}/Shadow");
            Obj($"Canvas/Items/Item{n:000}/BuyButton");
        }
        Add<Custom_manager>("CustomManager", m =>
        {
            // Prices are n × 100, so coin003 is 300. The int is boxed to object and SetValue
            // stores it in the field.
            Number(m, "coin", 1, 15, n => n * 100);
            Number(m, "Item", 1, 15, n => Obj($"Player/Custom/{Items[n - 1]}"));
            Number(m, "ItemIcon", 1, 15, n => Obj($"Canvas/Icons/Icon{n:000}"));
            Number(m, "Itemshadow", 1, 15, n => Obj($"Canvas/Items/Item{n:000}/Shadow"));
            Number(m, "BuyButton", 1, 15, n => Obj($"Canvas/Items/Item{n:000}/BuyButton"));
            m.WaitTime_button = 0.5f;
            m.Fade_anime = Get<Animator>("Canvas/Fade_Screen");
        });
    }

    static void Stage()
    {
        Common();
        Add<BGMManager>("BGMManager", b =>
        {
            // Stages get no Music call: this BGMManager object holds the BGMManager script with a
            // clip named Stage and its volumes.
            b.Play_now = new AudioClip("Stage");
            b.Play_volume = 0.5f;
            b.Pause_volume = 0.1f;
        });
        // Only the listed paths get an Animator. Parents made on the way, such as
        // Canvas/Upper_UI/LIFE_BAR, are bare objects.
        foreach (string ui in new[]
        {
            "Upper_UI", "Upper_UI/LIFE_BAR/LIFE01", "Upper_UI/LIFE_BAR/LIFE02", "Upper_UI/LIFE_BAR/LIFE03", "MoveButton",
            "PauseButton", "PauseMenu", "Background", "GameOverMenu", "GameClearMenu", "Message", "StartUI",
            "Scene_Fade/Scene_Fade_In", "Scene_Fade/Scene_Fade_Out_Left", "Scene_Fade/Scene_Fade_Out_Right",
        })
            Add<Animator>("Canvas/" + ui);
        Add<Button>("Canvas/GameOverMenu/Retry_Button");
        Add<Animator>("Canvas/GameOverMenu/Advertise_Topic");
        Add<UnityAds>("Canvas/GameOverMenu/Advertise_Topic");
        Add<Clear_Share>("Canvas/GameClearMenu/Share");
        // The minimap icons are bare objects, handed to MiniMap below.
        foreach (string icon in new[] { "Player", "Start", "Checkpoint01", "Checkpoint02", "Checkpoint03", "Goal" })
            Obj("Canvas/MiniMap/" + icon);
        // The course runs along x: start at 0, checkpoints at 20, 40 and 60, goal at 80. The
        // checkpoint x values match RestartPosition's Checkpos fields below.
        Block("StartBlock", 0, "Untagged");
        Block("Checkpoint01", 20, "Checkpoint01");
        Block("Checkpoint02", 40, "Checkpoint02");
        Block("Checkpoint03", 60, "Checkpoint03");
        Block("GoalBlock", 80, "Clear");
        Add<Animator>("GoalBlock");
        // Hole, Floor and both enemies all sit at x 0 and are told apart only by their tags.
        Block("Hole", 0, "Die");
        Block("Floor", 0, "Load");
        Block("Enemy", 0, "Enemy");
        Block("Enemy2", 0, "Enemy2");
        foreach (string particles in new[] { "StageParticle1", "StageParticle2", "ClearParticle1", "ClearParticle2", "ClearParticle3" })
            Add<ParticleSystem>(particles);
        // StepEffect is made inactive here, its first request. The feet's HitCheck scripts get
        // this same object from the cache.
        Obj("StepEffect", false).AddComponent<ParticleSystem>();

        // This also makes the UIManager parent, before any P path is asked for.
        Obj("UIManager/Player").transform.position = new Vector3(0, 1, 0);
        Add<Animator>("UIManager/Player");
        foreach (string item in Items) Obj($"{P}Custom/{item}", false);
        // P-Body is the tagged physical body, with rotation frozen and a Collider. The camera,
        // minimap and shadow all follow it. The touch command needs a Collider on its other
        // object, and this is one that has it.
        Obj(P + "P-Body").tag = "Player";
        Add<Rigidbody>(P + "P-Body", r => r.constraints = RigidbodyConstraints.FreezeRotation);
        Add<Collider>(P + "P-Body");
        Add<HingeJoint>(P + "R_shoulder");
        Add<HingeJoint>(P + "L_shoulder");
        Obj(P + "R_elbow");
        Obj(P + "L_elbow");
        Add<HitCheck_U>(P + "R_hand");
        Add<HitCheck_U>(P + "L_hand");
        foreach (string part in new[] { "RightMoveArm", "LeftMoveArm", "RightMoveBottom", "LeftMoveBottom" })
            Add<Rigidbody>(P + part);
        foreach (string foot in new[] { "RightMoveFoot", "LeftMoveFoot" })
        {
            Add<Rigidbody>(P + foot);
            Add<HitCheck>(P + foot, h => h.get_effect = Obj("StepEffect"));
        }
        // Each arm's line has three points and two scripts on it: the first is handed the shoulder
        // and elbow, the second the elbow and hand.
        Add<LineRenderer>(P + "linerenderer", l => l.positionCount = 3);
        Add<LineRendererR_1>(P + "linerenderer", l => { l.R_shoulder = Obj(P + "R_shoulder"); l.R_elbow = Obj(P + "R_elbow"); });
        Add<LineRendererR_2>(P + "linerenderer", l => { l.R_elbow = Obj(P + "R_elbow"); l.R_hand = Obj(P + "R_hand"); });
        Add<LineRenderer>(P + "linerenderer_L", l => l.positionCount = 3);
        Add<LineRendererL_1>(P + "linerenderer_L", l => { l.L_shoulder = Obj(P + "L_shoulder"); l.L_elbow = Obj(P + "L_elbow"); });
        Add<LineRendererL_2>(P + "linerenderer_L", l => { l.L_elbow = Obj(P + "L_elbow"); l.L_hand = Obj(P + "L_hand"); });

        // The PauseManager is kept because one field, the FallBlock Animator, can only be filled
        // after that Animator is added further down.
        PauseManager pause = Add<PauseManager>("UIManager", m =>
        {
            m.stage_particle = Get<ParticleSystem>("StageParticle1");
            m.stage_particle2 = Get<ParticleSystem>("StageParticle2");
            m.clear_particle01 = Get<ParticleSystem>("ClearParticle1");
            m.clear_particle02 = Get<ParticleSystem>("ClearParticle2");
            m.clear_particle03 = Get<ParticleSystem>("ClearParticle3");
            m.Stage_Chara_Anime = Get<Animator>("UIManager/Player");
            m.ClearOBJ_ani = Get<Animator>("GoalBlock");
            m.Scene_Fade_in_time = 1;
            m.pause_transition_time = 0.5f;
            m.Scene_transition_time = 1;
            m.GameOver_transition_time = 1;
            m.GameClear_transition_time = 1;
        });
        Add<Custom_manager_StageVer>("UIManager/Player");
        Add<PlayerWalk>("ImputManager", w =>
        {
            // The left arm's X force is the right arm's mirrored.
            w.R_XPowar = 30;
            w.R_YPowar = 30;
            w.L_XPowar = -30;
            w.L_YPowar = 30;
            w.BottomPower = 10;
            w.maxspeed = 5;
        });
        Add<GameManager>("GameManager");
        Add<Die_Clear>("GameManager");
        Add<RestartPosition>("GameManager", r =>
        {
            r.Player = Obj("UIManager/Player");
            r.Checkpos01 = new Vector3(20, 0, 0);
            r.Checkpos02 = new Vector3(40, 0, 0);
            r.Checkpos03 = new Vector3(60, 0, 0);
        });
        Add<Animator>("FallBlock");
        Add<Collider>("FallBlock");
        Add<Gimmick_FallDown>("FallBlock");
        pause.Stage_Gimmick_Anime = Get<Animator>("FallBlock");
        Add<Rigidbody>("MoveBlock");
        Add<Gimmick_Move>("MoveBlock", g => { g.myObject = Obj("MoveBlock"); g.Xpower = 3; g.reverse_time = 1; });
        Add<Cameramove>("Main Camera", c =>
        {
            c.target = Obj(P + "P-Body");
            c.CameraOBJ = Obj("Main Camera");
            c.CameraPosition = new Vector3(0, 3, -10);
        });
        Add<PostProcessingBehaviour>("Main Camera");
        Add<PostProcessLoad>("Main Camera");
        Add<MiniMap>("MiniMap", m =>
        {
            m.Player = Obj(P + "P-Body");
            m.Player_icon = Obj("Canvas/MiniMap/Player");
            m.StartBlock = Obj("StartBlock");
            m.StartBlock_icon = Obj("Canvas/MiniMap/Start");
            m.Checkpoint01 = Obj("Checkpoint01");
            m.Checkpoint01_icon = Obj("Canvas/MiniMap/Checkpoint01");
            m.Checkpoint02 = Obj("Checkpoint02");
            m.Checkpoint02_icon = Obj("Canvas/MiniMap/Checkpoint02");
            m.Checkpoint03 = Obj("Checkpoint03");
            m.Checkpoint03_icon = Obj("Canvas/MiniMap/Checkpoint03");
            m.GoalBlock = Obj("GoalBlock");
            m.GoalBlock_icon = Obj("Canvas/MiniMap/Goal");
            m.plus_position = new Vector3(0, 1, 0);
        });
        Add<ShadowMove>("Shadow", s =>
        {
            s.target = Obj(P + "P-Body");
            s.ShadowOBJ = Obj("Shadow");
            s.ShadowPosition = new Vector3(0, -1, 0);
        });
    }

    // In every scene: the sound effects and the camera.
    static void Common()
    {
        // Cleared first so that every path in the new scene makes a new object and no object of
        // the previous scene is returned.
        built.Clear();
        Add<AudioSource>("AudioManager");
        Add<AudioManager>("AudioManager", a =>
        {
            // Every public field of type AudioClip gets a clip named after the field, so a clip
            // field added to AudioManager is filled with no change here.
            foreach (var field in typeof(AudioManager).GetFields().Where(f => f.FieldType == typeof(AudioClip)))
                field.SetValue(a, new AudioClip(field.Name));
            a.SE_volume = 0.8f;
            a.System_volume = 0.6f;
            a.GameStart_volume = a.GameOver_volume = a.GameClear_volume = 1;
            a.BGM_volume = 0.5f;
        });
        Add<Camera>("Main Camera");
        Add<CameraAspect>("Main Camera");
    }

    static void Music(string clip)
    {
        // The music plays during the build, and Engine.Print prints nothing while a scene is
        // building, so this play gives no "music" line.
        AudioSource music = Add<AudioSource>("BGMManager");
        music.clip = new AudioClip(clip);
        music.loop = true;
        music.Play();
    }

    static void Block(string name, float x, string tag)
    {
        GameObject block = Obj(name);
        block.transform.position = new Vector3(x, 0, 0);
        block.tag = tag;
        block.AddComponent<Collider>();
    }

    // The object at a path of the scene being built, made with its parents where it is new.
    static GameObject Obj(string path, bool active = true)
    {
        // A cached path returns the existing object unchanged. The active flag is applied only to
        // a new object, so a later Obj(path, false) does not hide one already made.
        if (built.TryGetValue(path, out GameObject found)) return found;
        int slash = path.LastIndexOf('/');
        GameObject go = new GameObject(path.Substring(slash + 1));
        // Parents are made first by recursion: "Canvas/Stages/Stage003/Flag" finds or makes
        // "Canvas/Stages/Stage003", which in turn does "Canvas/Stages" and then "Canvas". A path
        // with no slash (slash -1) names a root object.
        if (slash > 0) go.transform.parent = Obj(path.Substring(0, slash)).transform;
        if (!active) go.SetActive(false);
        return built[path] = go;
    }

    /// <summary>
    /// Makes the object if its path is new, so a misspelled path gives a fresh empty object with
    /// nothing to find rather than an error.
    /// </summary>
    static T Get<T>(string path) { return Obj(path).GetComponent<T>(); }

    static T Add<T>(string path, Action<T> set = null) where T : Component, new()
    {
        // The set action runs at once, before the next object is made. The engine does not awake
        // scripts while building, so each script's Awake waits until the whole scene is built and
        // sees every field set here.
        T component = Obj(path).AddComponent<T>();
        set?.Invoke(component);
        return component;
    }

    // Fills the numbered fields prefix001.. of a script.
    static void Number(object script, string prefix, int first, int last, Func<int, object> value)
    {
        // Field names carry a three-digit number: prefix "coin" with n = 3 gives coin003. A name
        // with no such public field makes GetField return null and SetValue throw, which stops the
        // scene build.
        for (int n = first; n <= last; n++)
            script.GetType().GetField($"{prefix}{n:000}").SetValue(script, value(n));
    }
}
