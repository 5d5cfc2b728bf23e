/*
 * Places map icons over the stage objects they stand for and moves the player icon with the
 * player. Start puts the start, goal and checkpoint icons at their blocks' world positions, and
 * puts the player icon at the start. Each frame the player icon takes the player's x with the
 * start block's y and z, then adds plus_position.
 */
using UnityEngine;

public class MiniMap : MonoBehaviour {
    //スタートにあるやつ
    //主人公を格納
    public GameObject Player;
    public GameObject Player_icon;                      //　主人公のマップアイコン
    public GameObject StartBlock;
    public GameObject StartBlock_icon;                     //　スタートのマップアイコン
    public GameObject Checkpoint01;
    public GameObject Checkpoint01_icon;                //　中間１のマップアイコン
    public GameObject Checkpoint02;
    public GameObject Checkpoint02_icon;                //　中間２のマップアイコン
    public GameObject Checkpoint03;
    public GameObject Checkpoint03_icon;                //　中間３のマップアイコン
    public GameObject GoalBlock;
    public GameObject GoalBlock_icon;                      //　ゴールのマップアイコン

    /// <summary>
    /// This offset is added only to the player icon, every frame, after its position is rebuilt.
    /// The other icons get no offset.
    /// </summary>
    public Vector3 plus_position;//情報格納変数

    // Use this for initialization
    void Start () {
        Player_icon.transform.position = StartBlock.transform.position;                 //　主人公のマップアイコンをスタート位置に設置
        StartBlock_icon.transform.position = StartBlock.transform.position;             //　スタートのマップアイコンをスタート位置に設置

        GoalBlock_icon.transform.position = GoalBlock.transform.position;               //　ゴールのマップアイコンをゴールの位置に設置
        Checkpoint01_icon.transform.position = Checkpoint01.transform.position;    //　チェックポイント１のアイコンをチェックポイントの位置に設置
        Checkpoint02_icon.transform.position = Checkpoint02.transform.position;    //　チェックポイント2のアイコンをチェックポイントの位置に設置
        Checkpoint03_icon.transform.position = Checkpoint03.transform.position;    //　チェックポイント3のアイコンをチェックポイントの位置に設置
    }

    // Update is called once per frame
    void Update () {
        // Example: player x 12, start block at (0, 1, 5) and plus_position (0, 2, 0) give an icon
        // at (12, 3, 5). The player's own y and z never move the icon.
        Player_icon.transform.position = new Vector3(Player.transform.position.x,         //　主人公のX軸を取得
                                                     StartBlock.transform.position.y,     //　主人公のY軸をスタート位置に固定
                                                     StartBlock.transform.position.z);    //　主人公のZ軸をスタート位置に固定

        Player_icon.transform.position += plus_position;
    }
}
