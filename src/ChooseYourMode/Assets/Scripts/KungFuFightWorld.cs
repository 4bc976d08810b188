/*
 * Runs the in-fight menu buttons: Start subscribes mute, close and help handlers to each button's
 * onMouseDown event. Help and close each spawn a dialog prefab, wire its child buttons back to
 * handlers here and freeze the game through PauseScene. Closing a dialog destroys it and calls
 * UnPauseScene, and confirming quit also loads the titleWorldName scene.
 */
using UnityEngine;

/**
 * This sits in a level. All levels (to date should have it).
 */
public class KungFuFightWorld : BasicWorld {
	public Puppet leftPuppet;
	public Puppet rightPuppet;
	
	
	public UIButton muteButton;
	public UIButton closeButton;
	public UIButton helpButton;
	
	public GameObject quitMessagePrefab;
	protected GameObject mQuitMessage;
	
	public GameObject helpMessagePrefab;
	protected GameObject mHelpMessage;
	
	public GameObject hud;
	
	protected UIButton helpCloseButton;
	
	public string titleWorldName;
	
	private void Start() {
		// Handlers are passed by name as strings, so these strings must keep matching the method
		// names below.
		closeButton.AddEventListener(this, "OnCloseClicked", "onMouseDown");
		helpButton.AddEventListener(this, "OnHelpClicked", "onMouseDown");
		muteButton.AddEventListener(this, "OnMuteClicked", "onMouseDown");
	}
	protected void OnMuteClicked(EventObject eo) {
		Globals.TOGGLEMUTE();
	}
	protected void OnHelpClicked(EventObject eo) {
		mHelpMessage = (GameObject) GameObject.Instantiate(helpMessagePrefab, helpMessagePrefab.transform.position, helpMessagePrefab.transform.rotation);
		// The help prefab must contain a child named exactly B_Close; if Find returns null, the
		// GetComponent call on the next line throws.
		Transform closeButtonChild = mHelpMessage.transform.Find("B_Close");
		UIButton closeButton = (UIButton) closeButtonChild.GetComponent(typeof(UIButton));
		closeButton.AddEventListener(this, "OnCloseHelpClicked", "onMouseDown");
		PauseScene();
	}
	protected void OnCloseHelpClicked(EventObject eo) {
		GameObject.Destroy(mHelpMessage);
		UnPauseScene();
	}
	protected void OnCloseYesClicked(EventObject eo) {
		Debug.Log("OnCloseYesClicked");
		GameObject.Destroy(mQuitMessage);
		// UnPauseScene runs before the load because Time.timeScale is global and would otherwise
		// stay at 0 in the title scene.
		UnPauseScene();
		Application.LoadLevel(titleWorldName);
	}
	protected void OnCloseNoClicked(EventObject eo) {
		Debug.Log("OnCloseNoClicked");
		GameObject.Destroy(mQuitMessage);
		UnPauseScene();
	}
	protected void OnCloseClicked(EventObject eo) {
		mQuitMessage = (GameObject) GameObject.Instantiate(quitMessagePrefab, quitMessagePrefab.transform.position, quitMessagePrefab.transform.rotation);
		Transform noButtonChild = mQuitMessage.transform.Find("B_No");
		Transform yesButtonChild = mQuitMessage.transform.Find("B_Yes");
		UIButton yesButton = (UIButton) yesButtonChild.GetComponent(typeof(UIButton));
		UIButton noButton = (UIButton) noButtonChild.GetComponent(typeof(UIButton));
		yesButton.AddEventListener(this, "OnCloseYesClicked", "onMouseDown");
		noButton.AddEventListener(this, "OnCloseNoClicked", "onMouseDown");
		PauseScene();
	}
	protected void PauseScene() {
		// A timeScale of 0 stops scaled time and physics for the whole game until UnPauseScene
		// sets it back to 1.
		Time.timeScale = 0f;
		mPaused = true;
	}
	
	protected void UnPauseScene() {
		Time.timeScale = 1f;
		mPaused = false;
	}
}
