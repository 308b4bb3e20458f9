/*
 * Checks the menu by its text lines on the screen, where the selected entry shows blue (0, 0, 1)
 * and the rest white, and by what Return does on each entry.
 */
using Xunit;

public class MenuTests
{
	[Fact]
	public void ArrowsMoveTheBlueSelectionAndWrapAtBothEnds()
	{
		// An empty line runs one frame with no key, leaving Play selected.
		Host host = Play.Lines("");
		Assert.Contains("text \"Play\" (0, 0, 1)\ntext \"How To Play\" (1, 1, 1)\ntext \"Exit\" (1, 1, 1)\n", host.Screen());
		host.Step("UpArrow");
		Assert.Contains("text \"Play\" (1, 1, 1)\ntext \"How To Play\" (1, 1, 1)\ntext \"Exit\" (0, 0, 1)\n", host.Screen());
		host.Step("DownArrow");
		Assert.Contains("text \"Play\" (0, 0, 1)", host.Screen());
		host.Step("DownArrow");
		Assert.Contains("text \"Play\" (1, 1, 1)\ntext \"How To Play\" (0, 0, 1)\ntext \"Exit\" (1, 1, 1)\n", host.Screen());
	}

	[Fact]
	public void HoldingAnArrowMovesTheSelectionOnce()
	{
		// The arrow is down only in the first of the thirty frames, so the selection moves one
		// place.
		Host host = Play.Lines("DownArrow 30");
		Assert.Contains("text \"How To Play\" (0, 0, 1)", host.Screen());
	}

	[Fact]
	public void EnterPlaysShowsHowToPlayOrQuits()
	{
		Host host = Play.Lines("DownArrow");
		Assert.DoesNotContain("A and D walk", host.Screen());
		host.Step("Return");
		Assert.Contains("A and D walk", host.Screen());
		Assert.False(UnityEngine.Application.m_bQuit);
		host.Step("DownArrow");
		host.Step("Return");
		Assert.True(UnityEngine.Application.m_bQuit);
		Assert.Equal("game", Play.Lines("Return").m_sLevel);
	}
}
