// Does Unity's part: small builders that compose scene objects in code (placeholder art, buttons, animated screens).
using System;
using System.Collections.Generic;
using UnityEngine;

public static class Ui
{
	static Dictionary<string, Texture2D> textures = new Dictionary<string, Texture2D>();
	static Dictionary<string, AudioClip> sounds = new Dictionary<string, AudioClip>();

	// A blank placeholder texture named after its path (one per path).
	public static Texture2D Art(string path)
	{
		Texture2D t;
		if (!textures.TryGetValue(path, out t) || !t)
		{
			t = new Texture2D(path);
			textures[path] = t;
		}
		return t;
	}

	// A silent placeholder clip named after its path (one per path).
	public static AudioClip Sound(string path)
	{
		AudioClip c;
		if (!sounds.TryGetValue(path, out c) || !c)
		{
			c = new AudioClip(path);
			sounds[path] = c;
		}
		return c;
	}

	// An empty object under parent (or at the root) at the given local position.
	public static GameObject Obj(string name, GameObject parent, Vector3 position)
	{
		GameObject go = new GameObject(name);
		if (parent != null)
			go.transform.parent = parent.transform;
		go.transform.localPosition = position;
		return go;
	}

	// An object with a GUIText showing text.
	public static GUIText Text(string name, GameObject parent, string text)
	{
		GUIText t = Obj(name, parent, Vector3.zero).AddComponent<GUIText>();
		t.text = text;
		return t;
	}

	// A button: GUITexture(texture) and a UIButton (or subclass) with placeholder rollover/down/selected textures.
	public static UIButton Button(string name, GameObject parent, string texture)
	{
		return Button<UIButton>(name, parent, texture);
	}

	public static T Button<T>(string name, GameObject parent, string texture) where T : UIButton
	{
		GameObject go = Obj(name, parent, Vector3.zero);
		go.AddComponent<GUITexture>().texture = Art(texture);
		T b = go.AddComponent<T>();
		b.resetTexture = Art(texture);
		b.onRolloverTexture = Art(texture + "_over");
		b.onDownTexture = Art(texture + "_down");
		b.onSelectedTexture = Art(texture + "_selected");
		return b;
	}

	// A screen: GUITexture, Animation with "in"/"out" transitions (events at start and end), and the UIObject T.
	public static T Screen<T>(string name, GameObject parent, string texture, params UIButton[] buttons) where T : UIObject
	{
		GameObject go = Obj(name, parent, Vector3.zero);
		go.AddComponent<GUITexture>().texture = Art(texture);
		Animation anim = go.AddComponent<Animation>();
		anim.AddClip(Clip("in", 0.5f, false, 0f, "OnTransitionInStarted", 0.5f, "OnTransitionInFinished"));
		anim.AddClip(Clip("out", 0.5f, false, 0f, "OnTransitionOutStarted", 0.5f, "OnTransitionOutFinished"));
		T ui = go.AddComponent<T>();
		ui.animationInName = "in";
		ui.animationOutName = "out";
		ui.buttons = buttons;
		return ui;
	}

	// An animation clip with events given as pairs: time, function name, time, function name, ...
	public static AnimationClip Clip(string name, float length, bool loop, params object[] timeThenFunctionPairs)
	{
		AnimationClip clip = new AnimationClip(name, length, loop);
		for (int i = 0; i + 1 < timeThenFunctionPairs.Length; i += 2)
			clip.AddEvent(Convert.ToSingle(timeThenFunctionPairs[i]), (string)timeThenFunctionPairs[i + 1]);
		return clip;
	}
}
