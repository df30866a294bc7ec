/*
 * Checks the title and explanation screens from an empty or given preferences file: when the
 * prompt appears, language choice, first-launch routing and the camera's aspect.
 */
using UnityEngine;
using Xunit;

public class TitleTests : Play {
	[Fact]
	public void FirstLaunchSeedsThePreferencesAndShowsAPulsingPromptAfterTwoSeconds() {
		Start();
		Do("wait 1.9");
		// The prompt copy appears between 1.9 s and 2.2 s.
		Assert.Null(GameObject.Find("Press To Play(Clone)"));
		Do("wait 0.3");
		var scale = Scale("Press To Play(Clone)");
		Do("wait 0.5");
		Assert.NotEqual(scale, Scale("Press To Play(Clone)"));
		Assert.Equal("Appuyer pour Continuer", Label("Press To Play(Clone)").text);
		// An empty file is filled with these defaults.
		foreach (var pref in new[] { "Win 7x7\t0", "Time 5x5 2\t0", "First Time\t0", "Tips\t5", "Difficulty\t0", "Sound\t1" })
			Assert.Contains("int\t" + pref, Prefs);
	}

	[Fact]
	public void TheChosenLanguageIsFullSizeAndThePromptFollowsIt() {
		Start();
		Do("wait 2.5", "click English");
		Assert.Equal(1, Scale("English"));
		// The chosen language stays at scale 1 and the other shrinks to 0.6.
		Assert.Equal(0.6F, Scale("French"));
		Assert.Equal("Press To Continue", Label("Press To Play(Clone)").text);
	}

	[Fact]
	public void ContinueStoresTheLanguageAndShowsTheExplanationsOnlyOnAFirstLaunch() {
		Start();
		Do("wait 2.5", "click English", "click Press To Play(Clone)");
		Assert.Equal("FirstTime", Application.loadedLevelName);
		Assert.Contains("string\tLanguage\tEnglish", Prefs);
		ToMenu();
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void TheExplanationsShowTheLanguagesPictureAndATapMarksThemSeen() {
		Start();
		Do("wait 2.5", "click Press To Play(Clone)");
		Assert.Equal("Explications Fr", SpriteOf("Explications"));
		Do("click Explications");
		Assert.Contains("int\tFirst Time\t1", Prefs);
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void TheCameraKeepsItsAspectAcrossLoads() {
		Start();
		Assert.Equal(0.625F, Camera.main.aspect);
		Do("wait 2.5", "click Press To Play(Clone)");
		Assert.Equal("FirstTime", Application.loadedLevelName);
		// Host makes a new camera at each load, whose default aspect is 0.5625, yet 0.625 is
		// expected on both levels.
		Assert.Equal(0.625F, Camera.main.aspect);
	}
}
