/*
 * On stage clear, waits for the end of the frame and then one more second before sharing a fixed
 * message, a link and the image file in the persistent data folder through SocialConnector.
 */
using UnityEngine;
using System.Collections;

namespace SocialConnector
{
//クリア時のシェア
public class Clear_Share : MonoBehaviour {
	private  string Share_text;
	private  string Share_URL;

	void Start ()
	{
	}
	
	void Update ()
	{
	}
	
	string imagePath {
		get {
			return Application.persistentDataPath + "/PETANPER.png";
		}
	}

	//シェア情報取得
	public void Share()
	{
		StartCoroutine(Clear_Share_transition());
	}
		
	public IEnumerator Clear_Share_transition()
	{
		yield return new WaitForEndOfFrame();	
	

		//if(iOS)なら
		if(Application.platform == RuntimePlatform.IPhonePlayer)
		{
			Share_text = "クリアしました！";
			Share_URL = "http://studio.example/";
		}
		//if(Android)なら
		else if(Application.platform == RuntimePlatform.Android)
		{
			Share_text = "クリアしました！";
			Share_URL = "http://studio.example/";
		}
		
		yield return new WaitForSeconds (1f);
		SocialConnector.Share (Share_text, Share_URL, imagePath);
	}
}
}
