/*
 * Checks the night phase through the Play helper. Each test builds a fresh scene and plays day 1
 * to nightfall with Play.Until(1, null), since a null task never matches. It then issues commands
 * and reads sliders, labels, the lamp, tagged scene objects and printed lines. The expected
 * numbers come from 90 energy and 23 creatures at nightfall.
 */
using StandIn;
using UnityEngine;
using Xunit;

public class NightTests
{
	[Fact]
	public void Nightfall_spawns_creatures_by_energy_and_cost_dims_the_lamp_and_heals_the_friends()
	{
		Play.Until(1, null);
		// energy 90 at nutrition 60 (cost 4): 90 / 4 + 1
		Assert.Equal(23, Play.Out("Nightmare"));
		foreach (var creature in Host.Scene)
			if (creature.tag == "Nightmare")
			{
				var at = creature.transform.position;
				// Every spawned creature must lie in the box x -20 to 20, z -70 to -40, at height
				// exactly 1.
				Assert.True(at.x >= -20 && at.x <= 20 && at.z >= -70 && at.z <= -40 && at.y == 1, at.ToString());
			}
		Assert.True(Play.Find("GoodNight").activeSelf);
		Assert.Equal(0, Play.Lamp);
		Assert.Equal(1, Play.Count("music: asHero"));
		Assert.Equal(1, Play.Count("sound: transform"));
		Play.Do("go friend");
		Assert.Equal("", Play.Dialogue);
	}

	[Fact]
	public void Space_throws_an_orb_while_energy_is_above_the_cost_and_nothing_after()
	{
		Play.Until(1, null);
		Play.Do("press space");
		Assert.Equal(86, Play.Bar("energy"));
		Assert.Equal(1, Play.Count("sound: orb"));
		Assert.Equal(1, Play.Out("Orb"));

		// Each throw costs 4, so energy steps 86, 82 and so on down to 6, then 2, where the loop
		// stops. A further press at 2 is below the cost and must change nothing.
		while (Play.Bar("energy") > 4)
			Play.Do("press space");
		Assert.Equal(2, Play.Bar("energy"));
		int orbs = Play.Out("Orb"), stings = Play.Count("sound: orb");
		Play.Do("press space");
		Assert.Equal(2, Play.Bar("energy"));
		Assert.Equal(orbs, Play.Out("Orb"));
		Assert.Equal(stings, Play.Count("sound: orb"));
	}

	[Fact]
	public void An_aimed_orb_defeats_a_creature_and_is_gone()
	{
		Play.Until(1, null);
		Play.Do("aim", "press space", "wait 2");
		int defeated = int.Parse(Play.Label("defeated"));
		Assert.True(defeated >= 1);
		// Each creature defeated leaves the scene and lowers the "remaining" label, which starts
		// at 100.
		Assert.Equal(23 - defeated, Play.Out("Nightmare"));
		Assert.Equal((100 - defeated).ToString(), Play.Label("remaining"));
		Assert.Equal(0, Play.Out("Orb"));
	}

	[Fact]
	public void A_creature_that_touches_the_player_vanishes_and_costs_ten_energy()
	{
		Play.Until(1, null);
		Play.Do("go nightmare(Clone)");
		int touched = 23 - Play.Out("Nightmare");
		Assert.True(touched >= 1);
		// Touches are counted from the drop in creatures, and each costs 10 energy, so two touches
		// leave 70.
		Assert.Equal(90 - 10 * touched, Play.Bar("energy"));
		Assert.Equal("0", Play.Label("defeated"));
	}

	[Fact]
	public void The_wake_up_spot_brings_the_day_once_energy_is_low()
	{
		Play.Until(1, null);
		// a creature defeated before the day comes must not stop the day coming
		Play.Do("aim", "press space", "wait 2");
		Play.Drain();
		Assert.Equal("Go back to bed to wake up.", Play.Dialogue);
		Play.Do("go wake_up");
		Assert.True(Play.Find("GoodMorning").activeSelf);
		Assert.Equal(1, Play.Lamp);
		Assert.Equal(0, Play.Out("Nightmare"));
		Assert.Equal(1, Play.Count("music: asKid"));
		Assert.Equal("", Play.Dialogue);
		Assert.Equal("Your friends want to hang out in the classroom.", Play.Label("objective"));
	}

	[Fact]
	public void Defeating_the_last_remaining_creature_wins_and_keys_then_do_nothing()
	{
		Play.Until(1, null);
		// Setting the label to one makes the next defeat the last.
		Play.Find("remaining").GetComponent<UnityEngine.UI.Text>().text = "1";
		Play.Do("aim", "press space", "wait 2");
		Assert.True(Play.Find("YouWin").activeSelf);
		Play.Do("press a");
		Assert.True(Play.Find("YouWin").activeSelf);
		Assert.True(Play.Find("backdrop").activeSelf);
	}
}
