/*
 * Checks the menu and scores screens by starting a returning English player through ToMenu,
 * sending host commands, then reading labels, sprites, the loaded level and the preferences file.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Play {
	[Fact]
	public void ASizeButtonShowsItsBestTimeAndLoadsItsPuzzleAfterATap() {
		// 125 seconds should read 02:05, and difficulty 1 should borrow label "2"'s colour.
		ToMenu("int\tTime 5x5 1\t125", "int\tDifficulty\t1");
		Assert.Equal("     BEST TIME: 02:05", Label("Menu Button2").text);
		Assert.Equal(Label("2").color, Label("Menu Button2").color);
		Do("click Menu Button2");
		Assert.Equal("Pressed", SpriteOf("Menu Button2"));
		// Each 0.2 s wait is ten frames: the first one only releases the button, the second one
		// loads the puzzle.
		Do("wait 0.2");
		Assert.Equal("Unpressed", SpriteOf("Menu Button2"));
		Assert.Equal("Menu", Application.loadedLevelName);
		Do("wait 0.2");
		Assert.Equal("Magic 5x5", Application.loadedLevelName);
		ToMenu("string\tLanguage\tFrench");
		Assert.Equal("MEILLEUR TEMPS: 00:00", Label("Menu Button3").text);
	}

	[Fact]
	public void ADifficultyIsScaledSavedAndRefreshesTheBestTimes() {
		ToMenu("int\tTime 3x3 2\t61");
		Assert.Equal("DIFFICULTY", Label("Difficulty").text);
		Do("click 3");
		// Label "3" is difficulty 2: it grows to 1.2, the others shrink to 0.5, and the 3x3 best
		// time at that difficulty (61 s) shows.
		Assert.Equal(new[] { 0.5F, 0.5F, 1.2F }, new[] { Scale("1"), Scale("2"), Scale("3") });
		Assert.Contains("int\tDifficulty\t2", Prefs);
		Assert.Equal("     BEST TIME: 01:01", Label("Menu Button1").text);
		Assert.Equal(Label("3").color, Label("Menu Button1").color);
	}

	[Fact]
	public void TheSoundButtonMutesOrPlaysTheMusicAndIgnoresAQuickSecondTap() {
		ToMenu();
		var music = Script<AudioSource>("Sound");
		Do("click Sound Button");
		Assert.True(music.mute);
		Assert.Equal("Sound Off", SpriteOf("Sound Button"));
		Assert.Contains("int\tSound\t0", Prefs);
		// A tap straight after the first is ignored; one after 0.3 s is accepted.
		Do("click Sound Button");
		Assert.True(music.mute);
		Do("wait 0.3", "click Sound Button");
		Assert.False(music.mute);
		Assert.True(music.isPlaying);
		Assert.Equal("Sound On", SpriteOf("Sound Button"));
		Assert.Contains("int\tSound\t1", Prefs);
	}

	[Fact]
	public void LeaveEndsTheProgram() {
		File.WriteAllLines(PrefsFile, Returning);
		// Run stops reading once Leave has set quitting, so the Scores click never runs.
		Host.Run(new StringReader("wait 2.1\nclick Press To Play(Clone)\nclick Leave\nclick Scores Button"), Output, PrefsFile);
		Assert.True(Application.quitting);
		Assert.DoesNotContain("== Scores", Output.ToString());
	}

	[Fact]
	public void SceneButtonsAndTheBackKeyGoBetweenMenuAndScoresButTheKeyDoesNothingOnMenu() {
		ToMenu();
		Do("escape");
		Assert.Equal("Menu", Application.loadedLevelName);
		Do("click Scores Button");
		Assert.Equal("Scores", Application.loadedLevelName);
		Do("escape");
		Assert.Equal("Menu", Application.loadedLevelName);
		Do("click Scores Button", "click Back Button");
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void TheScoresScreenShowsTheLastResultsOrDashes() {
		// The stored difficulty 1 is expected to show as 2, and an empty slot shows "--".
		ToMenu("string\tS1\t13/12/2026 1 5x5 02:05", "string\tS2\t12/12/2026 0 3x3 00:41");
		Do("click Scores Button");
		Assert.Equal("Date   Difficulty   Mode   Time", Label("Header").text);
		Assert.Equal("13/12/2026  2  5x5  02:05", Label("Score 1").text);
		Assert.Equal("12/12/2026  1  3x3  00:41", Label("Score 2").text);
		Assert.Equal("--", Label("Score 3").text);
	}
}
