/*
 * Scrolls one texture of one material by adding offsetX and offsetY to its offset each frame, so
 * the scroll speed follows the frame rate.
 */
using UnityEngine;

/**
 * Animate Textures
 */ 

public class AnimateTexture : MonoBehaviour {
	
	public int materialNumber;
	
	public string textureName = "_BumpMap";
	public float offsetX = 0.01f;
	public float offsetY = 0.01f;
	
	
	void Update () {
		this.renderer.materials[materialNumber].SetTextureOffset(textureName, new Vector2(this.renderer.materials[materialNumber].GetTextureOffset(textureName).x+offsetX,this.renderer.materials[materialNumber].GetTextureOffset(textureName).y+offsetY));
	}
}
