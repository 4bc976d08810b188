/*
 * Tints this object's GUIText material with the inspector-set colour at start.
 */
using UnityEngine;

public class FontColor : MonoBehaviour
{
	public Color fontColor = Color.white;
	
	void Start ()
	{
		guiText.material.color = fontColor;
	}
}
