// Stand-in for the Unity engine: Animation, AnimationState and AnimationClip (clips with a length, looping or not,
// and events sent as messages), written from how the game's scripts use them.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	// An asset: shared by every Animation that has it (clones too).
	public class AnimationClip : Object
	{
		internal readonly float length;
		internal readonly bool loop;
		internal readonly List<KeyValuePair<float, string>> events = new List<KeyValuePair<float, string>>();

		// Host side: a clip of that length in seconds, looping or not.
		public AnimationClip(string name, float length, bool loop)
		{
			this.name = name;
			this.length = Math.Max(0f, length);
			this.loop = loop;
		}

		// Host side: at that time the clip sends SendMessage(functionName) to its object.
		public void AddEvent(float time, string functionName)
		{
			events.Add(new KeyValuePair<float, string>(time, functionName));
			events.Sort((a, b) => a.Key.CompareTo(b.Key));
		}
	}

	/// <summary>
	/// Unlike Unity's AnimationState, this one has no wrapMode, weight or normalizedTime; looping
	/// is fixed by the clip.
	/// </summary>
	public class AnimationState
	{
		internal readonly AnimationClip clip;
		internal bool playing;
		internal float fired = -1f;   // events up to this time have been sent (-1: none yet)
		internal int run;             // changes whenever the state is started, stopped or rewound
		float mTime;

		internal AnimationState(AnimationClip clip) { this.clip = clip; }

		public string name { get { return clip.name; } }
		public float length { get { return clip.length; } }
		public float speed = 1f;

		public float time
		{
			get { return mTime; }
			set
			{
				mTime = value;
				fired = value > 0 ? value : -1f;
			}
		}

		internal void SetTime(float t) { mTime = t; }
	}

	public class Animation : Behaviour
	{
		readonly List<AnimationState> mStates = new List<AnimationState>();
		AnimationClip mClip;

		// The default clip, played by Play().
		public AnimationClip clip
		{
			get { return mClip; }
			set { mClip = value; }
		}

		// Host side: when true the default clip plays when the object starts. Default false.
		public bool playAutomatically;

		// Host side: adds a clip under its name; the first one added becomes the default clip.
		public void AddClip(AnimationClip clip)
		{
			mStates.RemoveAll(s => s.name == clip.name);
			mStates.Add(new AnimationState(clip));
			if (mClip == null) mClip = clip;
		}

		public AnimationState this[string name]
		{
			get
			{
				foreach (AnimationState s in mStates)
				{
					if (s.name == name) return s;
				}
				return null;
			}
		}

		public bool isPlaying { get { return PlayingState() != null; } }

		internal AnimationState PlayingState()
		{
			foreach (AnimationState s in mStates)
			{
				if (s.playing) return s;
			}
			return null;
		}

		public bool Play()
		{
			if (mClip == null) return false;
			return Play(mClip.name);
		}

		// Stops the others; a clip that is already playing goes on from where it is.
		public bool Play(string animation)
		{
			AnimationState state = this[animation];
			if (state == null)
			{
				Engine.LogError("The animation state " + animation + " could not be played because it couldn't be found!");
				return false;
			}
			foreach (AnimationState s in mStates)
			{
				if (s != state && s.playing) StopState(s);
			}
			if (state.playing) return true;
			state.playing = true;
			state.run++;
			state.SetTime(0);
			state.fired = -1f;
			Fire(state, 0f);
			return true;
		}

		public void Stop()
		{
			foreach (AnimationState s in mStates) StopState(s);
		}

		static void StopState(AnimationState s)
		{
			s.playing = false;
			s.run++;
			s.SetTime(0);
			s.fired = -1f;
		}

		// Every clip back to time 0; the playing one sends its events again from the start.
		public void Rewind()
		{
			foreach (AnimationState s in mStates)
			{
				s.SetTime(0);
				if (!s.playing)
				{
					s.fired = -1f;
					continue;
				}
				if (s.fired == 0f) continue;   // just started: its time-0 events went already
				s.run++;
				s.fired = -1f;
				Fire(s, 0f);
			}
		}

		// Sends the events after the last one sent, up to time t; false when an event stopped or restarted the state.
		bool Fire(AnimationState s, float t)
		{
			int run = s.run;
			foreach (var e in s.clip.events.ToArray())
			{
				float at = Math.Min(e.Key, s.clip.length);
				if (at <= s.fired || at > t) continue;
				s.fired = at;
				gameObject.SendMessage(e.Value);
				if (destroyed || s.run != run || !s.playing) return false;
			}
			if (t > s.fired) s.fired = t;
			return true;
		}

		// Time moves by the game's frame time times the state's speed.
		internal override void EngineUpdate(float deltaTime, float realDeltaTime)
		{
			if (!enabled) return;
			AnimationState s = PlayingState();
			if (s == null) return;
			float dt = deltaTime * s.speed;
			if (dt <= 0)
			{
				s.SetTime(Math.Max(0, s.time + dt));
				return;
			}
			float length = s.clip.length;
			float t = s.time + dt;
			if (!s.clip.loop || length <= 0)
			{
				if (t < length)
				{
					s.SetTime(t);
					Fire(s, t);
					return;
				}
				s.SetTime(length);
				if (!Fire(s, length)) return;
				StopState(s);   // a clip that plays once stops at its end
				return;
			}
			for (int loops = 0; t >= length && loops < 1000; loops++)
			{
				s.SetTime(length);
				if (!Fire(s, length)) return;
				t -= length;
				s.fired = -1f;
				s.SetTime(0);
				if (!Fire(s, 0f)) return;
			}
			s.SetTime(t);
			Fire(s, t);
		}

		internal override void EngineStart()
		{
			if (playAutomatically && mClip != null) Play();
		}

		internal override void CopyEngineState(Component source)
		{
			base.CopyEngineState(source);
			Animation a = (Animation)source;
			mClip = a.mClip;
			playAutomatically = a.playAutomatically;
			mStates.Clear();
			foreach (AnimationState s in a.mStates)
			{
				AnimationState copy = new AnimationState(s.clip);
				copy.speed = s.speed;
				copy.playing = s.playing;
				copy.fired = s.fired;
				copy.SetTime(s.time);
				mStates.Add(copy);
			}
		}
	}
}
