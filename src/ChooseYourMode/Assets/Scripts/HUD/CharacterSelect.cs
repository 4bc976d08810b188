using UnityEngine;

/**
 * On the character Select Page there are GUITextures; all this does is set the texture as chosen.
 */
public class CharacterSelect : EventDispatcher{
	/// <summary>
	/// Replaces only the texture on this object's own GUITexture.
	/// </summary>
	public void SetGuiTexture(Texture aNewTexture) {
		guiTexture.texture = aNewTexture;
	}
}
