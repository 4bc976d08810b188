// Stand-in for the Unity engine: the player loop (life cycle, invokes, messages, destroys, level loads) and the
// host-only class Host that drives it, written from how the game's scripts use the engine.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text;

namespace UnityEngine
{
	// Not Unity API: what a test or a text front end uses to drive the stand-in.
	public static class Host
	{
		public static string sceneName { get { return Engine.sceneName; } }

		public static void RegisterScene(string name, Action build) { Engine.scenes[name] = build; }

		// What Resources.Load(path) returns. A GameObject registered here becomes a prefab asset.
		public static void RegisterResource(string path, Object asset)
		{
			if (asset is GameObject) Prefab((GameObject)asset);
			Engine.resources[path] = asset;
		}

		// Runs build with Awake/OnEnable deferred; then Awake and OnEnable for every live object created inside,
		// in creation order (prefabs excluded).
		public static void Compose(Action build)
		{
			Engine.composeDepth++;
			try { build(); }
			finally { Engine.EndCompose(); }
		}

		// Marks root and its hierarchy as a prefab asset (not in the scene, no life cycle, kept across loads).
		public static GameObject Prefab(GameObject root)
		{
			foreach (Transform t in root.transform.SelfAndDescendants()) t.gameObject.isPrefab = true;
			return root;
		}

		public static void LoadScene(string name) { Engine.LoadLevelNow(name); }

		public static void Step(int frames) { Step(frames, 1f / 60f); }

		public static void Step(int frames, float frameLength)
		{
			for (int i = 0; i < frames; i++) Engine.Frame(frameLength);
		}

		// The keys held from now on (replaces the held set); Hold() = none.
		public static void Hold(params KeyCode[] keys)
		{
			Engine.heldKeys.Clear();
			foreach (KeyCode k in keys) Engine.heldKeys.Add(k);
		}

		// OnMouseDown to every script on the active scene object of that name (the last created if several).
		public static bool Click(string objectName)
		{
			GameObject target = null;
			foreach (GameObject go in Engine.objects)
			{
				// Unity's mouse reaches only a GUI element that is drawn: a hidden button is not there.
				if (go.live && go.name == objectName && !go.components.Exists(c => c is GUIElement && !((GUIElement)c).enabled))
					target = go;
			}
			if (target == null) return false;
			foreach (Component c in target.components.ToArray())
			{
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb != null && !mb.destroyed && mb.enabled) Engine.CallMethod(mb, "OnMouseDown");
			}
			return true;
		}

		// The renderer stand-in: what the screen shows, as text (texts in a colour but white with it, the cameras with
		// where they face, meshes with their material's offsets and alpha, and particle effects with their particle
		// count, beside the design's texts, textures, animations and sounds).
		public static string Look()
		{
			var sb = new StringBuilder();
			sb.Append("scene: ").Append(Engine.sceneName ?? "").Append('\n');
			sb.Append("quality: ").Append(QualitySettings.currentLevel).Append('\n');
			var comps = Engine.components.ToArray();
			foreach (Component c in comps)
			{
				GUIText gt = c as GUIText;
				if (gt != null && gt.enabled && gt.gameObject.live)
				{
					Color col = gt.material.color;
					sb.Append("text ").Append(gt.gameObject.name).Append(": \"").Append(gt.text).Append('"')
						.Append(col.r + col.g + col.b == 3 ? "" : " in (" + F(col.r) + ", " + F(col.g) + ", " + F(col.b) + ")")
						.Append('\n');
				}
			}
			foreach (Component c in comps)
			{
				GUITexture tx = c as GUITexture;
				if (tx != null && tx.enabled && tx.gameObject.live)
				{
					Rect r = tx.pixelInset;
					sb.Append("texture ").Append(tx.gameObject.name).Append(": ")
						.Append(Object.Alive(tx.texture) ? tx.texture.name : "none")
						.Append(" inset(").Append(F(r.x)).Append(',').Append(F(r.y)).Append(',')
						.Append(F(r.width)).Append(',').Append(F(r.height)).Append(")\n");
				}
			}
			foreach (Component c in comps)
			{
				Animation an = c as Animation;
				if (an != null && an.gameObject.live)
				{
					AnimationState playing = an.PlayingState();
					sb.Append("anim ").Append(an.gameObject.name).Append(Place(an.transform)).Append(' ')
						.Append(playing != null ? "playing " + playing.name : "stopped").Append('\n');
				}
			}
			foreach (Component c in comps)
			{
				Camera cam = c as Camera;
				if (cam != null && cam.enabled && cam.gameObject.live)
				{
					sb.Append("camera ").Append(cam.gameObject.name).Append(" at ").Append(V(cam.transform.position))
						.Append(" facing ").Append(V(cam.transform.rotation * Vector3.forward)).Append('\n');
				}
			}
			foreach (Component c in comps)
			{
				MeshRenderer mr = c as MeshRenderer;
				if (mr != null && mr.enabled && mr.gameObject.live)
				{
					Material m = mr.material;
					sb.Append("mesh ").Append(mr.gameObject.name).Append(Place(mr.transform)).Append(": ").Append(m.name);
					foreach (var offset in m.mOffsets)
						sb.Append(" offset ").Append(offset.Key).Append(" (").Append(F(offset.Value.x)).Append(", ")
							.Append(F(offset.Value.y)).Append(')');
					sb.Append(" alpha ").Append(F(m.color.a)).Append('\n');
				}
			}
			foreach (Component c in comps)
			{
				ParticleEmitter pe = c as ParticleEmitter;
				if (pe != null && pe.gameObject.live && pe.particles.Length > 0)
					sb.Append("particles ").Append(pe.gameObject.name).Append(" at ").Append(V(pe.transform.position)).Append(": ")
						.Append(pe.particles.Length).Append('\n');
			}
			foreach (Component c in comps)
			{
				AudioSource au = c as AudioSource;
				if (au != null && au.isPlaying && Object.Alive(au.clip) && au.gameObject.live)
					sb.Append("audio ").Append(au.gameObject.name).Append(": ").Append(au.clip.name).Append('\n');
			}
			return sb.ToString();
		}

		static string V(Vector3 v) { return "(" + F(v.x) + ", " + F(v.y) + ", " + F(v.z) + ")"; }

		// where an object stands and its turn about y
		static string Place(Transform t) { return " at " + V(t.position) + " turned " + F(t.rotation.eulerAngles.y); }

		static string F(float v) { return Mathf.Tidy(v).ToString("F1", CultureInfo.InvariantCulture); }

		// For tests: destroy everything (scene, kept objects, prefabs) and forget registrations and time.
		public static void Reset()
		{
			foreach (GameObject go in Engine.objects.ToArray())
			{
				if (go.transform.parent == null) Engine.DestroyNow(go);
			}
			Engine.objects.Clear();
			Engine.components.Clear();
			Engine.toStart.Clear();
			Engine.pendingAwake.Clear();
			Engine.pendingDestroy.Clear();
			Engine.invokes.Clear();
			Engine.scenes.Clear();
			Engine.resources.Clear();
			Engine.heldKeys.Clear();
			Engine.pendingLevel = null;
			Engine.sceneName = null;
			Engine.composeDepth = 0;
			Engine.time = 0;
			Engine.fixedAccumulator = 0;
			Engine.frameDeltaTime = 0;
			Engine.timeScale = 1f;
			Physics.ResetWorld();
			AudioListener.volume = 1f;
		}

		public static void ResetPrefs() { PlayerPrefs.Forget(); }
	}

	// The engine's world and player loop.
	static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Component> components = new List<Component>();
		internal static readonly List<Behaviour> toStart = new List<Behaviour>();
		internal static List<Component> pendingAwake = new List<Component>();
		internal static readonly List<Object> pendingDestroy = new List<Object>();
		internal static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		internal static readonly Dictionary<string, Object> resources = new Dictionary<string, Object>();
		internal static readonly HashSet<KeyCode> heldKeys = new HashSet<KeyCode>();
		internal static int composeDepth;
		internal static string pendingLevel;
		internal static string sceneName;

		internal static double time;
		internal static double fixedAccumulator;
		internal static float frameDeltaTime;
		internal static float timeScale = 1f;
		internal static bool inFixedStep;
		internal const float FixedDeltaTime = 1f / 60f;

		static int sOrder;
		internal static int NextOrder() { return ++sOrder; }

		// ---- one frame ----

		internal static void Frame(float frameLength)
		{
			frameDeltaTime = frameLength * timeScale;
			time += frameDeltaTime;

			// 1) Start for behaviours that are active and enabled and haven't started
			RunPendingStarts();

			// 2) fixed steps from accumulated scaled time
			fixedAccumulator += frameDeltaTime;
			while (fixedAccumulator >= FixedDeltaTime - 1e-6)
			{
				fixedAccumulator -= FixedDeltaTime;
				inFixedStep = true;
				try
				{
					ForEachScript("FixedUpdate");
					Physics.Step(FixedDeltaTime);
				}
				finally { inFixedStep = false; }
			}
			if (fixedAccumulator < 0) fixedAccumulator = 0;

			// 3) due invokes
			RunInvokes();

			// 4) Update
			ForEachScript("Update");

			// 5) LateUpdate: no script has one

			// 6) animations, audio and particles move on
			foreach (Component c in components.ToArray())
			{
				if (!c.destroyed && c.gameObject.live) c.EngineUpdate(frameDeltaTime, frameLength);
			}

			// 7) end of frame: destroys, then a level load
			DestroyPending();
			if (pendingLevel != null)
			{
				string level = pendingLevel;
				pendingLevel = null;
				LoadLevelNow(level);
			}
		}

		static void RunPendingStarts()
		{
			foreach (Behaviour b in toStart.ToArray()) EnsureStarted(b);
			toStart.RemoveAll(b => b.started || b.destroyed || b.gameObject.isPrefab);
		}

		// Start runs before a behaviour's first update, once it's awake, active and enabled.
		static bool EnsureStarted(Behaviour b)
		{
			if (b.started) return true;
			if (b.destroyed || !b.awoken || !b.enabled || !b.gameObject.live) return false;
			b.started = true;
			if (b is MonoBehaviour) CallMethod(b, "Start");
			else b.EngineStart();
			return true;
		}

		static void ForEachScript(string method)
		{
			foreach (Component c in components.ToArray())
			{
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb == null || mb.destroyed || !mb.enabled || !mb.awoken || !mb.gameObject.live) continue;
				if (FindMethod(mb.GetType(), method) == null) continue;
				if (EnsureStarted(mb) && !mb.destroyed && mb.enabled && mb.gameObject.live) CallMethod(mb, method);
			}
		}

		// ---- life cycle ----

		internal static void ComponentAdded(Component c)
		{
			components.Add(c);
			if (c is Behaviour) toStart.Add((Behaviour)c);
			if (c.gameObject.isPrefab) return;
			if (composeDepth > 0) pendingAwake.Add(c);
			else TryAwake(c);
		}

		// Awake (then OnEnable when enabled) once the component is in the scene and active.
		static void TryAwake(Component c)
		{
			if (c.awoken || c.destroyed || !c.gameObject.live) return;
			c.awoken = true;
			if (c is MonoBehaviour) CallMethod(c, "Awake");
			NotifyEnabled(c);
		}

		static void NotifyEnabled(Component c)
		{
			Behaviour b = c as Behaviour;
			if (b == null || !b.enabled || b.enableNotified || b.destroyed || !b.gameObject.live) return;
			b.enableNotified = true;
			if (b is MonoBehaviour) CallMethod(b, "OnEnable");
		}

		internal static void EndCompose()
		{
			composeDepth--;
			if (composeDepth > 0) return;
			composeDepth = 0;
			List<Component> list = pendingAwake;
			pendingAwake = new List<Component>();
			foreach (Component c in list) TryAwake(c);
		}

		// An object (or its parent chain) was activated or deactivated.
		internal static void ActivationChanged(GameObject go)
		{
			if (go.isPrefab || go.destroyed) return;
			var list = new List<Component>();
			foreach (Transform t in go.transform.SelfAndDescendants()) list.AddRange(t.gameObject.components);
			list.Sort((a, b) => a.order.CompareTo(b.order));
			foreach (Component c in list)
			{
				if (c.destroyed) continue;
				if (!c.gameObject.live)
				{
					c.enableNotified = false;
					continue;
				}
				if (composeDepth > 0) continue;   // the end of composition wakes them
				if (!c.awoken) TryAwake(c);
				else NotifyEnabled(c);
			}
		}

		internal static void BehaviourEnabled(Behaviour b)
		{
			if (b.awoken && composeDepth == 0) NotifyEnabled(b);
		}

		// ---- invokes ----

		internal sealed class InvokeEntry
		{
			public MonoBehaviour target;
			public string method;
			public double due;
			public long seq;
		}

		internal static readonly List<InvokeEntry> invokes = new List<InvokeEntry>();
		static long sInvokeSeq;

		internal static void AddInvoke(MonoBehaviour mb, string method, float delay)
		{
			invokes.Add(new InvokeEntry { target = mb, method = method, due = time + delay, seq = ++sInvokeSeq });
		}

		// Due invokes in order; one on an inactive object waits until it is active again.
		static void RunInvokes()
		{
			var due = new List<InvokeEntry>();
			foreach (InvokeEntry e in invokes)
			{
				if (e.due <= time + 1e-9 && (e.target.destroyed || e.target.gameObject.live)) due.Add(e);
			}
			if (due.Count == 0) return;
			foreach (InvokeEntry e in due) invokes.Remove(e);
			due.Sort((a, b) => a.due != b.due ? a.due.CompareTo(b.due) : a.seq.CompareTo(b.seq));
			foreach (InvokeEntry e in due)
			{
				if (e.target.destroyed) continue;
				if (FindMethod(e.target.GetType(), e.method) == null)
				{
					LogError("Trying to Invoke method: " + e.target.GetType().Name + "." + e.method + " couldn't be called.");
					continue;
				}
				CallMethod(e.target, e.method);
			}
		}

		// ---- destroy and level loading ----

		static void DestroyPending()
		{
			while (pendingDestroy.Count > 0)
			{
				Object[] list = pendingDestroy.ToArray();
				pendingDestroy.Clear();
				foreach (Object o in list) DestroyNow(o);
			}
			objects.RemoveAll(o => o.destroyed);
			components.RemoveAll(c => c.destroyed);
			toStart.RemoveAll(c => c.destroyed);
			invokes.RemoveAll(e => e.target.destroyed);
		}

		internal static void DestroyNow(Object o)
		{
			if (o.destroyed) return;
			GameObject go = o as GameObject;
			if (go != null)
			{
				foreach (Transform t in go.transform.SelfAndDescendants())
				{
					t.gameObject.destroyed = true;
					foreach (Component c in t.gameObject.components) c.destroyed = true;
				}
				go.transform.AttachLocal(null);
				return;
			}
			Component comp = o as Component;
			if (comp != null)
			{
				comp.destroyed = true;
				comp.gameObject.components.Remove(comp);
				return;
			}
			o.destroyed = true;
		}

		internal static void LoadLevelNow(string name)
		{
			Action build;
			if (!scenes.TryGetValue(name, out build))
			{
				LogError("Level '" + name + "' (-1) couldn't be loaded because it has not been added to the build settings.");
				return;
			}
			foreach (GameObject go in objects.ToArray())
			{
				if (!go.destroyed && !go.isPrefab && go.transform.parent == null && !go.keepOnLoad) DestroyNow(go);
			}
			objects.RemoveAll(o => o.destroyed);
			components.RemoveAll(c => c.destroyed);
			toStart.RemoveAll(c => c.destroyed);
			invokes.RemoveAll(e => e.target.destroyed);
			Physics.ForgetContacts();
			sceneName = name;
			Host.Compose(build);
		}

		// ---- finding methods and types by name ----

		static readonly Assembly EngineAssembly = typeof(Object).Assembly;
		static readonly Dictionary<Type, Dictionary<string, MethodInfo>> sMethods = new Dictionary<Type, Dictionary<string, MethodInfo>>();
		static readonly Dictionary<string, Type> sTypes = new Dictionary<string, Type>();

		// A method with no parameters, public or private, the most derived one in the script's class chain.
		internal static MethodInfo FindMethod(Type type, string name)
		{
			Dictionary<string, MethodInfo> cache;
			if (!sMethods.TryGetValue(type, out cache)) sMethods[type] = cache = new Dictionary<string, MethodInfo>();
			MethodInfo found;
			if (cache.TryGetValue(name, out found)) return found;
			found = null;
			for (Type t = type; t != null && t.Assembly != EngineAssembly && found == null; t = t.BaseType)
			{
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (m.Name == name && m.GetParameters().Length == 0 && !m.ContainsGenericParameters)
					{
						found = m;
						break;
					}
				}
			}
			cache[name] = found;
			return found;
		}

		// Methods of that name with one parameter, most derived first.
		static readonly Dictionary<Type, Dictionary<string, MethodInfo[]>> sMethods1 = new Dictionary<Type, Dictionary<string, MethodInfo[]>>();

		static MethodInfo[] FindMethods1(Type type, string name)
		{
			Dictionary<string, MethodInfo[]> cache;
			if (!sMethods1.TryGetValue(type, out cache)) sMethods1[type] = cache = new Dictionary<string, MethodInfo[]>();
			MethodInfo[] found;
			if (cache.TryGetValue(name, out found)) return found;
			var list = new List<MethodInfo>();
			for (Type t = type; t != null && t.Assembly != EngineAssembly; t = t.BaseType)
			{
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (m.Name == name && m.GetParameters().Length == 1 && !m.ContainsGenericParameters) list.Add(m);
				}
			}
			cache[name] = found = list.ToArray();
			return found;
		}

		// Calls a no-parameter method by name if the object has one; exceptions are logged as Unity does.
		internal static void CallMethod(Object target, string name)
		{
			MethodInfo m = FindMethod(target.GetType(), name);
			if (m != null) Call(target, m, null);
		}

		static void Call(Object target, MethodInfo m, object[] args)
		{
			try
			{
				m.Invoke(target, args);
			}
			catch (TargetInvocationException e)
			{
				Exception inner = e.InnerException ?? e;
				Console.Error.WriteLine(inner.GetType().Name + " in " + target.GetType().Name + "." + m.Name + ": " + inner.Message);
				Console.Error.WriteLine(inner.StackTrace);
			}
		}

		// A message to every script on the object that has a method of that name with 0 or 1 parameter.
		internal static void SendToScripts(GameObject go, string name, object arg)
		{
			foreach (Component c in go.components.ToArray())
			{
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb == null || mb.destroyed) continue;
				MethodInfo one = null;
				foreach (MethodInfo m in FindMethods1(mb.GetType(), name))
				{
					Type p = m.GetParameters()[0].ParameterType;
					if (arg == null ? true : p.IsInstanceOfType(arg))
					{
						one = m;
						break;
					}
				}
				MethodInfo zero = FindMethod(mb.GetType(), name);
				if (one != null && (arg != null || zero == null))
				{
					Type p = one.GetParameters()[0].ParameterType;
					object value = arg ?? (p.IsValueType ? Activator.CreateInstance(p) : null);
					Call(mb, one, new object[] { value });
				}
				else if (zero != null)
				{
					Call(mb, zero, null);
				}
			}
		}

		// A class by its name in any loaded assembly (scripts first, then the engine), derived from baseType.
		internal static Type FindType(string name, Type baseType)
		{
			Type found;
			if (sTypes.TryGetValue(name, out found) && baseType.IsAssignableFrom(found)) return found;
			found = null;
			foreach (Assembly asm in AppDomain.CurrentDomain.GetAssemblies())
			{
				if (asm == EngineAssembly || asm.IsDynamic) continue;
				string an = asm.GetName().Name;
				if (an.StartsWith("System") || an.StartsWith("Microsoft") || an == "mscorlib" || an == "netstandard") continue;
				found = FindIn(asm, name, baseType);
				if (found != null) break;
			}
			if (found == null) found = FindIn(EngineAssembly, name, baseType);
			if (found != null) sTypes[name] = found;
			return found;
		}

		static Type FindIn(Assembly asm, string name, Type baseType)
		{
			Type[] types;
			try { types = asm.GetTypes(); }
			catch (ReflectionTypeLoadException e) { types = e.Types; }
			foreach (Type t in types)
			{
				if (t != null && t.Name == name && baseType.IsAssignableFrom(t) && !t.IsAbstract) return t;
			}
			return null;
		}

		internal static void LogError(string message) { Console.Error.WriteLine(message); }
	}
}
