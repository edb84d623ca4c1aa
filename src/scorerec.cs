using UnityEngine;

//use to tally up score at the end of a level

public class scorerec : MonoBehaviour {
	public int currentscore;

	void Awake(){
		// Kept across scene loads so the score still shows on later screens.
		DontDestroyOnLoad(transform.gameObject);

	}

	void Update () {
		// Copied every frame, so a reset of playerScore shows here on the next frame.
		currentscore = playerscript.playerScore;
	}

	void OnGUI() {
		GUI.Label(new Rect(20, 50, 150, 20), "Score: " + currentscore);
	}
}
