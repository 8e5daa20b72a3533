// Stand-in for the Unity engine (not Unity itself): the object model the game's scripts run on.
// GameObjects with their components, MonoBehaviour messages and coroutines, driven by Engine.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Base of what the engine owns. A destroyed object compares equal to null, as in Unity.
	/// </summary>
	public class Object
	{
		public virtual string name { get; set; }
		internal bool destroyed;

		public static bool operator ==(Object a, Object b)
		{
			bool aNull = a is null || a.destroyed;
			bool bNull = b is null || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals(object other)
		{
			return other is Object o ? this == o : other == null && destroyed;
		}

		public override int GetHashCode()
		{
			return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this);
		}

		public override string ToString()
		{
			return name;
		}

		// Takes effect at the end of the frame.
		public static void Destroy(Object obj)
		{
			Engine.destroyQueue.Add(obj);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			(target as GameObject ?? ((Component)target).gameObject).keep = true;
		}

		// Components of the type on active objects of the scene.
		public static T[] FindObjectsOfType<T>()
		{
			return Engine.objects.Where(o => o.activeInHierarchy && !o.destroyed).SelectMany(o => o.components.OfType<T>()).ToArray();
		}

		public static T FindObjectOfType<T>()
		{
			return FindObjectsOfType<T>().FirstOrDefault();
		}

		// A copy of the object and its components at the given place.
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			return (T)(Object)((GameObject)(Object)original).Clone(position, rotation);
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool keep;
		internal bool prefab;

		public string tag { get; set; } = "Untagged";
		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; }
		public GameObject gameObject => this;

		// Active only while it and every parent are.
		internal bool activeInHierarchy => activeSelf && (transform.parent is null || transform.parent.gameObject.activeInHierarchy);

		public GameObject(string name = "New Game Object")
		{
			this.name = name;
			transform = Attach(new Transform());
			Engine.objects.Add(this);
		}

		public void SetActive(bool value)
		{
			if (activeSelf == value)
			{
				return;
			}
			activeSelf = value;
			// The object's children go with it.
			foreach (GameObject go in Engine.objects.Where(o => o.Under(this)).ToList())
			{
				if (value)
				{
					Engine.Awaken(go);
				}
				else
				{
					// Coroutines end with their object, as in Unity.
					foreach (MonoBehaviour behaviour in go.components.OfType<MonoBehaviour>())
					{
						behaviour.coroutines.Clear();
					}
				}
			}
		}

		internal bool Under(GameObject ancestor)
		{
			for (Transform t = transform; !(t is null); t = t.parent)
			{
				if (ReferenceEquals(t.gameObject, ancestor))
				{
					return true;
				}
			}
			return false;
		}

		public bool CompareTag(string tag)
		{
			return this.tag == tag;
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		// Awake runs at once on an active object (after the whole scene while one is being built).
		public T AddComponent<T>() where T : Component, new()
		{
			T component = Attach(new T());
			Engine.Awaken(this);
			return component;
		}

		public static GameObject FindWithTag(string tag)
		{
			return Engine.objects.FirstOrDefault(o => o.activeInHierarchy && !o.destroyed && o.tag == tag);
		}

		// Calls the method on each behaviour, with the value, or with none where it takes none.
		public void SendMessage(string methodName, object value = null)
		{
			if (!activeInHierarchy)
			{
				return;
			}
			foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList())
			{
				behaviour.Call(methodName, value);
			}
		}

		T Attach<T>(T component) where T : Component
		{
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		internal void Kill()
		{
			destroyed = true;
			foreach (Component component in components)
			{
				component.destroyed = true;
				(component as MonoBehaviour)?.coroutines.Clear();
			}
		}

		internal GameObject Clone(Vector3 position, Quaternion rotation)
		{
			GameObject copy = new GameObject(name + "(Clone)") { tag = tag, activeSelf = activeSelf };
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			// References to the original and its parts point to the copy and its parts.
			Dictionary<Object, Object> parts = new Dictionary<Object, Object> { [this] = copy, [transform] = copy.transform };
			foreach (Component component in components.Skip(1))
			{
				parts[component] = copy.Attach(component.Copy());
			}
			foreach (Component component in copy.components.Skip(1))
			{
				foreach (FieldInfo field in component.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
				{
					if (field.GetValue(component) is Object value && parts.TryGetValue(value, out Object part))
					{
						field.SetValue(component, part);
					}
				}
			}
			Engine.Awaken(copy);
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;

		public override string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public string tag
		{
			get { return gameObject.tag; }
			set { gameObject.tag = value; }
		}

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}

		public bool CompareTag(string tag)
		{
			return gameObject.CompareTag(tag);
		}

		internal virtual Component Copy()
		{
			return (Component)MemberwiseClone();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;
		internal bool started;
		internal List<Coroutine> coroutines = new List<Coroutine>();

		public Coroutine StartCoroutine(string methodName)
		{
			return StartCoroutine((IEnumerator)Engine.Method(GetType(), methodName).Invoke(this, null));
		}

		// Runs the routine to its first yield now; the engine resumes it each frame after Update.
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			if (!gameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the game object '" + gameObject.name + "' is inactive!");
				return null;
			}
			Coroutine coroutine = new Coroutine(routine);
			coroutines.Add(coroutine);
			coroutine.Step();
			return coroutine;
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}

		internal void Call(string methodName, object value = null)
		{
			MethodInfo method = Engine.Method(GetType(), methodName);
			if (method != null)
			{
				object[] arguments = method.GetParameters().Length == 0 ? null : new[] { value };
				method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, arguments, null);
			}
		}

		internal override Component Copy()
		{
			MonoBehaviour copy = (MonoBehaviour)base.Copy();
			copy.awoken = copy.started = false;
			copy.coroutines = new List<Coroutine>();
			return copy;
		}
	}

	public class YieldInstruction
	{
	}

	// Waits in game time, so it stands still while timeScale is 0; 0 seconds means the next frame.
	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public sealed class Coroutine : YieldInstruction
	{
		readonly IEnumerator routine;
		int resumeFrame;
		float resumeTime;
		internal bool done;

		internal Coroutine(IEnumerator routine)
		{
			this.routine = routine;
		}

		internal bool Ready => !done && Time.frameCount >= resumeFrame && Time.time >= resumeTime;

		internal void Step()
		{
			done = !routine.MoveNext();
			resumeFrame = Time.frameCount + 1;
			resumeTime = routine.Current is WaitForSeconds wait ? Time.time + wait.seconds : 0f;
		}
	}
}
