/*
 * Marks an opponent button as unavailable by pausing it and showing lockedTexture, or restores it
 * with resetTexture.
 */
using UnityEngine;

public class ChooseYourOpponentButton : UIButton
{
    public Texture lockedTexture;
    /// <summary>
    /// Copied into Globals.ARCADE_OPPONENTNAME when this button is chosen; stageName likewise feeds
    /// Globals.ARCADE_STAGENAME.
    /// </summary>
    public string opponentHashName;
    public string opponentName;
    public Texture opponentGuiTexture;
    public string stageName;
    
    public void Lock()
    {
        mPaused = true;
        guiTexture.texture = lockedTexture;
    }
    
    public void UnLock()
    {
        mPaused = false;
        guiTexture.texture = resetTexture;
    }
}
