// The start: does the engine's part for the scripts in src/. It builds each scene by name in code,
// runs frames on simulated time, calls the scripts' Start, Update and OnMouseDown by name, and reads
// the commands "click NAME", "escape", "type TEXT" and "wait SECONDS" on standard input, printing
// the scene after each.
using System.Globalization;
using System.Reflection;
using UnityEngine;

public static class Host {
	const float Step = 0.02F;
	static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
	static int frame;
	static TextWriter output;

	/// <summary>Arguments: the preferences file (prefs.txt by default).</summary>
	public static void Main(string[] args) {
		Run(Console.In, Console.Out, args.Length > 0 ? args[0] : "prefs.txt");
	}

	public static void Run(TextReader input, TextWriter output, string prefs) {
		Begin(output, prefs);
		for (string line; !Application.quitting && (line = input.ReadLine()) != null;)
			Do(line);
	}

	/// <summary>Starts the game afresh at "Title" and runs its first frame.</summary>
	public static void Begin(TextWriter output, string prefs) {
		Host.output = output;
		GameObject.Scene.Clear();
		started.Clear();
		frame = 0;
		Application.quitting = false;
		Application.levelToLoad = "Title";
		PlayerPrefs.Load(prefs);
		Load();
		Advance(null);
		Print();
	}

	public static void Do(string command) {
		var words = command.Trim().Split(' ', 2);
		var argument = words.Length > 1 ? words[1] : System.String.Empty;
		switch (words[0]) {
			case "click":
				var clicked = GameObject.Find(argument);
				if (clicked == null)
					output.WriteLine("No object named " + argument);
				else
					Advance(() => clicked.components.OfType<MonoBehaviour>().ToList().ForEach(b => Send(b, "OnMouseDown")));
				break;
			case "escape":
				Advance(() => Input.keysDown.Add(KeyCode.Escape));
				break;
			case "type":
				if (TouchScreenKeyboard.current != null)
					TouchScreenKeyboard.current.text = argument;
				Advance(null);
				break;
			case "wait":
				for (var end = frame + (int)Math.Round(float.Parse(argument, CultureInfo.InvariantCulture) / Step); frame < end && !Application.quitting;)
					Advance(null);
				break;
			default:
				output.WriteLine("Commands: click NAME, escape, type TEXT, wait SECONDS");
				return;
		}
		Print();
	}

	/// <summary>Runs one frame and, if it loaded a level, the new level's first frame.</summary>
	static void Advance(Action input) {
		if (Frame(input))
			Frame(null);
	}

	static bool Frame(Action input) {
		Time.time = frame * Step;
		var behaviours = GameObject.Scene.SelectMany(g => g.components).OfType<MonoBehaviour>().ToList();
		foreach (var b in behaviours)
			if (started.Add(b))
				Send(b, "Start");
		input?.Invoke();
		foreach (var b in behaviours)
			Send(b, "Update");
		Input.keysDown.Clear();
		frame++;
		return Application.levelToLoad != null && Load();
	}

	static void Send(MonoBehaviour script, string message) {
		try {
			script.GetType().GetMethod(message, Type.EmptyTypes)?.Invoke(script, null);
		} catch (TargetInvocationException e) {
			output.WriteLine($"{e.InnerException.GetType().Name} in {script.GetType().Name}.{message}: {e.InnerException.Message}");
		}
	}

	/// <summary>Loads the level asked for: every object not kept goes, and the level is built.</summary>
	static bool Load() {
		var name = Application.levelToLoad;
		Application.levelToLoad = null;
		if (!Scenes.Levels.TryGetValue(name, out var build)) {
			output.WriteLine($"Level '{name}' couldn't be loaded");
			return false;
		}
		GameObject.Scene.RemoveAll(g => !g.kept);
		TouchScreenKeyboard.current = null;
		Application.loadedLevelName = name;
		new GameObject("Main Camera", "MainCamera").AddComponent<Camera>();
		build();
		return true;
	}

	static void Print() {
		output.WriteLine("== " + Application.loadedLevelName);
		foreach (var g in GameObject.Scene) {
			var parts = new List<string>();
			foreach (var c in g.components)
				switch (c) {
					case Transform t:
						parts.Add($"scale {F(t.localScale.x)} {F(t.localScale.y)}");
						break;
					case TextMesh t:
						parts.Add($"text \"{t.text}\" colour {F(t.color.r)} {F(t.color.g)} {F(t.color.b)} {F(t.color.a)}");
						break;
					case SpriteRenderer s:
						parts.Add("sprite " + s.sprite?.name);
						break;
					case AudioSource a:
						parts.Add((a.isPlaying ? "playing" : "stopped") + (a.mute ? " muted" : "") + ", last clip " + a.lastPlayed?.name);
						break;
					case Camera camera:
						parts.Add("aspect " + F(camera.aspect));
						break;
				}
			output.WriteLine(string.Join("/", Path(g)) + ": " + string.Join("; ", parts));
		}
		if (TouchScreenKeyboard.current != null)
			output.WriteLine($"keyboard: \"{TouchScreenKeyboard.current.text}\"");
	}

	static IEnumerable<string> Path(GameObject g) {
		return g.parent == null ? new[] { g.name } : Path(g.parent).Append(g.name);
	}

	static string F(float f) {
		return f.ToString("0.###", CultureInfo.InvariantCulture);
	}
}
