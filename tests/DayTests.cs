/*
 * xUnit tests that drive the built scene through the Play helper. Each test reaches a day and task
 * with Play.Until, issues GameScene commands through Play.Do, and asserts on dialogue, objective,
 * bars, panels and printed lines. Visit and Task wrap the common pattern of walking into a task,
 * choosing or walking away, and comparing a bar before and after. Vectors and rotations are
 * compared through ToString, which rounds to two decimals, so float drift over many frames does
 * not fail them.
 */
using UnityEngine;
using Xunit;

public class DayTests
{
	[Fact]
	public void EventManager_runs_every_listener_of_the_name_and_a_new_scene_has_none_of_the_old()
	{
		Play.Until(1, "kitchen_counter");
		var oldLamp = Play.Find("lamp").GetComponent<Light>();
		// A name without listeners must do nothing rather than throw.
		EventManager.TriggerEvent("nobody listens to this");
		EventManager.TriggerEvent("makeNight");
		// EnergyBars, CutScreen and the lamp all listen to it; the day music does not.
		Assert.True(Play.Out("Nightmare") > 0);
		Assert.True(Play.Find("GoodNight").activeSelf);
		Assert.Equal(0, Play.Lamp);
		Assert.Equal(0, Play.Count("music: asKid"));

		Play.Until(1, "kitchen_counter");
		// Resetting the old lamp to 1 shows whether makeNight still reaches it; only the current
		// scene's lamp should drop to 0.
		oldLamp.intensity = 1;
		EventManager.TriggerEvent("makeNight");
		Assert.Equal(0, Play.Lamp);
		Assert.Equal(1, oldLamp.intensity);
	}

	[Fact]
	public void Any_key_steps_through_the_intro_and_good_morning_to_play()
	{
		Play.Until(1, "kitchen_counter");
		foreach (var panel in new[] { "Intro1", "Intro2", "Intro3", "GoodMorning" })
		{
			Assert.True(Play.Find(panel).activeSelf, panel);
			Assert.True(Play.Find("backdrop").activeSelf);
			// Any key, here x, advances one panel; the backdrop stays on until GoodMorning is
			// passed.
			Play.Do("press x");
			Assert.False(Play.Find(panel).activeSelf, panel);
		}
		Assert.False(Play.Find("backdrop").activeSelf);
	}

	[Fact]
	public void Day_one_offers_its_tasks_in_order_with_only_the_current_trigger_on_then_hands_over_to_day_two()
	{
		var tasks = new[] { "kitchen_counter", "coat_closet", "playground", "water_fountain", "bed", "friends_desk", "wake_up" };
		var objectives = new[] { "Pack your lunch for the day in the kitchen.", "Stop by the coat closet by the front door.",
			"Play on the playground with your friends.", "You're feeling thirsty.", "You're feeling sleepy after a long day." };
		for (int i = 0; i < objectives.Length; i++)
		{
			Play.Until(1, tasks[i]);
			Assert.Equal(objectives[i], Play.Label("objective"));
			// Only the current task's trigger box is enabled, so a later task cannot be tripped
			// early.
			foreach (var task in tasks)
				Assert.Equal(task == tasks[i], Play.Find(task).GetComponent<BoxCollider>().enabled);
		}

		Play.Until(1, null);
		// Right after the last task, wake_up is still off and turns on only after Drain. Visiting
		// it then starts day two, with friends_desk as the only task on.
		Assert.False(Play.Find("wake_up").GetComponent<BoxCollider>().enabled);
		Play.Drain();
		Assert.True(Play.Find("wake_up").GetComponent<BoxCollider>().enabled);
		Play.Do("go wake_up", "leave");
		Assert.Equal("Your friends want to hang out in the classroom.", Play.Label("objective"));
		foreach (var task in tasks)
			Assert.Equal(task == "friends_desk", Play.Find(task).GetComponent<BoxCollider>().enabled);
	}

	// Walks into the task, presses the key (none: walks away) and returns what was said.
	static string Visit(string task, string key)
	{
		Play.Do("go " + task);
		if (key != "")
			Play.Do("press " + key);
		var said = Play.Dialogue;
		Play.Do("leave");
		// Walking away shows its message on leaving, so it is read after leave. A chosen answer is
		// read before, because leaving may clear it, as TalkToFriends does after a talk.
		return key == "" ? Play.Dialogue : said;
	}

	// Plays up to the task, visits it, and checks what was said and how the bar moved.
	static void Task(int day, string task, string key, string says, string bar, float change)
	{
		Play.Until(day, task);
		var before = Play.Bar(bar);
		Assert.Contains(says, Visit(task, key));
		// For example, energy 50 with a change of -4 expects 46.
		Assert.Equal(before + change, Play.Bar(bar));
	}

	[Theory]
	[InlineData("a", "no fruit or vegetables", -10)]
	[InlineData("b", "little nutritional value", -10)]
	[InlineData("c", "balanced meal!", 10)]
	public void PackLunch_packs_one_lunch_by_key(string key, string says, float nutrition)
	{
		Play.Until(1, "kitchen_counter");
		// Pressing twice checks that a second key packs no second lunch: nutrition still ends at
		// 50 plus one change, for example 60 for c.
		Play.Do("go kitchen_counter", "press " + key, "press " + key);
		Assert.Contains(says, Play.Dialogue);
		Assert.Equal(50 + nutrition, Play.Bar("nutrition"));
	}

	[Theory]
	[InlineData("a", "A light jacket is not warm enough", -4)]
	[InlineData("b", "You dressed very warmly", 10)]
	[InlineData("", "You didn't dress warmly", -4)]
	public void DressWarm_dresses_by_key_and_costs_energy_when_walked_past(string key, string says, float energy) =>
		Task(1, "coat_closet", key, says, "energy", energy);

	[Fact]
	public void Exercise_rewards_a_break_and_costs_energy_when_played_on_too_long()
	{
		Play.Until(1, "playground");
		Play.Do("go playground", "wait 36", "leave");
		Assert.Contains("You played and took a break", Play.Dialogue);
		// Both asserts imply energy 60 on arrival: 60 + 10 = 70 after taking a break, and 60 − 4 =
		// 56 after playing on.
		Assert.Equal(70, Play.Bar("energy"));

		Play.Until(1, "playground");
		Play.Do("go playground", "wait 36");
		Assert.Contains("You are feeling tired from playing!", Play.Dialogue);
		// The tired warning has come by 36 seconds, and 20 more without leaving bring the no-break
		// message.
		Play.Do("wait 20");
		Assert.Contains("You didn't take a break", Play.Dialogue);
		Play.Do("leave");
		Assert.Equal(56, Play.Bar("energy"));
	}

	[Theory]
	[InlineData("a", "You drank water!", 10)]
	[InlineData("", "You didn't drink water", -4)]
	public void DrinkWater_drinks_on_a_and_costs_energy_when_walked_past(string key, string says, float energy) =>
		Task(1, "water_fountain", key, says, "energy", energy);

	[Theory]
	[InlineData("a", "You stuck to your regularly scheduled bedtime!", 10)]
	[InlineData("", "You stayed up too late!", -4)]
	public void GoToSleep_sleeps_on_a_and_costs_energy_when_walked_past(string key, string says, float energy) =>
		Task(1, "bed", key, says, "energy", energy);

	[Theory]
	[InlineData("a", "You spent time talking with your friends!", 10)]
	[InlineData("", "You didn't spend time with your friends!", -10)]
	public void TalkToFriends_talks_on_a_and_costs_social_when_walked_past(string key, string says, float social)
	{
		Task(2, "friends_desk", key, says, "social", social);
		// After a talk the text clears on leaving; after walking away the message stays for 5
		// seconds, the time field.
		Play.Do("wait 5");
		Assert.Equal("", Play.Dialogue);
	}

	[Theory]
	[InlineData("a", "You picked carrots!", 10)]
	[InlineData("b", "You picked cake!", -10)]
	[InlineData("", "", 0)]
	public void LunchTable_picks_by_key(string key, string says, float nutrition) =>
		Task(2, "lunch_table", key, says, "nutrition", nutrition);

	[Fact]
	public void RestInShade_rewards_twenty_seconds_of_rest()
	{
		Play.Until(2, "shade");
		var energy = Play.Bar("energy");
		Play.Do("go shade", "wait 19");
		// 19 seconds gives nothing and 21 gives the reward, which brackets the 20 seconds of rest.
		Assert.Equal(energy, Play.Bar("energy"));
		Play.Do("wait 2");
		Assert.Contains("You rested when you felt tired!", Play.Dialogue);
		Assert.Equal(energy + 10, Play.Bar("energy"));
	}

	[Theory]
	[InlineData("a", "You remembered to wash your hands", 10)]
	[InlineData("", "You didn't wash your hands", -3)]
	public void WashHands_washes_on_a_and_costs_energy_when_walked_past(string key, string says, float energy) =>
		Task(2, "sink", key, says, "energy", energy);

	[Theory]
	[InlineData("a", "You took your medicine!", 10)]
	[InlineData("", "You didn't take your medicine!", -3)]
	public void TalkToTeacher_gives_the_medicine_on_a_and_costs_energy_when_walked_past(string key, string says, float energy) =>
		Task(3, "teachers_desk", key, says, "energy", energy);

	[Theory]
	[InlineData("a", "You relaxed when you were tired", 10, 10)]
	[InlineData("", "You didn't relax", -3, 0)]
	public void WatchMovie_relaxes_on_a_and_costs_energy_when_walked_past(string key, string says, float energy, float social)
	{
		Task(3, "living_room", key, says, "energy", energy);
		// social 60 since talking with friends on day two
		Assert.Equal(60 + social, Play.Bar("social"));
	}

	[Fact]
	public void Bars_rise_by_ten_with_the_level_sting_fall_by_the_nutrition_cost_and_stay_within_0_to_100()
	{
		Play.Until(1, "kitchen_counter");
		Play.Do("go kitchen_counter", "press c");
		// A balanced lunch gives 50 + 10 = 60, with one level sting.
		Assert.Equal(60, Play.Bar("nutrition"));
		Assert.Equal(1, Play.Count("sound: level"));
		// a task gives one choice a visit: the events the tasks raise take the bar to its ends
		for (int i = 0; i < 5; i++)
			EventManager.TriggerEvent("upNutrition");
		// Five rises from 60 and eleven falls are more than enough to reach each end, so these
		// asserts check that the bar stops at 100 and at 0.
		Assert.Equal(100, Play.Bar("nutrition"));
		for (int i = 0; i < 11; i++)
			EventManager.TriggerEvent("downNutrition");
		Assert.Equal(0, Play.Bar("nutrition"));
		// At nutrition 0 a fall costs 10.
		Play.Do("leave", "go coat_closet", "press a");
		// Energy goes 50 − 10 = 40, not the −4 the DressWarm test expects for the light jacket.
		Assert.Equal(40, Play.Bar("energy"));
	}

	[Fact]
	public void A_friend_warns_of_sickness_on_day_one_for_a_while()
	{
		Play.Until(1, "kitchen_counter");
		Play.Do("go friend");
		Assert.Equal("One of your friends is sick! Avoid anyone looking green!", Play.Dialogue);
		// The warning clears after 5 seconds of waiting.
		Play.Do("wait 5");
		Assert.Equal("", Play.Dialogue);
	}

	[Fact]
	public void The_playground_logs_entering_and_staying_once_each()
	{
		Play.Until(1, "playground");
		Play.Do("go playground", "wait 1");
		// Host.Log prints a line only if it differs from the last printed one, so the stay
		// message, logged every frame, counts once.
		Assert.Equal(1, Play.Count("log: Entered the playground."));
		Assert.Equal(1, Play.Count("log: Inside of the playground."));
	}

	[Fact]
	public void Both_cameras_follow_the_player()
	{
		Play.Until(1, "kitchen_counter");
		var player = Play.Find("player").transform;
		var cameras = new[] { Play.Find("main_camera").transform, Play.Find("focus_camera").transform };
		// The offsets are taken before the move; after "go bed" each camera must sit at the same
		// offset from the player.
		var offsets = new[] { cameras[0].position - player.position, cameras[1].position - player.position };
		Play.Do("go bed");
		for (int i = 0; i < 2; i++)
			Assert.Equal((player.position + offsets[i]).ToString(), cameras[i].position.ToString());
	}

	[Fact]
	public void ConstantTransform_moves_and_turns_at_constant_rates_per_second()
	{
		Play.Until(1, "kitchen_counter");
		var cloud = Play.Find("cloud").transform;
		var start = cloud.position;
		var turned = cloud.rotation * Quaternion.Euler(0, 90, 0);
		// One second is 50 frames of 0.02 s; in that time the cloud should move one unit along
		// world x and add a 90-degree turn about its own y.
		Play.Do("wait 1");
		Assert.Equal((start + new Vector3(1, 0, 0)).ToString(), cloud.position.ToString());
		Assert.Equal(turned.ToString(), cloud.rotation.ToString());
	}
}
