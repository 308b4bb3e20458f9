/*
 * Plays the game level and checks the six walkers: their x stays in range, they face the way they
 * move, and clicking the accountant or the secretary puts each player's balance or earn rate on
 * its label.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class StaffTests
{
	/// <summary>
	/// Their starting x from Levels: Accountant -8, Secretary 8, Worker1 to Worker4 at 7.5i -
	/// 20.25, that is -12.75, -5.25, 2.25 and 9.75.
	/// </summary>
	static readonly string[] m_oStaff = { "Accountant", "Secretary", "Worker1", "Worker2", "Worker3", "Worker4" };

	[Fact]
	public void StaffWalkToWholeNumberTargetsFacingTheirWayWithReadableLabels()
	{
		Host host = Play.Lines("Return", "1");
		Dictionary<string, float> start = new Dictionary<string, float>();
		Dictionary<string, float> before = new Dictionary<string, float>();
		HashSet<string> frames = new HashSet<string>();
		foreach(string name in m_oStaff)
		{
			start[name] = before[name] = Play.Place(name).position.x;
		}
		// Ten seconds: too short for the thief to take all four cash and end the round.
		for(int i = 0; i < 600; i++)
		{
			host.Step("1");
			foreach(string name in m_oStaff)
			{
				GameObject body = GameObject.Find(name);
				float x = body.transform.position.x;
				Assert.InRange(x, -15.3f, 14.3f);
				if(x != before[name])
				{
					Assert.Equal(x > before[name], body.transform.localScale.x > 0);
					if(body.tag == "Player")
					{
						// Only the four workers, tagged Player, get their label's facing checked
						// too.
						Assert.Equal(x > before[name], GameObject.Find(name + " label").transform.localScale.x > 0);
					}
				}
				else
				{
					// Standing still: it has reached its whole-number target, within the 0.3 dead zone.
					Assert.InRange(Math.Abs(x - Math.Round(x)), 0, 0.3001);
				}
				frames.Add(name + body.GetComponent<SpriteRenderer>().sprite.name);
				before[name] = x;
			}
		}
		foreach(string name in m_oStaff)
		{
			Assert.NotEqual(start[name], before[name]);
		}
		// Each of the six names must show both of its two art frames, so twelve entries.
		Assert.Equal(2 * m_oStaff.Length, frames.Count);
	}

	[Fact]
	public void BalancesStartAtTheRateTimesTheMultiplierAndGrowByItEverySecond()
	{
		Host host = Play.Lines("Return", "click Secretary");
		Dictionary<GameObject, int> rates = new Dictionary<GameObject, int>();
		foreach(GameObject player in GameObject.FindGameObjectsWithTag("Player"))
		{
			// A rate label reads like $7/h; trimming $, / and h leaves the number.
			rates[player] = int.Parse(Play.Label(player).Trim('$', '/', 'h'));
			Assert.InRange(rates[player], 5, 19);
		}
		host.Step("click Accountant");
		Dictionary<GameObject, int> balances = new Dictionary<GameObject, int>();
		foreach(GameObject player in rates.Keys)
		{
			balances[player] = int.Parse(Play.Label(player).TrimStart('$'));
			Assert.Equal(0, balances[player] % rates[player]);
			if(player == Play.Thief())
			{
				// Balances are whole multiples of the rate: two or three times it for the thief,
				// four to seven for the others.
				Assert.InRange(balances[player] / rates[player], 2, 3);
			}
			else
			{
				Assert.InRange(balances[player] / rates[player], 4, 7);
			}
		}
		// Seventy frames, with the clicks at game frames 0 and 1, end at 71/60 s, past one second
		// and short of two, so each balance grows by its rate once, say $28 at $7/h to $35.
		host.Step("70");
		foreach(GameObject player in rates.Keys)
		{
			Assert.Equal("$" + (balances[player] + rates[player]), Play.Label(player));
		}
	}

	[Fact]
	public void TheLatestOfTheAccountantAndTheSecretaryShowsOverEveryPlayer()
	{
		Host host = Play.Lines("Return", "1");
		GameObject[] players = GameObject.FindGameObjectsWithTag("Player");
		Assert.Equal(4, players.Length);
		Assert.All(players, player => Assert.Equal(string.Empty, Play.Label(player)));
		host.Step("click Accountant");
		Assert.All(players, player => Assert.Matches(@"^\$\d+$", Play.Label(player)));
		host.Step("click Secretary");
		Assert.All(players, player => Assert.Matches(@"^\$\d+/h$", Play.Label(player)));
		host.Step("click Accountant");
		Assert.All(players, player => Assert.Matches(@"^\$\d+$", Play.Label(player)));
	}
}
