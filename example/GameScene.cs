// The host's part, which the Unity editor and the player's controls do in the real game: builds the scene in
// code with every script's fields wired, and turns typed commands into the player's moves and key presses.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using StandIn;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;

/// <summary>
/// Do, PrintScreen and the tests all look objects up with Find, which takes the first name match,
/// so every name Build gives must be unique.
/// </summary>
public static class GameScene
{
	// The empty spot the player starts on and walks back to.
	static readonly Vector3 away = new Vector3(0, 1, 0);
	/// <summary>
	/// Build creates cut-screen objects under these exact names; PrintScreen lists the active ones
	/// in this order.
	/// </summary>
	static readonly string[] panels = { "Intro1", "Intro2", "Intro3", "GoodNight", "GoodMorning", "YouWin" };

	public static void Build()
	{
		// Reset marks the old scene's objects gone, so they test false and EventManager looks up
		// the new scene's manager instead of keeping the old one.
		Host.Reset();
		var game = new GameObject("game");
		game.AddComponent<EventManager>();
		var dialogue = new GameObject("dialogue").AddComponent<GUIText>();

		// The Rigidbody matters: an overlap counts as a trigger only if one of the two boxes has
		// one, and the spots have none. With the player's size-1 box against size-2 spots, the
		// centres must be under 1.5 apart on every axis.
		var player = Spot("player", away, 1);
		player.tag = "Player";
		player.AddComponent<Rigidbody>();
		// Kept out of the scene, the orb prefab neither updates nor collides; ThrowOrb
		// instantiates copies of it at the player's position and rotation.
		var orb = Host.Prefab("orb");
		orb.tag = "Orb";
		orb.AddComponent<Rigidbody>();
		orb.AddComponent<BoxCollider>();
		orb.AddComponent<orbBehavior>().thrust = 40;
		player.AddComponent<ThrowOrb>().orb = orb;

		// Every task script writes to the one shared GUIText, so whichever writes last decides
		// what PrintScreen shows.
		var story = game.AddComponent<StoryFlow>();
		story.dialogue = dialogue;
		story.objective_text = new GameObject("objective").AddComponent<Text>();
		story.kitchen_counter = Spot("kitchen_counter", 0, 10);
		story.kitchen_counter.AddComponent<PackLunch>().LunchDialogue = dialogue;
		story.coat_closet = Spot("coat_closet", 5, 10);
		story.coat_closet.AddComponent<DressWarm>().LunchDialogue = dialogue;
		story.bed = Spot("bed", 10, 10);
		story.bed.AddComponent<GoToSleep>().LunchDialogue = dialogue;
		story.living_room = Spot("living_room", 15, 10);
		story.living_room.AddComponent<WatchMovie>().LunchDialogue = dialogue;
		story.wake_up = Spot("wake_up", 20, 10);
		story.wake_up.AddComponent<WakeUp>();
		story.lunch_table = Spot("lunch_table", 0, 20);
		story.lunch_table.AddComponent<LunchTable>().LunchDialogue = dialogue;
		story.friends_desk = Spot("friends_desk", 5, 20);
		story.friends_desk.AddComponent<TalkToFriends>().LunchDialogue = dialogue;
		story.water_fountain = Spot("water_fountain", 10, 20);
		story.water_fountain.AddComponent<DrinkWater>().LunchDialogue = dialogue;
		story.sink = Spot("sink", 15, 20);
		story.sink.AddComponent<WashHands>().LunchDialogue = dialogue;
		story.teachers_desk = Spot("teachers_desk", 20, 20);
		story.teachers_desk.AddComponent<TalkToTeacher>().LunchDialogue = dialogue;
		story.playground = Spot("playground", 0, 30);
		story.playground.AddComponent<Exercise>().LunchDialogue = dialogue;
		story.playground.AddComponent<Playground>();
		story.shade = Spot("shade", 5, 30);
		story.shade.AddComponent<RestInShade>().LunchDialogue = dialogue;
		Spot("friend", 10, 30).AddComponent<sickWarning>().LunchDialogue = dialogue;

		// The editor sets EnergyBars' serialized private fields.
		var bars = game.AddComponent<EnergyBars>();
		Wire(bars, "nutritionBar", Bar("nutrition"));
		Wire(bars, "energyBar", Bar("energy"));
		Wire(bars, "socialBar", Bar("social"));
		Wire(bars, "nightmareCount", Label("defeated", "0"));
		Wire(bars, "totalNightmares", Label("remaining", ""));
		// Gets the slider's GameObject, not the Slider itself.
		story.energy_bar = Find("energy");
		bars.nightmare = Host.Prefab("nightmare");
		bars.nightmare.tag = "Nightmare";
		// The nightmare prefab has no Rigidbody, so its clones trigger only against objects that
		// do have one, such as the player.
		bars.nightmare.AddComponent<BoxCollider>().size = new Vector3(2, 2, 2);
		bars.nightmare.AddComponent<NightmareBehavior>();
		bars.xmin = -20;
		bars.xmax = 20;
		bars.zmin = -70;
		bars.zmax = -40;

		var cut = game.AddComponent<CutScreen>();
		cut.Intro1 = new GameObject("Intro1");
		cut.Intro2 = new GameObject("Intro2");
		cut.Intro3 = new GameObject("Intro3");
		cut.GoodNight = new GameObject("GoodNight");
		cut.GoodMorning = new GameObject("GoodMorning");
		cut.YouWin = new GameObject("YouWin");
		cut.backdrop = new GameObject("backdrop");

		var music = new GameObject("music").AddComponent<NormalMusicControl>();
		music.asKid = new AudioMixerSnapshot { name = "asKid" };
		music.asHero = new AudioMixerSnapshot { name = "asHero" };
		music.stings = new[] { new AudioClip { name = "level" }, new AudioClip { name = "orb" }, new AudioClip { name = "transform" } };
		music.stingSource = music.gameObject.AddComponent<AudioSource>();

		var lamp = new GameObject("lamp");
		lamp.AddComponent<light>().lamp = lamp.AddComponent<Light>();
		lamp.AddComponent<lightScript>();

		var camera = new GameObject("main_camera");
		camera.transform.position = new Vector3(0, 10, -10);
		camera.AddComponent<MainCam>();
		camera.AddComponent<CameraController>().player = player;
		var focus = new GameObject("focus_camera");
		focus.transform.position = new Vector3(0, 5, -5);
		focus.AddComponent<CameraFocus>().player = player;

		var cloud = new GameObject("cloud");
		cloud.transform.position = new Vector3(0, 20, 0);
		var drift = cloud.AddComponent<ConstantTransform>();
		drift.translation = new Vector3(1, 0, 0);
		drift.translationSpace = Space.World;
		drift.rotation = new Vector3(0, 90, 0);
		drift.rotationSpace = Space.Self;

		// One frame runs every behaviour's Start, so all listeners are registered with
		// EventManager before the first command.
		Host.Frame();
	}

	// One command; the move or key then has a few frames to take effect.
	public static void Do(string line)
	{
		// The line splits into at most two parts: "go kitchen_counter" gives verb "go" and name
		// "kitchen_counter". A blank line gives an empty verb, which reaches the usage message.
		var words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
		string verb = words.Length > 0 ? words[0] : "", name = words.Length > 1 ? words[1].Trim() : "";
		var player = Find("player");
		var target = Find(name);
		float seconds;
		switch (verb)
		{
			// The guarded cases come before the bare "go" and "show", so an unknown name falls
			// through to the "no object" message instead of moving anything.
			case "go" when target != null:
				player.transform.position = target.transform.position;
				break;
			case "leave":
				// Every spot is at least 10 units from here, far beyond overlap, so the next
				// frames send OnTriggerExit for the spot just left.
				player.transform.position = away;
				break;
			case "press" when name != "":
				// The key counts only in the first of the 0.1 s frames below. In that frame the
				// player, already inside since "go", gets OnTriggerStay.
				Host.Press(name);
				break;
			case "wait" when float.TryParse(name, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds):
				// Run rounds to 0.02 s frames and runs at least one: "wait 36" is 1800 frames, and
				// "wait 0" is one.
				Host.Run(seconds);
				return;
			case "aim":
				var nearest = Host.Scene.Where(g => g.tag == "Nightmare")
					.OrderBy(g => Vector3.Distance(g.transform.position, player.transform.position)).FirstOrDefault();
				if (nearest == null)
				{
					Host.Print("no creature out");
					return;
				}
				var to = nearest.transform.position - player.transform.position;
				// Atan2(x, z) measures yaw from +z toward +x. An offset of (1, 0, 1) gives 45
				// degrees, which turns +z to (0.71, 0, 0.71), pointing at the creature; height is
				// ignored.
				player.transform.rotation = Quaternion.Euler(0, MathF.Atan2(to.x, to.z) * 180 / MathF.PI, 0);
				break;
			case "show" when target != null:
				Host.Print($"{name}: position {target.transform.position} rotation {target.transform.rotation} active {target.activeSelf}");
				return;
			case "go":
			case "show":
				Host.Print("no object named '" + name + "'");
				return;
			default:
				Host.Print("unknown command '" + line.Trim() + "' (go NAME, leave, press KEY, wait SECONDS, aim, show NAME)");
				return;
		}
		// These five frames of 0.02 s let the move's trigger messages or the key's reactions
		// happen before PrintScreen.
		Host.Run(0.1f);
	}

	public static void PrintScreen()
	{
		var showing = panels.Where(p => Find(p).activeSelf).ToArray();
		if (showing.Length > 0)
			Host.Print("[" + string.Join("] [", showing) + "]");
		Host.Print("objective: " + Find("objective").GetComponent<Text>().text);
		// Indents later dialogue lines by 11 spaces, the width of "dialogue:  ", so they line up
		// under the first.
		Host.Print("dialogue:  " + Find("dialogue").GetComponent<GUIText>().text.Replace("\n", "\n           "));
		Host.Print($"nutrition {Value("nutrition")}  energy {Value("energy")}  social {Value("social")}");
		// Counts only clones, since the tagged prefab is never in the scene.
		Host.Print($"defeated {Find("defeated").GetComponent<Text>().text}  remaining {Find("remaining").GetComponent<Text>().text}  "
			+ $"creatures out {Host.Scene.Count(g => g.tag == "Nightmare")}  lamp {Find("lamp").GetComponent<Light>().intensity}");
	}

	/// <summary>
	/// Searches active and inactive objects alike, and returns null when no name matches.
	/// </summary>
	public static GameObject Find(string name) => Host.Scene.FirstOrDefault(g => g.name == name);

	static float Value(string bar) => Find(bar).GetComponent<Slider>().value;

	static GameObject Spot(string name, float x, float z) => Spot(name, new Vector3(x, 1, z), 2);

	static GameObject Spot(string name, Vector3 position, float size)
	{
		var spot = new GameObject(name);
		spot.transform.position = position;
		spot.AddComponent<BoxCollider>().size = new Vector3(size, size, size);
		return spot;
	}

	static Slider Bar(string name)
	{
		var bar = new GameObject(name).AddComponent<Slider>();
		// maxValue comes first because the Slider clamps on assignment: under the default maximum
		// of 1, a value of 50 would be stored as 1.
		bar.maxValue = 100;
		bar.value = 50;
		return bar;
	}

	static Text Label(string name, string text)
	{
		var label = new GameObject(name).AddComponent<Text>();
		label.text = text;
		return label;
	}

	/// <summary>
	/// Only non-public instance fields are searched; a misspelled name makes GetField return null,
	/// and SetValue then throws NullReferenceException.
	/// </summary>
	static void Wire(object target, string field, object value) =>
		target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
}
