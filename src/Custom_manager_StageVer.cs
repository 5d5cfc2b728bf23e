/*
 * Applies the saved equip choice to the player in a stage scene. Start gets Custom_saveload from
 * SingletonManager, finds fifteen customization objects by their full hierarchy path, and
 * activates each one whose Equip flag is 1. The flags are read once, when Start runs. Nothing in
 * this class hides an object or reacts to later changes.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Custom_manager_StageVer : MonoBehaviour
{
    /// <summary>
    /// Replaced in Start by the component on SingletonManager.
    /// </summary>
    public Custom_saveload custom_saveload;

    private GameObject SingletonM;

    private GameObject Item001;
    private GameObject Item002;
    private GameObject Item003;
    private GameObject Item004;
    private GameObject Item005;
    private GameObject Item006;
    private GameObject Item007;
    private GameObject Item008;
    private GameObject Item009;
    private GameObject Item010;
    private GameObject Item011;
    private GameObject Item012;
    private GameObject Item013;
    private GameObject Item014;
    private GameObject Item015;


    private void Start()
    {
        // Requires an active SingletonManager object, or GetComponent throws. No load message is
        // sent here, so this reads whatever Custom_saveload already holds.
        SingletonM = GameObject.Find("SingletonManager");
        custom_saveload = SingletonM.GetComponent<Custom_saveload>();

        // GameObject.Find returns only active objects and follows a slashed path through the
        // hierarchy. A path that does not resolve leaves its field null, which throws below only
        // if that item's Equip flag is 1. Field NNN pairs with Equip_NNN.
        Item001 = GameObject.Find("UIManager/Player/Custom/Custom-PBoymini01");
        Item002 = GameObject.Find("UIManager/Player/Custom/Custom-PBoymini02");
        Item003 = GameObject.Find("UIManager/Player/Custom/Custom-PBoymini03");
        Item004 = GameObject.Find("UIManager/Player/Custom/Custom-PBoymini04E");
        Item005 = GameObject.Find("UIManager/Player/Custom/Custom-rabbit");
        Item006 = GameObject.Find("UIManager/Player/Custom/Custom-chikin");
        Item007 = GameObject.Find("UIManager/Player/Custom/Custom-PBoy01");
        Item008 = GameObject.Find("UIManager/Player/Custom/Custom-PBoy02");
        Item009 = GameObject.Find("UIManager/Player/Custom/Custom-PBoy03");
        Item010 = GameObject.Find("UIManager/Player/Custom/Custom-PBoy04E");
        Item011 = GameObject.Find("UIManager/Player/Custom/Custom-PBoypack");
        Item012 = GameObject.Find("UIManager/Player/Custom/Custom-boy");
        Item013 = GameObject.Find("UIManager/Player/Custom/Custom-girl");
        Item014 = GameObject.Find("UIManager/Player/Custom/Custom-boy2");
        Item015 = GameObject.Find("UIManager/Player/Custom/Custom-girl2");

        // Several flags at 1 activate several objects; with every flag at 0 none is activated.
        if (custom_saveload.Equip_001 == 1)
        {
            Item001.SetActive(true);
        }
        if (custom_saveload.Equip_002 == 1)
        {
            Item002.SetActive(true);
        }
        if (custom_saveload.Equip_003 == 1)
        {
            Item003.SetActive(true);
        }
        if (custom_saveload.Equip_004 == 1)
        {
            Item004.SetActive(true);
        }
        if (custom_saveload.Equip_005 == 1)
        {
            Item005.SetActive(true);
        }
        if (custom_saveload.Equip_006 == 1)
        {
            Item006.SetActive(true);
        }
        if (custom_saveload.Equip_007 == 1)
        {
            Item007.SetActive(true);
        }
        if (custom_saveload.Equip_008 == 1)
        {
            Item008.SetActive(true);
        }
        if (custom_saveload.Equip_009 == 1)
        {
            Item009.SetActive(true);
        }
        if (custom_saveload.Equip_010 == 1)
        {
            Item010.SetActive(true);
        }
        if (custom_saveload.Equip_011 == 1)
        {
            Item011.SetActive(true);
        }
        if (custom_saveload.Equip_012 == 1)
        {
            Item012.SetActive(true);
        }
        if (custom_saveload.Equip_013 == 1)
        {
            Item013.SetActive(true);
        }
        if (custom_saveload.Equip_014 == 1)
        {
            Item014.SetActive(true);
        }
        if (custom_saveload.Equip_015 == 1)
        {
            Item015.SetActive(true);
        }
    }

    /// <summary>
    /// Empty, so nothing here changes the objects after Start.
    /// </summary>
    private void Update()
    {

    }
}
