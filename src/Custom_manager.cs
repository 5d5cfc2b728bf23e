/*
 * Runs the customization screen for fifteen numbered items. Start finds the shared
 * SingletonManager and AudioManager objects and asks the singleton to load saved equip and
 * purchase state. Update then mirrors the Custom_saveload Equip and Buy flags onto this screen's
 * objects every frame. The public equip and buy methods act only through SendMessage calls to the
 * singleton, and Update shows whatever flags result on a later frame. Buying also reads and lowers
 * Coin_Count on the Coin component directly. The number NNN in each field, flag and message name
 * ties one item together across all of them.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;

public class Custom_manager : MonoBehaviour
{
    /// <summary>
    /// Both this and coin are replaced in Start by the components on SingletonManager, so values
    /// set in the Inspector are not kept.
    /// </summary>
    public Custom_saveload custom_saveload;
    public Coin coin;

    /// <summary>
    /// Price of each item, set in the Inspector. ItemBuy_NNN compares coinNNN with Coin_Count and
    /// subtracts it. A price of 0 passes the check whenever Coin_Count is not negative.
    /// </summary>
    public int coin001;
    public int coin002;
    public int coin003;
    public int coin004;
    public int coin005;
    public int coin006;
    public int coin007;
    public int coin008;
    public int coin009;
    public int coin010;
    public int coin011;
    public int coin012;
    public int coin013;
    public int coin014;
    public int coin015;

    /// <summary>
    /// Both are found by name in Start. Every sound cue and every load or save request in this
    /// class goes through SendMessage on these two objects. SendMessage calls every method of that
    /// name on the object's components and reports an error if none exists.
    /// </summary>
    private GameObject AM;
    private GameObject SingletonM;

    /// <summary>
    /// ItemNNN is shown by Update while Equip_NNN is 1, and only Item_Initialization hides it.
    /// </summary>
    public GameObject Item001;
    public GameObject Item002;
    public GameObject Item003;
    public GameObject Item004;
    public GameObject Item005;
    public GameObject Item006;
    public GameObject Item007;
    public GameObject Item008;
    public GameObject Item009;
    public GameObject Item010;
    public GameObject Item011;
    public GameObject Item012;
    public GameObject Item013;
    public GameObject Item014;
    public GameObject Item015;
    
    /// <summary>
    /// Each icon is shown and hidden together with the model of the same number.
    /// </summary>
    public GameObject ItemIcon001;
    public GameObject ItemIcon002;
    public GameObject ItemIcon003;
    public GameObject ItemIcon004;
    public GameObject ItemIcon005;
    public GameObject ItemIcon006;
    public GameObject ItemIcon007;
    public GameObject ItemIcon008;
    public GameObject ItemIcon009;
    public GameObject ItemIcon010;
    public GameObject ItemIcon011;
    public GameObject ItemIcon012;
    public GameObject ItemIcon013;
    public GameObject ItemIcon014;
    public GameObject ItemIcon015;

    /// <summary>
    /// The shadow and buy button of item NNN are hidden together once Buy_NNN is 1. Nothing in this
    /// class shows them again.
    /// </summary>
    public GameObject Itemshadow001;
    public GameObject Itemshadow002;
    public GameObject Itemshadow003;
    public GameObject Itemshadow004;
    public GameObject Itemshadow005;
    public GameObject Itemshadow006;
    public GameObject Itemshadow007;
    public GameObject Itemshadow008;
    public GameObject Itemshadow009;
    public GameObject Itemshadow010;
    public GameObject Itemshadow011;
    public GameObject Itemshadow012;
    public GameObject Itemshadow013;
    public GameObject Itemshadow014;
    public GameObject Itemshadow015;

    public GameObject BuyButton001;
    public GameObject BuyButton002;
    public GameObject BuyButton003;
    public GameObject BuyButton004;
    public GameObject BuyButton005;
    public GameObject BuyButton006;
    public GameObject BuyButton007;
    public GameObject BuyButton008;
    public GameObject BuyButton009;
    public GameObject BuyButton010;
    public GameObject BuyButton011;
    public GameObject BuyButton012;
    public GameObject BuyButton013;
    public GameObject BuyButton014;
    public GameObject BuyButton015;

    public float WaitTime;
    /// <summary>
    /// Seconds between starting the fade-out and loading the stage select scene.
    /// </summary>
    public float WaitTime_button;
    /// <summary>
    /// Its FadeOut_button bool is set by stageselect and never reset in this class.
    /// </summary>
    public Animator Fade_anime;

    private void Start()
    {
        // Requires active objects named AudioManager and SingletonManager. GameObject.Find returns
        // null otherwise, and the GetComponent calls below throw.
        AM = GameObject.Find("AudioManager");
        SingletonM = GameObject.Find("SingletonManager");
        custom_saveload = SingletonM.GetComponent<Custom_saveload>();
        coin = SingletonM.GetComponent<Coin>();
        // Start runs before the first Update, so both load messages are sent before Update first
        // reads the flags. SendMessage runs the receivers at once, in the order they are sent.
        SingletonM.SendMessage("ItemEquip_load");
        SingletonM.SendMessage("ItemBuy_load");


    }
    /// <summary>
    /// Runs every frame and only turns objects on for equipped items and off for bought items. It
    /// never undoes either change. Hiding an item that is no longer equipped depends on
    /// Item_Initialization, and any item whose Equip flag is still 1 reappears on the next frame.
    /// Example: with Equip_003 at 1 and the rest 0, only Item003 and ItemIcon003 are activated.
    /// Several flags at 1 show all of those items at once.
    /// </summary>
    private void Update()
    {
        if (custom_saveload.Equip_001 == 1)
        {
            Item001.SetActive(true);
            ItemIcon001.SetActive(true);
        }
        if (custom_saveload.Equip_002 == 1)
        {
            Item002.SetActive(true);
            ItemIcon002.SetActive(true);
        }
        if (custom_saveload.Equip_003 == 1)
        {
            Item003.SetActive(true);
            ItemIcon003.SetActive(true);
        }
        if (custom_saveload.Equip_004 == 1)
        {
            Item004.SetActive(true);
            ItemIcon004.SetActive(true);
        }
        if (custom_saveload.Equip_005 == 1)
        {
            Item005.SetActive(true);
            ItemIcon005.SetActive(true);
        }
        if (custom_saveload.Equip_006 == 1)
        {
            Item006.SetActive(true);
            ItemIcon006.SetActive(true);
        }
        if (custom_saveload.Equip_007 == 1)
        {
            Item007.SetActive(true);
            ItemIcon007.SetActive(true);
        }
        if (custom_saveload.Equip_008 == 1)
        {
            Item008.SetActive(true);
            ItemIcon008.SetActive(true);
        }
        if (custom_saveload.Equip_009 == 1)
        {
            Item009.SetActive(true);
            ItemIcon009.SetActive(true);
        }
        if (custom_saveload.Equip_010 == 1)
        {
            Item010.SetActive(true);
            ItemIcon010.SetActive(true);
        }
        if (custom_saveload.Equip_011 == 1)
        {
            Item011.SetActive(true);
            ItemIcon011.SetActive(true);
        }
        if (custom_saveload.Equip_012 == 1)
        {
            Item012.SetActive(true);
            ItemIcon012.SetActive(true);
        }
        if (custom_saveload.Equip_013 == 1)
        {
            Item013.SetActive(true);
            ItemIcon013.SetActive(true);
        }
        if (custom_saveload.Equip_014 == 1)
        {
            Item014.SetActive(true);
            ItemIcon014.SetActive(true);
        }
        if (custom_saveload.Equip_015 == 1)
        {
            Item015.SetActive(true);
            ItemIcon015.SetActive(true);
        }


        // Only the value 1 is acted on; any other Buy value leaves the button and shadow as they
        // are.
        if (custom_saveload.Buy_001 == 1)
        {
            BuyButton001.SetActive(false);
            Itemshadow001.SetActive(false);
        }
        if (custom_saveload.Buy_002 == 1)
        {
            BuyButton002.SetActive(false);
            Itemshadow002.SetActive(false);
        }
        if (custom_saveload.Buy_003 == 1)
        {
            BuyButton003.SetActive(false);
            Itemshadow003.SetActive(false);
        }
        if (custom_saveload.Buy_004 == 1)
        {
            BuyButton004.SetActive(false);
            Itemshadow004.SetActive(false);
        }
        if (custom_saveload.Buy_005 == 1)
        {
            BuyButton005.SetActive(false);
            Itemshadow005.SetActive(false);
        }
        if (custom_saveload.Buy_006 == 1)
        {
            BuyButton006.SetActive(false);
            Itemshadow006.SetActive(false);
        }
        if (custom_saveload.Buy_007 == 1)
        {
            BuyButton007.SetActive(false);
            Itemshadow007.SetActive(false);
        }
        if (custom_saveload.Buy_008 == 1)
        {
            BuyButton008.SetActive(false);
            Itemshadow008.SetActive(false);
        }
        if (custom_saveload.Buy_009 == 1)
        {
            BuyButton009.SetActive(false);
            Itemshadow009.SetActive(false);
        }
        if (custom_saveload.Buy_010 == 1)
        {
            BuyButton010.SetActive(false);
            Itemshadow010.SetActive(false);
        }
        if (custom_saveload.Buy_011 == 1)
        {
            BuyButton011.SetActive(false);
            Itemshadow011.SetActive(false);
        }
        if (custom_saveload.Buy_012 == 1)
        {
            BuyButton012.SetActive(false);
            Itemshadow012.SetActive(false);
        }
        if (custom_saveload.Buy_013 == 1)
        {
            BuyButton013.SetActive(false);
            Itemshadow013.SetActive(false);
        }
        if (custom_saveload.Buy_014 == 1)
        {
            BuyButton014.SetActive(false);
            Itemshadow014.SetActive(false);
        }
        if (custom_saveload.Buy_015 == 1)
        {
            BuyButton015.SetActive(false);
            Itemshadow015.SetActive(false);
        }

    }
    //ステージに戻る
    public void stageselect()
    {
        //Se
        AM.SendMessage("retrybutton_push");
        //クリックでシーン移動（フェードアウトあり）
        Fade_anime.SetBool("FadeOut_button", true);
        // The coroutine gives the fade-out time to play before the scene changes. WaitForSeconds
        // uses scaled time, so with Time.timeScale at 0 the scene never loads. Each call starts
        // its own coroutine, so repeated clicks each schedule a load.
        StartCoroutine(stageselect_Coroutine());
    }

    IEnumerator stageselect_Coroutine()
    {
        yield return new WaitForSeconds(WaitTime_button);

        // The scene must be in the build settings under this exact name, otherwise LoadScene
        // fails.
        SceneManager.LoadScene("02-StageSelect");
    }

    //Coustomのパーツを初期化する
    public void Item_Initialization()
    {
        //Coustomのアイテムが一瞬見えるのを防ぐ
        Item001.SetActive(false);
        Item002.SetActive(false);
        Item003.SetActive(false);
        Item004.SetActive(false);
        Item005.SetActive(false);
        Item006.SetActive(false);
        Item007.SetActive(false);
        Item008.SetActive(false);
        Item009.SetActive(false);
        Item010.SetActive(false);
        Item011.SetActive(false);
        Item012.SetActive(false);
        Item013.SetActive(false);
        Item014.SetActive(false);
        Item015.SetActive(false);

        // Buy buttons and shadows are left alone here; only the equip visuals are reset.
        ItemIcon001.SetActive(false);
        ItemIcon002.SetActive(false);
        ItemIcon003.SetActive(false);
        ItemIcon004.SetActive(false);
        ItemIcon005.SetActive(false);
        ItemIcon006.SetActive(false);
        ItemIcon007.SetActive(false);
        ItemIcon008.SetActive(false);
        ItemIcon009.SetActive(false);
        ItemIcon010.SetActive(false);
        ItemIcon011.SetActive(false);
        ItemIcon012.SetActive(false);
        ItemIcon013.SetActive(false);
        ItemIcon014.SetActive(false);
        ItemIcon015.SetActive(false);

        // This method is public and is also called by every ItemEquip method. A direct call hides
        // everything and sends the same reset message without choosing a new item.
        SingletonM.SendMessage("Item_Initialization_save");

    }
    
    /// <summary>
    /// Hides all models and icons and saves without sending any per-item equip message. Afterwards
    /// Update shows no item unless some Equip flag is still 1.
    /// </summary>
    public void ItemEquip_000()
    {
        AM.SendMessage("monster_keru");
        Item_Initialization();
        SingletonM.SendMessage("Item_Initialization_save");
        SingletonM.SendMessage("ItemEquip_save");
    }
    
    /// <summary>
    /// Each ItemEquip_NNN hides everything, then sends the reset message, the item's own
    /// ItemEquip_NNN message and ItemEquip_save, in that order. Because SendMessage is synchronous,
    /// the save runs after both earlier messages have been handled. Items 002 to 015 repeat this
    /// sequence and differ only in the number.
    /// </summary>
    public void ItemEquip_001()
    {
        AM.SendMessage("monster_humu2");
        Item_Initialization();
        SingletonM.SendMessage("Item_Initialization_save");
        SingletonM.SendMessage("ItemEquip_001");
        SingletonM.SendMessage("ItemEquip_save");
    }

    public void ItemEquip_002()
    {
        AM.SendMessage("monster_humu2");
        Item_Initialization();
        SingletonM.SendMessage("Item_Initialization_save");
        SingletonM.SendMessage("ItemEquip_002");
        SingletonM.SendMessage("ItemEquip_save");

    }
    
    public void ItemEquip_003()
    {
        AM.SendMessage("monster_humu2");
        Item_Initialization();
        SingletonM.SendMessage("Item_Initialization_save");
        SingletonM.SendMessage("ItemEquip_003");
        SingletonM.SendMessage("ItemEquip_save");

    }
    
    public void ItemEquip_004()
    {
        AM.SendMessage("monster_humu2");
        Item_Initialization();
        SingletonM.SendMessage("Item_Initialization_save");
        SingletonM.SendMessage("ItemEquip_004");
        SingletonM.SendMessage("ItemEquip_save");

    }
    
    public void ItemEquip_005()
    {
        AM.SendMessage("monster_humu2");
        Item_Initialization();
        SingletonM.SendMessage("Item_Initialization_save");
        SingletonM.SendMessage("ItemEquip_005");
        SingletonM.SendMessage("ItemEquip_save");

    }

    public void ItemEquip_006()
    {
        AM.SendMessage("monster_humu2");
        Item_Initialization();
        SingletonM.SendMessage("Item_Initialization_save");
        SingletonM.SendMessage("ItemEquip_006");
        SingletonM.SendMessage("ItemEquip_save");

    }
    
    public void ItemEquip_007()
    {
        AM.SendMessage("monster_humu2");
        Item_Initialization();
        SingletonM.SendMessage("Item_Initialization_save");
        SingletonM.SendMessage("ItemEquip_007");
        SingletonM.SendMessage("ItemEquip_save");

    }
    
    public void ItemEquip_008()
    {
        AM.SendMessage("monster_humu2");
        Item_Initialization();
        SingletonM.SendMessage("Item_Initialization_save");
        SingletonM.SendMessage("ItemEquip_008");
        SingletonM.SendMessage("ItemEquip_save");

    }
    
    public void ItemEquip_009()
    {
        AM.SendMessage("monster_humu2");
        Item_Initialization();
        SingletonM.SendMessage("Item_Initialization_save");
        SingletonM.SendMessage("ItemEquip_009");
        SingletonM.SendMessage("ItemEquip_save");

    }
    
    public void ItemEquip_010()
    {
        AM.SendMessage("monster_humu2");
        Item_Initialization();
        SingletonM.SendMessage("Item_Initialization_save");
        SingletonM.SendMessage("ItemEquip_010");
        SingletonM.SendMessage("ItemEquip_save");

    }
    
    public void ItemEquip_011()
    {
        AM.SendMessage("monster_humu2");
        Item_Initialization();
        SingletonM.SendMessage("Item_Initialization_save");
        SingletonM.SendMessage("ItemEquip_011");
        SingletonM.SendMessage("ItemEquip_save");

    }
    
    public void ItemEquip_012()
    {
        AM.SendMessage("monster_humu2");
        Item_Initialization();
        SingletonM.SendMessage("Item_Initialization_save");
        SingletonM.SendMessage("ItemEquip_012");
        SingletonM.SendMessage("ItemEquip_save");

    }

    public void ItemEquip_013()
    {
        AM.SendMessage("monster_humu2");
        Item_Initialization();
        SingletonM.SendMessage("Item_Initialization_save");
        SingletonM.SendMessage("ItemEquip_013");
        SingletonM.SendMessage("ItemEquip_save");

    }
    
    public void ItemEquip_014()
    {
        AM.SendMessage("monster_humu2");
        Item_Initialization();
        SingletonM.SendMessage("Item_Initialization_save");
        SingletonM.SendMessage("ItemEquip_014");
        SingletonM.SendMessage("ItemEquip_save");

    }
    
    public void ItemEquip_015()
    {
        AM.SendMessage("monster_humu2");
        Item_Initialization();
        SingletonM.SendMessage("Item_Initialization_save");
        SingletonM.SendMessage("ItemEquip_015");
        SingletonM.SendMessage("ItemEquip_save");

    }

    /// <summary>
    /// Each ItemBuy_NNN buys only when Coin_Count is at least coinNNN. Example: with Coin_Count 150
    /// and coin001 100, the purchase and save messages are sent, Coin_Count drops to 50 and
    /// COIN_Save follows. With Coin_Count 90 only custom_notbuy is sent and nothing changes. Items
    /// 002 to 015 follow the same pattern.
    /// </summary>
    public void ItemBuy_001()
    {
        // Equality passes, so having exactly the price buys the item and leaves 0 coins.
        if (coin.Coin_Count >= coin001) {
            AM.SendMessage("custom_buy");
            SingletonM.SendMessage("ItemBuy_001");
            SingletonM.SendMessage("ItemBuy001_save");
            // The subtraction must come before COIN_Save so the saved count includes this
            // purchase. The purchase flag messages are sent before it.
            coin.Coin_Count -= coin001;
            SingletonM.SendMessage("COIN_Save");

        } else {
            AM.SendMessage("custom_notbuy");
        }
    }

    public void ItemBuy_002()
    {
        if (coin.Coin_Count >= coin002) {
            AM.SendMessage("custom_buy");
            SingletonM.SendMessage("ItemBuy_002");
            SingletonM.SendMessage("ItemBuy002_save");
            coin.Coin_Count -= coin002;
            SingletonM.SendMessage("COIN_Save");
        } else {
            AM.SendMessage("custom_notbuy");
        }
    }
    
    public void ItemBuy_003()
    {
        if (coin.Coin_Count >= coin003) {
            AM.SendMessage("custom_buy");
            SingletonM.SendMessage("ItemBuy_003");
            SingletonM.SendMessage("ItemBuy003_save");
            coin.Coin_Count -= coin003;
            SingletonM.SendMessage("COIN_Save");
        } else {
            AM.SendMessage("custom_notbuy");
        }
    }
    
    public void ItemBuy_004()
    {
        if (coin.Coin_Count >= coin004) {
            AM.SendMessage("custom_buy");
            SingletonM.SendMessage("ItemBuy_004");
            SingletonM.SendMessage("ItemBuy004_save");
            coin.Coin_Count -= coin004;
            SingletonM.SendMessage("COIN_Save");
        } else {
            AM.SendMessage("custom_notbuy");
        }
    }
    
    public void ItemBuy_005()
    {
        if (coin.Coin_Count >= coin005) {
            AM.SendMessage("custom_buy");
            SingletonM.SendMessage("ItemBuy_005");
            SingletonM.SendMessage("ItemBuy005_save");
            coin.Coin_Count -= coin005;
            SingletonM.SendMessage("COIN_Save");
        } else {
            AM.SendMessage("custom_notbuy");
        }
    }

    public void ItemBuy_006()
    {
        if (coin.Coin_Count >= coin006) {
            AM.SendMessage("custom_buy");
            SingletonM.SendMessage("ItemBuy_006");
            SingletonM.SendMessage("ItemBuy006_save");
            coin.Coin_Count -= coin006;
            SingletonM.SendMessage("COIN_Save");
        } else {
            AM.SendMessage("custom_notbuy");
        }
    }
    
    public void ItemBuy_007()
    {
        if (coin.Coin_Count >= coin007) {
            AM.SendMessage("custom_buy");
            SingletonM.SendMessage("ItemBuy_007");
            SingletonM.SendMessage("ItemBuy007_save");
            coin.Coin_Count -= coin007;
            SingletonM.SendMessage("COIN_Save");
        } else {
            AM.SendMessage("custom_notbuy");
        }
    }
    
    public void ItemBuy_008()
    {
        if (coin.Coin_Count >= coin008) {
            AM.SendMessage("custom_buy");
            SingletonM.SendMessage("ItemBuy_008");
            SingletonM.SendMessage("ItemBuy008_save");
            coin.Coin_Count -= coin008;
            SingletonM.SendMessage("COIN_Save");
        } else {
            AM.SendMessage("custom_notbuy");
        }
    }
    
    public void ItemBuy_009()
    {
        if (coin.Coin_Count >= coin009) {
            AM.SendMessage("custom_buy");
            SingletonM.SendMessage("ItemBuy_009");
            SingletonM.SendMessage("ItemBuy009_save");
            coin.Coin_Count -= coin009;
            SingletonM.SendMessage("COIN_Save");
        } else {
            AM.SendMessage("custom_notbuy");
        }
    }
    
    public void ItemBuy_010()
    {
        if (coin.Coin_Count >= coin010) {
            AM.SendMessage("custom_buy");
            SingletonM.SendMessage("ItemBuy_010");
            SingletonM.SendMessage("ItemBuy010_save");
            coin.Coin_Count -= coin010;
            SingletonM.SendMessage("COIN_Save");
        } else {
            AM.SendMessage("custom_notbuy");
        }
    }
    
    public void ItemBuy_011()
    {
        if (coin.Coin_Count >= coin011) {
            AM.SendMessage("custom_buy");
            SingletonM.SendMessage("ItemBuy_011");
            SingletonM.SendMessage("ItemBuy011_save");
            coin.Coin_Count -= coin011;
            SingletonM.SendMessage("COIN_Save");
        } else {
            AM.SendMessage("custom_notbuy");
        }
    }

    public void ItemBuy_012()
    {
        if (coin.Coin_Count >= coin012) {
            AM.SendMessage("custom_buy");
            SingletonM.SendMessage("ItemBuy_012");
            SingletonM.SendMessage("ItemBuy012_save");
            coin.Coin_Count -= coin012;
            SingletonM.SendMessage("COIN_Save");
        } else {
            AM.SendMessage("custom_notbuy");
        }
    }
    
    public void ItemBuy_013()
    {
        if (coin.Coin_Count >= coin013) {
            AM.SendMessage("custom_buy");
            SingletonM.SendMessage("ItemBuy_013");
            SingletonM.SendMessage("ItemBuy013_save");
            coin.Coin_Count -= coin013;
            SingletonM.SendMessage("COIN_Save");
        } else {
            AM.SendMessage("custom_notbuy");
        }
    }
    
    public void ItemBuy_014()
    {
        if (coin.Coin_Count >= coin014) {
            AM.SendMessage("custom_buy");
            SingletonM.SendMessage("ItemBuy_014");
            SingletonM.SendMessage("ItemBuy014_save");
            coin.Coin_Count -= coin014;
            SingletonM.SendMessage("COIN_Save");
        } else {
            AM.SendMessage("custom_notbuy");
        }
    }
    
    public void ItemBuy_015()
    {
        if (coin.Coin_Count >= coin015) {
            AM.SendMessage("custom_buy");
            SingletonM.SendMessage("ItemBuy_015");
            SingletonM.SendMessage("ItemBuy015_save");
            coin.Coin_Count -= coin015;
            SingletonM.SendMessage("COIN_Save");
        } else {
            AM.SendMessage("custom_notbuy");
        }
    }
}
