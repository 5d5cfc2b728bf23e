using UnityEngine;

public class SS_PETAM_Click : MonoBehaviour
{

    GameObject AM;

    // Start is called before the first frame update
    void Start()
    {
        AM = GameObject.Find("AudioManager");
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void Petam_Click()
    {
        AM.SendMessage("petam_click");
    }
}
