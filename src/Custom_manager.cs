using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;

public class Custom_manager : MonoBehaviour
{
    public Custom_saveload custom_saveload;
    public Coin coin;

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

    private GameObject AM;
    private GameObject SingletonM;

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
    public float WaitTime_button;
    public Animator Fade_anime;

    private void Start()
    {
        AM = GameObject.Find("AudioManager");
        SingletonM = GameObject.Find("SingletonManager");
        custom_saveload = SingletonM.GetComponent<Custom_saveload>();
        coin = SingletonM.GetComponent<Coin>();
        SingletonM.SendMessage("ItemEquip_load");
        SingletonM.SendMessage("ItemBuy_load");


    }
    private void Update()
    {
       int equip001 = custom_saveload.Equip_001;
       int equip002 = custom_saveload.Equip_002;
       int equip003 = custom_saveload.Equip_003;
       int equip004 = custom_saveload.Equip_004;
       int equip005 = custom_saveload.Equip_005;
       int equip006 = custom_saveload.Equip_006;
       int equip007 = custom_saveload.Equip_007;
       int equip008 = custom_saveload.Equip_008;
       int equip009 = custom_saveload.Equip_009;
       int equip010 = custom_saveload.Equip_010;
       int equip011 = custom_saveload.Equip_011;
       int equip012 = custom_saveload.Equip_012;
       int equip013 = custom_saveload.Equip_013;
       int equip014 = custom_saveload.Equip_014;
       int equip015 = custom_saveload.Equip_015;

        if (equip001 == 1)
        {
            Item001.SetActive(true);
            ItemIcon001.SetActive(true);
        }
        if (equip002 == 1)
        {
            Item002.SetActive(true);
            ItemIcon002.SetActive(true);
        }
        if (equip003 == 1)
        {
            Item003.SetActive(true);
            ItemIcon003.SetActive(true);
        }
        if (equip004 == 1)
        {
            Item004.SetActive(true);
            ItemIcon004.SetActive(true);
        }
        if (equip005 == 1)
        {
            Item005.SetActive(true);
            ItemIcon005.SetActive(true);
        }
        if (equip006 == 1)
        {
            Item006.SetActive(true);
            ItemIcon006.SetActive(true);
        }
        if (equip007 == 1)
        {
            Item007.SetActive(true);
            ItemIcon007.SetActive(true);
        }
        if (equip008 == 1)
        {
            Item008.SetActive(true);
            ItemIcon008.SetActive(true);
        }
        if (equip009 == 1)
        {
            Item009.SetActive(true);
            ItemIcon009.SetActive(true);
        }
        if (equip010 == 1)
        {
            Item010.SetActive(true);
            ItemIcon010.SetActive(true);
        }
        if (equip011 == 1)
        {
            Item011.SetActive(true);
            ItemIcon011.SetActive(true);
        }
        if (equip012 == 1)
        {
            Item012.SetActive(true);
            ItemIcon012.SetActive(true);
        }
        if (equip013 == 1)
        {
            Item013.SetActive(true);
            ItemIcon013.SetActive(true);
        }
        if (equip014 == 1)
        {
            Item014.SetActive(true);
            ItemIcon014.SetActive(true);
        }
        if (equip015 == 1)
        {
            Item015.SetActive(true);
            ItemIcon015.SetActive(true);
        }


        int bought001 = custom_saveload.Buy_001;
        int bought002 = custom_saveload.Buy_002;
        int bought003 = custom_saveload.Buy_003;
        int bought004 = custom_saveload.Buy_004;
        int bought005 = custom_saveload.Buy_005;
        int bought006 = custom_saveload.Buy_006;
        int bought007 = custom_saveload.Buy_007;
        int bought008 = custom_saveload.Buy_008;
        int bought009 = custom_saveload.Buy_009;
        int bought010 = custom_saveload.Buy_010;
        int bought011 = custom_saveload.Buy_011;
        int bought012 = custom_saveload.Buy_012;
        int bought013 = custom_saveload.Buy_013;
        int bought014 = custom_saveload.Buy_014;
        int bought015 = custom_saveload.Buy_015;

        if (bought001 == 1)
        {
            BuyButton001.SetActive(false);
            Itemshadow001.SetActive(false);
        }
        if (bought002 == 1)
        {
            BuyButton002.SetActive(false);
            Itemshadow002.SetActive(false);
        }
        if (bought003 == 1)
        {
            BuyButton003.SetActive(false);
            Itemshadow003.SetActive(false);
        }
        if (bought004 == 1)
        {
            BuyButton004.SetActive(false);
            Itemshadow004.SetActive(false);
        }
        if (bought005 == 1)
        {
            BuyButton005.SetActive(false);
            Itemshadow005.SetActive(false);
        }
        if (bought006 == 1)
        {
            BuyButton006.SetActive(false);
            Itemshadow006.SetActive(false);
        }
        if (bought007 == 1)
        {
            BuyButton007.SetActive(false);
            Itemshadow007.SetActive(false);
        }
        if (bought008 == 1)
        {
            BuyButton008.SetActive(false);
            Itemshadow008.SetActive(false);
        }
        if (bought009 == 1)
        {
            BuyButton009.SetActive(false);
            Itemshadow009.SetActive(false);
        }
        if (bought010 == 1)
        {
            BuyButton010.SetActive(false);
            Itemshadow010.SetActive(false);
        }
        if (bought011 == 1)
        {
            BuyButton011.SetActive(false);
            Itemshadow011.SetActive(false);
        }
        if (bought012 == 1)
        {
            BuyButton012.SetActive(false);
            Itemshadow012.SetActive(false);
        }
        if (bought013 == 1)
        {
            BuyButton013.SetActive(false);
            Itemshadow013.SetActive(false);
        }
        if (bought014 == 1)
        {
            BuyButton014.SetActive(false);
            Itemshadow014.SetActive(false);
        }
        if (bought015 == 1)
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
        StartCoroutine(stageselect_Coroutine());
    }

    IEnumerator stageselect_Coroutine()
    {
        yield return new WaitForSeconds(WaitTime_button);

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

        SingletonM.SendMessage("Item_Initialization_save");

    }
    
    public void ItemEquip_000()
    {
        AM.SendMessage("monster_keru");
        Item_Initialization();
        SingletonM.SendMessage("Item_Initialization_save");
        SingletonM.SendMessage("ItemEquip_save");
    }
    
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

    public void ItemBuy_001()
    {
        int count = coin.Coin_Count;
        if (count >= coin001) {
            AM.SendMessage("custom_buy");
            SingletonM.SendMessage("ItemBuy_001");
            SingletonM.SendMessage("ItemBuy001_save");
            count -= coin001;
            coin.Coin_Count = count;
            SingletonM.SendMessage("COIN_Save");

        } else {
            AM.SendMessage("custom_notbuy");
        }
    }

    public void ItemBuy_002()
    {
        int count = coin.Coin_Count;
        if (count >= coin002) {
            AM.SendMessage("custom_buy");
            SingletonM.SendMessage("ItemBuy_002");
            SingletonM.SendMessage("ItemBuy002_save");
            count -= coin002;
            coin.Coin_Count = count;
            SingletonM.SendMessage("COIN_Save");
        } else {
            AM.SendMessage("custom_notbuy");
        }
    }
    
    public void ItemBuy_003()
    {
        int count = coin.Coin_Count;
        if (count >= coin003) {
            AM.SendMessage("custom_buy");
            SingletonM.SendMessage("ItemBuy_003");
            SingletonM.SendMessage("ItemBuy003_save");
            count -= coin003;
            coin.Coin_Count = count;
            SingletonM.SendMessage("COIN_Save");
        } else {
            AM.SendMessage("custom_notbuy");
        }
    }
    
    public void ItemBuy_004()
    {
        int count = coin.Coin_Count;
        if (count >= coin004) {
            AM.SendMessage("custom_buy");
            SingletonM.SendMessage("ItemBuy_004");
            SingletonM.SendMessage("ItemBuy004_save");
            count -= coin004;
            coin.Coin_Count = count;
            SingletonM.SendMessage("COIN_Save");
        } else {
            AM.SendMessage("custom_notbuy");
        }
    }
    
    public void ItemBuy_005()
    {
        int count = coin.Coin_Count;
        if (count >= coin005) {
            AM.SendMessage("custom_buy");
            SingletonM.SendMessage("ItemBuy_005");
            SingletonM.SendMessage("ItemBuy005_save");
            count -= coin005;
            coin.Coin_Count = count;
            SingletonM.SendMessage("COIN_Save");
        } else {
            AM.SendMessage("custom_notbuy");
        }
    }

    public void ItemBuy_006()
    {
        int count = coin.Coin_Count;
        if (count >= coin006) {
            AM.SendMessage("custom_buy");
            SingletonM.SendMessage("ItemBuy_006");
            SingletonM.SendMessage("ItemBuy006_save");
            count -= coin006;
            coin.Coin_Count = count;
            SingletonM.SendMessage("COIN_Save");
        } else {
            AM.SendMessage("custom_notbuy");
        }
    }
    
    public void ItemBuy_007()
    {
        int count = coin.Coin_Count;
        if (count >= coin007) {
            AM.SendMessage("custom_buy");
            SingletonM.SendMessage("ItemBuy_007");
            SingletonM.SendMessage("ItemBuy007_save");
            count -= coin007;
            coin.Coin_Count = count;
            SingletonM.SendMessage("COIN_Save");
        } else {
            AM.SendMessage("custom_notbuy");
        }
    }
    
    public void ItemBuy_008()
    {
        int count = coin.Coin_Count;
        if (count >= coin008) {
            AM.SendMessage("custom_buy");
            SingletonM.SendMessage("ItemBuy_008");
            SingletonM.SendMessage("ItemBuy008_save");
            count -= coin008;
            coin.Coin_Count = count;
            SingletonM.SendMessage("COIN_Save");
        } else {
            AM.SendMessage("custom_notbuy");
        }
    }
    
    public void ItemBuy_009()
    {
        int count = coin.Coin_Count;
        if (count >= coin009) {
            AM.SendMessage("custom_buy");
            SingletonM.SendMessage("ItemBuy_009");
            SingletonM.SendMessage("ItemBuy009_save");
            count -= coin009;
            coin.Coin_Count = count;
            SingletonM.SendMessage("COIN_Save");
        } else {
            AM.SendMessage("custom_notbuy");
        }
    }
    
    public void ItemBuy_010()
    {
        int count = coin.Coin_Count;
        if (count >= coin010) {
            AM.SendMessage("custom_buy");
            SingletonM.SendMessage("ItemBuy_010");
            SingletonM.SendMessage("ItemBuy010_save");
            count -= coin010;
            coin.Coin_Count = count;
            SingletonM.SendMessage("COIN_Save");
        } else {
            AM.SendMessage("custom_notbuy");
        }
    }
    
    public void ItemBuy_011()
    {
        int count = coin.Coin_Count;
        if (count >= coin011) {
            AM.SendMessage("custom_buy");
            SingletonM.SendMessage("ItemBuy_011");
            SingletonM.SendMessage("ItemBuy011_save");
            count -= coin011;
            coin.Coin_Count = count;
            SingletonM.SendMessage("COIN_Save");
        } else {
            AM.SendMessage("custom_notbuy");
        }
    }

    public void ItemBuy_012()
    {
        int count = coin.Coin_Count;
        if (count >= coin012) {
            AM.SendMessage("custom_buy");
            SingletonM.SendMessage("ItemBuy_012");
            SingletonM.SendMessage("ItemBuy012_save");
            count -= coin012;
            coin.Coin_Count = count;
            SingletonM.SendMessage("COIN_Save");
        } else {
            AM.SendMessage("custom_notbuy");
        }
    }
    
    public void ItemBuy_013()
    {
        int count = coin.Coin_Count;
        if (count >= coin013) {
            AM.SendMessage("custom_buy");
            SingletonM.SendMessage("ItemBuy_013");
            SingletonM.SendMessage("ItemBuy013_save");
            count -= coin013;
            coin.Coin_Count = count;
            SingletonM.SendMessage("COIN_Save");
        } else {
            AM.SendMessage("custom_notbuy");
        }
    }
    
    public void ItemBuy_014()
    {
        int count = coin.Coin_Count;
        if (count >= coin014) {
            AM.SendMessage("custom_buy");
            SingletonM.SendMessage("ItemBuy_014");
            SingletonM.SendMessage("ItemBuy014_save");
            count -= coin014;
            coin.Coin_Count = count;
            SingletonM.SendMessage("COIN_Save");
        } else {
            AM.SendMessage("custom_notbuy");
        }
    }
    
    public void ItemBuy_015()
    {
        int count = coin.Coin_Count;
        if (count >= coin015) {
            AM.SendMessage("custom_buy");
            SingletonM.SendMessage("ItemBuy_015");
            SingletonM.SendMessage("ItemBuy015_save");
            count -= coin015;
            coin.Coin_Count = count;
            SingletonM.SendMessage("COIN_Save");
        } else {
            AM.SendMessage("custom_notbuy");
        }
    }
}
