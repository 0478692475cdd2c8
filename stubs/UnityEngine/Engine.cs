// Stand-in for the Unity engine, not the engine itself: the scene's objects, their components and the
// frame loop, so that the game's scripts run as the engine runs them. The host (a test or the example)
// builds the objects, sets their fields, feeds input and calls Engine.Frame().
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Quaternion = System.Numerics.Quaternion;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		/// <summary>Removes the object at the end of the frame, or once t more game seconds have passed.</summary>
		public static void Destroy(Object obj, float t = 0) => Engine.destroys.Add((obj, Time.time + t));
		public static void DestroyObject(Object obj, float t = 0) => Destroy(obj, t);
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		public bool active = true;
		internal bool destroyed;
		internal readonly List<Component> components = new List<Component>();
		public readonly Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public bool activeInHierarchy => active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		/// <summary>Awake follows at the start of the next frame, as on a scene load, once the host has set the fields.</summary>
		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
		public T[] GetComponentsInChildren<T>() where T : Component =>
			Tree().Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<T>()).ToArray();
		IEnumerable<GameObject> Tree() => transform.children.SelectMany(c => c.gameObject.Tree()).Prepend(this);

		public GameObject gameObject => this;
		public static GameObject Find(string name) => Engine.objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy);

		public Animation animation => GetComponent<Animation>();
		public Renderer renderer => GetComponent<Renderer>();
		public GUITexture guiTexture => GetComponent<GUITexture>();
		public GUIElement guiElement => GetComponent<GUIElement>();
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		/// <summary>The old shortcut for the GameObject's own active flag.</summary>
		public bool active { get => gameObject.active; set => gameObject.active = value; }
		public Animation animation => gameObject.animation;
		public AudioSource audio => GetComponent<AudioSource>();
		public Renderer renderer => gameObject.renderer;
		public Collider collider => GetComponent<Collider>();
		public GUITexture guiTexture => gameObject.guiTexture;
		public GUIElement guiElement => gameObject.guiElement;
		public GUIText guiText => GetComponent<GUIText>();
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public void StartCoroutine(IEnumerator routine) => Engine.Run(this, routine);
		public void StartCoroutine(string methodName) => StartCoroutine((IEnumerator)Send(methodName));

		/// <summary>Calls a message by name, public or not, as the engine finds it; an exception is logged, as the engine does.</summary>
		internal object Send(string message, params object[] args)
		{
			try
			{
				return GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
					?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
			}
			catch (Exception e)
			{
				Console.Error.WriteLine(e);
				return null;
			}
		}
	}

	public class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Quaternion localRotation = Quaternion.Identity;

		/// <summary>Setting the parent keeps the world position and rotation, as the engine does.</summary>
		public Transform parent
		{
			get => parentTransform;
			set
			{
				var p = position;
				var r = rotation;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
				rotation = r;
				position = p;
			}
		}

		public Vector3 lossyScale => parent == null ? localScale : Vector3.Scale(parent.lossyScale, localScale);
		public Quaternion rotation
		{
			get => parent == null ? localRotation : parent.rotation * localRotation;
			set => localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value;
		}
		public Vector3 position
		{
			get => parent == null ? localPosition : parent.position + Engine.Turn(parent.rotation, Vector3.Scale(parent.lossyScale, localPosition));
			set
			{
				if (parent == null) { localPosition = value; return; }
				var v = Engine.Turn(Quaternion.Inverse(parent.rotation), value - parent.position);
				var s = parent.lossyScale;
				localPosition = new Vector3(v.x / s.x, v.y / s.y, v.z / s.z);
			}
		}

		public void Translate(Vector3 translation) => position += Engine.Turn(rotation, translation);
		public void Rotate(float xAngle, float yAngle, float zAngle) =>
			localRotation *= Quaternion.CreateFromYawPitchRoll(yAngle * Engine.Deg, xAngle * Engine.Deg, zAngle * Engine.Deg);

		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			var q = Quaternion.CreateFromAxisAngle(System.Numerics.Vector3.Normalize(axis), angle * Engine.Deg);
			position = point + Engine.Turn(q, position - point);
			rotation = q * rotation;
		}

		/// <summary>Turns the forward axis (z) to the point, keeping up (y) as near the world's up as it can.</summary>
		public void LookAt(Vector3 worldPosition)
		{
			var f = System.Numerics.Vector3.Normalize(worldPosition - position);
			var r = System.Numerics.Vector3.Normalize(System.Numerics.Vector3.Cross(Vector3.up, f));
			var u = System.Numerics.Vector3.Cross(f, r);
			rotation = Quaternion.CreateFromRotationMatrix(new System.Numerics.Matrix4x4(r.X, r.Y, r.Z, 0, u.X, u.Y, u.Z, 0, f.X, f.Y, f.Z, 0, 0, 0, 0, 1));
		}

		public Transform Find(string name) => children.FirstOrDefault(c => c.name == name);
		public Transform FindChild(string name) => Find(name);
	}

	public static class Time
	{
		public static float time, deltaTime, timeScale = 1;
		public static int frameCount;
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	/// <summary>The host's side of the stand-in: the scene and the frame loop.</summary>
	public static class Engine
	{
		internal const float Deg = MathF.PI / 180;
		/// <summary>Game seconds of one frame at a timeScale of 1.</summary>
		public static float step = 1f / 60;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<(Object obj, float time)> destroys = new List<(Object, float)>();
		static readonly List<Routine> routines = new List<Routine>();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public int frame;
			public float wake;
		}

		internal static Vector3 Turn(Quaternion q, Vector3 v) => System.Numerics.Vector3.Transform(v, q);

		/// <summary>Empties the scene and puts time, input and the application's records back, as a new scene would.</summary>
		public static void Reset()
		{
			objects.Clear();
			destroys.Clear();
			routines.Clear();
			touching.Clear();
			Time.time = Time.deltaTime = Time.frameCount = 0;
			Time.timeScale = 1;
			Input.EndFrame();
			Input.held.Clear();
			Input.mousePosition = default;
			Application.Reset();
		}

		/// <summary>One frame in the engine's order: Awake, Start, Update, coroutines, OnGUI, physics, animation, destroys.</summary>
		public static void Frame()
		{
			Time.deltaTime = step * Time.timeScale;
			Time.time += Time.deltaTime;
			Time.frameCount++;
			Each(b => !b.awoken, b => { b.awoken = true; b.Send("Awake"); });
			Each(b => !b.started, b =>
			{
				b.started = true;
				if (b.Send("Start") is IEnumerator routine) b.StartCoroutine(routine);
			});
			Each(b => b.started, b => b.Send("Update"));
			foreach (var r in routines.ToList())
				if (!r.owner.gameObject.activeInHierarchy || !r.owner.gameObject.components.Contains(r.owner)) routines.Remove(r);
				else if (Time.frameCount >= r.frame && Time.time >= r.wake && !Step(r)) routines.Remove(r);
			Each(b => b.started, b => b.Send("OnGUI"));
			Contacts();
			foreach (var a in Live<Animation>()) a.Advance(Time.deltaTime);
			foreach (var d in destroys.Where(d => d.time <= Time.time).ToList())
			{
				destroys.Remove(d);
				if (d.obj is GameObject g) Remove(g);
				else if (d.obj is Component c) c.gameObject.components.Remove(c);
			}
			Input.EndFrame();
		}

		public static void Frames(int count)
		{
			for (int i = 0; i < count; i++) Frame();
		}

		internal static IEnumerable<T> Live<T>() where T : Behaviour =>
			objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<T>()).Where(c => c.enabled).ToList();

		/// <summary>Each message goes only to a behaviour whose object is still active when its turn comes.</summary>
		static void Each(Func<MonoBehaviour, bool> when, Action<MonoBehaviour> send)
		{
			foreach (var b in Live<MonoBehaviour>())
				if (b.gameObject.activeInHierarchy && when(b)) send(b);
		}

		internal static void Run(MonoBehaviour owner, IEnumerator body)
		{
			var r = new Routine { owner = owner, body = body };
			if (Step(r)) routines.Add(r);
		}

		/// <summary>Runs a coroutine to its next yield: null waits a frame, WaitForSeconds game seconds.</summary>
		static bool Step(Routine r)
		{
			try
			{
				if (!r.body.MoveNext()) return false;
			}
			catch (Exception e)
			{
				Console.Error.WriteLine(e);
				return false;
			}
			r.frame = Time.frameCount + 1;
			r.wake = r.body.Current is WaitForSeconds w ? Time.time + w.seconds : 0;
			return true;
		}

		/// <summary>Colliders that start to overlap send OnTriggerEnter, if either is a trigger, else OnCollisionEnter, to both sides.</summary>
		static void Contacts()
		{
			var colliders = Live<Collider>().ToList();
			var now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++)
					if (colliders[i].gameObject != colliders[j].gameObject && colliders[i].Overlaps(colliders[j]))
						now.Add((colliders[i], colliders[j]));
			var entered = now.Where(p => !touching.Contains(p) && !touching.Contains((p.Item2, p.Item1))).ToList();
			touching = now;
			foreach (var (a, b) in entered)
			{
				Contact(a, b);
				Contact(b, a);
			}
		}

		static void Contact(Collider self, Collider other)
		{
			foreach (var b in self.gameObject.components.OfType<MonoBehaviour>().ToList())
				if (self.isTrigger || other.isTrigger) b.Send("OnTriggerEnter", other);
				else b.Send("OnCollisionEnter", new Collision(other.gameObject));
		}

		static void Remove(GameObject g)
		{
			foreach (var child in g.transform.children.ToList()) Remove(child.gameObject);
			g.destroyed = true;
			objects.Remove(g);
			g.transform.parent?.children.Remove(g.transform);
		}
	}
}
