/*
 * Checks the puzzle grids by going from the menu to a size button's level, then reading each
 * BlockController's numbers and flags with its label, driving cells by "click Block N" and "type",
 * and checking the preferences file. Some tests set TimerController or ValidButton fields and call
 * SaveTime or YouWin directly.
 */
using UnityEngine;
using Xunit;

public class PuzzleTests : Play {
	/// <summary>Goes from the menu to the puzzle of size button 1, 2 or 3 (3x3, 5x5, 7x7).</summary>
	void ToPuzzle(int button, params string[] lines) {
		ToMenu(lines);
		// The 0.4 s wait covers both steps of the menu tests: the press, then the load.
		Do("click Menu Button" + button, "wait 0.4");
	}

	static BlockController[] Blocks() {
		return GameObject.FindGameObjectsWithTag("Block").Select(b => (BlockController)b.GetComponent(typeof(BlockController))).ToArray();
	}

	static TextMesh Label(BlockController block) {
		// The number is in the block's "Text" child, which Play.Label reaches by the block's name.
		return Label(block.gameObject.name);
	}

	/// <summary>Taps the cell, taps it again once the number pad may open, and types the value.</summary>
	static void Enter(BlockController block, int value) {
		// The wait lets the next tap open the pad; in the tests, two quick taps select without
		// opening it.
		Do("click Block " + block.Numero, "wait 0.2", "click Block " + block.Numero, "type " + value);
	}

	[Fact]
	public void EachPuzzleIsAMagicSquareWithItsHiddenCellsBlankAndOrange() {
		for (var button = 1; button <= 3; button++)
			for (var d = 0; d < 3; d++) {
				ToPuzzle(button, "int\tDifficulty\t" + d);
				var n = 2 * button + 1;
				var cells = Blocks().OrderBy(b => b.Numero).ToArray();
				var number = cells.Select(b => b.RealNumber).ToArray();
				// number[i * n + j] is row i, column j, so each i gives one row sum and one column
				// sum.
				var lines = Enumerable.Range(0, n).SelectMany(i => new[] { Enumerable.Range(0, n).Sum(j => number[i * n + j]), Enumerable.Range(0, n).Sum(j => number[j * n + i]) });
				var diagonals = new[] { Enumerable.Range(0, n).Sum(i => number[i * n + i]), Enumerable.Range(0, n).Sum(i => number[i * n + n - 1 - i]) };
				Assert.Single(lines.Concat(diagonals).Distinct());
				var sorted = number.Order().ToArray();
				// Every gap between neighbouring sorted values must be equal: 2, 4, 6 gives the
				// one gap 2.
				Assert.Single(sorted.Skip(1).Select((x, i) => x - sorted[i]).Distinct());
				var hidden = cells.Where(b => b.isEmpty).ToArray();
				// The number of hidden cells per size and difficulty d: 3x3 has 3 to 5, 5x5 has 5
				// to 9, 7x7 has 10 to 18.
				Assert.Equal(new[] { 3 + d, 5 + 2 * d, 10 + 4 * d }[button - 1], hidden.Length);
				Assert.All(hidden, b => Assert.Equal((System.String.Empty, new Color(0.8F, 0.45F, 0.05F)), (Label(b).text, Label(b).color)));
				Assert.All(cells.Except(hidden), b => Assert.Equal(b.RealNumber.ToString(), Label(b).text));
			}
	}

	[Fact]
	public void ATapSelectsAHiddenCellASecondOpensThePadAndNumbersUnderAHundredShow() {
		ToPuzzle(1);
		var given = Blocks().First(b => !b.isEmpty);
		var cell = Blocks().First(b => b.isEmpty);
		Do("click Block " + given.Numero);
		Assert.False(given.isSelected);
		Do("click Block " + cell.Numero, "click Block " + cell.Numero);
		Assert.Equal("Selected", SpriteOf("Block " + cell.Numero));
		Assert.Null(TouchScreenKeyboard.current);
		Do("wait 0.2", "click Block " + cell.Numero, "type 12");
		Assert.Equal("12", Label(cell).text);
		// A three-digit number is refused, keeping "12".
		Do("type 123");
		Assert.Equal("12", Label(cell).text);
		Do("type");
		Assert.Equal(System.String.Empty, Label(cell).text);
		Do("type 12", "click Delete Button");
		// Delete drops the last digit, so 12 becomes 1.
		Assert.Equal("1", Label(cell).text);
	}

	[Fact]
	public void AHintFillsTheSelectedCellForOneTipUnlessTheCellIsRightOrNoTipIsLeft() {
		ToPuzzle(1);
		var cell = Blocks().First(b => b.isEmpty);
		Do("click Block " + cell.Numero, "click Tips Button");
		Assert.Equal(cell.RealNumber.ToString(), Label(cell).text);
		Assert.Equal("4", Label("Tips Button").text);
		// The cell is now right, so no tip is spent.
		Do("click Tips Button");
		Assert.Equal("4", Label("Tips Button").text);
		ToPuzzle(1, "int\tTips\t0");
		cell = Blocks().First(b => b.isEmpty);
		Do("click Block " + cell.Numero, "click Tips Button");
		Assert.Equal(System.String.Empty, Label(cell).text);
	}

	[Fact]
	public void AWrongGridIsMarkedForTwoSecondsAndASolvedOneIsSavedThenReloaded() {
		ToPuzzle(1);
		var hidden = Blocks().Where(b => b.isEmpty).ToArray();
		Enter(hidden[0], hidden[0].RealNumber + 1);
		Do("click Valid Button");
		// One wrong value marks every hidden cell.
		Assert.All(hidden, b => Assert.Equal("False", SpriteOf("Block " + b.Numero)));
		foreach (var b in hidden)
			Enter(b, b.RealNumber);
		Do("click Valid Button");
		// A check made while the marks are still shown saves no result.
		Assert.DoesNotContain("S1", Prefs);
		Do("wait 2.1");
		Assert.DoesNotContain("False", Blocks().Select(b => SpriteOf("Block " + b.Numero)));
		Do("click Valid Button");
		var t = Script<TimerController>("Timer").T;
		Assert.Equal("Win", Script<AudioSource>("Valid Button").lastPlayed.name);
		Do("escape", "wait 1.5");
		Assert.Equal("Cleared Eng", SpriteOf("Cleared(Clone)"));
		// After the win the timer no longer moves.
		Assert.Equal(t, Script<TimerController>("Timer").T);
		Do("wait 0.6");
		// After 2.1 s from the win the level reloads, and the banner copy, not kept, is gone.
		Assert.Equal("Magic 3x3", Application.loadedLevelName);
		Assert.Null(GameObject.Find("Cleared(Clone)"));
		Assert.Contains($"int\tTime 3x3 0\t{t}", Prefs);
		// The two-digit format assumes the win took under a minute.
		Assert.Contains($" 0 3x3 00:{t:00}", Prefs);
		Assert.Contains("int\tWin 3x3\t1", Prefs);
	}

	[Fact]
	public void TheTimerCountsWholeSecondsInTheLanguage() {
		ToPuzzle(1);
		Do("wait 3.5");
		Assert.Equal(" TIME: 00:03", Label("Timer").text);
		ToPuzzle(1, "string\tLanguage\tFrench");
		Do("wait 61.1");
		// After 61.1 s the French label is expected to read 01:00.
		Assert.Equal("TEMPS: 01:00", Label("Timer").text);
	}

	[Fact]
	public void ABestTimeIsReplacedOnlyByAShorterOneOrWhereNoneIsStored() {
		ToPuzzle(2, "int\tDifficulty\t1", "int\tTime 5x5 1\t40");
		var timer = Script<TimerController>("Timer");
		// 50 is longer than the stored 40, so 40 stays.
		timer.T = 50;
		timer.SaveTime();
		Assert.Contains("int\tTime 5x5 1\t40", Prefs);
		timer.T = 30;
		timer.SaveTime();
		Assert.Contains("int\tTime 5x5 1\t30", Prefs);
		// No time is stored for difficulty 2, so 30 is written there.
		timer.D = 2;
		timer.SaveTime();
		Assert.Contains("int\tTime 5x5 2\t30", Prefs);
	}

	[Fact]
	public void AWinShiftsTheLastFiveResultsAndDropsTheOldest() {
		ToPuzzle(3, Enumerable.Range(1, 5).Select(i => $"string\tS{i}\tresult {i}").ToArray());
		var check = Script<ValidButton>("Valid Button");
		check.Date = "13/12/2026";
		check.T = 65;
		check.YouWin();
		// 65 s reads 01:05, and each older result moves down one slot.
		Assert.Contains("string\tS1\t13/12/2026 0 7x7 01:05", Prefs);
		Assert.Contains("string\tS2\tresult 1", Prefs);
		Assert.Contains("string\tS5\tresult 4", Prefs);
		Assert.DoesNotContain("result 5", Prefs);
	}

	[Theory]
	[InlineData(1, 2, 1)]
	[InlineData(1, 3, 0)]
	[InlineData(2, 1, 1)]
	[InlineData(2, 2, 0)]
	[InlineData(3, 4, 1)]
	public void AWinGivesBonusTipsBySize(int button, int winsBefore, int bonus) {
		var n = 2 * button + 1;
		ToPuzzle(button, $"int\tWin {n}x{n}\t{winsBefore}");
		Script<ValidButton>("Valid Button").YouWin();
		Assert.Contains($"int\tTips\t{5 + bonus}", Prefs);
	}
}
