using System;
using StandIn;

// Reads one command a line from standard input and prints the screen after each.
public static class Program
{
	public static void Main()
	{
		GameScene.Build();
		GameScene.PrintScreen();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			if (Console.IsInputRedirected)
				Host.Print("> " + line);
			GameScene.Do(line);
			GameScene.PrintScreen();
		}
	}
}
