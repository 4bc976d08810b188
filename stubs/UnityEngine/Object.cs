// Stand-in for the Unity engine: Object (Instantiate with hierarchy cloning, Destroy, DontDestroyOnLoad) and
// ScriptableObject, written from how the game's scripts use them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string mName = "";
		internal bool destroyed;        // gone for good: compares equal to null
		internal bool pendingDestroy;   // Destroy called, goes at the end of the frame

		public virtual string name
		{
			get { return mName; }
			set { mName = value ?? ""; }
		}

		internal static bool Alive(Object o) { return (object)o != null && !o.destroyed; }

		public static implicit operator bool(Object o) { return Alive(o); }

		public static bool operator ==(Object a, Object b)
		{
			if ((object)a == (object)b) return true;
			if ((object)a == null) return !Alive(b);
			if ((object)b == null) return !Alive(a);
			return false;
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object other) { return ReferenceEquals(this, other); }
		public override int GetHashCode() { return base.GetHashCode(); }

		public override string ToString() { return name + " (" + GetType().FullName + ")"; }

		// ---- Instantiate ----

		public static Object Instantiate(Object original)
		{
			return Cloner.Clone(original, false, Vector3.zero, Quaternion.identity);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			return Cloner.Clone(original, true, position, rotation);
		}

		// ---- Destroy ----

		// The object goes at the end of the frame (a GameObject with its children and components).
		public static void Destroy(Object obj)
		{
			if (!Alive(obj) || obj.pendingDestroy) return;
			if (obj is Transform)
			{
				Engine.LogError("Can't destroy Transform component of '" + ((Transform)obj).gameObject.name + "'.");
				return;
			}
			obj.pendingDestroy = true;
			Engine.pendingDestroy.Add(obj);
		}

		// A component keeps its whole GameObject; the kept object is the root of its hierarchy.
		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject;
			if ((object)go == null && target is Component) go = ((Component)target).gameObject;
			if (!Alive(go)) return;
			go.transform.root.gameObject.keepOnLoad = true;
		}
	}

	public class ScriptableObject : Object
	{
		public static ScriptableObject CreateInstance(string className)
		{
			Type t = Engine.FindType(className, typeof(ScriptableObject));
			if (t == null)
			{
				Engine.LogError("Instance of " + className + " couldn't be created because there is no script with that name.");
				return null;
			}
			return CreateInstance(t);
		}

		// Constructs it and calls its OnEnable (private too, in any class of its chain) as Unity does.
		public static ScriptableObject CreateInstance(Type type)
		{
			ScriptableObject so = (ScriptableObject)Activator.CreateInstance(type, true);
			Engine.CallMethod(so, "OnEnable");
			return so;
		}
	}

	// Copies a GameObject hierarchy as Unity's Instantiate does.
	static class Cloner
	{
		static readonly Assembly EngineAssembly = typeof(Object).Assembly;

		internal static Object Clone(Object original, bool place, Vector3 position, Quaternion rotation)
		{
			if (!Object.Alive(original)) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject srcRoot = original as GameObject;
			if ((object)srcRoot == null && original is Component) srcRoot = ((Component)original).gameObject;
			if ((object)srcRoot == null) throw new NotSupportedException("Instantiate of " + original.GetType().Name + " is not supported by the stand-in.");

			var map = new Dictionary<Object, Object>();
			var pairs = new List<KeyValuePair<Component, Component>>();
			GameObject root;
			// Awake/OnEnable of the clones wait until every field has been copied.
			Engine.composeDepth++;
			try
			{
				root = CloneTree(srcRoot, null, map, pairs);
				root.name = srcRoot.name + "(Clone)";
				if (place)
				{
					root.transform.position = position;
					root.transform.rotation = rotation;
				}
				else
				{
					root.transform.position = srcRoot.transform.position;
					root.transform.rotation = srcRoot.transform.rotation;
				}
				foreach (var p in pairs) CopyFields(p.Key, p.Value, map);
			}
			finally
			{
				Engine.EndCompose();
			}
			if (original is Component) return map[original];
			return root;
		}

		static GameObject CloneTree(GameObject src, Transform parent, Dictionary<Object, Object> map, List<KeyValuePair<Component, Component>> pairs)
		{
			GameObject go = new GameObject(src.name);
			go.activeSelf = src.activeSelf;
			go.tag = src.tag;
			map[src] = go;
			map[src.transform] = go.transform;
			Transform t = go.transform;
			if (parent != null) t.AttachLocal(parent);
			t.localPosition = src.transform.localPosition;
			t.localRotation = src.transform.localRotation;
			t.localScale = src.transform.localScale;
			foreach (Component c in src.components.ToArray())
			{
				if (c is Transform || c.destroyed) continue;
				Component copy = go.AddComponentInternal(c.GetType());
				map[c] = copy;
				pairs.Add(new KeyValuePair<Component, Component>(c, copy));
			}
			foreach (Transform child in src.transform.children.ToArray())
			{
				if (!child.gameObject.destroyed) CloneTree(child.gameObject, t, map, pairs);
			}
			return go;
		}

		// Every field of the script classes (public and private, the whole chain below the engine's classes);
		// references into the original hierarchy point at the clones; engine components copy their own state.
		static void CopyFields(Component src, Component dst, Dictionary<Object, Object> map)
		{
			for (Type t = src.GetType(); t != null && t.Assembly != EngineAssembly; t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					f.SetValue(dst, CloneValue(f.GetValue(src), map));
				}
			}
			dst.CopyEngineState(src);
		}

		static object CloneValue(object v, Dictionary<Object, Object> map)
		{
			if (v == null) return null;
			Object o = v as Object;
			if ((object)o != null)
			{
				Object mapped;
				return map.TryGetValue(o, out mapped) ? mapped : o;  // assets and outside objects are shared
			}
			Array a = v as Array;
			if (a != null)
			{
				if (a.Rank != 1) return a.Clone();
				Array copy = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
				for (int i = 0; i < a.Length; i++) copy.SetValue(CloneValue(a.GetValue(i), map), i);
				return copy;
			}
			ArrayList al = v as ArrayList;
			if (al != null)
			{
				ArrayList copy = new ArrayList(al.Count);
				foreach (object e in al) copy.Add(CloneValue(e, map));
				return copy;
			}
			Type vt = v.GetType();
			if (vt.IsGenericType && vt.GetGenericTypeDefinition() == typeof(List<>))
			{
				IList src = (IList)v;
				IList copy = (IList)Activator.CreateInstance(vt);
				foreach (object e in src) copy.Add(CloneValue(e, map));
				return copy;
			}
			return v;
		}
	}
}
