// The game's scenes, built in code as the engine would load them (see ../shared/GAME.md): the
// objects that the scripts look up, with their field values. Art is a placeholder with a name.
using UnityEngine;

static class Scenes {
	/// <summary>Each level's builder, by name; host/ adds "Main Camera" first.</summary>
	public static readonly Dictionary<string, Action> Levels = new Dictionary<string, Action> {
		["Title"] = () => {
			new GameObject("CameraResolution").AddComponent<CameraResolution>();
			var prompt = Prefab(new GameObject("Press To Play", "PTP"));
			prompt.AddComponent<TextMesh>();
			prompt.AddComponent<PressToPlay>();
			var sound = new GameObject("Sound");
			sound.AddComponent<DontDestroySound>().PressToPlay = prompt;
			var music = sound.AddComponent<AudioSource>();
			music.clip = new AudioClip { name = "Music" };
			// The engine plays a source on load.
			music.Play();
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
	};

	static Sprite Sprite(string name) {
		return new Sprite { name = name };
	}

	/// <summary>Takes an object and its children out of the scene, to be instantiated.</summary>
	static GameObject Prefab(GameObject prefab) {
		GameObject.Scene.RemoveAll(prefab.Tree().Contains);
		return prefab;
	}
}
