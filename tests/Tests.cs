/*
 * Runs the example on scripted commands and checks the status lines, where line i answers command
 * i because every command used is valid. The tests cover how hover and click on the menu set the
 * control flags, and how the crate's bubble depends on distance, holding and the menu choice.
 */
using System.IO;
using Xunit;

// One class, since the tests share the stand-in's one scene.
public class Tests
{
	static string[] Play(params string[] commands)
	{
		StringWriter output = new StringWriter();
		Program.Run(new StringReader(string.Join("\n", commands)), output);
		return output.ToString().Split('\n');
	}

	[Fact]
	public void ClickKeepsTheChoiceAndHidesTheMenu()
	{
		// The hover after the click leaves the line unchanged, so a hidden menu previews nothing.
		string[] lines = Play("click 1500 500", "mouse 100 500");
		Assert.StartsWith("menu hidden, keyboard True, controller False, mouseFreelook True,", lines[0]);
		Assert.Equal(lines[0], lines[1]);
	}

	[Fact]
	public void HoverPreviewsEachHalfOrNeither()
	{
		string[] lines = Play("mouse 100 500", "mouse 1500 500", "mouse 1500 100", "click 959 809");
		Assert.StartsWith("menu shown, keyboard False, controller True, mouseFreelook False,", lines[0]);
		Assert.StartsWith("menu shown, keyboard True, controller False, mouseFreelook True,", lines[1]);
		Assert.StartsWith("menu shown, keyboard False, controller False, mouseFreelook False,", lines[2]);
		Assert.StartsWith("menu hidden, keyboard False, controller True,", lines[3]);
	}

	[Fact]
	public void BubbleShowsInRangeOnlyAndNotWhileHeld()
	{
		// With the crate at (2, 1, 5), a player at (2, 0, 4) is sqrt(2) ≈ 1.41 away, inside
		// distance 3, and a player at the origin is sqrt(30) ≈ 5.48 away, outside it.
		string[] lines = Play("click 100 500", "player 2 0 4", "player 0 0 0", "player 2 0 4", "hold", "drop");
		Assert.EndsWith("bubble \"Press X to pick me up\" turned (-0.00, -1.00, -0.00, 0.07)", lines[1]);
		Assert.EndsWith("no bubble", lines[2]);
		Assert.Equal(lines[1], lines[3]);
		Assert.EndsWith("no bubble", lines[4]);
		Assert.Equal(lines[1], lines[5]);
	}

	[Fact]
	public void BubbleKeepsThePrefabTextUntilAChoice()
	{
		// Before any choice, the bubble still shows the "..." that the example set on ThoughtText.
		Assert.Contains("bubble \"...\"", Play("player 2 0 4")[0]);
		Assert.Contains("bubble \"Press E to pick me up\"", Play("click 1500 500", "player 2 0 4")[1]);
	}
}
