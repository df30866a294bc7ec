using UnityEngine;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Drives the host as the README's start command does: a preferences file, then commands.</summary>
public abstract class Play : IDisposable {
	/// <summary>A player who has seen the explanations, in English.</summary>
	protected static readonly string[] Returning = { "int\tFirst Time\t1", "string\tLanguage\tEnglish", "int\tTips\t5", "int\tSound\t1" };
	protected readonly string PrefsFile = Path.GetTempFileName();
	protected readonly StringWriter Output = new StringWriter();

	public void Dispose() {
		File.Delete(PrefsFile);
	}

	/// <summary>Starts the game on a preferences file of "int|string TAB key TAB value" lines.</summary>
	protected void Start(params string[] lines) {
		File.WriteAllLines(PrefsFile, lines);
		Host.Begin(Output, PrefsFile);
	}

	protected static void Do(params string[] commands) {
		foreach (var command in commands)
			Host.Do(command);
	}

	protected string Prefs => File.ReadAllText(PrefsFile);

	protected static T Script<T>(string name) where T : Component {
		return (T)GameObject.Find(name).GetComponent(typeof(T));
	}

	/// <summary>Starts as the returning player, with these preferences too (a later line wins), and
	/// goes to the menu.</summary>
	protected void ToMenu(params string[] lines) {
		Start(Returning.Concat(lines).ToArray());
		Do("wait 2.1", "click Press To Play(Clone)");
	}

	protected static TextMesh Label(string name) {
		return (TextMesh)GameObject.Find(name).GetComponentInChildren(typeof(TextMesh));
	}

	protected static string SpriteOf(string name) {
		return Script<SpriteRenderer>(name).sprite?.name;
	}

	protected static float Scale(string name) {
		return GameObject.Find(name).transform.localScale.x;
	}
}
