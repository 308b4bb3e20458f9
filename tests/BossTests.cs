/*
 * Drives the boss by lines of keys and clicks, checking its x, its facing by the sign of
 * localScale.x, its art and the camera and wall lines.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class BossTests
{
	[Fact]
	public void DAndAWalkTheBossFacingItsWayUpToTheWalls()
	{
		// Return loads the game with the boss at 0; sixty D frames are one second, so x 3 is three
		// units a second.
		Host host = Play.Lines("Return", "D 60");
		Transform boss = Play.Place("Boss");
		Assert.Equal(3f, boss.position.x, 3);
		Assert.True(boss.localScale.x > 0);
		HashSet<string> frames = new HashSet<string>();
		for(int i = 0; i < 20; i++)
		{
			host.Step("A 1");
			frames.Add(GameObject.Find("Boss").GetComponent<SpriteRenderer>().sprite.name);
		}
		Assert.Equal(2f, boss.position.x, 3);
		Assert.True(boss.localScale.x < 0);
		Assert.Equal(2, frames.Count);
		// At three units a second, 400 frames would carry it 20 units, past the wall at 18.
		host.Step("D 400");
		Assert.Equal(18f, boss.position.x);
		host.Step("A 800");
		Assert.Equal(-18f, boss.position.x);
	}

	[Fact]
	public void TheCameraFollowsTheBossAndEscapeQuits()
	{
		Host host = Play.Lines("Return", "A 30");
		Assert.Contains("Boss x -1.5 left", host.Screen());
		Assert.Contains("camera -1.5 0 -10\n", host.Screen());
		host.Step("Escape");
		Assert.True(Application.m_bQuit);
	}

	[Fact]
	public void ClickingAWorkerFreezesTheBossForTenSecondsBehindARedWall()
	{
		Host host = Play.Lines("Return");
		GameObject worker = GameObject.m_oLive.Find(o => o.GetComponent<Worker>() != null);
		host.Step("click " + worker.name);
		Assert.Contains("wall (1, 0, 0)", host.Screen());
		Assert.Matches(@"^\$\d+$", Play.Label(worker));
		host.Step("D 500");
		Assert.Equal(0f, Play.Place("Boss").position.x);
		Assert.Contains("wall (1, 0, 0)", host.Screen());
		// The click was game frame 0, so this line ends on frame 600, at 10 s.
		host.Step("100");
		Assert.Contains("wall (0, 1, 0)", host.Screen());
		host.Step("D 20");
		Assert.Equal(1f, Play.Place("Boss").position.x, 3);
	}
}
