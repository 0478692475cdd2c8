using System.Linq;
using UnityEngine;
using Xunit;

// The scripts share static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from an empty scene, the game's start values and no saved prefs.</summary>
public abstract class Game
{
	protected static readonly AudioClip clip = new AudioClip { name = "clip" };

	protected Game()
	{
		Engine.Reset();
		Scene.made.Clear();
		PlayerPrefs.DeleteAll();
		foreach (var type in typeof(PONMenu).Assembly.GetTypes()) type.TypeInitializer?.Invoke(null, null);
	}

	protected static void Step(int frames = 1) => Engine.Frames(frames);
	protected static T Add<T>(string name, float x = 0, float y = 0, float z = 0) where T : Component, new() => Scene.Add<T>(name, x, y, z);
	protected static string[] Played(GameObject g) => g.GetComponent<AudioSource>().played.Select(p => p.clip.name).ToArray();
	protected static bool Gone(GameObject g) => !g.activeInHierarchy;

	/// <summary>The runner's Kid with its clips and its pelvis collider.</summary>
	protected static GameObject Kid(float z = 0)
	{
		var kid = Scene.Obj("Kid", 0, 0, z);
		foreach (var name in new[] { "N-Run", "Down", "Attack" }) kid.AddComponent<Animation>().AddClip(name, 1);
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
}
