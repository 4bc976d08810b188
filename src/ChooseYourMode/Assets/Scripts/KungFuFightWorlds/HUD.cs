using UnityEngine;

/**
 * The result of everything should be an event from something else in the world. So we should configure our ourselves directly around that.
 * It would likely have different shit in it for training world too.
 * Health and combo bars are containers with a centered aligned combo / health bar GUITexture in it; looped values then moves them along the whatever
 * the total guitexture rect would be, then makes a frame around it.
 */
public class HUD : EventDispatcher
{
	
	
	
	public GUIText timerText;
	protected int mTimeLeft;
	
	public HealthBar leftHealthBar;
	public HealthBar rightHealthBar;
	
	public HealthBar leftSuperBar;
	public HealthBar rightSuperBar;
	
	public GUITexture mLeftName;
	public GUITexture mRightName;
	public GUITexture mLeftIcon;
	public GUITexture mRightIcon;
	
	protected int mLeftWins;
	protected int mRightWins;
	public int timeLeft {
		set {
			// Negative values are stored as 0. Each set also rewrites the timer text.
			if (value >= 0) {
				mTimeLeft = value;
			} else {
				mTimeLeft = 0;
			}
			UpdateTimer();
		}
		get {
			return mTimeLeft;
		}
	}
	
	protected void UpdateTimer() {
		timerText.text = mTimeLeft + "";
	}
	
	public void SetLeftName(Texture2D aTexture) {
		// Every HUD slot is optional. A missing reference turns its setter into a no-op.
		if (mLeftName) {
			mLeftName.texture = aTexture;
		}
	}
	
	public void SetRightName(Texture2D aTexture) {
		if (mRightName) {
			mRightName.texture = aTexture;
		}
	}
	
	public void SetLeftIcon(Texture2D aTexture) {
		if (mLeftIcon) {
			mLeftIcon.texture = aTexture;
		}
	}
	
	public void SetRightIcon(Texture2D aTexture) {
		if (mRightIcon) {
			mRightIcon.texture = aTexture;
		}
	}
	
	/// <summary>
	/// Health and combo values both go to HealthBar.SetHealth, where 100 means full.
	/// </summary>
	public void SetLeftHealth(int aHealth) {
		if (leftHealthBar) {
			leftHealthBar.SetHealth(aHealth);
		}
	}
	
	public void SetRightHealth(int aHealth) {
		if (rightHealthBar) {
			rightHealthBar.SetHealth(aHealth);
		}
	}
	
	public void SetLeftCombo(int aHealth) {
		if (leftSuperBar) {
			leftSuperBar.SetHealth(aHealth);
		}
	}
	
	public void SetRightCombo(int aHealth) {
		if (rightSuperBar) {
			rightSuperBar.SetHealth(aHealth);
		}
	}
	
	/// <summary>
	/// Lights slots 1 to aWins only, so lowering the count never darkens a lit slot. Missing
	/// Light_SlotDimL children are skipped.
	/// </summary>
	public void SetLeftWins(int aWins) {
		mLeftWins = aWins;
		for (int i = 0; i < mLeftWins; i++) {
			Transform guiObject = this.transform.Find("Light_SlotDimL" + (i + 1));
			if (guiObject) {
				RoundLight rl = (RoundLight) guiObject.GetComponent(typeof(RoundLight));
				rl.Lighten();
			}
		}
	}
	
	/// <summary>
	/// Mirrors SetLeftWins for the Light_SlotDimR slots.
	/// </summary>
	public void SetRightWins(int aWins) {
		mRightWins = aWins;
		for (int i = 0; i < mRightWins; i++) {
			Transform guiObject = this.transform.Find("Light_SlotDimR" + (i + 1));
			if (guiObject) {
				RoundLight rl = (RoundLight) guiObject.GetComponent(typeof(RoundLight));
				rl.Lighten();
			}
		}
	}
}
