using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The scripts share static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from an empty scene, the game's start values and no saved prefs.</summary>
public abstract class Game
{
	/// <summary>The game's static values as they stand before any test runs.</summary>
	static readonly (FieldInfo, object)[] start = typeof(PONMenu).Assembly.GetTypes()
		.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
		.Where(f => !f.IsLiteral).Select(f => (f, f.GetValue(null))).ToArray();
	protected static readonly AudioClip clip = new AudioClip { name = "clip" };

	protected Game()
	{
		Engine.Reset();
		Scene.made.Clear();
		PlayerPrefs.DeleteAll();
		foreach (var (field, value) in start) field.SetValue(null, value);
	}

	protected static void Step(int frames = 1) => Engine.Frames(frames);
	protected static T Add<T>(string name, float x = 0, float y = 0, float z = 0) where T : Component, new() => Scene.Add<T>(name, x, y, z);
	protected static string[] Played(GameObject g) => g.GetComponent<AudioSource>().played.Select(p => p.clip.name).ToArray();
	protected static bool Gone(GameObject g) => !g.activeInHierarchy;
	protected static GameObject Named(string name) => Scene.made.Last(g => g.name == name);
	protected static string Text(string name) => Named(name).GetComponent<TextMesh>()?.text ?? Named(name).GetComponent<GUIText>().text;

	/// <summary>Carries the runner so that its pelvis stands on the object, then runs a frame.</summary>
	protected static void Run(GameObject kid, GameObject onto)
	{
		kid.transform.position = new Vector3(0, 0, onto.transform.position.z);
		Step();
	}

	/// <summary>The runner's Kid with its clips and its pelvis collider.</summary>
	protected static GameObject Kid(float z = 0)
	{
		var kid = Scene.Obj("Kid", 0, 0, z);
		var clips = kid.AddComponent<Animation>();
		foreach (var name in new[] { "N-Run", "Down", "Attack" }) clips.AddClip(name, 1);
		Scene.Obj("Bip01 Pelvis", 0, 1, z, kid).AddComponent<BoxCollider>();
		return kid;
	}

	/// <summary>Wires a script as the scene would: sounds get a clip, halos and gauge their own object, the rest the target.</summary>
	protected static T Wire<T>(T script, GameObject target) where T : MonoBehaviour
	{
		foreach (var f in typeof(T).GetFields())
			if (f.FieldType == typeof(AudioClip)) f.SetValue(script, clip);
			else if (f.FieldType == typeof(GameObject)) f.SetValue(script, target);
			else if (f.FieldType == typeof(Transform)) f.SetValue(script, f.Name is "halos" or "gauge" ? Scene.Obj(f.Name, 0, 0, 0).transform : target.transform);
		return script;
	}

	/// <summary>An obstacle, enemy or spawned object on the track at z: collider, sound, clips, and the script wired to the target.</summary>
	protected static GameObject Make<T>(string name, GameObject target, float z = 0) where T : MonoBehaviour, new()
	{
		var g = Scene.Solid(name, 0, 1, z);
		g.AddComponent<Animation>();
		Wire(g.AddComponent<T>(), target);
		return g;
	}
}
