// Stand-in for Unity's asset side: blank prefabs carrying the component of their name, blank art assets, and Instantiate's copy.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	internal static class Placeholders
	{
		// The component and plain-class types being filled on the current path: a field wanting one of them again is a cycle, left null.
		static readonly HashSet<Type> s_Filling = new HashSet<Type>();
		static readonly Dictionary<string, Type> s_TypeByName = new Dictionary<string, Type>();
		static readonly Dictionary<Type, FieldInfo[]> s_Fields = new Dictionary<Type, FieldInfo[]>();
		const BindingFlags InstanceFields = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

		// A component type by its class name, from the loaded assemblies (null when none).
		static Dictionary<string, Type> s_Index;
		static int s_IndexedAssemblies;
		internal static Type ComponentTypeByName(string name)
		{
			if (string.IsNullOrEmpty(name)) return null;
			Assembly[] all = AppDomain.CurrentDomain.GetAssemblies();
			if (s_Index == null || all.Length != s_IndexedAssemblies)
			{
				s_Index = new Dictionary<string, Type>();
				s_TypeByName.Clear();
				s_IndexedAssemblies = all.Length;
				foreach (Assembly a in all)
				{
					string an = a.GetName().Name;
					if (an.StartsWith("System") || an.StartsWith("Microsoft") || an == "mscorlib" || an == "netstandard") continue;
					Type[] types;
					try { types = a.GetTypes(); } catch (ReflectionTypeLoadException e) { types = e.Types; }
					foreach (Type x in types)
					{
						if (x == null || x.IsAbstract || x.IsGenericTypeDefinition || !typeof(Component).IsAssignableFrom(x)) continue;
						if (!s_Index.ContainsKey(x.Name) || a != typeof(Object).Assembly) s_Index[x.Name] = x;
					}
				}
			}
			if (s_TypeByName.TryGetValue(name, out Type t)) return t;
			if (!s_Index.TryGetValue(name, out t))
				foreach (var kv in s_Index)
					if (string.Equals(kv.Key, name, StringComparison.OrdinalIgnoreCase)) { t = kv.Value; break; }
			s_TypeByName[name] = t;
			return t;
		}

		// Prefab name -> the type name of the component it carries, where the two differ (said by the host, as the asset database would).
		internal static readonly Dictionary<string, string> s_PrefabComponents = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

		// "Type.field" -> how many elements that serialized array or list holds in its prefab (said by the host; unsaid ones are empty).
		internal static readonly Dictionary<string, int> s_ArrayLengths = new Dictionary<string, int>();
		// "OwnerType.field" -> the type name of the component the editor wired there, where it is a subclass of the field's type (said by the host).
		internal static readonly Dictionary<string, string> s_FieldComponents = new Dictionary<string, string>();
		// "OwnerType.field.subfield" -> the prefab the editor wired into that part's field (e.g. a list's cell prefab), and
		// "OwnerType.field" -> the components of the children the editor put under that part (e.g. a toggle group's toggles); said by the host.
		internal static readonly Dictionary<string, string> s_PartPrefabs = new Dictionary<string, string>();
		internal static readonly Dictionary<string, string[]> s_PartChildren = new Dictionary<string, string[]>();
		// the "OwnerType.field" of the parts being filled, innermost last
		static readonly List<string> s_Parts = new List<string>();

		// Prefab name -> what the host fills in on it as the asset holds it (serialized data beyond references, e.g. a grid's nodes).
		internal static readonly Dictionary<string, Action<GameObject>> s_PrefabSetups = new Dictionary<string, Action<GameObject>>(StringComparer.OrdinalIgnoreCase);

		// A prefab asset: a blank GameObject (RectTransform) carrying the component named like it (or registered for it).
		internal static GameObject Prefab(string name, Type component)
		{
			GameObject go = MakePrefab(name, component);
			if (name != null && s_PrefabSetups.TryGetValue(name, out Action<GameObject> setup)) setup(go);
			return go;
		}

		static GameObject MakePrefab(string name, Type component)
		{
			GameObject go = new GameObject(name, true, true);
			if (component == null && s_PrefabComponents.TryGetValue(name, out string registered))
			{
				// several components, comma-separated (e.g. a canvas prefab: its script and its Canvas)
				foreach (string part in registered.Split(','))
				{
					Type r = ComponentTypeByName(part.Trim());
					if (r != null) AddFilled(go, r, 0);
				}
				return go;
			}
			Type t = component ?? ComponentTypeByName(name);
			if (t != null) AddFilled(go, t, 0);
			return go;
		}

		static Component AddFilled(GameObject go, Type t, int depth)
		{
			foreach (RequireComponent rc in t.GetCustomAttributes(typeof(RequireComponent), true))
				foreach (Type req in new[] { rc.m_Type0, rc.m_Type1, rc.m_Type2 })
					if (req != null && !req.IsAbstract && go.GetComponent(req) == null && !typeof(Transform).IsAssignableFrom(req)) AddFilled(go, req, depth);
			Component existing = go.GetComponent(t);
			if (existing != null) return existing;
			Component c = go.AddComponentRaw(t);
			bool entered = s_Filling.Add(t);
			try { FillSerialized(c, go, depth); }
			finally { if (entered) s_Filling.Remove(t); }
			// a scroll view made in the editor carries its content, a child RectTransform (also when a script requires the ScrollRect)
			if (c is UI.ScrollRect scroll && scroll.content == null)
				scroll.content = (RectTransform)Child(go, "Content").transform;
			// a toggle made in the editor carries its background Image (target graphic) and its checkmark (graphic) on child objects,
			// side by side, as UGUIToggle shows the one and hides the other
			if (c is UI.Toggle toggle && toggle.targetGraphic == null)
			{
				toggle.targetGraphic = (UI.Graphic)AddFilled(Child(go, "Background"), typeof(UI.Image), depth);
				toggle.graphic = (UI.Graphic)AddFilled(Child(go, "Checkmark"), typeof(UI.Image), depth);
			}
			// a button made in the editor carries an Image as its target graphic
			if (c is UI.Selectable s && s.targetGraphic == null)
				s.targetGraphic = (UI.Graphic)(go.GetComponent(typeof(UI.Graphic)) ?? AddFilled(go, typeof(UI.Image), depth));
			return c;
		}

		// A blank non-component asset (Sprite, Texture2D, Material, AudioClip, ScriptableObject, ...).
		internal static Object Asset(Type type, string name)
		{
			if (type == null || type.IsAbstract || type == typeof(Object)) return null;
			Object o;
			if (typeof(ScriptableObject).IsAssignableFrom(type)) { o = ScriptableObject.CreateInstance(type); FillPlainClasses(o); }
			else
			{
				try { o = (Object)Activator.CreateInstance(type, true); }
				catch (MissingMethodException) { return null; }
			}
			o.name = name;
			return o;
		}

		// A serialized field of a [Serializable] plain class is never null in a Unity asset: Unity's serializer makes it.
		static void FillPlainClasses(object target)
		{
			foreach (FieldInfo f in SerializedFields(target.GetType()))
				if (f.GetValue(target) == null && IsSerializableClass(f.FieldType)) f.SetValue(target, Activator.CreateInstance(f.FieldType, true));
		}

		internal static FieldInfo[] SerializedFields(Type type)
		{
			if (s_Fields.TryGetValue(type, out FieldInfo[] r)) return r;
			List<FieldInfo> l = new List<FieldInfo>();
			for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component) && t != typeof(Object) && t != typeof(ScriptableObject) && t != typeof(object); t = t.BaseType)
			{
				bool stub = t.Assembly == typeof(Object).Assembly;
				foreach (FieldInfo f in t.GetFields(InstanceFields))
				{
					if (f.IsInitOnly || f.IsLiteral || f.IsDefined(typeof(NonSerializedAttribute), false)) continue;
					if (typeof(Delegate).IsAssignableFrom(f.FieldType)) continue;
					if (stub || f.IsPublic || f.IsDefined(typeof(SerializeField), false)) l.Add(f);
				}
			}
			r = l.ToArray();
			s_Fields[type] = r;
			return r;
		}

		static bool IsSerializableClass(Type t)
		{
			if (t.IsAbstract || t.IsInterface || t.IsArray || t.IsGenericType || t == typeof(string)) return false;
			if (typeof(Object).IsAssignableFrom(t)) return false;
			return t.IsDefined(typeof(SerializableAttribute), false) && t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null;
		}

		// Fills the null serialized fields of a placeholder component as a wired prefab would have them.
		static void FillSerialized(object target, GameObject owner, int depth)
		{
			if (target is Component && target.GetType().Assembly == typeof(Object).Assembly && !(target is MonoBehaviour)) return;
			foreach (FieldInfo f in SerializedFields(target.GetType()))
			{
				if (f.DeclaringType.Assembly == typeof(Object).Assembly) continue;
				object cur = f.GetValue(target);
				Type ft = f.FieldType;
				// a serialized list the class starts empty holds, in its prefab, the elements the host says it has (as an array)
				if (cur is IList startedList && startedList.Count == 0 && ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>)
					&& s_ArrayLengths.TryGetValue(f.DeclaringType.Name + "." + f.Name, out int listLength))
				{
					for (int i = 0; i < listLength; i++) startedList.Add(MakeValue(ft.GetGenericArguments()[0], f.Name + i, owner, depth));
					continue;
				}
				if (cur != null && !(cur is Object uo && Object.IsNull(uo))) continue;
				if (s_Parts.Count > 0 && s_PartPrefabs.TryGetValue(s_Parts[s_Parts.Count - 1] + "." + f.Name, out string prefabName))
				{
					GameObject prefab = Prefab(prefabName, null);
					object pv = ft == typeof(GameObject) ? prefab : typeof(Transform).IsAssignableFrom(ft) ? (object)prefab.transform : prefab.GetComponent(ft);
					if (pv != null) { f.SetValue(target, pv); continue; }
				}
				Type made = null;	// an array's elements: the subclass the editor wired into each
				if (s_FieldComponents.TryGetValue(target.GetType().Name + "." + f.Name, out string wired))
				{
					Type w = ComponentTypeByName(wired);
					if (w != null && ft.IsAssignableFrom(w)) ft = w;
					else if (w != null && ft.IsArray && ft.GetElementType().IsAssignableFrom(w)) made = w;
				}
				s_Parts.Add(target.GetType().Name + "." + f.Name);
				object v;
				try
				{
					bool list = ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>);
					v = (ft.IsArray || list) && s_ArrayLengths.TryGetValue(f.DeclaringType.Name + "." + f.Name, out int length)
						? MakeArray(list ? ft.GetGenericArguments()[0] : ft.GetElementType(), f.Name, length, owner, depth, made)
						: MakeValue(ft, f.Name, owner, depth);
					if (list && v is Array items) v = Activator.CreateInstance(ft, items);
				}
				finally { s_Parts.RemoveAt(s_Parts.Count - 1); }
				if (v != null) f.SetValue(target, v);
			}
		}

		static Array MakeArray(Type et, string name, int length, GameObject owner, int depth, Type made = null)
		{
			Array a = Array.CreateInstance(et, length);
			for (int i = 0; i < length; i++) a.SetValue(MakeValue(made ?? et, name + i, owner, depth), i);
			return a;
		}

		static object MakeValue(Type ft, string name, GameObject owner, int depth)
		{
			if (ft == typeof(string)) return "";
			if (ft.IsArray) return Array.CreateInstance(ft.GetElementType(), 0);
			if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>)) return Activator.CreateInstance(ft);
			if (ft == typeof(GameObject)) return Child(owner, name).gameObject;
			if (typeof(Transform).IsAssignableFrom(ft))
			{
				GameObject ch = Child(owner, name);
				return ch.transform;
			}
			if (typeof(Component).IsAssignableFrom(ft))
			{
				Type concrete = ft.IsAbstract ? null : ft;
				if (concrete == null || s_Filling.Contains(concrete)) return null;
				// in a made prefab a wired part sits in a frame of its own, not straight under the component's object
				// (code hides a part's frame through transform.parent, which must not hide the whole component)
				GameObject ch = Child(Child(owner, name + "Frame"), name);
				if (s_Parts.Count > 0 && s_PartChildren.TryGetValue(s_Parts[s_Parts.Count - 1], out string[] children))
				{
					for (int i = 0; i < children.Length; i++)
					{
						Type ct = ComponentTypeByName(children[i]);
						if (ct != null) AddFilled(Child(ch, children[i] + i), ct, depth + 1);
					}
				}
				Component made = AddFilled(ch, concrete, depth + 1);
				return made;
			}
			if (typeof(Object).IsAssignableFrom(ft)) return Asset(ft, name);
			if (IsSerializableClass(ft) && !s_Filling.Contains(ft))
			{
				object o = Activator.CreateInstance(ft, true);
				s_Filling.Add(ft);
				try { FillSerialized(o, owner, depth + 1); }
				finally { s_Filling.Remove(ft); }
				return o;
			}
			return null;
		}

		static GameObject Child(GameObject owner, string name)
		{
			GameObject ch = new GameObject(name, true, true);
			ch.m_Transform.m_Parent = owner.m_Transform;
			owner.m_Transform.m_Children.Add(ch.m_Transform);
			return ch;
		}

		// ---- Instantiate ----
		internal static Object Clone(Object original, Transform parent, bool worldSpace, Vector3? position, Quaternion? rotation, string cloneName = null)
		{
			if (Object.IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject srcGo = original as GameObject;
			Component srcComp = original as Component;
			if (srcGo == null && srcComp != null) srcGo = srcComp.gameObject;
			if (srcGo == null)
			{
				Object copy = (Object)typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(original, null);
				copy.Renew();
				copy.name = original.name + "(Clone)";
				return copy;
			}

			Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
			List<KeyValuePair<Component, Component>> pairs = new List<KeyValuePair<Component, Component>>();
			PlayerLoop.BeginDefer();
			GameObject root;
			try
			{
				root = CloneTree(srcGo.m_Transform, null, map, pairs);
				root.name = cloneName ?? srcGo.name + "(Clone)";
				foreach (var p in pairs) CopyFields(p.Key, p.Value, map, 0);
				if (parent != null)
				{
					Transform rt = root.m_Transform;
					rt.m_Parent = parent;
					parent.m_Children.Add(rt);
					if (!worldSpace || position.HasValue)
					{
						// local values as on the original
					}
					else
					{
						// keep the original's world placement
						rt.position = srcGo.m_Transform.position;
						rt.rotation = srcGo.m_Transform.rotation;
					}
				}
				if (position.HasValue) root.m_Transform.position = position.Value;
				if (rotation.HasValue) root.m_Transform.rotation = rotation.Value;
				foreach (var p in pairs)
					if (p.Value is MonoBehaviour) PlayerLoop.ComponentAdded(p.Value);
			}
			finally { PlayerLoop.EndDefer(); }
			if (srcComp != null) return (Object)map[srcComp];
			return root;
		}

		static GameObject CloneTree(Transform src, Transform parent, Dictionary<object, object> map, List<KeyValuePair<Component, Component>> pairs)
		{
			GameObject s = src.m_GameObject;
			GameObject g = new GameObject(s.name, false, src is RectTransform);
			g.m_ActiveSelf = s.m_ActiveSelf;
			g.layer = s.layer;
			g.tag = s.tag;
			map[s] = g;
			Transform t = g.m_Transform;
			map[src] = t;
			if (src is RectTransform srt && t is RectTransform drt)
			{
				drt.anchorMin = srt.anchorMin; drt.anchorMax = srt.anchorMax; drt.pivot = srt.pivot; drt.sizeDelta = srt.sizeDelta;
				drt.anchoredPosition3D = srt.anchoredPosition3D;
			}
			else t.m_LocalPosition = src.m_LocalPosition;
			t.m_LocalRotation = src.m_LocalRotation;
			t.m_LocalScale = src.m_LocalScale;
			if (parent != null) { t.m_Parent = parent; parent.m_Children.Add(t); }
			foreach (Component c in s.m_Components)
			{
				if (c is Transform || Object.IsNull(c)) continue;
				Component n = Component.Create(c.GetType(), g);
				g.m_Components.Add(n);
				map[c] = n;
				pairs.Add(new KeyValuePair<Component, Component>(c, n));
			}
			foreach (Transform ch in src.m_Children.ToArray()) CloneTree(ch, t, map, pairs);
			return g;
		}

		static void CopyFields(object src, object dst, Dictionary<object, object> map, int depth)
		{
			if (src is Behaviour sb && dst is Behaviour db) db.m_Enabled = sb.m_Enabled;
			foreach (FieldInfo f in SerializedFields(src.GetType()))
			{
				object v = f.GetValue(src);
				if (TryCopyValue(v, f.FieldType, map, depth, f.DeclaringType.Assembly == typeof(Object).Assembly, out object nv)) f.SetValue(dst, nv);
			}
		}

		static bool TryCopyValue(object v, Type declared, Dictionary<object, object> map, int depth, bool stubField, out object result)
		{
			result = v;
			if (v == null) return true;
			Type t = v.GetType();
			if (t.IsPrimitive || t.IsEnum || v is string || t.IsValueType) return true;
			if (v is Object uo)
			{
				result = map.TryGetValue(uo, out object m) ? m : uo;
				return true;
			}
			if (v is Delegate) return false;
			if (depth > 7) return false;
			if (t.IsArray)
			{
				Array a = (Array)v;
				Array n = Array.CreateInstance(t.GetElementType(), a.Length);
				for (int i = 0; i < a.Length; i++)
					if (TryCopyValue(a.GetValue(i), t.GetElementType(), map, depth + 1, stubField, out object e)) n.SetValue(e, i);
				result = n;
				return true;
			}
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
			{
				IList l = (IList)v;
				IList n = (IList)Activator.CreateInstance(t);
				Type et = t.GetGenericArguments()[0];
				foreach (object x in l)
					n.Add(TryCopyValue(x, et, map, depth + 1, stubField, out object e) ? e : null);
				result = n;
				return true;
			}
			if (t.Assembly == typeof(Object).Assembly)
			{
				// stand-in helper objects (e.g. UnityEvent): a fresh one, as runtime listeners are not copied (persistent ones are)
				try { result = Activator.CreateInstance(t, true); } catch (MissingMethodException) { return false; }
				if (v is Events.UnityEventBase ev) ((Events.UnityEventBase)result).CopyPersistentCalls(ev, o => map.TryGetValue(o, out object m) ? (Object)m : o);
				return true;
			}
			if (IsSerializableClass(t))
			{
				object n = Activator.CreateInstance(t, true);
				CopyFields(v, n, map, depth + 1);
				result = n;
				return true;
			}
			return stubField ? false : false;
		}
	}

	internal static class Instantiation
	{
		internal static Object Clone(Object original, Transform parent, bool worldSpace, Vector3? position, Quaternion? rotation)
		{
			return Placeholders.Clone(original, parent, worldSpace, position, rotation);
		}
	}
}
