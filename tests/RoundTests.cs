/*
 * Plays rounds to their ends through the host, moving the thief onto props or clicking it, and
 * checks the screen's texts, the log and the level name.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class RoundTests
{
	static void TheMenuLoadsFiveSecondsLater(Host host)
	{
		// 290 frames, 4.83 s, keep the game; 20 more, reaching 5.17 s, bring back the menu.
		host.Step("290");
		Assert.Equal("game", host.m_sLevel);
		host.Step("20");
		Assert.Equal("menu", host.m_sLevel);
	}

	[Fact]
	public void TheThiefTakesTheCashItWalksIntoAndOnlyLogsTheProps()
	{
		Host host = Play.Lines("Return");
		GameObject thief = Play.Thief();
		Play.Walk(host, thief, Play.Named("cash")[0]);
		// Four cash props less one taken leaves three, shown as Object:3.
		Assert.Equal(3, Play.Named("cash").Count);
		Assert.Contains("text \"Object:3\"", host.Screen());
		TextWriter console = System.Console.Out;
		StringWriter log = new StringWriter();
		System.Console.SetOut(log);
		try
		{
			Play.Walk(host, thief, GameObject.Find("Laptop"));
			host.Step("2");
		}
		finally
		{
			System.Console.SetOut(console);
		}
		// Three frames on the Laptop log one line, as the host tells a pair only when its overlap
		// begins.
		Assert.Equal("something has hit me\n", log.ToString().Replace("\r", ""));
		Assert.NotNull(GameObject.Find("Laptop"));
		Assert.Contains("text \"Object:3\"", host.Screen());
	}

	[Fact]
	public void NoCashLeftLosesTheRoundAndTheMenuLoadsFiveSecondsLater()
	{
		Host host = Play.Lines("Return");
		foreach(GameObject cash in Play.Named("cash"))
		{
			Play.Walk(host, Play.Thief(), cash);
		}
		Assert.Contains("text \"Game Over\"", host.Screen());
		TheMenuLoadsFiveSecondsLater(host);
	}

	[Fact]
	public void ClickingTheThiefWinsAndTheMenuLoadsFiveSecondsLater()
	{
		Host host = Play.Lines("Return");
		host.Step("click " + Play.Thief().name);
		Assert.Contains("text \"Win\"", host.Screen());
		TheMenuLoadsFiveSecondsLater(host);
	}

	[Fact]
	public void AnUnknownObjectOrKeyIsSaidAndChangesNothing()
	{
		Host host = Play.Lines("Return", "1");
		string screen = host.Screen();
		Assert.Equal("no object is named Nobody\n", host.Step("click Nobody"));
		// Q fails the parse before any frame runs, so the screen stays the same.
		Assert.Equal("no key is named Q\n", host.Step("D Q 5"));
		Assert.Equal(screen, host.Screen());
	}
}
