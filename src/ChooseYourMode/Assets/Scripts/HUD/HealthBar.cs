using UnityEngine;

/**
 * A simple script to set the size of the contained health GUITexture.
 * If the color of the bar should be changed based on the percentage, this will do that; blending between
 * the low and high colors.
 */
public class HealthBar : EventDispatcher {
	public GUITexture healthGuiTexture;
	protected float mOriginalBarWidth;
	protected float mOriginalPixelInset;
	protected float mBarWidth;
	protected float mCurrentWidth;
	protected float mPixelInset;
	protected float mPercentage;
	public bool inverted;
	public int intialValue = 100;
	
	public bool changeColor = false;
	public Color highColor = Color.green;
	public Color lowColor = Color.red;
	
	public bool blinkWhenFull = false;
	public int blinkWhenOver = 999;
	public int blinkWhenUnder = -1;
	
	/// <summary>
	/// Records the full width and left edge once. SetHealth always scales from these, so later
	/// inset edits are overwritten.
	/// </summary>
	private void Awake() {
		mOriginalBarWidth = healthGuiTexture.pixelInset.width;
		mOriginalPixelInset = healthGuiTexture.pixelInset.x;
	}
	
	public void SetHealth(float aInt) {
		// The input is read as a percentage of 100. Only the upper end is capped, at 1.
		mPercentage = aInt / 100;
		if (mPercentage > 1) {
			mPercentage = 1;
		}
		mBarWidth = mPercentage * mOriginalBarWidth;
		float widthDif = mOriginalBarWidth - mBarWidth;
		// Inverted bars shrink toward their right edge. For example, a 200-wide bar at 40% is 80
		// wide and shifted right by 120.
		if (inverted) {
			healthGuiTexture.pixelInset = new Rect(mOriginalPixelInset + widthDif, healthGuiTexture.pixelInset.y, mBarWidth, healthGuiTexture.pixelInset.height);
		} else {
			healthGuiTexture.pixelInset = new Rect(healthGuiTexture.pixelInset.x, healthGuiTexture.pixelInset.y, mBarWidth, healthGuiTexture.pixelInset.height);
		}
		if (changeColor) {
			healthGuiTexture.color = Color.Lerp(lowColor, highColor, mPercentage);
		}
	}
	
	void Update() {
		// With the value capped at 100, the default 999 never fires. Alpha swings between 0.3 and
		// 2.3.
		if ((mPercentage * 100) > blinkWhenOver || (mPercentage * 100) < blinkWhenUnder) {
			Color c = healthGuiTexture.color;
			c.a = (Mathf.Sin(Time.time * 14 * 2) + 1.3f);
			healthGuiTexture.color = c;
		}
	}
}
