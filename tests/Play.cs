using UnityEngine;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Drives the host as the README's start command does: a preferences file, then commands.</summary>
public abstract class Play : IDisposable {
	/// <summary>A player who has seen the explanations, in English.</summary>
	protected static readonly string[] Returning = { "int\tFirst Time\t1", "string\tLanguage\tEnglish", "int\tTips\t5", "int\tSound\t1" };
	readonly string prefs = Path.GetTempFileName();
	protected readonly StringWriter Output = new StringWriter();

	public void Dispose() {
		File.Delete(prefs);
	}

	/// <summary>Starts the game on a preferences file of "int|string TAB key TAB value" lines.</summary>
	protected void Start(params string[] lines) {
		File.WriteAllLines(prefs, lines);
		Host.Begin(Output, prefs);
	}

	protected static void Do(params string[] commands) {
		foreach (var command in commands)
			Host.Do(command);
	}

	protected string Prefs => File.ReadAllText(prefs);

	protected static T Script<T>(string name) where T : Component {
		return (T)GameObject.Find(name).GetComponent(typeof(T));
	}

	protected static string Text(string name) {
		return ((TextMesh)GameObject.Find(name).GetComponentInChildren(typeof(TextMesh))).text;
	}

	protected static string SpriteOf(string name) {
		return Script<SpriteRenderer>(name).sprite?.name;
	}

	protected static float Scale(string name) {
		return GameObject.Find(name).transform.localScale.x;
	}
}
