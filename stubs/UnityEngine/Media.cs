// Stand-in for the Unity engine: audio, GUI elements, textures, materials, renderers, camera, light and particles,
// written from how the game's scripts use them.
using System.Collections.Generic;

namespace UnityEngine
{
	// ---- audio ----

	public class AudioClip : Object
	{
		internal readonly float length;

		// Host side: a sound of that length in seconds (0 or unknown: it plays for 1 s).
		public AudioClip(string name) : this(name, 0f) { }

		public AudioClip(string name, float length)
		{
			this.name = name;
			this.length = length;
		}
	}

	public static class AudioListener
	{
		public static float volume = 1f;
	}

	// Plays its clip for the clip's length in real time (audio ignores timeScale), then stops unless it loops.
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public float volume = 1f;
		bool mPlaying;
		float mTime;

		public bool isPlaying { get { return mPlaying; } }

		public void Play()
		{
			mTime = 0;
			mPlaying = Object.Alive(clip);
		}

		public void Stop()
		{
			mPlaying = false;
			mTime = 0;
		}

		internal override void EngineUpdate(float deltaTime, float realDeltaTime)
		{
			if (!mPlaying) return;
			if (!Object.Alive(clip))
			{
				mPlaying = false;
				return;
			}
			mTime += realDeltaTime;
			float length = clip.length > 0 ? clip.length : 1f;
			if (mTime < length) return;
			if (loop) mTime %= length;
			else Stop();
		}

		internal override void CopyEngineState(Component source)
		{
			base.CopyEngineState(source);
			AudioSource a = (AudioSource)source;
			clip = a.clip;
			loop = a.loop;
			volume = a.volume;
		}
	}

	// ---- textures and materials ----

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
		// Host side: a texture known by its name.
		public Texture2D(string name) { this.name = name; }
	}

	public class Material : Object
	{
		readonly Dictionary<string, Color> mColors = new Dictionary<string, Color>();
		internal readonly Dictionary<string, Vector2> mOffsets = new Dictionary<string, Vector2>();
		readonly Dictionary<string, Texture> mTextures = new Dictionary<string, Texture>();

		public Material() { }

		// Host side: a material known by its name.
		public Material(string name) { this.name = name; }

		// A copy with its own properties.
		public Material(Material source)
		{
			name = source.name;
			mColors = new Dictionary<string, Color>(source.mColors);
			mOffsets = new Dictionary<string, Vector2>(source.mOffsets);
			mTextures = new Dictionary<string, Texture>(source.mTextures);
		}

		public Color GetColor(string propertyName)
		{
			Color c;
			return mColors.TryGetValue(propertyName, out c) ? c : Color.white;
		}

		public void SetColor(string propertyName, Color color) { mColors[propertyName] = color; }

		public Vector2 GetTextureOffset(string propertyName)
		{
			Vector2 v;
			return mOffsets.TryGetValue(propertyName, out v) ? v : new Vector2(0, 0);
		}

		public void SetTextureOffset(string propertyName, Vector2 offset) { mOffsets[propertyName] = offset; }

		public Color color
		{
			get { return GetColor("_Color"); }
			set { SetColor("_Color", value); }
		}

		public Texture mainTexture
		{
			get
			{
				Texture t;
				return mTextures.TryGetValue("_MainTex", out t) ? t : null;
			}
			set { mTextures["_MainTex"] = value; }
		}

		public Vector2 mainTextureOffset
		{
			get { return GetTextureOffset("_MainTex"); }
			set { SetTextureOffset("_MainTex", value); }
		}
	}

	// ---- renderers ----

	public class Renderer : Component
	{
		public bool enabled = true;
		Material[] mMaterials = new Material[0];

		// The renderer's own materials (a clone gets copies, as Unity instantiates them).
		public Material[] materials
		{
			get { return mMaterials; }
			set { mMaterials = value ?? new Material[0]; }
		}

		public Material material
		{
			get
			{
				if (mMaterials.Length == 0) mMaterials = new Material[] { new Material() };
				return mMaterials[0];
			}
			set
			{
				if (mMaterials.Length == 0) mMaterials = new Material[] { value };
				else mMaterials[0] = value;
			}
		}

		internal override void CopyEngineState(Component source)
		{
			Renderer r = (Renderer)source;
			enabled = r.enabled;
			mMaterials = new Material[r.mMaterials.Length];
			for (int i = 0; i < mMaterials.Length; i++)
			{
				mMaterials[i] = Object.Alive(r.mMaterials[i]) ? new Material(r.mMaterials[i]) : r.mMaterials[i];
			}
		}
	}

	public class MeshRenderer : Renderer
	{
	}

	public class TrailRenderer : Renderer
	{
		public float time = 5f;

		internal override void CopyEngineState(Component source)
		{
			base.CopyEngineState(source);
			time = ((TrailRenderer)source).time;
		}
	}

	// ---- GUI ----

	public class GUIElement : Behaviour
	{
	}

	public class GUITexture : GUIElement
	{
		public Texture texture;
		public Rect pixelInset;
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);

		internal override void CopyEngineState(Component source)
		{
			base.CopyEngineState(source);
			GUITexture g = (GUITexture)source;
			texture = g.texture;
			pixelInset = g.pixelInset;
			color = g.color;
		}
	}

	public class GUIText : GUIElement
	{
		public string text = "";
		Material mMaterial;

		public Material material
		{
			get
			{
				if (mMaterial == null) mMaterial = new Material();
				return mMaterial;
			}
			set { mMaterial = value; }
		}

		internal override void CopyEngineState(Component source)
		{
			base.CopyEngineState(source);
			GUIText g = (GUIText)source;
			text = g.text;
			mMaterial = Object.Alive(g.mMaterial) ? new Material(g.mMaterial) : null;
		}
	}

	public class GUISkin : ScriptableObject
	{
	}

	// ---- camera and light ----

	public class Camera : Behaviour
	{
	}

	public class Light : Behaviour
	{
		public float intensity = 1f;

		internal override void CopyEngineState(Component source)
		{
			base.CopyEngineState(source);
			intensity = ((Light)source).intensity;
		}
	}

	// ---- particles ----

	public struct Particle
	{
		public Vector3 position;
		public float energy;   // seconds left
	}

	// Emits one particle a frame while emit is on (a one-shot emitter only its first frame, the inspector's One Shot);
	// each lives energy seconds (game time).
	public class ParticleEmitter : Component
	{
		public bool emit = true;
		public bool oneShot;
		internal float energy = 1f;   // seconds a particle lives
		readonly List<Particle> mParticles = new List<Particle>();
		internal bool emitted;

		public Particle[] particles { get { return mParticles.ToArray(); } }

		internal override void EngineUpdate(float deltaTime, float realDeltaTime)
		{
			for (int i = mParticles.Count - 1; i >= 0; i--)
			{
				Particle p = mParticles[i];
				p.energy -= deltaTime;
				if (p.energy <= 0) mParticles.RemoveAt(i);
				else mParticles[i] = p;
			}
			if (emit && deltaTime > 0 && !(oneShot && emitted))
			{
				mParticles.Add(new Particle { position = transform.position, energy = energy });
				emitted = true;
			}
		}

		internal override void CopyEngineState(Component source)
		{
			ParticleEmitter e = (ParticleEmitter)source;
			emit = e.emit;
			oneShot = e.oneShot;
			energy = e.energy;
		}
	}

	// With autodestruct, the object is destroyed once its emitter has emitted and has no particles left.
	public class ParticleAnimator : Component
	{
		public bool autodestruct;

		internal override void EngineUpdate(float deltaTime, float realDeltaTime)
		{
			if (!autodestruct) return;
			ParticleEmitter e = (ParticleEmitter)GetComponent(typeof(ParticleEmitter));
			if (e != null && e.emitted && e.particles.Length == 0) Object.Destroy(gameObject);
		}

		internal override void CopyEngineState(Component source)
		{
			autodestruct = ((ParticleAnimator)source).autodestruct;
		}
	}
}
