using UnityEngine;
using Xunit;

// The engine stand-in's state is static, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Base of every test: an empty scene and save, and the host's part: scene objects made in code,
/// frames, taps and contacts sent as the engine's messages.
/// </summary>
public class Scene
{
	public Scene()
	{
		Engine.Reset();
		PlayerPrefs.DeleteAll();
	}

	/// <summary>An object with the components that the scripts reach for, in the scene or as a prefab.</summary>
	public static GameObject Make(string name, string tag = null, bool prefab = false)
	{
		GameObject o = prefab ? Engine.Prefab(name) : new GameObject(name);
		o.tag = tag;
		o.AddComponent<AudioSource>();
		o.AddComponent<SpriteRenderer>();
		o.AddComponent<TextMesh>();
		o.AddComponent<GUIText>();
		o.AddComponent<Rigidbody2D>();
		o.AddComponent<Collider2D>();
		return o;
	}

	public static T Add<T>(string name = "object", string tag = null) where T : MonoBehaviour, new()
	{
		return Make(name, tag).AddComponent<T>();
	}

	public static void Run(float seconds, float step = 0.1f)
	{
		for (int i = 0; i < System.Math.Round(seconds / step); i++)
			Engine.Frame(step);
	}

	public static int Pref(string key) { return PlayerPrefs.GetInt(key); }
	public static int[] Prefs(params string[] keys) { return System.Array.ConvertAll(keys, Pref); }

	/// <summary>A save holding amount of each of the four resources.</summary>
	public static void SetResources(int amount)
	{
		foreach (string resource in new[] { "Cyber Ore", "Oil", "Energy", "Screw" })
			Set(resource, amount);
	}
	public static void Set(string key, int value) { PlayerPrefs.SetInt(key, value); }
	public static string Text(Component c) { return c.GetComponent<TextMesh>().text; }
	public static void Tap(Component c) { c.gameObject.SendMessage("OnMouseDown"); }
	public static void Trigger(Component c, GameObject other) { c.gameObject.SendMessage("OnTriggerEnter2D", other.collider2D); }
	public static void Collide(Component c, GameObject other) { c.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = other }); }
}
