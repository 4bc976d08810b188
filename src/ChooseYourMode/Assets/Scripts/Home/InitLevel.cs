using UnityEngine;

/**
 * This is put on the dude that is called first. He restores the saved level progress and 
 * goes on to the mode select scene.
 */
public class InitLevel : MonoBehaviour {
	protected const int STATE_LOADING = 0;
	protected const int STATE_CHILLING = 1;
	protected int mState;
	
	protected WWW config;
	
	private void Awake() {
		
		// The scene switch takes effect after this frame, so the rest of Awake still runs.
		Application.LoadLevel("ChooseYourModeScene");
		mState = STATE_LOADING;
		
		
		// Only a saved level above 1 counts. Otherwise TUTORIAL_PLAYED and CURRENTLEVEL keep their
		// defaults.
		if(PlayerPrefs.GetInt("CURRENTLEVEL") >1){
			Globals.TUTORIAL_PLAYED = true;
			Globals.CURRENTLEVEL = PlayerPrefs.GetInt("CURRENTLEVEL");
		}
	}
	
	private void ParseWWW() {
		//State is loaded, lets parse out of here.
		Debug.Log(config.text);
		Globals.ARCADEMODE_STATE = config.text;
		Application.LoadLevel("ChooseYourModeScene");
	}
	
	private void LoadConfig() {
		//Load the damned thing up.
		config = new WWW("arcademode.txt");
	}
	
}
