using UnityEngine;

public class GameManager : MonoBehaviour {
	// Set by the result screen's next button before it loads the "loading" scene.
	public static string levelToLoad;
	
	void Start () {
		Application.LoadLevel(levelToLoad);
	}
}
