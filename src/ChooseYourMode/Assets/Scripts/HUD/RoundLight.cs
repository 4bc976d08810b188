using UnityEngine;

/**
 * The Round Light on the HUD to signify that a round has been won.
 * We darken this on the level load then Lighten it as the rounds are won; this flips out the texture.
 */
public class RoundLight : MonoBehaviour
{
	public Texture onTexture;
	protected Texture offTexture;
    // Use this for initialization
    void Start()
    {
        // Whatever texture the object starts with becomes the one Darken restores.
        offTexture = guiTexture.texture;
    }
	
	public void Lighten() {
		guiTexture.texture = onTexture;
	}
	
	public void Darken() {
		guiTexture.texture = offTexture;
	}
}
