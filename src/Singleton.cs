/*
 * Keeps the first instance alive across scene loads and destroys every later copy, using a static
 * flag shared by all instances.
 */
using UnityEngine;

public class Singleton : MonoBehaviour {

	//<summary>
	// 既に存在しているかどうか
	// </summary>
	static bool existsInstance = false;

	void Awake(){
		if (existsInstance) {
			Destroy (gameObject);
			return;
		}

		//作動中であることに
		existsInstance = true;
		DontDestroyOnLoad (gameObject);
	}
}
