using System.IO;
using System.Linq;
using StandIn;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine's time, input and scene are static: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Plays the example's scene through its own commands.
static class Play
{
	// The first days' tasks in StoryFlow's order, each with the key that does it well.
	static readonly string[][] days =
	{
		new[] { "kitchen_counter c", "coat_closet b", "playground", "water_fountain a", "bed a" },
		new[] { "friends_desk a", "lunch_table a", "shade", "sink a", "bed a" },
		new[] { "coat_closet b", "teachers_desk a", "playground", "living_room a", "bed a" },
	};

	public static StringWriter Printed;

	public static void Do(params string[] commands)
	{
		foreach (var command in commands)
			GameScene.Do(command);
	}

	// A new scene, played up to `task` on `day`; with no such task, up to that day's nightfall.
	public static void Until(int day, string task)
	{
		Printed = new StringWriter();
		Host.Output = Printed;
		GameScene.Build();
		for (int d = 1; d <= day; d++)
		{
			foreach (var words in days[d - 1].Select(step => step.Split(' ')))
			{
				if (d == day && words[0] == task)
					return;
				Do("go " + words[0]);
				if (words.Length > 1)
					Do("press " + words[1]);
				if (words[0] == "shade")
					Do("wait 21");
				if (words[0] == "playground")
					Do("wait 36");
				Do("leave");
			}
			if (d < day)
			{
				Drain();
				Do("go wake_up", "leave");
			}
		}
	}

	// Throws until energy is too low, which brings the wake-up.
	public static void Drain()
	{
		for (int i = 0; i < 50 && Bar("energy") >= 10; i++)
			Do("press space");
	}

	public static GameObject Find(string name) => GameScene.Find(name);
	public static float Bar(string name) => Find(name).GetComponent<Slider>().value;
	public static string Label(string name) => Find(name).GetComponent<Text>().text;
	public static string Dialogue => Find("dialogue").GetComponent<GUIText>().text;
	public static float Lamp => Find("lamp").GetComponent<Light>().intensity;
	public static int Out(string tag) => Host.Scene.Count(g => g.tag == tag);
	public static int Count(string line) => Printed.ToString().Split('\n').Count(l => l.TrimEnd() == line);
}
