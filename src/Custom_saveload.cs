/*
 * Keeps fifteen equip flags and fifteen bought flags as public ints, where 1 means equipped or
 * bought and 0 means not, and copies them to and from PlayerPrefs under fixed string keys. The
 * per-item setters change only the in-memory field, and nothing reaches storage until the matching
 * save method runs. Equip flags are saved and loaded as one batch with a single PlayerPrefs.Save.
 * Each bought flag has its own save method that writes one key and flushes. The all-open and
 * all-close methods set every bought flag and then call those fifteen save methods in turn.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Every public method takes no arguments and returns nothing. Callers change state by choosing a
/// method, never by passing an item number.
/// </summary>
public class Custom_saveload : MonoBehaviour
{

    /// <summary>
    /// PlayerPrefs keys for the equip flags. Renaming one strands any value already saved under the
    /// old key, and the new key then loads as 0.
    /// </summary>
    private const string Equip001_Savedata = "Equip001";
    private const string Equip002_Savedata = "Equip002";
    private const string Equip003_Savedata = "Equip003";
    private const string Equip004_Savedata = "Equip004";
    private const string Equip005_Savedata = "Equip005";
    private const string Equip006_Savedata = "Equip006";
    private const string Equip007_Savedata = "Equip007";
    private const string Equip008_Savedata = "Equip008";
    private const string Equip009_Savedata = "Equip009";
    private const string Equip010_Savedata = "Equip010";
    private const string Equip011_Savedata = "Equip011";
    private const string Equip012_Savedata = "Equip012";
    private const string Equip013_Savedata = "Equip013";
    private const string Equip014_Savedata = "Equip014";
    private const string Equip015_Savedata = "Equip015";

    /// <summary>
    /// PlayerPrefs keys for the bought flags. They must stay distinct from the equip keys, because
    /// a shared key would make one flag overwrite the other in storage.
    /// </summary>
    private const string Buy001_Savedata = "Buy001";
    private const string Buy002_Savedata = "Buy002";
    private const string Buy003_Savedata = "Buy003";
    private const string Buy004_Savedata = "Buy004";
    private const string Buy005_Savedata = "Buy005";
    private const string Buy006_Savedata = "Buy006";
    private const string Buy007_Savedata = "Buy007";
    private const string Buy008_Savedata = "Buy008";
    private const string Buy009_Savedata = "Buy009";
    private const string Buy010_Savedata = "Buy010";
    private const string Buy011_Savedata = "Buy011";
    private const string Buy012_Savedata = "Buy012";
    private const string Buy013_Savedata = "Buy013";
    private const string Buy014_Savedata = "Buy014";
    private const string Buy015_Savedata = "Buy015";


    /// <summary>
    /// Equip state per item. Unity serializes public fields, so a value set in the Inspector holds
    /// only until a load or a reset overwrites it.
    /// </summary>
    public int Equip_001;
    public int Equip_002;
    public int Equip_003;
    public int Equip_004;
    public int Equip_005;
    public int Equip_006;
    public int Equip_007;
    public int Equip_008;
    public int Equip_009;
    public int Equip_010;
    public int Equip_011;
    public int Equip_012;
    public int Equip_013;
    public int Equip_014;
    public int Equip_015;


    /// <summary>
    /// Bought state per item, with the same 1/0 meaning. In this class only the setters,
    /// ItemBuy_load, ItemBuy_ALLOPEN and ItemBuy_ALLCLOSE write these fields.
    /// </summary>
    public int Buy_001;
    public int Buy_002;
    public int Buy_003;
    public int Buy_004;
    public int Buy_005;
    public int Buy_006;
    public int Buy_007;
    public int Buy_008;
    public int Buy_009;
    public int Buy_010;
    public int Buy_011;
    public int Buy_012;
    public int Buy_013;
    public int Buy_014;
    public int Buy_015;

    //ここまでがセーブロード変数


    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }


    /// <summary>
    /// Clears every equip flag in memory only. Storage keeps the old values until ItemEquip_save
    /// runs, and an ItemEquip_load before that would bring them back.
    /// </summary>
    public void Item_Initialization_save()
    {
        //装備を０に
        Equip_001 = 0;
        Equip_002 = 0;
        Equip_003 = 0;
        Equip_004 = 0;
        Equip_005 = 0;
        Equip_006 = 0;
        Equip_007 = 0;
        Equip_008 = 0;
        Equip_009 = 0;
        Equip_010 = 0;
        Equip_011 = 0;
        Equip_012 = 0;
        Equip_013 = 0;
        Equip_014 = 0;
        Equip_015 = 0;
    }

    //装備設定
    public void ItemEquip_001()
    {
        // Each ItemEquip_NNN sets just its own flag and clears none of the others, so several
        // items can be 1 at once. To leave exactly one item equipped, call
        // Item_Initialization_save, then the setter, then ItemEquip_save.
        Equip_001 = 1; //有効　１　なし　０　
    }
    public void ItemEquip_002()
    {
        Equip_002 = 1;
    }
    public void ItemEquip_003()
    {
        Equip_003 = 1;
    }
    public void ItemEquip_004()
    {
        Equip_004 = 1;
    }
    public void ItemEquip_005()
    {
        Equip_005 = 1;
    }
    public void ItemEquip_006()
    {
        Equip_006 = 1;
    }
    public void ItemEquip_007()
    {
        Equip_007 = 1;
    }
    public void ItemEquip_008()
    {
        Equip_008 = 1;
    }
    public void ItemEquip_009()
    {
        Equip_009 = 1;
    }
    public void ItemEquip_010()
    {
        Equip_010 = 1;
    }
    public void ItemEquip_011()
    {
        Equip_011 = 1;
    }
    public void ItemEquip_012()
    {
        Equip_012 = 1;
    }
    public void ItemEquip_013()
    {
        Equip_013 = 1;
    }
    public void ItemEquip_014()
    {
        Equip_014 = 1;
    }
    public void ItemEquip_015()
    {
        Equip_015 = 1;
    }

    //買う
    public void ItemBuy_001()
    {
        // Each ItemBuy_NNN marks its item bought in memory only. The purchase survives a restart
        // only if the matching ItemBuyNNN_save is called afterwards, because the setter itself
        // writes nothing to storage.
        Buy_001 = 1; //購入　１　未にゅう　０　
    }
    public void ItemBuy_002()
    {
        Buy_002 = 1;
    }
    public void ItemBuy_003()
    {
        Buy_003 = 1;
    }
    public void ItemBuy_004()
    {
        Buy_004 = 1;
    }
    public void ItemBuy_005()
    {
        Buy_005 = 1;
    }
    public void ItemBuy_006()
    {
        Buy_006 = 1;
    }
    public void ItemBuy_007()
    {
        Buy_007 = 1;
    }
    public void ItemBuy_008()
    {
        Buy_008 = 1;
    }
    public void ItemBuy_009()
    {
        Buy_009 = 1;
    }
    public void ItemBuy_010()
    {
        Buy_010 = 1;
    }
    public void ItemBuy_011()
    {
        Buy_011 = 1;
    }
    public void ItemBuy_012()
    {
        Buy_012 = 1;
    }
    public void ItemBuy_013()
    {
        Buy_013 = 1;
    }
    public void ItemBuy_014()
    {
        Buy_014 = 1;
    }
    public void ItemBuy_015()
    {
        Buy_015 = 1;
    }



    //装備をセーブ
    public void ItemEquip_save()
    {

        // All fifteen flags are written, zeros included, so a reset made by
        // Item_Initialization_save replaces any earlier equipped state in storage.
        PlayerPrefs.SetInt(Equip001_Savedata, Equip_001);
        PlayerPrefs.SetInt(Equip002_Savedata, Equip_002);
        PlayerPrefs.SetInt(Equip003_Savedata, Equip_003);
        PlayerPrefs.SetInt(Equip004_Savedata, Equip_004);
        PlayerPrefs.SetInt(Equip005_Savedata, Equip_005);
        PlayerPrefs.SetInt(Equip006_Savedata, Equip_006);
        PlayerPrefs.SetInt(Equip007_Savedata, Equip_007);
        PlayerPrefs.SetInt(Equip008_Savedata, Equip_008);
        PlayerPrefs.SetInt(Equip009_Savedata, Equip_009);
        PlayerPrefs.SetInt(Equip010_Savedata, Equip_010);
        PlayerPrefs.SetInt(Equip011_Savedata, Equip_011);
        PlayerPrefs.SetInt(Equip012_Savedata, Equip_012);
        PlayerPrefs.SetInt(Equip013_Savedata, Equip_013);
        PlayerPrefs.SetInt(Equip014_Savedata, Equip_014);
        PlayerPrefs.SetInt(Equip015_Savedata, Equip_015);

        PlayerPrefs.Save(); //これを実行することでセーブが完了
    }

    //装備をロード
    public void ItemEquip_load()
    {
        // Overwrites every in-memory equip flag from storage and discards setter calls that were
        // never saved. On a first run every key is absent, so nothing comes back equipped.
        Equip_001 = PlayerPrefs.GetInt(Equip001_Savedata, 0);
        Equip_002 = PlayerPrefs.GetInt(Equip002_Savedata, 0);
        Equip_003 = PlayerPrefs.GetInt(Equip003_Savedata, 0);
        Equip_004 = PlayerPrefs.GetInt(Equip004_Savedata, 0);
        Equip_005 = PlayerPrefs.GetInt(Equip005_Savedata, 0);
        Equip_006 = PlayerPrefs.GetInt(Equip006_Savedata, 0);
        Equip_007 = PlayerPrefs.GetInt(Equip007_Savedata, 0);
        Equip_008 = PlayerPrefs.GetInt(Equip008_Savedata, 0);
        Equip_009 = PlayerPrefs.GetInt(Equip009_Savedata, 0);
        Equip_010 = PlayerPrefs.GetInt(Equip010_Savedata, 0);
        Equip_011 = PlayerPrefs.GetInt(Equip011_Savedata, 0);
        Equip_012 = PlayerPrefs.GetInt(Equip012_Savedata, 0);
        Equip_013 = PlayerPrefs.GetInt(Equip013_Savedata, 0);
        Equip_014 = PlayerPrefs.GetInt(Equip014_Savedata, 0);
        Equip_015 = PlayerPrefs.GetInt(Equip015_Savedata, 0);//保存がなければ０
    }


    /// <summary>
    /// Each bought flag is written and flushed on its own, so saving one item never changes the
    /// stored state of the other fourteen.
    /// </summary>
    public void ItemBuy001_save()
    {
        PlayerPrefs.SetInt(Buy001_Savedata, Buy_001);
        PlayerPrefs.Save();
    }
    public void ItemBuy002_save()
    {
        PlayerPrefs.SetInt(Buy002_Savedata, Buy_002);
        PlayerPrefs.Save();
    }
    public void ItemBuy003_save()
    {
        PlayerPrefs.SetInt(Buy003_Savedata, Buy_003);
        PlayerPrefs.Save();
    }
    public void ItemBuy004_save()
    {
        PlayerPrefs.SetInt(Buy004_Savedata, Buy_004);
        PlayerPrefs.Save();
    }
    public void ItemBuy005_save()
    {
        PlayerPrefs.SetInt(Buy005_Savedata, Buy_005);
        PlayerPrefs.Save();
    }
    public void ItemBuy006_save()
    {
        PlayerPrefs.SetInt(Buy006_Savedata, Buy_006);
        PlayerPrefs.Save();
    }
    public void ItemBuy007_save()
    {
        PlayerPrefs.SetInt(Buy007_Savedata, Buy_007);
        PlayerPrefs.Save();
    }
    public void ItemBuy008_save()
    {
        PlayerPrefs.SetInt(Buy008_Savedata, Buy_008);
        PlayerPrefs.Save();
    }
    public void ItemBuy009_save()
    {
        PlayerPrefs.SetInt(Buy009_Savedata, Buy_009);
        PlayerPrefs.Save();
    }
    public void ItemBuy010_save()
    {
        PlayerPrefs.SetInt(Buy010_Savedata, Buy_010);
        PlayerPrefs.Save();
    }
    public void ItemBuy011_save()
    {
        PlayerPrefs.SetInt(Buy011_Savedata, Buy_011);
        PlayerPrefs.Save();
    }
    public void ItemBuy012_save()
    {
        PlayerPrefs.SetInt(Buy012_Savedata, Buy_012);
        PlayerPrefs.Save();
    }
    public void ItemBuy013_save()
    {
        PlayerPrefs.SetInt(Buy013_Savedata, Buy_013);
        PlayerPrefs.Save();
    }
    public void ItemBuy014_save()
    {
        PlayerPrefs.SetInt(Buy014_Savedata, Buy_014);
        PlayerPrefs.Save();
    }
    public void ItemBuy015_save()
    {
        PlayerPrefs.SetInt(Buy015_Savedata, Buy_015);
        PlayerPrefs.Save();
    }

    //購入状態をロード
    public void ItemBuy_load()
    {
        // Replaces all fifteen bought flags with stored values, so any ItemBuy_NNN call not yet
        // followed by its save method is undone.
        Buy_001 = PlayerPrefs.GetInt(Buy001_Savedata, 0);
        Buy_002 = PlayerPrefs.GetInt(Buy002_Savedata, 0);
        Buy_003 = PlayerPrefs.GetInt(Buy003_Savedata, 0);
        Buy_004 = PlayerPrefs.GetInt(Buy004_Savedata, 0);
        Buy_005 = PlayerPrefs.GetInt(Buy005_Savedata, 0);
        Buy_006 = PlayerPrefs.GetInt(Buy006_Savedata, 0);
        Buy_007 = PlayerPrefs.GetInt(Buy007_Savedata, 0);
        Buy_008 = PlayerPrefs.GetInt(Buy008_Savedata, 0);
        Buy_009 = PlayerPrefs.GetInt(Buy009_Savedata, 0);
        Buy_010 = PlayerPrefs.GetInt(Buy010_Savedata, 0);
        Buy_011 = PlayerPrefs.GetInt(Buy011_Savedata, 0);
        Buy_012 = PlayerPrefs.GetInt(Buy012_Savedata, 0);
        Buy_013 = PlayerPrefs.GetInt(Buy013_Savedata, 0);
        Buy_014 = PlayerPrefs.GetInt(Buy014_Savedata, 0);
        Buy_015 = PlayerPrefs.GetInt(Buy015_Savedata, 0);//保存がなければ０
    }
    //購入全解禁
    public void ItemBuy_ALLOPEN()
    {
        // Flags are set before the saves below run. That order matters because each save method
        // reads its field at the moment it is called.
        Buy_001 = 1;
        Buy_002 = 1;
        Buy_003 = 1;
        Buy_004 = 1;
        Buy_005 = 1;
        Buy_006 = 1;
        Buy_007 = 1;
        Buy_008 = 1;
        Buy_009 = 1;
        Buy_010 = 1;
        Buy_011 = 1;
        Buy_012 = 1;
        Buy_013 = 1;
        Buy_014 = 1;
        Buy_015 = 1;

        // There are fifteen separate saves, and each one ends in PlayerPrefs.Save, so storage is
        // flushed fifteen times in a row.
        ItemBuy001_save();
        ItemBuy002_save();
        ItemBuy003_save();
        ItemBuy004_save();
        ItemBuy005_save();
        ItemBuy006_save();
        ItemBuy007_save();
        ItemBuy008_save();
        ItemBuy009_save();
        ItemBuy010_save();
        ItemBuy011_save();
        ItemBuy012_save();
        ItemBuy013_save();
        ItemBuy014_save();
        ItemBuy015_save();
    }

    //購入全リセット
    public void ItemBuy_ALLCLOSE()
    {
        // Only bought flags are cleared. Equip flags stay as they are, so an item can remain
        // equipped while it is marked not bought.
        Buy_001 = 0;
        Buy_002 = 0;
        Buy_003 = 0;
        Buy_004 = 0;
        Buy_005 = 0;
        Buy_006 = 0;
        Buy_007 = 0;
        Buy_008 = 0;
        Buy_009 = 0;
        Buy_010 = 0;
        Buy_011 = 0;
        Buy_012 = 0;
        Buy_013 = 0;
        Buy_014 = 0;
        Buy_015 = 0;

        // Stores the zeros over any saved purchases. Without these calls, the next ItemBuy_load
        // would restore the old purchases.
        ItemBuy001_save();
        ItemBuy002_save();
        ItemBuy003_save();
        ItemBuy004_save();
        ItemBuy005_save();
        ItemBuy006_save();
        ItemBuy007_save();
        ItemBuy008_save();
        ItemBuy009_save();
        ItemBuy010_save();
        ItemBuy011_save();
        ItemBuy012_save();
        ItemBuy013_save();
        ItemBuy014_save();
        ItemBuy015_save();
    }

}
