/*
 * A UIButton that carries a per-instance levelName string; nothing in this class reads it.
 */
using UnityEngine;

public class ChooseYourLevelButton : UIButton
{
	public string levelName;
}
