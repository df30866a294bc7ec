// The game's scenes, built in code as the engine would load them (see ../shared/GAME.md): the
// objects that the scripts look up, with their field values. Art is a placeholder with a name.
using UnityEngine;

/// <summary>
/// Host.Load looks a level up here by name, drops every object not kept, adds a "Main Camera"
/// object, then runs the builder. Because each GameObject joins GameObject.Scene as it is
/// constructed, the build order is the order that Find, FindGameObjectsWithTag and the printed
/// scene follow.
/// </summary>
static class Scenes {
	/// <summary>Each level's builder, by name; host/ adds "Main Camera" first.</summary>
	public static readonly Dictionary<string, Action> Levels = new Dictionary<string, Action> {
		["Title"] = () => {
			new GameObject("CameraResolution").AddComponent<CameraResolution>();
			// Taken out of the scene at once, so the prompt exists only through the
			// DontDestroySound field below; the tests later find its copy as "Press To
			// Play(Clone)".
			var prompt = Prefab(new GameObject("Press To Play", "PTP"));
			prompt.AddComponent<TextMesh>();
			prompt.AddComponent<PressToPlay>();
			var sound = new GameObject("Sound");
			// The menu tests still read this object's AudioSource by the name "Sound" after Menu
			// has loaded.
			sound.AddComponent<DontDestroySound>().PressToPlay = prompt;
			var music = sound.AddComponent<AudioSource>();
			music.clip = new AudioClip { name = "Music" };
			// The engine plays a source on load.
			music.Play();
			// Each button is named after its language, which is the name a "click English" command
			// finds.
			foreach (var language in new[] { "French", "English" })
				new GameObject(language).AddComponent<LanguageController>().Language = language;
		},
		["FirstTime"] = () => {
			var explanations = new GameObject("Explications");
			var script = explanations.AddComponent<Explications>();
			script.SprFr = Sprite("Explications Fr");
			script.SprEng = Sprite("Explications Eng");
			script.Render = explanations.AddComponent<SpriteRenderer>();
		},
		["Menu"] = () => {
			var difficulty = new GameObject("Difficulty");
			// Tests expect "DIFFICULTY" here for an English player, so the text is rewritten at
			// run time.
			difficulty.AddComponent<TextMesh>().text = "DIFFICULTÉ";
			var controller = difficulty.AddComponent<DifficultyController>();
			var labels = new GameObject[3];
			// One colour per difficulty 0, 1 and 2, in that order; the menu tests expect a size
			// button's text to take the colour of the current difficulty's label.
			var colours = new[] { new Color(0.2F, 0.7F, 0.2F), new Color(0.95F, 0.6F, 0.1F), new Color(0.85F, 0.1F, 0.1F) };
			for (var i = 0; i < 3; i++) {
				// Labels are named "1" to "3", but their Difficulty is 0 to 2, so clicking "3"
				// picks difficulty 2.
				labels[i] = new GameObject((i + 1).ToString());
				var label = labels[i].AddComponent<TextMesh>();
				label.text = labels[i].name;
				label.color = colours[i];
				var pressed = labels[i].AddComponent<DifficultyPressed>();
				pressed.Difficulty = i;
				pressed.DiffController = difficulty;
			}
			controller.Easy = labels[0];
			controller.Hard = labels[1];
			controller.TooHard = labels[2];
			for (var i = 1; i <= 3; i++) {
				var button = new GameObject("Menu Button" + i);
				button.AddComponent<SpriteRenderer>();
				var script = button.AddComponent<MenuButton>();
				// Gives 3, 5 and 7 for buttons 1 to 3; the tests expect Menu Button2 to lead to
				// "Magic 5x5".
				script.NextSceneDim = 2 * i + 1;
				script.SprP = Sprite("Pressed");
				script.SprU = Sprite("Unpressed");
				// The button has no TextMesh of its own, so a label lookup through
				// GetComponentInChildren reaches this child's.
				Text(button);
			}
			var sound = new GameObject("Sound Button");
			sound.AddComponent<SpriteRenderer>();
			var toggle = sound.AddComponent<SoundController>();
			toggle.On = Sprite("Sound On");
			toggle.Off = Sprite("Sound Off");
			new GameObject("Scores Button").AddComponent<BackButton>().NextScene = "Scores";
			new GameObject("Leave").AddComponent<Leave>();
		},
		["Scores"] = () => {
			var header = new GameObject("Header");
			header.AddComponent<Displayer>().TM = header.AddComponent<TextMesh>();
			for (var i = 1; i <= 5; i++) {
				var score = new GameObject("Score " + i);
				score.AddComponent<TextMesh>();
				// Slots 1 to 5 match the stored keys S1 to S5 that the scores tests read.
				score.AddComponent<Scores>().i = i;
			}
			new GameObject("Back Button").AddComponent<BackButton>().NextScene = "Menu";
		},
		["Magic 3x3"] = () => Puzzle(3),
		["Magic 5x5"] = () => Puzzle(5),
		["Magic 7x7"] = () => Puzzle(7),
	};

	static void Puzzle(int n) {
		var creator = new GameObject("Creator");
		creator.AddComponent<MagicCreator>().Dim = n;
		var blocks = new List<BlockController>();
		// These three sprites are shared by every block of the grid.
		Sprite selected = Sprite("Selected"), unselected = Sprite("Unselected"), wrong = Sprite("False");
		for (var i = 1; i <= n * n; i++) {
			// The "Block" tag is what the puzzle tests search by; for n = 5 this makes Block 1 to
			// Block 25.
			var block = new GameObject("Block " + i, "Block");
			block.AddComponent<SpriteRenderer>().sprite = unselected;
			var script = block.AddComponent<BlockController>();
			script.Numero = i;
			script.Creator = creator;
			script.SprSelectionned = selected;
			script.SprUnSelectionned = unselected;
			script.SprFalse = wrong;
			blocks.Add(script);
			Text(block);
		}
		var keyboard = new GameObject("Keyboard");
		keyboard.AddComponent<KeyboardButton>();
		// Set after the loop because the keyboard object is created only once every block exists.
		blocks.ForEach(b => b.Keyboard = keyboard);
		new GameObject("Delete Button").AddComponent<DeleteButton>();
		// Text returns the parent, so TipsController goes on the button, not on its text child.
		Text(new GameObject("Tips Button", "Tips Button")).AddComponent<TipsController>();
		// Removed from the scene; the tests see its copy as "Cleared(Clone)".
		var banner = Prefab(new GameObject("Cleared"));
		banner.AddComponent<SpriteRenderer>();
		var cleared = banner.AddComponent<Cleared>();
		cleared.Fr = Sprite("Cleared Fr");
		cleared.Eng = Sprite("Cleared Eng");
		var valid = new GameObject("Valid Button");
		valid.AddComponent<SpriteRenderer>();
		valid.AddComponent<AudioSource>();
		var check = valid.AddComponent<ValidButton>();
		check.Dim = n;
		check.WinPrefab = banner;
		check.SprTrue = Sprite("Valid");
		check.Clip = new AudioClip { name = "Win" };
		Text(new GameObject("Timer")).AddComponent<TimerController>().Dim = n;
		new GameObject("Back Button").AddComponent<BackButton>().NextScene = "Menu";
	}

	static Sprite Sprite(string name) {
		// Each call makes a new sprite, so two sprites with one name are still distinct objects;
		// only the name is printed.
		return new Sprite { name = name };
	}

	/// <summary>Gives the object a child holding a TextMesh.</summary>
	static GameObject Text(GameObject parent) {
		new GameObject("Text", "Untagged", parent).AddComponent<TextMesh>();
		return parent;
	}

	/// <summary>Takes an object and its children out of the scene, to be instantiated.</summary>
	static GameObject Prefab(GameObject prefab) {
		// Tree yields the object and the children it has at this moment, so a child added
		// afterwards would stay in the scene; components added later still reach the prefab.
		GameObject.Scene.RemoveAll(prefab.Tree().Contains);
		return prefab;
	}
}
